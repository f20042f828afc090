/*
 * Serves the landing dashboard, a server clock endpoint and an error page. Index loads results
 * dated from one day before now into ViewData, then picks a dashboard view from the user's roles.
 * Now returns the server's date and time as JSON, and Error writes an Elmah entry before rendering
 * its view.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using BrineRia.Core.Services.Lotto;
using BrineRia.Model;
using Elmah;
using Unity;
using Gambling.Handlers;
using Gambling.Models.ViewModels;
using Gambling.Models;

namespace Gambling.Controllers
{
    [ElmahHandleError()]
    public class HomeController : Controller
    {

        #region -- Providers ---------------

        [Dependency]
        public IResultService ResultsSevice { get; set; }
        [Dependency]
        public IGameService GameService { get; set; }

        #endregion

        #region -- Views -------------------

        public ActionResult Index()
        {
            // Both lists are materialized with ToList here, so the queries run before the view
            // renders.
            var lotteryResults = ResultsSevice.GetResults(DateTime.Now.AddDays(-1)).ToList();
            var sportsResults = GameService.GetGamesResults(DateTime.Now.AddDays(-1)).ToList();

            ViewData.Add("lotteryResults", lotteryResults);
            ViewData.Add("sportsResults", sportsResults);

            // The combined check must come first, because a user holding both administrator roles
            // would otherwise stop at the sports-only branch. Users with none of the four roles
            // fall through to NoDashBoardYet.
            if(User.IsInRole("Administrador Deportivas") && 
                User.IsInRole("Administrador Loterias"))
            {
                return View("MixedDashboard");

            }
            else if(User.IsInRole("Administrador Deportivas"))
            {
                return View("SportsDashboard");
            }
            else if (User.IsInRole("Administrador Loterias"))
            {
                return View("LotteryDashboard");
            }
            else if (User.IsInRole("Asistente Loterias"))
            {
                return View("LotteryGuestDashboard");
            }

            return View("NoDashBoardYet");
        }

        public JsonResult Now()
        {
            // Without JsonRequestBehavior.AllowGet, MVC refuses to return this result for GET
            // requests, so callers must POST. servingDate follows the current culture, while
            // servingTime uses a fixed minute-precision pattern.
            return Json(new { 
                servingDate = DateTime.Now.ToShortDateString(),
                servingTime = DateTime.Now.ToString("yyyy-MM-ddTHH:mm")
            });
        }

        public ActionResult Error()
        {
            ErrorLog log = ErrorLog.GetDefault(System.Web.HttpContext.Current);
            log.Log(new Elmah.Error(new UriFormatException(), System.Web.HttpContext.Current));
            return View();
        }

        #endregion
        
    }

}
