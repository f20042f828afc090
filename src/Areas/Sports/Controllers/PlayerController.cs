/*
 * Backs the admin screens for players: a paged JSON listing for a grid, a name lookup within a
 * team, and create, edit and delete actions. Each action reaches data only through the injected
 * service properties. Create and edit posts send the bound player plus the raw form to the player
 * service. Rule errors it throws with RulesException become ModelState errors. SetViewProperties
 * then fills the dropdown and team data so a failed form can be shown again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Gambling.Handlers;
using Gambling.Helpers;
using Gambling.Models;
using System.Web.Script.Serialization;
using xVal.ServerSide;
using Unity;

namespace Gambling.Areas.Sports.Controllers
{
    [ElmahHandleError]
    public class PlayerController : Controller
    {
        [Dependency]
        public IPlayerService PlayerProvider { get; set; }

        [Dependency]
        public IPlayerTypeService PlayerTypeProvider { get; set; }

        [Dependency]
        public ISportService SportProvider { get; set; }

        [Dependency]
        public ITeamService TeamProvider { get; set; }

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Index()
        {
            return View();
        }

        [Authorize(Roles = "Administrador Deportivas")]
        public JsonResult JsonSearch(int Page, int Rows, string Sidx, string Sord, string SearchText)
        {
            int TotalPlayers = 0;

            // The grid's page number starts at 1, so it is passed to the service as Page - 1; the
            // total match count comes back through the out parameter.
            List<Models.Player> Players =
                PlayerProvider.GetPlayers(
                    Page - 1,
                    Rows,
                    Sidx,
                    Sord,
                    SearchText,
                    out TotalPlayers);

            // Rounds up so a partial last page counts, e.g. 45 players at 10 rows per page gives
            // 4.5, shown as 5 pages.
            int TotalPages = (int)Math.Ceiling((float)TotalPlayers / (float)Rows);
            // Each row carries seven cells: the id, an image tag, the name, the type, the team
            // names and two empty cells; the logo URL and the name are HTML-encoded because they
            // are inserted as markup.
            return Json(new { total = TotalPages, page = Page, records = TotalPlayers, rows = Players.Select(Item => new { id = Item.Id, cell = new[] { Item.Id.ToString(), "<img width=\"65\" height=\"90\" src=\"" + HttpUtility.HtmlAttributeEncode(Item.LogoURL) + "\"/>", HttpUtility.HtmlEncode(Item.Name), Item.PlayerType.Type, Item.Teams.Select(T => T.Name).ToHtmlString(), "", "" } }).ToArray() });
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult GetPlayersForTeam(int teamId, int typeId, string q)
        {
            var players = PlayerProvider.GetPlayersForTeam(teamId);
            // The name match is a case-insensitive substring test done by lowering both sides, and
            // only players of the requested type are kept; each hit is returned as a name/id pair.
            var result = from c in players where c.Name.ToLower().Contains(q.ToLower()) && c.PlayerType.Id == typeId select new Tuple<string, int>(c.Name, c.Id);

            return Json(result);

        }

        #region Actions

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Create()
        {
            var MyPlayer = new Player();
            // The newest player's type becomes the default for the new form, so runs of players of
            // one type need no reselecting.
            Player LastPlayer = PlayerProvider.GetRecentPlayers(1).FirstOrDefault();

            ViewData["LastInserted"] = PlayerProvider.GetRecentPlayers(10);

            if (LastPlayer != null)
            {
                MyPlayer.PlayerType = LastPlayer.PlayerType;
            }

            this.SetViewProperties(MyPlayer, null);
            ViewData["LastInserted"] = PlayerProvider.GetRecentPlayers(10); //never delete this row due to change on viewdata set
            return View("Create");
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create([Bind(Exclude = "Code")] Player PlayerToAdd)
        {
            
            // The service gets Request.Form as well as the bound player, so fields outside the
            // model are read there.
            try
            {
                // Every new player starts as Active, whatever the form posted.
                PlayerToAdd.Status = (byte)Constants.PlayerStatus.Active;
                PlayerProvider.AddPlayer(PlayerToAdd, Request.Form);
            }
            catch (RulesException rx)
            {
                // Rule violations are copied into ModelState under the "Player" prefix, so the
                // view can show them beside the matching fields.
                rx.AddModelStateErrors(this.ModelState, "Player");
            }

            // Dropdowns are rebuilt before the validity check because the redisplayed view needs
            // them; after a successful save the user is redirected back to an empty create form.
            SetViewProperties(PlayerToAdd, Request.Form["teams-token"]);
            if (!ModelState.IsValid)
                return View(PlayerToAdd);

            return RedirectToAction("Create");
        }

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Edit(int Code)
        {
            // A missing player or any exception while loading sends the user back to the list
            // instead of showing an error page.
            try
            {
                Player Player = PlayerProvider.GetPlayer(Code);
                if (Player == null)
                    return RedirectToAction("Index");

                SetViewProperties(Player, null);

                return View("Edit", Player);
            }
            catch
            {
                return RedirectToAction("Index");
            }
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbsAttribute(HttpVerbs.Post)]
        public ActionResult Edit(Player PlayerToEdit)
        {
            try
            {
                PlayerProvider.UpdatePlayer(PlayerToEdit, Request.Form);
            }
            catch (RulesException rx)
            {
                rx.AddModelStateErrors(this.ModelState, "Player");
            }

            SetViewProperties(PlayerToEdit, Request.Form["teams-token"]);

            // Returns the view with the posted values when there are errors; on success the user
            // goes back to the list.
            if (!ModelState.IsValid)
                return View(PlayerToEdit);

            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbsAttribute(HttpVerbs.Post)]
        public Boolean Delete(int Id)
        {
            // The grid's caller gets true or false; any exception from the delete is swallowed and
            // reported as false.
            try
            {
                PlayerProvider.DeletePlayer(Id);
                return true;
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// Returns false if any lookup throws, leaving ViewData only partly filled.
        /// </summary>
        protected Boolean SetViewProperties(Player Source, String TeamsTokens)
        {
            try
            {
                // An Id of 0 means the player has not been saved, so there are no stored teams to
                // list; saved players get their teams as a JSON array of id/name objects sorted by
                // name.
                if (Source.Id != 0)
                {
                    var j_s = new JavaScriptSerializer();
                    j_s.Serialize(PlayerProvider.GetPlayer(Source.Id).Teams.OrderBy(c => c.Name).Select(c => new { id = c.Id, name = c.Name }));
                    ViewData.Add(
                        "TeamsList",
                        j_s.Serialize(
                            PlayerProvider.GetPlayer(Source.Id).Teams.OrderBy(c => c.Name).Select(
                                c => new { id = c.Id, name = c.Name })));
                }

                // Preselects the player's current type, or 0 when none is set.
                ViewData["PlayerTypeId"] =
                    new SelectList(
                        PlayerTypeProvider.GetPlayerTypes(),
                        "Id",
                        "Type",
                        Source.PlayerType != null ? Source.PlayerType.Id : 0);

                // The "DivisionId" list is filled from the sport service, with Id as value and
                // Name as text.
                ViewData["DivisionId"] = new SelectList(SportProvider.GetSports(), "Id", "Name");
                return true;
            }
            catch (Exception) { }
            return false;
        }

        #endregion //Actions
    }
}
