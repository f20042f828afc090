/*
 * Serves the admin screens and JSON endpoints for managing terminals: a paged grid search,
 * dropdown feeds and create, edit and delete actions. Unity fills the service properties through
 * the Dependency attribute before any action runs. Create and Edit posts follow one path:
 * AutoMapper turns the posted view model into a Terminal, the terminal service saves it, xVal rule
 * errors go into ModelState, SetSelectLists rebuilds the dropdowns, and then the form is shown
 * again or the user is sent to Index. SetSelectLists is shared by every form action and picks
 * lists and selected ids from a Terminal's related entities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Gambling.Models;
using AutoMapper;
using Gambling.ViewModels;
using xVal.ServerSide;
using Gambling.Handlers;
using Unity;
using BrineRia.Lotto.Services;

namespace Gambling.Controllers
{
    [ElmahHandleError]
    public class TerminalController : Controller
    {
        #region Dependencies

        /// <summary>
        /// Gets or sets the terminal provider dependency.
        /// </summary>
        /// <value>The terminal data provider.</value>
        [Dependency]
        public ITerminalService TerminalProvider { get; set; }

        /// <summary>
        /// Gets or sets the company provider dependency.
        /// </summary>
        /// <value>The company data provider.</value>
        [Dependency]
        public ICompanyService CompanyProvider { get; set; }

        /// <summary>
        /// Gets or sets the sport book provider dependency.
        /// </summary>
        /// <value>The sport book provider dependency.</value>
        [Dependency]
        public ISportBookService SportBookProvider { get; set; }

        /// <summary>
        /// Gets or sets the storing center provider dependency.
        /// </summary>
        /// <value>The storing center provider dependency.</value>
        [Dependency]
        public IStoringCenterService StoringCenterProvider { get; set; }

        /// <summary>
        /// Gets or sets the terminal model provider dependency.
        /// </summary>
        /// <value>The terminal model provider dependency.</value>
        [Dependency]
        public ITerminalModelService TerminalModelProvider { get; set; }

        /// <summary>
        /// Gets or sets the terminal maker provider dependency.
        /// </summary>
        /// <value>The terminal maker provider dependency.</value>
        [Dependency]
        public ITerminalMakerService TerminalMakerProvider { get; set; }

        /// <summary>
        /// Gets or sets the commission provider dependency.
        /// </summary>
        /// <value>The commission provider dependency.</value>
        [Dependency]
        public ICommissionService CommissionProvider { get; set; }

        /// <summary>
        /// Gets or sets the value payment provider dependency.
        /// </summary>
        /// <value>The value payment provider dependency.</value>
        [Dependency]
        public IValuePaymentService ValuePaymentProvider { get; set; }

        /// <summary>
        /// Gets or sets the limit bet type provider dependency.
        /// </summary>
        /// <value>The limit bet type provider dependency.</value>
        [Dependency]
        public ILimitBetTypeService LimitBetTypeProvider { get; set; }
        #endregion

        #region Default Methods and JSON

        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Builds the jqGrid-style payload with total pages, current page, record count and rows of
        /// id plus cells; Page arrives 1-based, and Sidx, Sord and SearchText pass straight to the
        /// service.
        /// </summary>
        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        public JsonResult JsonSearch(int Page, int Rows, string Sidx, string Sord, string SearchText)
        {
            int count;

            // The service pages from zero, hence Page - 1; count is the total number of matches,
            // not the size of this page.
            List<Terminal> Terminals = TerminalProvider.GetTerminals(Page - 1, Rows, Sidx, Sord, SearchText, out count);

            // Example: count 45 and Rows 20 give 2.25, rounded up to 3 pages; count 0 gives 0.
            var TotalPages = (int)Math.Ceiling((float)count / (float)Rows);

            // Each row has nine cells: the padded terminal number, six descriptive values and two
            // empty strings at the end.
            return Json(new
            {
                total = TotalPages,
                page = Page,
                records = count,
                rows = Terminals.Select(Item =>
                    new
                    {
                        id = Item.Id,
                        cell = new[]
                        {
                            string.Format("{0:00000000}", Item.TerminalId),
                            Item.Mac, Item.Serial, Item.TerminalMaker.Name,
                            Item.TerminalModel.Name, Item.SportBook.Name,
                            Constants.GetTerminalStatusDescription(Item.Status),
                            "", ""
                        }
                    }).ToArray()
            });
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas,Administrador Loterias,Asistente Loterias")]
        public JsonResult GetTerminalsBySportBook(int sportBookId)
        {
            // The "0000 0000" format pads to eight digits split in two, so 1234 becomes "0000
            // 1234" and 12345678 becomes "1234 5678"; Value carries the record key, not the
            // terminal number.
            IEnumerable<object> Terminals = TerminalProvider.GetTerminalsBySportBook(sportBookId).Select(
                Terminal => new
                {
                    Name = Terminal.TerminalId.ToString("0000 0000"),
                    Value = Terminal.Id.ToString()
                });

            return Json(Terminals);
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas,Administrador Loterias,Asistente Loterias")]
        public JsonResult FilterModelByMaker(int selected)
        {
            // Takes every terminal model and keeps those whose maker id equals selected; an
            // unknown id yields an empty list, not an error.
            IEnumerable<TerminalModel> Models =
                TerminalModelProvider.GetTerminalModels().
                Where(Model => Model.TerminalMaker.Id == selected);

            return Json(Models.Select(Model => new { Name = Model.Name, Value = Model.Id }));
        }

        #endregion

        #region Create, Update and Delete

        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        public ActionResult Create()
        {
            // The next terminal number comes from the service so that the new form opens already
            // filled in.
            TerminalViewModel TerminalViewModel = new TerminalViewModel()
            {
                TerminalId = TerminalProvider.GetTerminalId()
            };

            // A blank Terminal has no related entities, so every dropdown gets its full,
            // unfiltered list and required ids start at -1.
            SetSelectLists(new Terminal(), TerminalViewModel);

            return View(TerminalViewModel);
        }

        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(TerminalViewModel TerminalViewModel)
        {
            // The view model is mapped before the try so that the service receives both the entity
            // and the original posted values.
            Terminal Terminal = Mapper.Map<TerminalViewModel, Terminal>(TerminalViewModel);

            try
            {
                // Validation failures arrive as RulesException; any other exception is left to
                // propagate.
                TerminalProvider.AddTerminal(Terminal, TerminalViewModel);
            }
            catch (RulesException Exception)
            {
                // Rule errors are keyed under the "TerminalViewModel" prefix so that they line up
                // with the form's field names.
                Exception.AddModelStateErrors(ModelState, "TerminalViewModel");
            }

            // The lists are not posted back, so they must be rebuilt here before the form can be
            // shown again.
            SetSelectLists(new Terminal(), TerminalViewModel);

            // ModelState also holds model binding errors, so the form is shown again even when the
            // service never threw.
            if (!ModelState.IsValid)
                return View(TerminalViewModel);

            // A successful save redirects rather than rendering, so a browser refresh does not
            // post the form twice.
            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        public ActionResult Edit(int Code)
        {
            // Code is the record key, the same value as Id in the grid rows, not the formatted
            // terminal number.
            Terminal Terminal = TerminalProvider.GetTerminal(Code);

            if (Terminal != null)
            {
                TerminalViewModel TerminalViewModel = Mapper.Map<Terminal, TerminalViewModel>(Terminal);

                SetSelectLists(Terminal, TerminalViewModel);

                return View(TerminalViewModel);
            }

            // An unknown Code sends the user back to the list instead of showing an empty form.
            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(int Code, TerminalViewModel TerminalViewModel)
        {
            Terminal Terminal = Mapper.Map<TerminalViewModel, Terminal>(TerminalViewModel);
            // The route value Code overrides any Id that the mapping produced, so the update
            // targets the record named in the URL.
            Terminal.Id = Code;

            try
            {
                TerminalProvider.UpdateTerminal(Terminal, TerminalViewModel);
            }
            catch (RulesException Exception)
            {
                Exception.AddModelStateErrors(ModelState, "TerminalViewModel");
            }

            // Unlike Create, this passes the mapped entity, so the selected ids and the filtering
            // by company depend on what the mapping filled in.
            SetSelectLists(Terminal, TerminalViewModel);

            if (!ModelState.IsValid)
                return View(TerminalViewModel);

            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        [AcceptVerbs(HttpVerbs.Post)]
        public bool JsonDelete(int Id)
        {
            // MVC writes a non-ActionResult return value as text, so the caller receives "True" or
            // "False".
            return TerminalProvider.DeleteTerminal(Id);
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Fills every dropdown and its selected id on Target from Source's related entities;
        /// Source must not be null, because its properties are read without a check.
        /// </summary>
        protected void SetSelectLists(Terminal Source, TerminalViewModel Target)
        {
            if (Target == null)
                return;

            // Keys are entity ids as strings; two entities with the same id would make
            // ToDictionary throw ArgumentException.
            Target.CompanyList = CompanyProvider.GetCompanies().ToDictionary(
                Company => Company.Id.ToString(),
                Company => Company.Name);

            // -1 marks "nothing selected" for the required choices; the profile choices further
            // down use null instead.
            Target.CompanyId = Source.Company != null ?
                Source.Company.Id : -1;

            // A known company narrows sport books to that company; otherwise all sport books are
            // listed.
            if (Source.Company != null)
                Target.SportBookList = SportBookProvider.GetSportBooksByCompany(
                    Source.Company.Id).ToDictionary(
                    SportBook => SportBook.Id.ToString(),
                    SportBook => SportBook.Name);
            else
                Target.SportBookList = SportBookProvider.GetSportBooks().ToDictionary(
                    SportBook => SportBook.Id.ToString(),
                    SportBook => SportBook.Name);

            Target.SportBookId = Source.SportBook != null ?
                Source.SportBook.Id : -1;

            // Storing centers follow the same company rule as sport books.
            if (Source.Company != null)
                Target.StoringCenterList = StoringCenterProvider.GetStoringCentersByCompany(
                    Source.Company.Id).ToDictionary(
                    StoringCenter => StoringCenter.Id.ToString(),
                    StoringCenter => StoringCenter.Name);
            else
                Target.StoringCenterList = StoringCenterProvider.GetStoringCenters().ToDictionary(
                    StoringCenter => StoringCenter.Id.ToString(),
                    StoringCenter => StoringCenter.Name);

            Target.StoringCenterId = Source.StoringCenter != null ?
                Source.StoringCenter.Id : -1;

            Target.TerminalMakerList = TerminalMakerProvider.GetTerminalMakers().ToDictionary(
                TerminalMaker => TerminalMaker.Id.ToString(),
                TerminalMaker => TerminalMaker.Name);

            Target.TerminalMakerId = Source.TerminalMaker != null ?
                Source.TerminalMaker.Id : -1;

            // Models are not narrowed by maker here; FilterModelByMaker supplies the
            // maker-specific list separately.
            Target.TerminalModelList = TerminalModelProvider.GetTerminalModels().ToDictionary(
                TerminalModel => TerminalModel.Id.ToString(),
                TerminalModel => TerminalModel.Name);

            Target.TerminalModelId = Source.TerminalModel != null ?
                Source.TerminalModel.Id : -1;

            Target.TerminalStatusList = Constants.GetTerminalStatuses();

            // The three profile ids are nullable, so a terminal with no profile keeps null rather
            // than -1.
            Target.CommissionProfileId = Source.CommissionProfile != null ?
                Source.CommissionProfile.Id : (int?)null;

            // The display text comes from each profile's Profile property, not from a Name
            // property.
            Target.CommissionProfileList = CommissionProvider.GetCommissionProfiles().
                ToDictionary(Profile => Profile.Id.ToString(), Profile => Profile.Profile);

            Target.ValuePaymentProfileId = Source.ValuePaymentProfile != null ?
                Source.ValuePaymentProfile.Id : (int?)null;

            Target.ValuePaymentProfileList = ValuePaymentProvider.GetValuePaymentProfiles().
                ToDictionary(Profile => Profile.Id.ToString(), Profile => Profile.Profile);

            Target.LimitBetTypeProfileId = Source.LimitBetTypeProfile != null ?
                Source.LimitBetTypeProfile.Id : (int?)null;

            Target.LimitBetTypeProfileList = LimitBetTypeProvider.GetLimitBetTypeProfiles().
                ToDictionary(Profile => Profile.Id.ToString(), Profile => Profile.Profile);
        }

        #endregion
    }
}
