/*
 * Administers bet templates for the sports area: it lists them as paged grid JSON, renders partial
 * views for template fields and scoring periods, and creates, edits, quick-saves, copies between
 * divisions and deletes templates. Unity sets the services through property injection, except
 * BetTemplateProvider, which each subclass supplies. Its BetTemplateTypeFilter is passed to every
 * default bet type and default field lookup, so one set of actions serves different kinds of
 * template. Grid actions turn the client's one-based page into a zero-based page for the services.
 * Writes go through AddBetTemplate or UpdateBetTemplate, and a false result re-renders a form or
 * returns false as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

using Gambling.Models;
using AutoMapper;
using System.Linq.Expressions;
using Unity;
using Gambling.Handlers;
using Gambling.Models.ViewModels;
using Gambling.ViewModels;
using Gambling.Models.EntitiesHelpers;
using Gambling.Extensions;
using static Gambling.Models.DBBetTemplateService;

namespace Gambling.Areas.Sports.Controllers
{
    [ElmahHandleError]
    public abstract class BetTemplateControllerBase : Controller
    {

        #region Properties
        /// <summary>
        /// Unity fills the properties marked Dependency after the controller is built, so they are
        /// set only when the controller comes from the container.
        /// </summary>
        [Dependency]
        public IBetTypeService BetTypeProvider { get; set; }
        [Dependency]
        public ISportNomialService SportNomialProvider { get; set; }
        /// <summary>
        /// Supplied by each subclass; its BetTemplateTypeFilter decides which bet type counts as a
        /// sport's default in every action below, so it must never return null.
        /// </summary>
        public abstract IBetTemplateService BetTemplateProvider { get; }
        [Dependency]
        public ISportService SportProvider { get; set; }
        [Dependency]
        public IBetTemplateDetailService BetTemplateDetailProvider { get; set; }
        [Dependency]
        public IDivisionService DivisionProvider { get; set; }
        #endregion

        #region Grid
        [AuthorizeAttribute(Roles = "Administrador Deportivas")]
        public ActionResult Index()
        {
            // Keyed by the sport Id as a string with the name as the value, the reverse of the
            // dictionary Create builds.
            ViewData.Add("Sports", SportProvider.GetSports()
                                                 .ToDictionary(Sport => Sport.Id.ToString(),
                                                               Sport => Sport.Name));
            return View();
        }

        [AuthorizeAttribute(Roles = "Administrador Deportivas")]
        public JsonResult JsonSearch(int Page, int Rows, string Sidx, string Sord, string SearchText)
        {
            int TotalResults;
            // The grid sends one-based pages and the service takes zero-based ones, so page 1
            // becomes 0; TotalResults receives the count of all matches, not just this page.
            var Results = BetTemplateProvider.GetBetTemplates(Page - 1, Rows, Sidx, Sord, SearchText, out TotalResults);
            // Rounds up so a partial last page counts: 23 results at 10 rows gives 2.3, which
            // becomes 3 pages.
            int TotalPages = (int)Math.Ceiling((float)TotalResults / (float)Rows);
            // Json is called without allowing GET, so MVC answers only non-GET requests here; each
            // row's cells are sport name, division name, the sport's default bet type name and the
            // template's default male value.
            return Json(new
            {
                total = TotalPages,
                page = Page,
                records = TotalResults,
                rows = Results.Select(Item => new
                                                   {
                                                       id = Item.Id,
                                                       cell = new[]{
                                                                    Item.Sport.Name, 
                                                                    Item.Division.Name, 
                                                                    Item.Sport.GetDefaultBetType(BetTemplateProvider.BetTemplateTypeFilter).Name,
                                                                    Item.GetDefaultBetMale(BetTemplateProvider.BetTemplateTypeFilter)
                                                                    }
                                                   }).ToArray()

            });
        }
        #endregion

        #region Grid dos telefono
        /// <summary>
        /// Lists template detail fields for a bet type, sport and division, each shown next to the
        /// default field of the template it belongs to.
        /// </summary>
        [AuthorizeAttribute(Roles = "Administrador Deportivas")]
        public JsonResult AdvancedGetBetTemplateDetails(int Page, int Rows, string Sidx, string Sord, int BetTypeCode, int SportCode, int DivisionCode)
        {
            int TotalResults;
            var Results = BetTemplateDetailProvider.GetBetTemplateFields(Page - 1, Rows, Sidx,
                                                             Sord, BetTypeCode, SportCode,
                                                             DivisionCode, out TotalResults);

            int TotalPages = (int)Math.Ceiling((float)TotalResults / (float)Rows);
            // Each row pairs the item with its template's default field once, so the lookup runs
            // once per row. The row id is the parent template's Id, so rows from one template
            // share an id. The cells are positional: the field Id, then nine values from the
            // default field, then 24 values from the field itself, 34 in all, and the client
            // columns must follow that order.
            return Json(new
            {
                total = TotalPages,
                page = Page,
                records = TotalResults,
                rows = Results.Select(Item => new {Item, DefaultBetField = Item.BetTemplate.GetDefaultBetTemplateField(BetTemplateProvider.BetTemplateTypeFilter)})
                      .Select(a => new
                                     {
                                         id = a.Item.BetTemplate.Id,
                                         cell = new[]{
                             a.Item.Id.ToString(),
                             #region default field
                                    a.DefaultBetField.LocalMaleScore.ToString(),
                                    a.DefaultBetField.LocalValueMale.ToString(),
                                    a.DefaultBetField.PropositionPrice.ToString(),
                                    a.DefaultBetField.LocalMale.ToString(),
                                    a.DefaultBetField.LocalOverMale.ToString(),
                                    a.DefaultBetField.LocalUnderMale.ToString(),
                                    a.DefaultBetField.GlobalScore.ToString(),
                                    a.DefaultBetField.PriceOver.ToString(),
                                    a.DefaultBetField.PriceUnder.ToString(),
                                #endregion
                           a.Item.VisitorFemaleScore.ToString(),
                           a.Item.LocalMaleScore.ToString(),
                           a.Item.ForeignValueFemale.ToString(),
                           a.Item.LocalValueMale.ToString(),
                           a.Item.ForeignFemale.ToString(),
                           a.Item.VisitorOverFemale.ToString(),
                           a.Item.VisitorUnderFemale.ToString(),
                           a.Item.LocalMale.ToString(),
                           a.Item.LocalOverMale.ToString(),
                           a.Item.LocalUnderMale.ToString(),
                           a.Item.LocalFemaleScore.ToString(),
                           a.Item.VisitorMaleScore.ToString(),
                           a.Item.LocalValueFemale.ToString(),
                           a.Item.ForeignValueMale.ToString(),
                           a.Item.LocalFemale.ToString(),
                           a.Item.LocalOverFemale.ToString(),
                           a.Item.LocalUnderFemale.ToString(),
                           a.Item.ForeignMale.ToString(),
                           a.Item.VisitorOverMale.ToString(),
                           a.Item.VisitorUnderMale.ToString(),
                           a.Item.GlobalScore.ToString(),
                           a.Item.PriceOver.ToString(),
                           a.Item.PriceUnder.ToString(),
                           a.Item.PropositionPrice.ToString()
                                                  }
                                     }).ToArray()

            });
        }
        #endregion

        #region Bet Templates & Details
        #region Obtener periodos por deporte
        [AuthorizeAttribute(Roles = "Administrador Deportivas,Asistente Deportivas")]        
        public ActionResult ShowTemplatePeriod(int SportId)
        {
            // Builds the scoring period rows for a sport when a template is being set up; sports
            // that do not take points from a table get an empty list.
            var Sport = SportProvider.GetSport(SportId);
            var PeriodList = new List<TemplatePeriodViewModel>();

            // Grouping by Period and taking each key yields each distinct period once, in the
            // order it first appears among the sport's bet types.
            var Frequencies = Sport.BetTypes.GroupBy(BetType => BetType.Period)
                                   .Select(Group => Group.Key);

            if (Sport.CalcPointsFromTable)                                           // Si el deportes maneja puntos elabora los periodos de anotacion 
            {                                                                              
                // Each period gives two rows, integer first and then non-integer, so two distinct
                // periods give four view models.
                foreach (var Frecuency in Frequencies)
                {
                    PeriodList.Add(new TemplatePeriodViewModel { BetTypePeriod = Frecuency, IsInteger = true});
                    PeriodList.Add(new TemplatePeriodViewModel { BetTypePeriod = Frecuency, IsInteger = false});
                }
            }

            return View("TemplatePeriods", PeriodList);
        }

        #endregion    
        [AuthorizeAttribute(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public ActionResult ShowBetTemplateFields(int SportCode, bool AppliesToTotals)
        {
            // Keeps the sport's team bet types whose AppliestoTotals flag equals the request,
            // wraps each in an empty field that carries only its BetType, and groups the view
            // models by period for the view.
            var BetTemplateFields = SportProvider.GetSport(SportCode).BetTypes.ToList()
                                                 .Where(BetType => BetType.AppliestoTotals == AppliesToTotals && BetType.Team)
                                                 .ToList()
                                                 .Select(AvailableBet => new BetTemplatesField {BetType = AvailableBet})
                                                 .ToList()
                                                 .Select(Field => new BetTemplatesFieldViewModel {BetType = Field.BetType})
                                                 .GroupBy(Group => Group.BetType.Period);
            return View("BetTemplateFields", BetTemplateFields);
        }

        [AuthorizeAttribute(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public ActionResult ShowBetTemplateField(int BetTypeId, int DivisionId, BetTemplatesField Parent,int? DefaultFemale, int? DefaultMale)
        {
            // Searches every template of this provider in the requested division and returns the
            // first field of the requested bet type whose template's default field matches Parent,
            // so a new template can start from values stored on an equivalent one.
            var ViewModel = Mapper.Map<BetTemplatesField, BetTemplatesFieldViewModel>(
                                    // Obtener las plantillas de la divison
                                    BetTemplateProvider.GetBetTemplates()
                                    // Filtrar por la division del parent
                                    .Where(BetTemplate => BetTemplate.Division.Id == DivisionId)

                                    .SelectMany(BetTemplate => BetTemplate.BetTemplateFields)

                                    .Where(BetTemplateField => BetTemplateField.BetTemplate.GetDefaultBetTemplateField(BetTemplateProvider.BetTemplateTypeFilter).EqualsAsDefaultField(Parent) && BetTemplateField.BetType.Id == BetTypeId)
                                    .FirstOrDefault());
            // No stored field matched, so a blank view model for the requested bet type is
            // rendered instead.
            if (ViewModel == null)
            {
                ViewModel = new BetTemplatesFieldViewModel();
                ViewModel.BetType = BetTypeProvider.GetBetType(BetTypeId);
            }

            ViewModel.Index = 1;
            return View("BetTemplateField", ViewModel);
        }

        [AuthorizeAttribute(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public ActionResult ShowQuickBetTemplateField(int id)
        {
            // Loads one stored field by its id and renders it with the same partial view
            // ShowBetTemplateField uses.
            var ViewModel = Mapper.Map<BetTemplatesField, BetTemplatesFieldViewModel>(BetTemplateDetailProvider.GetBetTemplatesField(id));
            return View("BetTemplateField", ViewModel);
        }

        [AuthorizeAttribute(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public ActionResult ShowDefaultBetTemplateField(int SportCode)
        {
            var Sport = SportProvider.GetSport(SportCode);
            // The default bet type is found through the sport with this provider's filter and then
            // loaded again through BetTypeProvider by its Id.
            var BetType = BetTypeProvider.GetBetType(Sport.GetDefaultBetType(BetTemplateProvider.BetTemplateTypeFilter).Id);
            var BetTemplatesFieldViewModel = new BetTemplatesFieldViewModel { BetType = BetType};
            return View("BetTemplateDefaultField", BetTemplatesFieldViewModel);
        }

        [AuthorizeAttribute(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult CopyBetTemplatesToDivision(int DivisionFrom, int DivisionTo)
        {
            int SkippedResults;
            // SkippedResults is used only when the copy reports templates skipped because they
            // already existed in the target division.
            CopyBetTemplatesErrors ReturnCode = BetTemplateProvider.CopyBetTemplatesByDivision(DivisionFrom, DivisionTo, out SkippedResults);
            return Json(new
            {
                Message = BuildCopyBetTemplatesMessage(ReturnCode, SkippedResults)
            });
        }

        /// <summary>
        /// Turns the copy result into the Spanish message shown to the user; any enum value without
        /// its own case gets the default message.
        /// </summary>
        private static string BuildCopyBetTemplatesMessage(CopyBetTemplatesErrors ReturnCode,int SkippedResults)
        {
            switch (ReturnCode)
            {
                case CopyBetTemplatesErrors.Sucessful:
                    return "Copiado exitoso!";
                case CopyBetTemplatesErrors.SuccessfulWithSkippedBetTemplates:
                    return string.Format("Copiado exitoso. {0} plantillas fueron ignoradas debido a que ya existian en la liga.",SkippedResults);
                case CopyBetTemplatesErrors.DifferentDefaultBetTypeError:
                    return "Copiado fallido. Solo puedes copiar plantillas entre deportes que compartan la misma apuesta base.";
                case CopyBetTemplatesErrors.Unexpected:
                    return "Error inesperado. Por favor intenta más tarde.";
                default:
                    return "Respuesta inesperada. Por favor intenta más tarde";
            }
        }

        [AuthorizeAttribute(Roles = "Administrador Deportivas")]
        public ActionResult Create()
        {
            // Keyed by sport name with the Id as the value, the reverse of Index; ToDictionary
            // throws if two sports share a name.
            var BetTemplateViewModel = new BetTemplateViewModel{SportsList = SportProvider.GetSports()
                                                                                          .ToDictionary(Sport => Sport.Name,
                                                                                                        Sport => Sport.Id.ToString())};
            return View("CreateBetTemplate", BetTemplateViewModel);
        }

        [AuthorizeAttribute(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(int? Code, int SportCode, int DivisionCode, List<BetTemplatesFieldViewModel> templatesFieldViewModels, List<TemplatePeriodViewModel> templatePeriodViewModels)
        {
            // A failed add or update returns the GET Create view, a fresh form holding only the
            // sports list, so the posted field and period values are not shown again.
            if (!(!Code.HasValue ? // Si el parámetro es null entonces se agrega una nueva plantilla
            BetTemplateProvider.AddBetTemplate(SportCode, DivisionCode, templatesFieldViewModels, templatePeriodViewModels) :
            BetTemplateProvider.UpdateBetTemplate(Code.Value,SportCode, DivisionCode, templatesFieldViewModels, templatePeriodViewModels)))
                return Create();

            return RedirectToAction("Index");
        }

        [AuthorizeAttribute(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult QuickSaveBetTemplate(int SportId, int DivisionId, List<BetTemplatesFieldViewModel> templatesFieldViewModels)
        {
            try
            {
                // The first posted field is taken as the default field; a null or empty list makes
                // First throw, which the catch below turns into false.
                var Item = templatesFieldViewModels.First();
                var DefaultBetTemplateField = Mapper.Map<BetTemplatesFieldViewModel, BetTemplatesField>(Item);

                // Finds a template in the same division and sport whose default field equals the
                // posted one, so a quick save updates an equivalent template instead of adding a
                // duplicate.
                var BetTemplates =  BetTemplateProvider.GetBetTemplates()
                                                       .Where(BetTemplate => BetTemplate.Division.Id == DivisionId && BetTemplate.Sport.Id == SportId &&
                                                                BetTemplate.GetDefaultBetTemplateField(BetTemplateProvider.BetTemplateTypeFilter).EqualsAsDefaultField(DefaultBetTemplateField));
                // Updates the first match if there is one, otherwise adds a template; both calls
                // get an empty period list, so quick saves send no scoring periods.
                bool Result = BetTemplates.Any() ? 
                BetTemplateProvider.UpdateBetTemplate(BetTemplates.First().Id,SportId, DivisionId, templatesFieldViewModels, new List<TemplatePeriodViewModel>()) :
                BetTemplateProvider.AddBetTemplate(SportId, DivisionId, templatesFieldViewModels, new List<TemplatePeriodViewModel>());

                return Json(Result);
            }
            catch (Exception)
            {
                // Any exception from the mapping, the query or the service is reported to the
                // client as false.
                return Json(false);
            }

        }

        [AuthorizeAttribute(Roles = "Administrador Deportivas")]
        public ActionResult QuickSaveBetTemplateField(int fieldId, List<BetTemplatesFieldViewModel> templatesFieldViewModels)
        {
            // Finds the template that owns the field and updates it with its own sport and
            // division, passing null for the periods rather than an empty list.
            var BetTemplate = BetTemplateDetailProvider.GetBetTemplatesField(fieldId).BetTemplate;
            var Result = BetTemplateProvider.UpdateBetTemplate(BetTemplate.Id, BetTemplate.Sport.Id, BetTemplate.Division.Id, templatesFieldViewModels, null);
            return Json(Result);
        }

        [AuthorizeAttribute(Roles = "Administrador Deportivas")]
        public ActionResult Edit(int Code)
        {
            // Builds the edit form: the default field on its own, the other fields grouped by
            // period, the scoring periods, and the sport and division lists.
            var BetTemplateToEdit = BetTemplateProvider.GetBetTemplate(Code);

            #region Construir la vista
            var ViewModels = new List<BetTemplatesFieldViewModel>();
            // Every field except the one for the sport's default bet type goes to the grouped
            // list; the default bet type is looked up again for each field.
            foreach (var Field in BetTemplateToEdit.BetTemplateFields.Where( Field => Field.BetType.Id != BetTemplateToEdit.Sport.GetDefaultBetType(BetTemplateProvider.BetTemplateTypeFilter).Id))
            {
                var ViewModel = Mapper.Map<BetTemplatesField, BetTemplatesFieldViewModel>(Field);
                ViewModels.Add(ViewModel);
            }

            // Periods are ordered by frequency, and within one frequency the integer row comes
            // before the non-integer row because true sorts after false and the order is
            // descending.
            var PeriodViewModels = BetTemplateToEdit.TemplatePeriods.Select(Mapper.Map<TemplatePeriod, TemplatePeriodViewModel>)
                                                         .OrderBy(Period => Period.BetTypePeriod.Frequency)
                                                         .ThenByDescending(Period => Period.IsInteger)
                                                         .ToList();

            // FirstOrDefault leaves the default field empty if the template has no field for the
            // sport's default bet type.
            var DefaultBetTemplateField = Mapper.Map<BetTemplatesField, BetTemplatesFieldViewModel>( BetTemplateToEdit.BetTemplateFields
                .Where(Field => Field.BetType.Id == BetTemplateToEdit.Sport.GetDefaultBetType(BetTemplateProvider.BetTemplateTypeFilter).Id)
                .FirstOrDefault());

            // Groups are ordered by period frequency; the division list holds only the divisions
            // of the template's sport, while the sport list holds every sport keyed by Id.
            var ResultViewModel = new BetTemplateEditViewModel
                                   {
                                       Code = BetTemplateToEdit.Id,
                                       BetTemplatesFields = ViewModels.GroupBy(Field => Field.BetType.Period)
                                                                      .OrderBy(Group => Group.Key.Frequency),
                                       DefaultBetTemplatesField = DefaultBetTemplateField,
                                       TemplatePeriodViewModels = PeriodViewModels,
                                       DivisionCode = BetTemplateToEdit.Division.Id,
                                       DivisionList = DivisionProvider.GetDivisionsBySport(BetTemplateToEdit.Sport.Id)
                                                                      .ToDictionary(Division => Division.Id.ToString(),
                                                                                    Division => Division.Name),
                                       SportCode = BetTemplateToEdit.Sport.Id,
                                       SportsList = SportProvider.GetSports()
                                                                 .ToDictionary(Sport => Sport.Id.ToString(),
                                                                               Sport => Sport.Name)
                                   };
            #endregion

            return View("EditBetTemplate",ResultViewModel);
        }

        [AuthorizeAttribute(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(int Code, int SportCode, int DivisionCode, List<BetTemplatesFieldViewModel> templatesFieldViewModels, List<TemplatePeriodViewModel> templatePeriodViewModels)
        {
            if (BetTemplateProvider.UpdateBetTemplate(Code, SportCode, DivisionCode, templatesFieldViewModels, templatePeriodViewModels))
                return RedirectToAction("Index");

            // When the update fails the form is shown again with the template's stored data and
            // its lookup lists.
            return Edit(Code);
        }

        [AuthorizeAttribute(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public bool JsonDelete(int Id)
        {
            // A bool result is written to the response as the text True or False, not as JSON.
            return BetTemplateProvider.DeleteBetTemplate(Id);
        }
        #endregion

    }
}
