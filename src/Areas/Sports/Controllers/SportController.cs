/*
 * Sports administration actions, all limited to the sports administrator role. A sport carries a
 * goal type, a default bet type, a default bet type for totals and a set of enabled bet types. The
 * create and edit posts pass the bound Sport, the raw form and the enabled bet type ids to the
 * sport service, and turn RulesException into model state errors under "Sport". SetSelectLists
 * loads the goal types, bet types and bet type periods that the sport form needs, and runs before
 * any form view is shown.
 */
namespace Gambling.Areas.Sports.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using Handlers;
    using global::Unity;
    using Models;
    using xVal.ServerSide;

    [ElmahHandleError]
    [Authorize(Roles = "Administrador Deportivas")]
    public class SportController: Controller {
        [Dependency]
        public ISportService SportProvider {
            get;
            set;
        }

        [Dependency]
        public IGoalTypeService GoalTypeProvider {
            get;
            set;
        }

        [Dependency]
        public IBetTypeService BetTypeProvider {
            get;
            set;
        }

        [Dependency]
        public IBetTypePeriodService BetTypePeriodProvider {
            get;
            set;
        }

        public ActionResult Index(System.Nullable<int> PageIndex, string SearchText)
        {
            // Both parameters are ignored; the grid loads its rows through JsonSearch.
            return View();
        }

        public JsonResult AutoComplete(string q)
        {
            int totalRecords;
            // Offers names from only the first ten sports that match q.
            var Sports = SportProvider.GetSports(0, 10, out totalRecords, q);
            return Json(from c in Sports select c.Name);
        }

        public JsonResult JsonSearch(int Page, int Rows, string Sidx, string Sord, string SearchText)
        {
            int Total;
            var Sports = SportProvider.GetSports(Page - 1, Rows, Sidx, Sord, SearchText, out Total);
            return Json(new
                            {
                                total = (int) Math.Ceiling((float) Total / Rows),
                                page = Page,
                                records = Total,
                                rows = (from Item in Sports
                                        select new
                                                   {
                                                       // Maximum is formatted as currency in the current
                                                       // culture, e.g. 1500 becomes "$1,500.00" under
                                                       // en-US.
                                                       id = Item.Id,
                                                       cell = new[]
                                                                  {
                                                                      Item.Name,
                                                                      Item.Maximum.ToString(@"C"),
                                                                      Item.Periods.ToString(),
                                                                      Item.StartCode.ToString(),
                                                                      Item.FinalCode.ToString()
                                                                  }
                                                   }).ToArray()
                            });
        }

        public JsonResult GetSports()
        {
            var Sports = from S in SportProvider.GetSports()
                         select new { Name = S.Name, Code = S.Id };
            return Json(Sports);
        }

        public JsonResult GetSport(int SportId)
        {
            // If the service returns null, reading its fields throws.
            var Sport = SportProvider.GetSport(SportId);
            return Json(new
                            {
                                Code = Sport.Id,
                                CalcPointsFromTable = Sport.CalcPointsFromTable
                            });
        }

        public ActionResult Details(int Code)
        {
            var Sport = SportProvider.GetSport(Code);
            if (Sport == null) return RedirectToAction("Index");
            return View(@"Details", Sport);
        }

        public ActionResult Create()
        {
            // A new sport starts with no bet types checked.
            SetSelectLists(new Sport(), new List<int>());
            return View(@"Create");
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(Sport Sport, List<int> EnabledBetTypes)
        {
            // New sports always start as Active, whatever the form posted.
            Sport.Status = (byte)Constants.SportStatus.Active;
            try
            {
                // EnabledBetTypes can be null when no bet type was posted; SetSelectLists below
                // turns null into an empty selection.
                SportProvider.AddSport(Sport, Request.Form, EnabledBetTypes);
            }
            catch (RulesException e)
            {
                e.AddModelStateErrors(ModelState, "Sport");
            }
            SetSelectLists(Sport, EnabledBetTypes);
            // An invalid post redisplays the sport with the bet types still checked as they were
            // posted.
            if (!ModelState.IsValid) return View(Sport);
            return RedirectToAction("Index");
        }

        public ActionResult Edit(int Code)
        {
            try
            {
                // If no sport is found, the BetTypes read below throws and the catch returns to
                // the list.
                var sport = SportProvider.GetSport(Code);
                // The checked bet types are the ids of the sport's current BetTypes.
                SetSelectLists(sport, from type in sport.BetTypes select type.Id);
                return View(sport);
            }
            catch (Exception)
            {
                return RedirectToAction(@"Index");
            }
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(int Code, Sport Sport, List<int> EnabledBetTypes)
        {
            // The route Code overrides any Id in the posted form.
            Sport.Id = Code;
            try
            {
                SportProvider.UpdateSport(Sport, Request.Form, EnabledBetTypes);
            }
            catch (RulesException e)
            {
                e.AddModelStateErrors(ModelState, "Sport");
            }
            SetSelectLists(Sport, EnabledBetTypes);
            if (!ModelState.IsValid) return View(Sport);
            return RedirectToAction("Index");
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public bool Delete(int id) {
            // Any exception from the service is reported as false.
            try { SportProvider.DeleteSport(id); } catch (Exception) { return false; }
            return true;
        }

        protected bool SetSelectLists(Sport source, IEnumerable<int> selectedBetTypes)
        {
            try {
                // A missing goal type or default bet type selects 0. Each dropdown gets its own
                // GetBetTypes call.
                ViewData["GoalTypeId"] = new SelectList(GoalTypeProvider.GetGoalTypes(), "Id", "Type", (source.GoalType != null) ? source.GoalType.Id : 0);
                ViewData["DefaultBetTypeId"] = new SelectList(BetTypeProvider.GetBetTypes(), "Id", "Name", (source.DefaultBetType != null)? source.DefaultBetType.Id: 0);
                ViewData["DefaultBetTypeForTotalsId"] = new SelectList(BetTypeProvider.GetBetTypes(), "Id", "Name", (source.DefaultBetTypeForTotals != null)? source.DefaultBetTypeForTotals.Id: 0);
                ViewData["BetTypes"] = BetTypeProvider.GetBetTypes();
                // Periods are sorted by Frequency, then by PeriodIndex within each frequency.
                ViewData["BetTypePeriods"] = (from type in BetTypePeriodProvider.GetBetTypePeriods() orderby type.Frequency, type.PeriodIndex select type).ToList();
                // The view always gets a list, even when nothing was selected.
                ViewData["SelectedBetTypes"] = selectedBetTypes ?? new List<int>();
                return true;
            }
            catch {
                // Returns false if any lookup throws; entries already set stay in ViewData.
                return false;
            }
        }
    }
}
