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
using BrineRia.Services.Lotto;

namespace Gambling.Areas.Lottery.Controllers
{
    /// <summary>
    /// Controller for managing incompatible bets.
    /// Incompatible bets are pairs of bet types that cannot be combined.
    /// </summary>
    [ElmahHandleError]
    [Authorize(Roles = "Administrador Loterias")]
    public class IncompatibleBetController : Controller
    {
        private readonly IBetTypeService _betTypeService;
        private readonly IIncompatibleBetService _incompatibleBetService;

        /// <summary>
        /// Initializes a new instance of the IncompatibleBetController class.
        /// </summary>
        public IncompatibleBetController()
        {
            // The parameterless constructor builds concrete services directly, while the other one
            // takes them from the caller.
            _betTypeService = new BetTypeService();
            _incompatibleBetService = new IncompatibleBetService();
        }

        /// <summary>
        /// Initializes a new instance of the IncompatibleBetController class with dependency injection.
        /// </summary>
        /// <param name="betTypeService">The bet type service.</param>
        /// <param name="incompatibleBetService">The incompatible bet service.</param>
        public IncompatibleBetController(IBetTypeService betTypeService, IIncompatibleBetService incompatibleBetService)
        {
            _betTypeService = betTypeService;
            _incompatibleBetService = incompatibleBetService;
        }

        /// <summary>
        /// Displays the main page for managing incompatible bets.
        /// </summary>
        /// <returns>The view containing the grid of bet types.</returns>
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Displays the form for editing incompatibilities of a specific bet type.
        /// </summary>
        /// <param name="code">The bet type ID for which to edit incompatibilities.</param>
        /// <returns>The edit view with the list of available bet types and current incompatibilities.</returns>
        public ActionResult Edit(int code)
        {
            var incompatibleBetViewModel = new IncompatibleBetViewModel
            {
                BetTypeId = code,
                BetName = _betTypeService.GetBetType(code).Name,
                BetTypes = _betTypeService.GetBetTypes().Where(p => p.Id != code),
                IncompatibleBetTypes =
                    _incompatibleBetService.GetIncompatibleBetTypes(code).Select(
                        incompatibility =>
                        incompatibility.BaseBetType.Id.Equals(code)
                            ? incompatibility.AssociatedBetType.Id
                            : incompatibility.BaseBetType.Id)
            };

            return View(incompatibleBetViewModel);
        }

        /// <summary>
        /// Updates the incompatibilities of a specific bet type.
        /// </summary>
        /// <param name="selectedObjects">List of bet type IDs that should be incompatible.</param>
        /// <param name="code">The bet type ID for which to update incompatibilities.</param>
        /// <returns>Redirects to the Index page.</returns>
        [HttpPost]
        public ActionResult Edit(List<int> selectedObjects, int code)
        {
            // When no checkbox is ticked the model binder yields null; an empty list still reaches
            // the service so every incompatibility of this bet type can be cleared.
            selectedObjects = selectedObjects ?? new List<int>();
            _incompatibleBetService.UpdateBetCompatibilities(code, selectedObjects);

            return RedirectToAction("Index");
        }

        /// <summary>
        /// Gets bet type data for the dynamic grid.
        /// </summary>
        /// <param name="sidx">The column to sort by.</param>
        /// <param name="sord">The sort order.</param>
        /// <param name="page">The current page number.</param>
        /// <param name="rows">The number of rows per page.</param>
        /// <returns>JSON data for the grid.</returns>
        public ActionResult GetDynamicBetTypeData(string sidx, string sord, int page, int rows)
        {
            List<TabularData> tabularData = new List<TabularData>();
            var filteredBetTypes = _betTypeService.GetBetTypes();
            var registerCount = filteredBetTypes.Count();

            // The grid sends a 1-based page while ToPagedList takes a 0-based index, so page 1
            // becomes index 0.
            int pageNumber = page - 1;
            int pageSize = rows;
            // The float division rounds up so a partial last page counts, for example 25 records
            // at 10 rows per page give 3 pages; rows of zero would make this divide by zero.
            int totalPages = (int)Math.Ceiling((float)registerCount / (float)pageSize);

            // Sorting is applied before paging so each page is a slice of the ordered set.
            foreach (var betType in filteredBetTypes.OrderBy(BuildOrdering(sidx, sord)).ToPagedList(pageNumber, pageSize))
            {
                tabularData.Add(new TabularData
                {
                    id = betType.Id,
                    cell = new string[]
                        {
                            betType.Id.ToString(),
                            betType.Name,
                            betType.Winner.ToString(),
                            betType.Second.ToString(),
                            betType.Thrird.ToString()
                        }
                });
            }

            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = registerCount,
                rows = tabularData.ToArray()
            };

            return Json(jsonData);
        }

        private static string BuildOrdering(string sidx, string sord)
        {
            // Dynamic LINQ parses this text as an expression, so only a plain identifier is
            // accepted as the sort column and anything else falls back to Id.
            var column = sidx != null && Regex.IsMatch(sidx, "^[A-Za-z_][A-Za-z0-9_]*$") ? sidx : "Id";
            // Any sort order other than "desc", in any letter case, including null, sorts
            // ascending.
            var direction = "desc".Equals(sord, StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";

            return column + " " + direction;
        }
    }
}
