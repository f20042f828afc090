/*
 * Backs the admin screens for teams: a paged JSON listing, autocomplete lookups for teams and team
 * aliases, and create, edit, details and delete actions. The actions work only through the
 * injected services. Creating a team also builds its first alias: the alias is validated, marked
 * active, given the next code for the team's sport and added to the team before the team service
 * saves both. SetCreateViewData and SetSelectLists fill the dropdowns, the recent-teams list and
 * the aliases that the views read from ViewData.
 */
using System;
using System.Linq;
using System.Web;
using System.Collections.Generic;
using System.Web.Mvc;
using Gambling.Handlers;
using Gambling.Helpers;
using Gambling.Models;
using System.Web.Script.Serialization;
using BrineRia.Model.Tracking;
using xVal.ServerSide;
using Unity;

namespace Gambling.Areas.Sports.Controllers
{
    [ElmahHandleError]
    public class TeamController : Controller
    {
        [Dependency]
        public ISportService SportProvider { get; set; }

        [Dependency]
        public IDivisionService DivisionProvider { get; set; }

        [Dependency]
        public ITeamService TeamProvider { get; set; }

        [Dependency]
        public ITeamAliasService TeamAliasProvider { get; set; }

        [Dependency]
        public IGameService GameService { get; set; }

        [Authorize(Roles="Administrador Deportivas")]
        public ActionResult Index()
        {
            return View();
        }

