/*
 * Serves the admin screens for team aliases, each linking a Code, a PrintName and a DisplayName to
 * a team. The grid, name edits, lookups and deletes answer with JSON or a bool, while Create and
 * Edit render forms. Both forms get their sport and team drop-downs from the SetSelectLists pair.
 * The overload taking an alias stores its team and sport in ViewData, then the parameterless one
 * chooses a sport and loads that sport's teams.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Gambling.Handlers;
using Gambling.ViewModels;
using Gambling.Models;
using xVal.ServerSide;

namespace Gambling.Areas.Sports.Controllers
{
    [ElmahHandleError]
    public class TeamAliasController : Controller
    {

        #region Dependency Injection

        /// <summary>
        /// Assigned by the Unity container through property injection, so they stay null if the
        /// controller is constructed directly.
        /// </summary>
        [global::Unity.Dependency]
        public ITeamService TeamsProvider { get; set; }

        [global::Unity.Dependency]
        public ISportService SportProvider { get; set; }

        [global::Unity.Dependency]
        public ITeamAliasService TeamAliasProvider { get; set; }

        #endregion

        #region Index and Search

        //
        // GET: /Admin/Sports/TeamAlias/

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Index()
        {
            return View();
        }

        //
        // GET: /Admin/Sports/TeamAlias/JsonSearch

        [Authorize(Roles = "Administrador Deportivas")]
        public JsonResult JsonSearch(int Page, int Rows, string Sidx, string Sord, string SearchText)
        {

            int TotalRecords;

            // The page arrives one-based and is passed on zero-based, with the total count
            // returned through the out parameter.
            var teamaliases = TeamAliasProvider.GetTeamAliases((Page - 1), Rows, Sidx, Sord, SearchText, out TotalRecords);
            // Rounds up, so 21 records at 10 rows make 3 pages.
            var pages = (int)Math.Ceiling((float)TotalRecords / (float)Rows);

            return Json(new
                        {
                            total = pages,
                            page = Page,
                            records = TotalRecords,
                            rows = from Item in teamaliases
                                   select new
                                   {
                                       // Cells run id, code, print name, team, division and sport,
                                       // in the grid's column order, each read through the alias's
                                       // Team and its Division and Sport.
                                       id = Item.Id,
                                       cell = new string[] {Item.Id.ToString(),
                                                        Item.Code.ToString(),                                                        
                                                        Item.PrintName,  
                                                        Item.Team.Name,
                                                        Item.Team.Division.Name,
                                                        Item.Team.Sport.Name}
                                   }
                        });
        }

        #endregion

        #region Create, Update, Delete 

        //
        // GET: /Admin/Sports/TeamAlias/Create

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Create()
        {
            // The recent aliases go into ViewData before SetSelectLists runs. The first one, when
            // present, decides the sport and team preselected on the form.
            var recentTeamAliases = TeamAliasProvider.GetRecentTeamAliases(10);
            ViewData.Add("RecentTeamAliases", recentTeamAliases);

            if (recentTeamAliases.Count() > 0)
                SetSelectLists(recentTeamAliases.First());
            else
                SetSelectLists();

            return View();
        }

        //
        // POST: /Admin/Sports/TeamAlias/Create

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(TeamAlias TeamAlias, int TeamCode)
        {
            try
            {
                // Rule violations become model state errors under the TeamAlias prefix, and the
                // lists are rebuilt either way.
                TeamAliasProvider.AddTeamAlias(TeamAlias, TeamCode);
            }
            catch (RulesException err)
            {
                err.AddModelStateErrors(this.ModelState, "TeamAlias");
            }

            var recentTeamAliases = TeamAliasProvider.GetRecentTeamAliases(10);
            ViewData.Add("RecentTeamAliases", recentTeamAliases);

            if (recentTeamAliases.Count() > 0)
                SetSelectLists(recentTeamAliases.First());
            else
                SetSelectLists();

            // A valid post redirects back to Create, giving an empty form for the next alias,
            // while errors re-render the view with the entered values.
            if (!ModelState.IsValid)
                return View();
            else
                return RedirectToAction("Create");
        }
      
        //
        // GET: /Admin/Sports/TeamAlias/5

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Edit(int Code)
        {
            // The alias's own team and sport preselect the drop-downs.
            TeamAlias teamAlias = TeamAliasProvider.GetTeamAlias(Code);
            SetSelectLists(teamAlias);
            return View(teamAlias);
        }

        //
        // POST: /Admin/Sports/TeamAlias/5

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(int Code, TeamAlias TeamAlias, int TeamCode)
        {
            // The id comes from the route Code rather than the bound form, so the provider updates
            // the alias being edited.
            TeamAlias.Id = Code;
            
            try
            {
                TeamAliasProvider.UpdateTeamAlias(TeamAlias, TeamCode);
            }
            catch (RulesException err)
            {
                err.AddModelStateErrors(this.ModelState, "TeamAlias");
            }

            // Drop-downs are preselected from the alias as read back from the provider after the
            // update attempt.
            SetSelectLists(TeamAliasProvider.GetTeamAlias(Code));

            if (!ModelState.IsValid)
                return View(TeamAlias);
            else
                return RedirectToAction("Index");
        }

        //
        // POST: /Admin/Sports/TeamAlias/UpdateAliasNames/1

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult UpdateAliasNames(int Code, TeamAlias teamAlias)
        {
            // Only the two names are replaced, and the alias keeps its current team, whose id is
            // passed to the update. Any exception turns into a false result.
            TeamAlias tA = TeamAliasProvider.GetTeamAlias(Code);
            tA.PrintName = teamAlias.PrintName;
            tA.DisplayName = teamAlias.DisplayName;
            try
            {
                TeamAliasProvider.UpdateTeamAlias(tA, tA.Team.Id);
            }
            catch (Exception)
            {
                return Json(false);
            }
            return Json(true);
        }

        //
        // GET: /Admin/Sports/TeamAlias/GetTeamAlias/1

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult GetTeamAlias(int AliasCode)
        {
            var teamAlias = TeamAliasProvider.GetTeamAlias(AliasCode);

            // Only the two name fields are sent back, not the whole alias.
            return Json(new { PrintName = teamAlias.PrintName, DisplayName = teamAlias.DisplayName });
        }

        //
        // POST: /Admin/Sports/TeamAlias/Delete/1    

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public bool Delete(int Id)
        {
            // Any exception during the delete becomes false, so the caller always gets a plain
            // True or False.
            try
            {
                TeamAliasProvider.DeleteTeamAlias(Id);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region Helper Methods

        private void SetSelectLists()
        {

            // ViewData.Add throws when the key already exists, so this method can run only once
            // per request.
            var sports = SportProvider.GetSports();
            ViewData.Add("Sports", sports.ToDictionary(c => c.Id.ToString(), c => c.Name));

            // The sport is chosen by fallback: an explicit SportCode in ViewData first, then the
            // sport of the first recent alias, then the first sport from the provider.
            var SportCode = (ViewData.ContainsKey("SportCode")) ? (int)ViewData["SportCode"] :
                                (ViewData.ContainsKey("RecentTeamAliases") && ((IEnumerable<TeamAlias>)ViewData["RecentTeamAliases"]).Count() > 0) ? ((IEnumerable<TeamAlias>)ViewData["RecentTeamAliases"]).First().Team.Sport.Id : sports.FirstOrDefault().Id;

            // Teams are limited to the chosen sport and keyed by id as a string.
            ViewData.Add("Teams", TeamsProvider.GetTeamsBySport(SportCode).ToDictionary(c => c.Id.ToString(), c => c.Name));

        }

        private void SetSelectLists(TeamAlias teamAlias)
        {
            // These are set through the indexer before the parameterless overload reads SportCode,
            // so this alias's sport takes priority over every fallback.
            ViewData["TeamCode"] = teamAlias.Team.Id;
            ViewData["SportCode"] = teamAlias.Team.Sport.Id;

            SetSelectLists();
        }
 
        #endregion
    }
}
