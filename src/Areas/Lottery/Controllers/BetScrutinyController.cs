/*
 * Gives lottery staff a page that lists the lotteries, turns a posted scrutiny date into a
 * redirect to the Scrutiny controller's Scrutiny action, and lists the days still pending
 * scrutiny; the Unity container sets both services through the Dependency properties.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using Gambling.Handlers;
using Gambling.Models.ViewModels.Lottery;
using Unity;
using BrineRia.Core;
using BrineRia.Core.Services.Lotto;
using BrineRia.Model;
using BrineRia.Model.Lotto.Extensions;

namespace Gambling.Areas.Lottery.Controllers
{
    [ElmahHandleError]
    [Authorize(Roles = "Administrador Loterias, Asistente Loterias")]
    public class BetScrutinyController : Controller
    {
        [Dependency]
        public IBetScrutinyService BetScrutinyService { get; set; }

        [Dependency]
        public ILottoService LotteryService { get; set; }

        public ActionResult Index()
        {
            ViewData["Lottos"] = this.LotteryService.GetLotteries().ToList();

            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult MakeBetScrutinyByDate(DateTime ScrutinyDate)
        {
            // The route value holds only the date, in yyyy-MM-dd form, so any time part of the
            // posted value is dropped.
            string scrutinyDate = ScrutinyDate.ToString("yyyy-MM-dd");

            return RedirectToAction("Scrutiny", "Scrutiny", new { date = scrutinyDate });
        }

        [AcceptVerbs(HttpVerbs.Get)]
        public ActionResult DaysNotScrutedYet()
        {
            // Asks for 21 days so the view can show 20 and still learn whether more exist: if 21
            // come back, HasMoreResults is true.
            var pendingDays = this.BetScrutinyService.GetPendingDaysToScrutinize(21);

            var model = 
                new BetScrutinyDaysNotScrutedViewModel()
                {
                    PendingDays = pendingDays.Take(20),
                    MaxResultsShown = 20,
                    HasMoreResults = pendingDays.Count() > 20
                };


            return View(model);
        }
    }
}
