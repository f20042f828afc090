/*
 * Registers a new sportbook from a single form and fills the form's drop-down lists from several
 * services, all supplied by Unity property injection. After a successful registration, a status
 * message names the new sportbook and an empty model is shown. A RulesException instead adds the
 * rule errors to ModelState and redisplays the posted values.
 */
namespace Gambling.Controllers {
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using global::Unity;
    using Models;
    using Models.ViewModels.General;
    using BrineRia.Core;
    using xVal.ServerSide;
    using Handlers;

    [ElmahHandleError]
    [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
    public class QuickController : Controller {
        /// <summary>
        /// Unity sets these properties when it builds the controller. An instance created without
        /// the container has them null.
        /// </summary>
        [Dependency]
        public IQuickActionsService QuickActionsProvider { get; set; }

        [Dependency]
        public ICompanyService CompanyProvider { get; set; }

        [Dependency]
        public IStoringCenterService StoringCenterProvider { get; set; }

        [Dependency]
        public IRouteService RouteProvider { get; set; }

        [Dependency]
        public ITerminalModelService TerminalModelProvider { get; set; }

        public ActionResult RegisterSportbook() {
            RegisterSportbookViewModel viewModel = new RegisterSportbookViewModel();
            SetSelectLists(viewModel);
            return View(viewModel);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult RegisterSportbook(RegisterSportbookViewModel RegisterSportBookModel) {
            try {
                QuickActionsProvider.RegisterSportbook(RegisterSportBookModel);
                ViewData["StatusMessage"] = string.Format("Banca: {0} creada exitosamente", RegisterSportBookModel.Name);
                // Replacing the model clears the form. With CompanyId back at 0, SetSelectLists
                // then leaves the storing center and route lists empty.
                RegisterSportBookModel = new RegisterSportbookViewModel();
            } catch (RulesException Error) {
                Error.AddModelStateErrors(this.ModelState, "RegisterSportBookModel");
            }

            SetSelectLists(RegisterSportBookModel);
            return View(RegisterSportBookModel);
        }

        /// <summary>
        /// Each list is a dictionary from Id text to name. A CompanyId of 0 means no company is
        /// chosen, so storing centers and routes stay empty. Otherwise storing centers are filtered
        /// by the company, while routes load unfiltered. ToDictionary throws if two items share an
        /// Id.
        /// </summary>
        private void SetSelectLists(RegisterSportbookViewModel ViewModel) {
            ViewModel.StatusList = Constants.GetTerminalStatuses();
            ViewModel.CompanyList = CompanyProvider.GetCompanies().ToDictionary(Company => Company.Id.ToString(), Company => Company.Name);
            ViewModel.StoringCenterList = (ViewModel.CompanyId != 0) ? StoringCenterProvider.GetStoringCentersByCompany(ViewModel.CompanyId).ToDictionary(StoringCenter => StoringCenter.Id.ToString(), StoringCenter => StoringCenter.Name) : new Dictionary<string, string>();
            ViewModel.RouteList = (ViewModel.CompanyId != 0) ? RouteProvider.GetRoutes().ToDictionary(Route => Route.Id.ToString(), Route => Route.Name) : new Dictionary<string, string>();
            ViewModel.TerminalModelList = TerminalModelProvider.GetTerminalModels().ToDictionary(TerminalModel => TerminalModel.Id.ToString(), TerminalModel => TerminalModel.Name);
        }
    }
}
