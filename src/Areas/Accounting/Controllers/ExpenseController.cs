/*
 * Records expense amounts against expense codes for sportbooks and lists them as paged JSON rows
 * for a grid. Each expense detail belongs to an aggregate expense identified by date and
 * sportbook. On create and edit, the controller asks the aggregate service whether one exists for
 * the posted date and sportbook, then passes its Id, or 0 if there is none, to the expense detail
 * service along with the detail. The forms need two select lists, expense codes and sportbooks,
 * stored in ViewData under the prefixed field names. Those lists are built again whenever a
 * RulesException sends the form back.
 */
namespace Gambling.Areas.Accounting.Controllers {
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using System.Reflection;
    using System.Web.Mvc;
    using Models;
    using Models.ViewModels.Accounting;
    using BrineRia.Core;
    using BrineRia.Core.Services.Accounting;
    using BrineRia.Model;
    using BrineRia.Model.Tracking;
    using BrineRia.Services.Accounting;
    using xVal.ServerSide;
    using Handlers;

    [ElmahHandleError]
    [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
    public class ExpenseController : Controller {
        private readonly IExpenseCodeService _expenseCodeService;
        private readonly IExpenseDetailService _expenseDetailService;
        private readonly IAggregateExpenseService _expenseService;
        private readonly ISportBookService _sportBookProvider;

        /// <summary>
        /// The parameterless constructor creates all four concrete services. The other constructor
        /// takes each service as an interface.
        /// </summary>
        public ExpenseController() {
            _expenseCodeService = new ExpenseCodeService();
            _expenseService = new AggregateExpenseService();
            _sportBookProvider = new DBSportBookService();
            _expenseDetailService = new ExpenseDetailService();
        }

        public ExpenseController(IAggregateExpenseService expenseService, ISportBookService sportBookProvider,
                                 IExpenseCodeService expenseCodeService, IExpenseDetailService expenseDetailService) {
            _expenseCodeService = expenseCodeService;
            _expenseService = expenseService;
            _sportBookProvider = sportBookProvider;
            _expenseDetailService = expenseDetailService;
        }

        public ActionResult Index() {
            return View();
        }

        public ActionResult Create() {
            // The ViewData keys match the field names that the form posts under the
            // expenseToCreate prefix.
            ViewData["expenseToCreate.ExpenseCode"] = new SelectList(_expenseCodeService.GetExpenseCodes(), "Id", "Detail");
            ViewData["expenseToCreate.SportBookId"] = new SelectList(_sportBookProvider.GetSportBooks(), "Id", "Name");
            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create([Bind(Exclude = "Id,Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy", Prefix = "expenseToCreate")]
            ExpenseViewModel expenseToCreate) {
            try {
                // This stays 0 unless an aggregate expense already exists for the posted date and
                // sportbook.
                var expenseId = 0;

                var username = User.Identity.Name;
                var currentSysTime = System.DateTime.Now;
                expenseToCreate.Expense.CreatedBy = username;
                expenseToCreate.Expense.ModifiedBy = username;
                expenseToCreate.Expense.CreationDate = currentSysTime;
                expenseToCreate.Expense.ModifiedDate = currentSysTime;
                expenseToCreate.Expense.Status = (byte)Status.Active;

                // An aggregate expense groups the detail lines for one shop on one date. The new
                // one built here carries the date, shop and Active status.
                expenseToCreate.Expense.AggregateExpense = new AggregateExpense {
                    Date = expenseToCreate.Date,
                    Status = (byte)Status.Active,
                    SportBookId = expenseToCreate.SportBookId
                };

                expenseToCreate.Expense.AggregateExpense.SetTrackingData();

                // Example: a second expense for the same sportbook on the same date finds the
                // existing aggregate and passes its Id. A first expense passes 0, with the new
                // aggregate built above attached to the detail.
                if (_expenseService.VerifyAggregateExpense(expenseToCreate.Date, expenseToCreate.SportBookId))
                    expenseId = _expenseService.GetAggregateExpense(expenseToCreate.Date, expenseToCreate.SportBookId).Id;

                _expenseDetailService.AddExpenseDetail(expenseToCreate.Expense, expenseToCreate.ExpenseCode, expenseId);
            }
            catch (RulesException Error) {
                // The redisplayed view needs the select lists again, and ViewData set during the
                // GET request does not carry over to this one.
                ViewData["expenseToCreate.ExpenseCode"] = new SelectList(_expenseCodeService.GetExpenseCodes(), "Id", "Detail");
                ViewData["expenseToCreate.SportBookId"] = new SelectList(_sportBookProvider.GetSportBooks(), "Id", "Name");
                Error.AddModelStateErrors(this.ModelState, "expenseToCreate");
            }

            if(!ModelState.IsValid)
                return View(expenseToCreate);

            return RedirectToAction("Index");
        }

        public ActionResult Edit(int code) {
            var expenseToEdit = _expenseDetailService.GetExpenseDetail(code);
            // The fourth argument preselects the detail's current expense code; the next line does
            // the same for its sportbook.
            ViewData["expenseToEdit.ExpenseCode"] = new SelectList(_expenseCodeService.GetExpenseCodes(), "Id", "Detail", expenseToEdit.ExpenseCode.Id);
            ViewData["expenseToEdit.SportBookId"] = new SelectList(_sportBookProvider.GetSportBooks(), "Id", "Name", expenseToEdit.AggregateExpense.SportBookId);

            // The constructor takes the sportbook Id, the expense code Id, the date and the detail
            // itself, in that order, giving the form its separate fields.
            var viewModel = new ExpenseViewModel(expenseToEdit.AggregateExpense.SportBookId, expenseToEdit.ExpenseCode.Id, expenseToEdit.AggregateExpense.Date, expenseToEdit);

            return View(viewModel);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit([Bind(Exclude = "Id,Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy", Prefix = "expenseToEdit")]
            ExpenseViewModel expenseToEdit, int code) {
            try {
                var expenseId = 0;

                // Id is excluded from binding, so the detail's key comes from code.
                expenseToEdit.Expense.Id = code;

                var username = User.Identity.Name;
                var currentSysTime = System.DateTime.Now;
                expenseToEdit.Expense.ModifiedBy = username;
                expenseToEdit.Expense.ModifiedDate = currentSysTime;

                // The posted date and sportbook may differ from those of the detail's current
                // aggregate. The update call receives them too, along with the Id found here, or 0
                // when no aggregate matches.
                if (_expenseService.VerifyAggregateExpense(expenseToEdit.Date, expenseToEdit.SportBookId))
                    expenseId = _expenseService.GetAggregateExpense(expenseToEdit.Date, expenseToEdit.SportBookId).Id;

                _expenseDetailService.UpdateExpenseDetail(expenseToEdit.Expense, expenseToEdit.ExpenseCode, expenseId, expenseToEdit.SportBookId, expenseToEdit.Date);
            }
            catch (RulesException Error) {
                // These lists are built again without a preselected value.
                ViewData["expenseToEdit.ExpenseCode"] = new SelectList(_expenseCodeService.GetExpenseCodes(), "Id", "Detail");
                ViewData["expenseToEdit.SportBookId"] = new SelectList(_sportBookProvider.GetSportBooks(), "Id", "Name");
                Error.AddModelStateErrors(this.ModelState, "expenseToEdit");
            }

            if(!ModelState.IsValid)
                return View(expenseToEdit);

            return RedirectToAction("Index");
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public bool Delete(int id) {
            // The service's result is written into the response as the text True or False.
            return _expenseDetailService.DeleteExpenseDetail(id);
        }

        public ActionResult GetDynamicExpenseData(string sidx, string sord, int page, int rows) {
            var tabularData = new List<TabularData>();
            var expenseDetails = _expenseDetailService.GetExpenseDetails();
            var totalItemsCount = expenseDetails.Count();
            var pageIndex = page - 1;
            var pageSize = rows;
            // The page count is rounded up. For example, 45 details with rows 20 gives 2.25, so 3
            // pages.
            var totalPages = (int)System.Math.Ceiling((float)totalItemsCount / (float)pageSize);

            // The ordering is checked against ExpenseDetail, so a nested sort column such as
            // AggregateExpense.Date is accepted when every step along it exists.
            foreach (ExpenseDetail ExpenseDetail in expenseDetails.OrderBy(GetOrdering(typeof(ExpenseDetail), sidx, sord)).ToPagedList(pageIndex, pageSize)) {
                // One sportbook lookup runs per row on the current page, to show the sportbook's
                // name.
                var sportBook = _sportBookProvider.GetSportBook(ExpenseDetail.AggregateExpense.SportBookId);

                tabularData.Add(new TabularData {
                    id = ExpenseDetail.Id,
                    cell = new[] {
                        ExpenseDetail.Id.ToString(),
                        sportBook.Name,
                        ExpenseDetail.AggregateExpense.Date.ToShortDateString(),
                        string.Format("RD${0}", ExpenseDetail.Amount.ToString("F2"))
                    }
                });
            }

            var jsonData = new {
                total = totalPages,
                page,
                records = totalItemsCount,
                rows = tabularData.ToArray()
            };

            // With the default JsonRequestBehavior, MVC only returns this JSON to a POST request.
            return Json(jsonData);
        }

        /// <summary>
        /// Builds a dynamic LINQ ordering string from the grid's sort values. Each trimmed,
        /// dot-separated part of sidx must match a public instance property, ignoring case, on the
        /// type reached so far, and the walk follows each property's type. An unknown name throws
        /// ArgumentException for sidx. The direction must be empty or one of asc, desc, ascending
        /// and descending in any case. For example, "AggregateExpense.Date" with "asc" returns
        /// "AggregateExpense.Date asc".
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
