/*
 * Lets administrators list, create, edit and delete expense codes through an expense code service,
 * and serves the same codes as paged, sorted JSON rows for a grid. Form posts bind only the
 * editable fields, and the controller stamps the user and the time. A RulesException from the
 * service becomes ModelState errors under the form's prefix, so the same view is shown again with
 * messages. With no errors the user is redirected to Index. The grid endpoint turns the grid's
 * sort column and direction into a dynamic LINQ ordering string through GetOrdering, then pages
 * the sorted codes.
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
    public class ExpenseCodeController : Controller {
        private readonly IExpenseCodeService _expenseCodeService;

        /// <summary>
        /// The parameterless constructor creates the concrete ExpenseCodeService. The other
        /// constructor accepts any IExpenseCodeService.
        /// </summary>
        public ExpenseCodeController() {
            _expenseCodeService = new ExpenseCodeService();
        }

        public ExpenseCodeController(IExpenseCodeService expenseCodeService) {
            _expenseCodeService = expenseCodeService;
        }

        public ActionResult Index() {
            return View(_expenseCodeService.GetExpenseCodes());
        }

        public ActionResult Create() {
            return View();
        }

        /// <summary>
        /// Id, Status and the tracking fields are excluded from binding, so a posted form cannot
        /// set them. This action fills them in itself before saving.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create([Bind(Exclude = "Id,Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy", Prefix = "expenseCodeToCreate")]
            ExpenseCode expenseCodeToCreate) {
            try {
                var username = User.Identity.Name;
                // The time is read once so the creation and modification stamps are identical.
                var currentSysTime = System.DateTime.Now;
                expenseCodeToCreate.CreatedBy = username;
                expenseCodeToCreate.ModifiedBy = username;
                expenseCodeToCreate.CreationDate = currentSysTime;
                expenseCodeToCreate.ModifiedDate = currentSysTime;
                // New records always start as Active.
                expenseCodeToCreate.Status = (byte)Status.Active;
                _expenseCodeService.AddExpenseCode(expenseCodeToCreate);
            }
            catch (xVal.ServerSide.RulesException Error) {
                // The prefix must equal the binding prefix so each message attaches to the
                // matching form field.
                Error.AddModelStateErrors(this.ModelState, "expenseCodeToCreate");
            }
            if(!ModelState.IsValid)
                return View(expenseCodeToCreate);
            return RedirectToAction("Index");
        }

        public ActionResult Edit(int code) {
            var expenseCodeToEdit = _expenseCodeService.GetExpenseCode(code);
            return View(expenseCodeToEdit);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit([Bind(Exclude = "Id,Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy", Prefix = "expenseCodeToEdit")]
            ExpenseCode expenseCodeToEdit, int code) {
            try {
                // Id is excluded from binding, so the record's key is taken from the separate code
                // value.
                expenseCodeToEdit.Id = code;
                var username = User.Identity.Name;
                var currentSysTime = System.DateTime.Now;
                expenseCodeToEdit.ModifiedBy = username;
                expenseCodeToEdit.ModifiedDate = currentSysTime;
                _expenseCodeService.UpdateExpenseCode(expenseCodeToEdit);
            }
            catch (xVal.ServerSide.RulesException Error) {
                Error.AddModelStateErrors(this.ModelState, "expenseCodeToEdit");
            }
            if(!ModelState.IsValid)
                return View(expenseCodeToEdit);
            return RedirectToAction("Index");
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public bool Delete(int id) {
            // MVC writes the returned bool into the response as the text True or False.
            return _expenseCodeService.DeleteExpenseCode(id);
        }

        public ActionResult GetDynamicExpenseCodeData(string sidx, string sord, int page, int rows) {
            var tabularData = new List<TabularData>();
            var expenseCodes = _expenseCodeService.GetExpenseCodes();
            var totalItemsCount = expenseCodes.Count();
            // The grid sends a one-based page number. It is shifted down by one before being
            // passed to ToPagedList, so page 1 becomes index 0.
            var pageIndex = page - 1;
            var pageSize = rows;
            // The page count is rounded up. For example, 23 codes with rows 10 gives 2.3, so 3
            // pages.
            var totalPages = (int)System.Math.Ceiling((float)totalItemsCount / (float)pageSize);

            foreach (var expenseCode in expenseCodes.OrderBy(GetOrdering(typeof(ExpenseCode), sidx, sord)).ToPagedList(pageIndex, pageSize))
                tabularData.Add(new TabularData {
                    id = expenseCode.Id,
                    cell = new string[] {
                        expenseCode.Id.ToString(),
                        expenseCode.Detail
                    }
                });

            var jsonData = new {
                total = totalPages,
                page,
                records = totalItemsCount,
                rows = tabularData.ToArray()
            };

            // With the default JsonRequestBehavior, MVC refuses to send this JSON in reply to a
            // GET request, so the grid has to call it by POST.
            return Json(jsonData);
        }

        /// <summary>
        /// Validates the grid's sort request before it is handed to dynamic LINQ. Each
        /// dot-separated, trimmed part of sidx must name a public instance property, ignoring case,
        /// of the type reached so far; each step moves to that property's type. Any unknown name
        /// throws ArgumentException. The direction may be empty, or asc, desc, ascending or
        /// descending in any case; anything else throws. For example, sidx " Detail " with sord
        /// "DESC" returns "Detail DESC".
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
