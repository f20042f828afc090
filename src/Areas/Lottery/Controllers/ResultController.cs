/*
 * Serves lottery results to administrators through MVC actions: pages that list results, a create
 * form that joins the posted prizes and saves them through ResultService, and a delete endpoint.
 * The delete endpoint checks a named admin user's role and a pin or one-time password before
 * removing a result. Two JSON endpoints page results in the total, page, records and rows shape a
 * grid client reads. The services are injected as properties, so each action depends on the
 * container having set them. GetOrdering checks a client sort column before it is used as a
 * dynamic ordering string.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using System.Reflection;
using System.Web.Mvc;
using Unity;
using Gambling.Handlers;
using Gambling.ViewModels;
using BrineRia.Core;
using BrineRia.Core.Services.Lotto;
using BrineRia.Model.Grid;
using BrineRia.Model;
using BrineRia.Model.Tracking;
using System.Collections.Generic;
using BrineRia.Lotto.Services;
using System.Web.UI.WebControls;
using xVal.ServerSide;
using Gambling.Models;
using Gambling.Models.Grid;

namespace Gambling.Areas.Lottery.Controllers
{
    /// <summary>
    /// Only callers in one of the two lottery roles named in Authorize reach any action here.
    /// </summary>
    [ElmahHandleError]
    [Authorize(Roles = "Administrador Loterias,Asistente Loterias")]
    public class ResultController : Controller
    {
        /// <summary>
        /// Unity sets these properties through [Dependency] after the controller is constructed.
        /// </summary>
        [Dependency]
        public ILottoService LottoService { get; set; }
        [Dependency]
        public IResultService ResultService { get; set; }
        [Dependency]
        public IMembershipService MembershipService { get; set; }

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Lotto(int code)
        {
            // The model carries only the lottery; the List view gets no results from this action.
            ResultViewModel model = new ResultViewModel { Lottery = LottoService.GetLotto(code) };
            return View("List", model);
        }

        public ActionResult Create()
        {
            // Option values bind to Id and the visible text to Name; the view reads this list from
            // ViewData under LottoId.
            ViewData["LottoId"] = new System.Web.Mvc.SelectList(LottoService.GetLotteries(), "Id", "Name");
            return View();
        }

        /// <summary>
        /// Prizes arrives as one string per posted input, and a null array means none were posted.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(Result resultToCreate, string[] Prizes)
        {
            if (Prizes == null)
            {
                // The key uses the same resultToCreate prefix that AddModelStateErrors uses below,
                // so the error shows beside the prize inputs.
                ModelState.AddModelError("resultToCreate.Prizes", "Debe ingresar los premios");
                // ViewData does not survive the request, so the list is rebuilt on every
                // re-render, with the posted LottoId preselected.
                ViewData["LottoId"] = new System.Web.Mvc.SelectList(LottoService.GetLotteries(), "Id", "Name", Request.Form["LottoId"]);
                return View(resultToCreate);
            }

            // Example: Prizes {"12","34","56"} is stored as "12 34 56".
            resultToCreate.Prizes = string.Join(" ", Prizes);
            resultToCreate.Status = (byte)Status.Active;
            // Only the Id is set on the new Lottery; Convert.ToInt32 gives 0 for a missing form
            // value and throws FormatException on non-numeric text.
            resultToCreate.Lottery = new BrineRia.Model.Lottery { Id = Convert.ToInt32(Request.Form["LottoId"]) };

            // This check comes after the fields are filled, so model binding errors still stop the
            // save.
            if (!ModelState.IsValid)
            {
                ViewData["LottoId"] = new System.Web.Mvc.SelectList(LottoService.GetLotteries(), "Id", "Name", Request.Form["LottoId"]);
                return View(resultToCreate);
            }

            try
            {
                ResultService.AddResult(resultToCreate);
            }
            catch (RulesException ruleException)
            {
                ViewData["LottoId"] = new System.Web.Mvc.SelectList(LottoService.GetLotteries(), "Id", "Name", Request.Form["LottoId"]);
                // Each rule error is copied into ModelState under the resultToCreate prefix, so
                // the IsValid check below sends the form back.
                ruleException.AddModelStateErrors(ModelState, "resultToCreate");
            }

            // Rule violations raised by the save are reported here.
            if (!ModelState.IsValid)
            {
                return View(resultToCreate);
            }

            return RedirectToAction("Index");
        }

        /// <summary>
        /// Every outcome returns a Spanish message as JSON rather than an HTTP error. The checks
        /// run in this order: user lookup, pin present, admin role, then pin or OTP.
        /// </summary>
        public JsonResult Delete(int id, string adminUser, string authPassword)
        {
            // The lookup is for adminUser, the account named in the request, and is passed the
            // signed-in principal as well.
            var user = MembershipService.GetUser(adminUser, User);
            if (user == null)
            {
                return Json("Usuario administrativo invalido");
            }

            if (user.Data.TokenPin == null)
            {
                return Json("Token pin no configurado");
            }

            // The pin alone is enough only when it equals authPassword and ForceOTP is off;
            // otherwise authPassword must pass the OTP check further down.
            var OTPValidatedByPin = user.Data.TokenPin.Equals(authPassword) && !user.Data.ForceOTP;

            // The role is checked on adminUser and not on the caller, so an Asistente Loterias
            // caller can delete only by supplying an administrator's credentials.
            if (user == null || !MembershipService.GetRolesForUser(adminUser).Contains("Administrador Loterias"))
            {
                return Json("Usuario administrativo invalido");
            }

            // ProviderUserKey is cast to Guid, so the membership provider must key users by Guid
            // or this cast throws.
            if (!OTPValidatedByPin && !MembershipService.OTPAuthentication((Guid)user.User.ProviderUserKey, authPassword))
            {
                return Json("Usuario administrativo invalido");
            }

            // The Boolean from DeleteResult alone picks which of the two messages is returned.
            if (ResultService.DeleteResult(id))
            {
                return Json("Resultado eliminado");
            }
            return Json("El resultado no pudo ser eliminado");
        }

        /// <summary>
        /// Gets a paginated list of lottery results
        /// filtered and sorted by the grid settings
        /// </summary>
        /// <returns>Returns a paginated and filtered set of results</returns>
        public ActionResult Search(GridSettings grid)
        {
            // Filtering and sorting run before Count, so records reflects every match and not just
            // the current page.
            var query = ResultService.GetResults();

            var filteredQuery = query.FilterAndSortBy(grid);
            int count = filteredQuery.Count();
            var filteredResults = filteredQuery.Paginate(grid.PageIndex, grid.PageSize).ToArray();

            // Example: count 45 and PageSize 20 give total = ceil(2.25) = 3 pages.
            var jsonData = new
            {
                total = (int)Math.Ceiling((double)count / (double)grid.PageSize),
                page = grid.PageIndex,
                records = count,
                rows = (from Item in filteredResults
                        select new
                        {
                            // Each row holds the result id plus the lottery name, short date and
                            // prizes, in the grid's column order, so Item.Lottery must be loaded.
                            id = Item.Id,
                            cell = new string[] {
                        Item.Lottery.Name,
                        Item.Date.ToShortDateString(),
                        Item.Prizes}
                        }).ToArray()
            };
            return Json(jsonData);
        }

        /// <summary>
        /// page is 1-based as the client sends it; rows is the page size.
        /// </summary>
        public ActionResult GetDynamicResultDataByLotto(string sidx, string sord, int page, int rows, int id)
        {
            List<TabularData> tabularData = new List<TabularData>();
            // Newest date first is the default order when the client sort is empty or unusable.
            var results = ResultService.GetResults(id).OrderByDescending(result => result.Date);

            Int32 totalRecords = results.Count();

            // ToPagedList takes a 0-based index, so page 1 becomes index 0.
            var pageIndex = page - 1;
            var pageSize = rows;
            // Example: 45 records with rows 10 give ceil(4.5) = 5 pages.
            Int32 totalPages = (Int32)Math.Ceiling((float)totalRecords / (float)pageSize);

            // A null ordering keeps the date-descending order; a valid one replaces it through the
            // dynamic LINQ OrderBy.
            string ordering = GetOrdering(results, sidx, sord);
            var sortedResults = ordering == null ? results : results.OrderBy(ordering);

            foreach (var result in sortedResults.ToPagedList(pageIndex, pageSize))
            {
                // The columns are id, short date and prizes; the lottery name is left out because
                // every row belongs to lottery id.
                String[] cell = new String[] {
                result.Id.ToString(),
                result.Date.ToShortDateString(),
                result.Prizes
                };
                tabularData.Add(new TabularData { id = result.Id, cell = cell });
            }
            // page echoes the 1-based value the client sent, not pageIndex.
            var data = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = tabularData.ToArray()
            };
            return Json(data);
        }

        /// <summary>
        /// source is used only to infer T. A column that does not resolve to a property returns
        /// null, so an unknown name never reaches the dynamic LINQ parser. Example: "date" with
        /// "DESC" gives "date desc".
        /// </summary>
        private static string GetOrdering<T>(IEnumerable<T> source, string sortColumn, string sortOrder)
        {
            if (string.IsNullOrEmpty(sortColumn))
            {
                return null;
            }

            Type type = typeof(T);
            // Dotted paths are walked one step at a time, case-insensitively; for Lottery.Name,
            // Lottery is found on T and then Name on its type.
            foreach (string member in sortColumn.Split('.'))
            {
                PropertyInfo property = type.GetProperty(member, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null)
                {
                    return null;
                }
                type = property.PropertyType;
            }

            // Only "desc" in any case sorts descending; null or any other value gives "asc".
            string direction = "desc".Equals(sortOrder, StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
            return sortColumn + " " + direction;
        }
    }
}
