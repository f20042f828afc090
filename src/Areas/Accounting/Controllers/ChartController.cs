/*
 * Builds the chart names the Chart view may offer. Users in either administrator role get the
 * sportbook incomes and expenses chart, and lotto administrators also get the played-amount chart.
 */
namespace Gambling.Areas.Accounting.Controllers {
    using System.Collections.Generic;
    using System.Web.Mvc;
    using Handlers;

    [ElmahHandleError]
    [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
    public class ChartController : Controller {
        public ActionResult Chart() {
            List<string> availableCharts = new List<string> {"SportBookIncomesExpenses"};

            if (HttpContext.User.IsInRole("Administrador Loterias")) {
                //add the lotto charts
                availableCharts.Add("PlayedAmountByBetType");
            }

            // The view reads this list under the key "AvailableCharts".
            ViewData["AvailableCharts"] = availableCharts;
            return View();
        }
    }
}
