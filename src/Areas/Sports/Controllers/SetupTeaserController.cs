/*
 * Handles the admin screens for teaser setups, each tied to a division and a bet type. It provides
 * a paged grid feed, create, edit, delete, copying setups from one division to another, and a
 * dropdown feed of teaser bet types. Authorization is set per action rather than on the class, and
 * the bet type feed also admits the assistant role. Paging, sorting and search are delegated to
 * the teaser service, which returns one page plus the record total. Create and edit share
 * SetSelectLists, which fills the chained sport, division, period and bet type lists from either a
 * saved setup or the posted form.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web.Mvc;
using Gambling.Handlers;
using xVal.ServerSide;
using Unity;
using Gambling.Models;

namespace Gambling.Areas.Sports.Controllers
{
    [ElmahHandleError]
    public class SetupTeaserController : Controller
    {
        [Dependency]
        public ISetupTeaserService SetupTeaserProvider { get; set; }

        [Dependency]
        public ISportService SportProvider { get; set; }

        [Dependency]
        public IDivisionService DivisionProvider { get; set; }

        [Dependency]
        public IBetTypeService BetTypeProvider { get; set; }

        [Dependency]
        public IBetTypePeriodService BetTypePeriodProvider { get; set; }

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Server side processing for datasource plugin
        /// </summary>
        /// <param name="Page">Current page</param>
        /// <param name="Rows">Rows per page</param>
        /// <param name="Sidx">Index of the column used to order the results</param>
        /// <param name="Sord">ASC or DESC</param>
        /// <param name="SearchText">Free text used for search</param>
        /// <returns>Json result containing the list of lines</returns>
        [Authorize(Roles = "Administrador Deportivas")]
        public JsonResult JsonSearch(int Page, int Rows, string Sidx, string Sord, string SearchText)
        {
            int totalRecords;

            // The grid's one-based page is passed as zero-based. The service reports the record
            // total through totalRecords.
            List<SetupTeaser> setupTeasers = SetupTeaserProvider.GetSetupTeasers(Page - 1, Rows, Sidx, Sord, SearchText, out totalRecords);
            // Pages round up: 31 records at 10 rows give ceiling(3.1) = 4 pages.
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)Rows);

            return Json(new
            {
                total = totalPages,
                page = Page,
                records = totalRecords,
                rows = setupTeasers.Select(
                    Item => new
                    {
                        id = Item.Id,
                        cell = new[]{
									Item.Division.Sport.Name,
                                    Item.Division.Name, 
									Item.BetType.Period.Name,
									Item.BetType.Name, 
                                    Item.PickItems.ToString(), 
                                    Item.Points.ToString()
									} })
            });
        }

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Create()
        {
            // The newest setup, if one exists, preselects its sport, division, period and bet
            // type. The ten newest are shown as a recent list.
            var latestAddedSetupTeaser = SetupTeaserProvider.GetRecentSetupTeasers(1).FirstOrDefault();
            ViewData["LastInserted"] = SetupTeaserProvider.GetRecentSetupTeasers(10);
            if (latestAddedSetupTeaser != null)
            {
                SetSelectLists(latestAddedSetupTeaser, null);
            }
            else
            {
                SetSelectLists(null, null);
            }
            
            return View();
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create([Bind(Exclude="Id")] SetupTeaser setupTeaser, int divisionId, int betTypeId)
        {
            try
            {
                SetupTeaserProvider.AddSetupTeaser(setupTeaser, divisionId, betTypeId);
            }
            catch(RulesException rue)
            {
                // Service rule failures become model errors under the SetupTeaser prefix, which
                // makes the state invalid.
                rue.AddModelStateErrors(ModelState, "SetupTeaser");
            }
            // Lists are refilled from the posted form, and the recent list is reloaded after the
            // add so a new setup appears in it.
            SetSelectLists(null, Request.Form);
            ViewData["LastInserted"] = SetupTeaserProvider.GetRecentSetupTeasers(10);
            
            if (!ModelState.IsValid)
            {
                return View(setupTeaser);
            }

            // Success redirects to a fresh create form, so a refresh does not repeat the post.
            return RedirectToAction("Create");
        }

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Edit(int code)
        {
            // The saved setup preselects its values and fills the division and bet type lists that
            // depend on its sport and period.
            SetupTeaser setupTeaser = SetupTeaserProvider.GetSetupTeaser(code);
            SetSelectLists(setupTeaser, null);
            return View(setupTeaser);
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(SetupTeaser setupTeaser, int divisionId, int betTypeId)
        {
            try
            {
                // The division and bet type ids are passed alongside the bound setup, whose Id is
                // bound from the request here, unlike on create.
                SetupTeaserProvider.UpdateSetupTeaser(setupTeaser, divisionId, betTypeId);
            }
            catch(RulesException rue)
            {
                rue.AddModelStateErrors(ModelState, "SetupTeaser");
            }
            if (ModelState.IsValid)
            {
                return RedirectToAction("Index");
            }
            // On failure the lists are refilled from the form, so the dependent dropdowns keep the
            // user's choices.
            SetSelectLists(null, Request.Form);

            return View("Edit", setupTeaser);
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public bool Delete(int id)
        {
            try
            {
                // Returns false on any exception, and true only when the service call completes.
                SetupTeaserProvider.DeleteSetupTeaser(id);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult CopySetupTeasersToDivision(int divisionFrom, int divisionTo)
        {
            // The copy result is turned into a user message, and that message is the only content
            // of the JSON reply.
            CopyEntitiesResult result = SetupTeaserProvider.CopySetupTeasersByDivision(divisionFrom, divisionTo);
            return Json(new { message = BuildCopyMessage(result) });
        }

        [Authorize(Roles = "Administrador Deportivas, Asistente Deportivas")]
        public JsonResult FilterTypesByPeriodAndSportForTeasers(int selected, int SportId)
        {
            var sport = SportProvider.GetSport(SportId);
            // SportId must name an existing sport. Only that sport's bet types in the selected
            // period with Teasers set are returned, as Name/Value pairs for a dropdown.
            return Json(sport.BetTypes.Where(betType => betType.Period.Id == selected && betType.Teasers).Select(b => new { Name = b.Name, Value = b.Id }));
        }

        private static string BuildCopyMessage(CopyEntitiesResult result)
        {
            // The skipped-with-success code embeds the skipped count in its message. Any code
            // outside the three cases falls through to the generic unexpected-response text.
            switch (result.ReturnCode)
            {
                case Models.CopyEntitiesErrors.Sucessful:
                    return "Copiado exitoso!";
                case CopyEntitiesErrors.SuccessfulWithSkipped:
                    return String.Format("Copiado exitoso. {0} compras de puntos fueron ignoradas debido a que ya existian en la liga.", result.SkippedEntitiesNumber);
                case Models.CopyEntitiesErrors.Unexpected:
                    return "Error inesperado. Por favor intenta más tarde.";
            }
            return "Respuesta inesperada. Por favor intenta más tarde";
        }

        /// <summary>
        /// Sets the select lists.
        /// </summary>
        /// <param name="setupTeaser">The setup teaser.</param>
        /// <param name="form">The form.</param>
        private void SetSelectLists(SetupTeaser setupTeaser, NameValueCollection form)
        {
            // Sports and periods are always listed. Their keys are the ids as strings, matching
            // the values the form posts back.
            ViewData["Sports"] = SportProvider.GetSports().ToDictionary(C => C.Id.ToString(), C => C.Name);
            ViewData["Periods"] = BetTypePeriodProvider.GetBetTypePeriods().ToDictionary(C => C.Id.ToString(), C => C.Name);

            // A saved setup takes precedence over the form. Each branch fills the division and bet
            // type lists only for its chosen sport and period.
            if (setupTeaser != null)
            {
                ViewData["DivisionId"] = setupTeaser.Division.Id;
                ViewData["SportId"] = setupTeaser.Division.Sport.Id;
                ViewData["PeriodId"] = setupTeaser.BetType.Period.Id;
                ViewData["BetTypeId"] = setupTeaser.BetType.Id;

                ViewData["Divisions"] = DivisionProvider.GetDivisionsBySport(setupTeaser.Division.Sport.Id).ToDictionary(C => C.Id.ToString(), C => C.Name);
                // Bet types are narrowed to the period and sport, then to those with Teasers set,
                // the same rule the dropdown feed applies.
                ViewData["BetTypes"] = BetTypeProvider.GetBetTypesForPeriodAndSport(setupTeaser.BetType.Period.Id, setupTeaser.Division.Sport.Id).Where(betType => betType.Teasers).ToDictionary(C => C.Id.ToString(), C => C.Name);
            }
            else if (form != null)
            {
                ViewData["DivisionId"] = form["DivisionId"];
                ViewData["SportId"] = form["SportId"];
                ViewData["PeriodId"] = form["PeriodId"];
                ViewData["BetTypeId"] = form["BetTypeId"];

                // The divisions list is filled from the selected sport in the SportId field.
                // Convert.ToInt32 returns 0 for a missing field.
                ViewData["Divisions"] = DivisionProvider.GetDivisionsBySport(Convert.ToInt32(form["SportId"])).ToDictionary(C => C.Id.ToString(), C => C.Name);
                // A posted value that is not numeric makes Convert.ToInt32 throw a
                // FormatException.
                ViewData["BetTypes"] = BetTypeProvider.GetBetTypesForPeriodAndSport(Convert.ToInt32(form["PeriodId"]), Convert.ToInt32(form["SportId"])).Where(betType => betType.Teasers).ToDictionary(C => C.Id.ToString(), C => C.Name);
            }

            // These placeholders with key -1 appear only when neither a setup nor a form was
            // given, as on a first create with no saved setups.
            if (!ViewData.ContainsKey("Divisions"))
                ViewData["Divisions"] = new Dictionary<string, string>(){ {"-1", "Seleccione un deporte"} };

            if (!ViewData.ContainsKey("BetTypes"))
                ViewData["BetTypes"] = new Dictionary<string, string>() { { "-1", "Seleccione un periodo" } };
        }
    }
}