        [Authorize(Roles="Administrador Deportivas")]
        public JsonResult JsonSearch(int Page, int Rows, string Sidx, string Sord, string SearchText)
        {
            int TotalTeams = 0;

            List<Models.Team> Teams = TeamProvider.GetTeams(
                Page - 1,
                Rows,
                Sidx,
                Sord,
                SearchText,
                out TotalTeams);

            // Rounds up so a partial last page counts, e.g. 21 teams at 10 rows gives 2.1, shown
            // as 3 pages.
            int TotalPages = (int)Math.Ceiling((float)TotalTeams / (float)Rows);
            // Each grid row shows the team name, its sport name and its division name.
            return Json(new { total = TotalPages, page = Page, records = TotalTeams, rows = Teams.Select(Item => new { id = Item.Id, cell = new[] { Item.Name, Item.Sport.Name, Item.Division.Name } }).ToArray() });
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult GetTeamsBySport(string q, int DivisionCode, string TeamCodes)
        {
            var selectedTeams = new List<Team>();
            // TeamCodes is expected to end with a separator, which is cut off before splitting,
            // e.g. "3,7," becomes "3,7" and then teams 3 and 7; each code is loaded one by one,
            // and a non-numeric piece makes int.Parse throw.
            if (!string.IsNullOrEmpty(TeamCodes))
                selectedTeams = TeamCodes.Substring(0, (TeamCodes.Length - 1)).Split(',').ToList().Select(c => TeamProvider.GetTeam(int.Parse(c))).ToList();

            // Keeps teams whose name contains q, ignoring case, and whose sport id equals
            // DivisionCode. It then drops any team in a division already held by a selected team,
            // so at most one team per division can be picked.
            var teams =
                (TeamProvider.GetTeams().Where(c => c.Name.ToLower().Contains(q.ToLower()) && c.Sport.Id == DivisionCode)
                    .Where(b => !selectedTeams.Select(c => c.Division).Contains(b.Division)));
            return Json(teams.Select(c => new Tuple<string, int, string>(c.Name, c.Id, c.Division.Name)));
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult GetTeamAliasesByDivision(string q, int divisionId, int? oppositeAliasId, string date)
        {
            // The date is read with DateTime.Parse under the server culture, and an unparseable
            // value throws a FormatException.
            var TeamAliases = TeamAliasProvider.GetAvailableTeamAliasForDay(q, divisionId, oppositeAliasId, DateTime.Parse(date));

            // Each alias is labelled as its code in brackets followed by its print name, e.g. code
            // 12 and print name Lions give "[12] Lions", and is paired with its id.
            return Json(TeamAliases.Select(TeamAlias => new Tuple<string, int> (string.Format("[{0}] {1}", TeamAlias.Code, TeamAlias.PrintName), TeamAlias.Id)));
        }
        
        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult FilterTeamsBySport(int selected)
        {
            var teams = TeamProvider.GetTeams().Where(c => c.Sport.Id == selected);
            return Json(teams.Select(c => new Tuple<string, int>(c.Name, c.Id)));
        }

        [Authorize(Roles="Administrador Deportivas")]
        public ActionResult Details(int Code)
        {
            var Team = TeamProvider.GetTeam(Code);

            if (Team == null)
                return RedirectToAction("Index");

            return View("Details", Team);
        }

        #region Actions
        
        [Authorize(Roles="Administrador Deportivas")]
        public ActionResult Create()
        {
            SetCreateViewData();
            return View("Create");
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create([Bind(Exclude = "Id")] Team Team, TeamAlias TeamAlias)
        {
            // A team posted without a logo gets the default image URL.
            if (string.IsNullOrEmpty(Team.LogoURL))
                Team.LogoURL = Constants.DefaultTeamImgUrl;

            try
            {
                // The alias is checked against the division id read from the raw form;
                // Convert.ToInt32 turns a missing value into 0.
                TeamAliasProvider.ValidateTeamAlias(TeamAlias, Convert.ToInt32(Request.Form["Team.DivisionId"]));
                
                TeamAlias.SetTrackingData();
                TeamAlias.Status = (byte)Constants.TeamAliasStatus.Active;

                int Code;
                // The next alias code is taken per sport, from the "Team.SportId" form field; a
                // missing or non-numeric value makes int.Parse throw, and the RulesException
                // handler does not catch it.
                TeamAliasProvider.GetNextTeamAliasId(out Code, int.Parse(Request.Form["Team.SportId"]));
                TeamAlias.Code = Code;

                // The alias is attached to the team before AddTeam, so the team and its first
                // alias are saved together.
                Team.TeamAliases.Add(TeamAlias);

                TeamProvider.AddTeam(Team, Request.Form);
                ViewData.Add("SuccessMsg", "Creación exitosa");
            }
            catch (RulesException rx)
            {
                rx.AddModelStateErrors(this.ModelState, "Team");
            }

            // Dropdowns are rebuilt before the validity check so that a failed post can show the
            // form again; on success the user is redirected to a fresh create form.
            SetSelectLists(Team);

            if (!ModelState.IsValid)
                return View(Team);

            return RedirectToAction("Create");
        }

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Edit(int Code)
        {
            try
            {
                Team Team = TeamProvider.GetTeam(Code);
                if (Team == null)
                    return RedirectToAction("Index");

                SetSelectLists(Team);

                return View("Edit", Team);
            }
            catch
            {
                return RedirectToAction("Index");
            }
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbsAttribute(HttpVerbs.Post)]
        public ActionResult Edit(Team Team)
        {
            try
            {
                TeamProvider.UpdateTeam(Team, Request.Form);
            }
            catch (RulesException rx)
            {
                rx.AddModelStateErrors(this.ModelState, "Team");
            }

            SetSelectLists(Team);

            if (!ModelState.IsValid)
                return View(Team);

            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbsAttribute(HttpVerbs.Post)]
        public bool JsonDelete(int Id)
        {
            // Returns the service's result as is; exceptions from the delete are not caught here.
            return TeamProvider.DeleteTeam(Id);
        }

        #endregion //Actions

        #region Ayudantes

        protected void SetCreateViewData()
        {
            // Only the first of the recent teams is used, to preselect the sport and division on
            // the new form; with no teams the sport list selects 0 and no division list is added.
            var recentTeam = TeamProvider.GetRecentTeams(10).FirstOrDefault();

            ViewData["SportId"] = new SelectList(SportProvider.GetSports(), "Id", "Name", recentTeam != null ? recentTeam.Sport.Id : 0);

            if (recentTeam != null)
                ViewData.Add("DivisionId", new SelectList(DivisionProvider.GetDivisionsBySport(recentTeam.Sport.Id), "Id", "Name", recentTeam.Division.Id));

            ViewData.Add("RecentTeams", TeamProvider.GetRecentTeams(10));
        }

        /// <summary>
        /// Returns false if any lookup throws, leaving the ViewData entries set before the failure
        /// in place.
        /// </summary>
        protected Boolean SetSelectLists(Team Source)
        {
            // This is added before the try, so the recent-teams list is present even when the
            // dropdown lookups fail.
            ViewData.Add("RecentTeams", TeamProvider.GetRecentTeams(10));

            try
            {
                var ListOfSports = SportProvider.GetSports();

                // If the team's sport is not in the list that GetSports returns, it is fetched and
                // appended so the dropdown can still preselect it.
                if (Source.Sport != null && !ListOfSports.Any(sport => sport.Id == Source.Sport.Id))
                {
                    ListOfSports.Add(SportProvider.GetSport(Source.Sport.Id));
                }

                ViewData["SportId"] =
                    new SelectList(
                        ListOfSports,
                        "Id",
                        "Name",
                        Source.Sport != null ? Source.Sport.Id : 0);

                // Divisions are limited to the team's sport when it has one, and otherwise every
                // division is offered.
                var ListOfDivisions = 
                    Source.Sport != null ? 
                    DivisionProvider.GetDivisionsBySport(Source.Sport.Id) : DivisionProvider.GetDivisions();

                // As with the sport, the team's own division is added when the list lacks it, so
                // the current value stays selectable.
                if (Source.Division != null && !ListOfDivisions.Any(division => division.Id == Source.Division.Id))
                {
                    ListOfDivisions.Add(DivisionProvider.GetDivision(Source.Division.Id));
                }

                ViewData["DivisionId"] = 
                    new SelectList(
                        ListOfDivisions,
                        "Id",
                        "Name",
                        Source.Division != null ? Source.Division.Id : 0);

                // Lists the aliases of this team by filtering every alias on its team id.
                ViewData.Add(
                    "Aliases",
                    TeamAliasProvider.GetTeamAliases().Where(c => c.Team.Id == Source.Id).ToList());

                return true;
            }
            catch { }

                return false;
        }

        #endregion //Ayudantes
    }
}
