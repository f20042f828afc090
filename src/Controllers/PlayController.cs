/*
 * Serves the play pages to administrators. Both actions only render their views. The bet service
 * is either supplied through the constructor or created as a BetService by default.
 */
namespace Gambling.Controllers {
    using System;
    using System.Collections.Generic;
    using System.Web.Mvc;
    using BrineRia.Core.Services.Lotto;
    using BrineRia.Services.Lotto;
    using Handlers;

    [ElmahHandleError]
    [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
    public class PlayController : Controller {
        private IBetService _betService;

        public PlayController() {
            _betService = new BetService();
        }

        public PlayController(IBetService service) {
            _betService = service;
        }

        public ActionResult Index() {
            return View();
        }

        public ActionResult List(int code) { 
            return View();
        }
    }
}
