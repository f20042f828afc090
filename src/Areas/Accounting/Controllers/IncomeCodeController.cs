/*
 * Lets administrators maintain income codes through an income code service: create, edit and
 * delete, plus a JSON endpoint that returns the codes sorted and paged for a grid. Index renders
 * its view with no model, so the listing comes from GetDynamicIncomeCodeData. Posts stamp the user
 * and the time, then call the service. A RulesException from the service becomes ModelState errors
 * under the form prefix and redisplays the form; otherwise the user is redirected to Index.
 */
namespace Gambling.Areas.Accounting.Controllers {
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using System.Reflection;
    using System.Web.Mvc;
    using BrineRia.Core;
    using BrineRia.Core.Services.Accounting;
    using BrineRia.Model;
    using BrineRia.Model.Tracking;
    using BrineRia.Services.Accounting;
    using Handlers;

    [ElmahHandleError]
    [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
    public class IncomeCodeController : Controller {
        private readonly IIncomeCodeService _incomeCodeService;

        /// <summary>
        /// Without arguments the controller creates the concrete IncomeCodeService. The second
        /// constructor accepts any IIncomeCodeService.
        /// </summary>
        public IncomeCodeController() {
            _incomeCodeService = new IncomeCodeService();
        }

        public IncomeCodeController(IIncomeCodeService incomeCodeService) {
            _incomeCodeService = incomeCodeService;
        }

        public ActionResult Index() {
            return View();
        }

        public ActionResult Create() {
            return View();
        }

        /// <summary>
        /// Excluding Id, Status and the tracking fields from binding keeps them out of form
        /// control. They are set below instead.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create([Bind(Exclude = "Id,Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy", Prefix = "incomeCodeToCreate")]
            IncomeCode incomeCodeToCreate) {
            try {
                var username = User.Identity.Name;
                // A single reading of the clock gives matching creation and modification times.
                var currentSysTime = System.DateTime.Now;
                incomeCodeToCreate.CreatedBy = username;
                incomeCodeToCreate.ModifiedBy = username;
                incomeCodeToCreate.CreationDate = currentSysTime;
                incomeCodeToCreate.ModifiedDate = currentSysTime;
                // New income codes always start as Active.
                incomeCodeToCreate.Status = (byte)Status.Active;
                _incomeCodeService.AddIncomeCode(incomeCodeToCreate);
            }
            catch (xVal.ServerSide.RulesException Error) {
                // Using the binding prefix here ties each rule message to its field on the
                // redisplayed form.
                Error.AddModelStateErrors(this.ModelState, "incomeCodeToCreate");
            }
            if(!ModelState.IsValid)
                return View(incomeCodeToCreate);
            return RedirectToAction("Index");
        }

        public ActionResult Edit(int code) {
            var incomeCodeToEdit = _incomeCodeService.GetIncomeCode(code);
            return View(incomeCodeToEdit);
        }

        /// <summary>
        /// Only the editable fields bind. Id arrives separately as code, and the modification stamp
        /// is set before updating.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit([Bind(Exclude = "Id,Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy", Prefix = "incomeCodeToEdit")]
            IncomeCode incomeCodeToEdit, int code) {
            try {
                // Id cannot come from the form, so the route or query value code supplies the key.
                incomeCodeToEdit.Id = code;
                var username = User.Identity.Name;
                var currentSysTime = System.DateTime.Now;
                incomeCodeToEdit.ModifiedBy = username;
                incomeCodeToEdit.ModifiedDate = currentSysTime;
                _incomeCodeService.UpdateIncomeCode(incomeCodeToEdit);
            }
            catch (xVal.ServerSide.RulesException Error) {
                Error.AddModelStateErrors(this.ModelState, "incomeCodeToEdit");
            }
            if(!ModelState.IsValid)
                return View(incomeCodeToEdit);
            return RedirectToAction("Index");
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public bool Delete(int id) {
            // The bool is written into the response as the text True or False.
            return _incomeCodeService.DeleteIncomeCode(id);
        }

        public ActionResult GetDynamicIncomeCodeData(string sidx, string sord, int page, int rows) {
            var tabularData = new List<TabularData>();
            var incomeCodes = _incomeCodeService.GetIncomeCodes();
            var totalItemsCount = incomeCodes.Count();
            // The grid's page number is one-based. Subtracting one gives the zero-based index
            // passed to ToPagedList.
            var pageIndex = page - 1;
            var pageSize = rows;
            // The page count is rounded up. For example, 7 codes with rows 5 gives 1.4, so 2
            // pages.
            var totalPages = (int)System.Math.Ceiling((float)totalItemsCount / (float)pageSize);

            foreach (IncomeCode incomeCode in incomeCodes.OrderBy(GetOrdering(typeof(IncomeCode), sidx, sord)).ToPagedList(pageIndex, pageSize))
                tabularData.Add(new TabularData {
                    id = incomeCode.Id,
                    cell = new[] {
                        incomeCode.Id.ToString(),
                        incomeCode.Detail
                    }
                });

            var jsonData = new {
                total = totalPages,
                page,
                records = totalItemsCount,
                rows = tabularData.ToArray()
            };

            // The default JsonRequestBehavior makes MVC reject a GET request here, so the grid
            // must POST.
            return Json(jsonData);
        }

        /// <summary>
        /// Checks sidx and sord before they become a dynamic LINQ ordering. Each dot-separated,
        /// trimmed part of sidx must be a public instance property, ignoring case, of the type
        /// reached so far, or ArgumentException is thrown. The direction must be empty, or asc,
        /// desc, ascending or descending in any case. For example, "Id" with "Desc" returns "Id
        /// Desc".
        /// </summary>
        private static string GetOrdering(System.Type elementType, string sidx, string sord) {
            var type = elementType;
            var segments = (sidx ?? string.Empty).Split('.');
            for (var i = 0; i < segments.Length; i++) {
                segments[i] = segments[i].Trim();
                var property = type.GetProperty(segments[i], BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null)
                    throw new System.ArgumentException("Invalid sort column.", "sidx");
                type = property.PropertyType;
            }

            var direction = (sord ?? string.Empty).Trim();
            if (direction.Length > 0 &&
                !direction.Equals("asc", System.StringComparison.OrdinalIgnoreCase) &&
                !direction.Equals("desc", System.StringComparison.OrdinalIgnoreCase) &&
                !direction.Equals("ascending", System.StringComparison.OrdinalIgnoreCase) &&
                !direction.Equals("descending", System.StringComparison.OrdinalIgnoreCase))
                throw new System.ArgumentException("Invalid sort direction.", "sord");

            return string.Join(".", segments) + " " + direction;
        }
    }
}
