/*
 * Serves the admin pages for bet types. Create and edit forms stamp the audit fields and status
 * before handing the bet type to the bet type service. A second page sets which lotteries accept a
 * bet type and which of them are mandatory. A grid listing is fed by GetDynamicBetTypeData. Both
 * services come from the Unity container through the [Dependency] properties, so the container
 * must build up the controller before any action uses them. Rule violations thrown by the service
 * become model state errors, and the form is shown again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using Gambling.Handlers;
using Gambling.Models.ViewModels.Lottery;
using BrineRia.Core;
using BrineRia.Core.Services.Lotto;
using BrineRia.Model;
using BrineRia.Model.Grid;
using BrineRia.Model.Tracking;
using Unity;

namespace Gambling.Areas.Lottery.Controllers
{
    /// <summary>
    /// Controller to create, edit and delete play types.
    /// </summary>
    [ElmahHandleError]
    [Authorize(Roles = "Administrador Loterias")]
    public class PlayTypeController : Controller
    {
        [Dependency]
        public IBetTypeService BetTypeService { get; set; }

        [Dependency]
        public ILottoService LottoService { get; set; }

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Create()
        {
            return View();
        }

        /// <summary>
        /// The Bind exclusion keeps the form from setting the key, the status or the audit fields;
        /// the action fills all of them in itself below.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(
            [Bind(Exclude = "Id,Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy")] BetType betTypeToCreate)
        {
            var user = User.Identity.Name;
            // The time is read once so that CreationDate and ModifiedDate come out equal on a new
            // record.
            DateTime contextDate = DateTime.Now;

            betTypeToCreate.CreatedBy = user;
            betTypeToCreate.ModifiedBy = user;
            betTypeToCreate.CreationDate = contextDate;
            betTypeToCreate.ModifiedDate = contextDate;
            // Status Active is set here rather than taken from the form, which excludes Status from
            // binding.
            betTypeToCreate.Status = (byte)Status.Active; //Se crea como activo y no restringido               

            try
            {
                BetTypeService.AddBetType(betTypeToCreate);
            }
            catch (xVal.ServerSide.RulesException Exception)
            {
                // The prefix betTypeToCreate ties each rule error to the matching form field in
                // the redisplayed view.
                Exception.AddModelStateErrors(ModelState, "betTypeToCreate");
            }

            // This check also sees binding errors that were already present when AddBetType ran,
            // so either kind of error sends the posted values back to the form.
            if (!ModelState.IsValid)
                return View(betTypeToCreate);

            return RedirectToAction("Index");
        }


        public ActionResult Edit(int code)
        {
            return View(BetTypeService.GetBetType(code));
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(int code, BetType betTypeToEdit)
        {
            // The id from the route overrides any posted Id; only the Modified fields are stamped,
            // so CreatedBy and CreationDate stay as the binder supplied them.
            betTypeToEdit.Id = code;
            betTypeToEdit.ModifiedBy = User.Identity.Name;
            betTypeToEdit.ModifiedDate = DateTime.Now;
            // Every save sets the status back to Active, whatever it was before.
            betTypeToEdit.Status = (byte)Status.Active; //Se Edita, se guarda como activo y no restringido

            try
            {
                BetTypeService.UpdateBetType(betTypeToEdit);
            }
            catch (xVal.ServerSide.RulesException Exception)
            {
                Exception.AddModelStateErrors(ModelState, "betTypeToEdit");
            }

            if (!ModelState.IsValid)
                return View(betTypeToEdit);

            return RedirectToAction("Index");
        }


        [AcceptVerbs(HttpVerbs.Get)]
        public ActionResult EditCompatibleLotteries(int code)
        {
            var lotteries = LottoService.GetLotteries().ToList();

            var betType = BetTypeService.GetBetType(code);

            // MandatoryLotteries is a filtered subset of the same links that make up
            // CompatibleLotteries, so every mandatory id also appears among the compatible ones.
            return View(new BetTypeCompatibleLotteriesViewModel
            {
                Lotteries = lotteries,
                BetTypeName = betType.Name,
                CompatibleLotteries = betType.LotteryCompatibleBetTypes.Select(compatibility => compatibility.Lottery.Id),
                MandatoryLotteries =
                   betType.LotteryCompatibleBetTypes.Where(compatibility => compatibility.IsMandatory).
                   Select(compatibility => compatibility.Lottery.Id)
            });
        }

        public JsonResult GetBetTypes()
        {
            var betTypes = BetTypeService.GetBetTypes();

            // Json is called without JsonRequestBehavior.AllowGet, so MVC refuses to write this
            // result for a GET request.
            return Json(
                    from d in betTypes
                    select new { label = d.Name, value = d.Id });
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult EditCompatibleLotteries(int code,
                                                    IEnumerable<int> CompatibleLotteries,
                                                    IEnumerable<int> MandatoryLotteries)
        {
            var lotteries = LottoService.GetLotteries().ToList();

            var betType = BetTypeService.GetBetType(code);

            // The posted id lists go to the service unchanged; the model binder leaves either one
            // null when the form sends no values for it.
            BetTypeService.UpdateLotteryCompatibilities(code, CompatibleLotteries, MandatoryLotteries);

            return RedirectToAction("Index");
        }
        [AcceptVerbs(HttpVerbs.Post)]
        public bool Delete(int id)
        {
            // An action that returns a bool writes it to the response as the text True or False.
            return BetTypeService.DeleteBetType(id);
        }

        public ActionResult GetDynamicBetTypeData(string sidx, string sord, int page, int rows)
        {
            List<TabularData> tabularData = new List<TabularData>();
            var FilteredBetTypes = BetTypeService.GetBetTypes();
            var RegisterCount = FilteredBetTypes.Count();

            // The grid counts pages from 1, while ToPagedList is handed page - 1.
            int PageNumber = page - 1;
            int PageSize = rows;
            // Example: 23 bet types at 10 rows per page gives ceil(2.3) = 3 pages.
            int totalPages = (int)Math.Ceiling((float)RegisterCount / (float)PageSize);

            // The cell order (Id, Name, Winner, Second, Thrird) has to match the column order the
            // grid expects.
            foreach (var BetType in FilteredBetTypes.OrderBy(BuildOrdering(sidx, sord)).ToPagedList(PageNumber, PageSize))
                tabularData.Add(new TabularData()
                {
                    id = BetType.Id,
                    cell = new string[]
                        {
                            BetType.Id.ToString(),
                            BetType.Name,
                            BetType.Winner.ToString(),
                            BetType.Second.ToString(),
                            BetType.Thrird.ToString()
                        }
                });

            var JsonData = new
            {
                total = totalPages,
                page = page,
                records = RegisterCount,
                rows = tabularData.ToArray()
            };


            return Json(JsonData);
        }

        private static string BuildOrdering(string SortColumn, string SortOrder)
        {
            // Only a plain identifier is accepted as the Dynamic LINQ sort column; anything else
            // falls back to Id. Example: "Name" with "DESC" gives "Name desc", and "Name;x" with a
            // null order gives "Id asc".
            var Column = SortColumn != null && Regex.IsMatch(SortColumn, "^[A-Za-z_][A-Za-z0-9_]*$") ? SortColumn : "Id";
            var Direction = "desc".Equals(SortOrder, StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";

            return Column + " " + Direction;
        }
    }
}
