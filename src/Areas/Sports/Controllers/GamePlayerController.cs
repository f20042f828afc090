/*
 * Manages player matchups within a game: it lists them, lists the day's active matchups with a
 * filter, creates, edits, deletes and cancels them, and returns bet-type data for the page
 * scripts. The services are set by Unity property injection. The create and edit posts each parse
 * the two player ids from the input strings and pass the view model plus bet lines to the matchup
 * service. Both then redirect to Index with the game's id as GameCode. Edit pages rebuild their
 * view model from the stored matchup's game and both teams.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Gambling.Models;
using System.Web.Script.Serialization;
using Unity;
using Gambling.Models.ViewModels;
using Gambling.ViewModels;
using Gambling.Handlers;

namespace Gambling.Areas.Sports.Controllers
{
  /// <summary>
  /// Every action requires one of the two listed roles.
  /// </summary>
  [ElmahHandleError]
  [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
  public class GamePlayerController : Controller
  {
    /// <summary>
    /// Unity sets these properties after construction, so they are null inside a constructor and
    /// only usable from actions.
    /// </summary>
    [Dependency]
    public IGamePlayerService GamePlayerProvider { get; set; }
    [Dependency]
    public IPlayerService PlayerProvider { get; set; }
    [Dependency]
    public IGameService GameProvider { get; set; }
    [Dependency]
    public IPlayerNomialService PlayerNomialProvider { get; set; }
    [Dependency]
    public IBetTypeService BetTypeProvider { get; set; }
    [Dependency]
    public ISportService SportProvider { get; set; }

    /// <summary>
    /// The service fills totalCount through its out parameter, so the view model gets the list and
    /// the count from one call.
    /// </summary>
    public ActionResult Index(int GameCode)
    {
      int totalCount = 0;  
      IEnumerable<GamePlayer> gamePlayers = GamePlayerProvider.GetGamePlayers(GameCode, out totalCount);

      // Team and Team.Id are read with no null check, so a game lacking either side throws here.
      Game game = GameProvider.SoftGetGame(GameCode);
      IEnumerable<Player> playersA   = PlayerProvider.GetPlayersForTeam(game.TeamAsA.Team.Id);
      IEnumerable<Player> playersB    = PlayerProvider.GetPlayersForTeam(game.TeamAsB.Team.Id);

      return View(new GamePlayerIndexViewModel(gamePlayers, totalCount, playersA, playersB, game.Id, game));
    }

    public ActionResult ShowAllMatchups()
    {
      this.SetViewData();
      // Uses the server's local date with the time cut off, so only matchups the service treats as
      // active today are shown.
      return View(GamePlayerProvider.GetActiveGamePlayers(DateTime.Now.Date));
    }

    public ActionResult FilterMatchups(DateTime date, int sportId, int divisionId)
    {
      IList<GamePlayer> matchups = GamePlayerProvider.GetActiveGamePlayers(date, sportId, divisionId);
      return View("SimpleMatchupsList", matchups);
    }

    [AcceptVerbs(HttpVerbs.Post)]
    public JsonResult Delete(int Code)
    {
      // The service's result is sent as its ToString text, not as a typed JSON value.
      return Json(GamePlayerProvider.DeleteGamePlayer(Code).ToString());
    } 

    public ActionResult Create(int gameId)
    {
      Game game = GameProvider.SoftGetGame(gameId);
      GamePlayerCreateViewModel matchup = new GamePlayerCreateViewModel();
      // The list from team A is extended in place with team B's players, so it holds both rosters.
      List<Player> gamePlayers = PlayerProvider.GetPlayersForTeam(game.TeamAsA.Team.Id);
      gamePlayers.AddRange(PlayerProvider.GetPlayersForTeam(game.TeamAsB.Team.Id));
      matchup.GameId = game.Id;
      matchup.TeamAsADisplayName = game.TeamAsA.DisplayName;
      matchup.TeamAsBDisplayName = game.TeamAsB.DisplayName;
      // Code is nullable and Value throws if either team has no code.
      matchup.TeamAsACode = game.TeamAsA.Code.Value;
      matchup.TeamAsBCode = game.TeamAsB.Code.Value;
      matchup.TeamAId = game.TeamAsA.Team.Id;
      matchup.TeamBId = game.TeamAsB.Team.Id;
      // Yields one entry per distinct player type among both rosters, keyed by its Id as text and
      // mapped to its Type name.
      matchup.PlayerTypesList = gamePlayers.GroupBy(Player => Player.PlayerType).ToDictionary(
                            Grouping => Grouping.Key.Id.ToString(),
                            Grouping => Grouping.Key.Type);
      return View(matchup);
    }

    [AcceptVerbs(HttpVerbs.Post)]
    public ActionResult Create(GamePlayerCreateViewModel matchup, List<BetLineViewModel> betLineViewModels, int gameId)
    {
      matchup.GameId = gameId;
      // Drops the last character before parsing: an input of length 3 has its first two characters
      // parsed. An empty input makes the length -1 and Substring throws, and non-numeric text
      // makes Int32.Parse throw.
      string teamAPlayerIdText = matchup.TeamAPlayerIdInput.Substring(0, matchup.TeamAPlayerIdInput.Length - 1);
      string teamBPlayerIdText = matchup.TeamBPlayerIdInput.Substring(0, matchup.TeamBPlayerIdInput.Length - 1);
      matchup.TeamAPlayerId = Int32.Parse(teamAPlayerIdText);
      matchup.TeamBPlayerId = Int32.Parse(teamBPlayerIdText);
      GamePlayerProvider.AddGamePlayer(matchup, betLineViewModels);
      // Index reads the game as GameCode.
      return RedirectToAction("Index", new { GameCode = matchup.GameId });
    }

    public ActionResult Edit(int Code)
    {
      GamePlayer matchup = GamePlayerProvider.GetGamePlayer(Code);
      GamePlayerCreateViewModel clientMatchup = GetMatchupViewModel(matchup);
      return View(clientMatchup);
    }

    [AcceptVerbs(HttpVerbs.Post)]
    public ActionResult Edit(int Code,
      List<BetLineViewModel> betLineViewModels, GamePlayerCreateViewModel matchup)
    {
      // The id comes from the route value, not the posted form, so the posted model cannot pick
      // another matchup.
      matchup.Id = Code;
      string teamAPlayerIdText = matchup.TeamAPlayerIdInput.Substring(0, matchup.TeamAPlayerIdInput.Length - 1);
      string teamBPlayerIdText = matchup.TeamBPlayerIdInput.Substring(0, matchup.TeamBPlayerIdInput.Length - 1);
      matchup.TeamAPlayerId = Int32.Parse(teamAPlayerIdText);
      matchup.TeamBPlayerId = Int32.Parse(teamBPlayerIdText);
      GamePlayerProvider.UpdateGamePlayer(matchup, betLineViewModels);
      // The matchup is read again after the update only to find its game for the redirect.
      int gameId = GamePlayerProvider.GetGamePlayer(Code).Game.Id;
      return RedirectToAction("Index", new { GameCode = gameId });
    }

    public JsonResult BetTypesForPlayer(int SportCode)
    {
      // Each bet type becomes an object with name, id and an options object of three flags.
      var betTypes = BetTypeProvider.GetBetTypesForPlayer().Select(c => new
      {
        name = c.Name,
        id = c.Id,
        options = new
        {
          price = c.UseIndividualPrice,
          spread = c.UseIndividualPrice,
          total = c.UseIndividualSpread
        }
      }
      );
      return Json(betTypes);
    }

    [AcceptVerbs(HttpVerbs.Post)]
    public JsonResult CancelMatchup(int matchupId)
    {
      GamePlayerProvider.CancelGamePlayer(matchupId);
      // Always reports status 0 once CancelGamePlayer returns; a thrown error is left to the error
      // handling instead.
      return Json(new { status = 0, message = "Registro borrado exitosamente" });
    }

    public ActionResult ShowAvailableBetField(int playerTypeId)
    {
      // Builds one unsaved GameAvailableBet per bet type of the player type for the partial view.
      List<GameAvailableBet> availableBet = PlayerProvider.GetPlayerType(playerTypeId).BetTypes.Select(
                                                            Type => new GameAvailableBet { BetType = Type }).ToList();
      return View("AvailableBetFields", availableBet);
    }

    protected GamePlayerCreateViewModel GetMatchupViewModel(GamePlayer matchup)
    {
      GamePlayerCreateViewModel clientMatchup = new GamePlayerCreateViewModel();
      clientMatchup.GameId = matchup.Game.Id;
      clientMatchup.TeamAsADisplayName = matchup.Game.TeamAsA.DisplayName;
      clientMatchup.TeamAsBDisplayName = matchup.Game.TeamAsB.DisplayName;
      clientMatchup.TeamAsACode = matchup.Game.TeamAsA.Code.Value;
      clientMatchup.TeamAsBCode = matchup.Game.TeamAsB.Code.Value;
      clientMatchup.TeamAId = matchup.Game.TeamAsA.Team.Id;
      clientMatchup.TeamBId = matchup.Game.TeamAsB.Team.Id;
      // Rosters come from the teams' Players collections, unlike Create, which asks
      // PlayerProvider.
      List<Player> gamePlayers = matchup.Game.TeamAsA.Team.Players.ToList();
      gamePlayers.AddRange(matchup.Game.TeamAsB.Team.Players);
      clientMatchup.PlayerTypesList = gamePlayers.GroupBy(c => c.PlayerType).ToDictionary(
                            c => c.Key.Id.ToString(),
                            c => c.Key.Type);
      // Only the foreign player's type is used as the selected player type.
      clientMatchup.PlayerTypeId = matchup.ForeignPlayer.PlayerType.Id;
      clientMatchup.BetTypes = matchup.GameAvailableBets.Select(c => c.BetType).ToList();
      JavaScriptSerializer serializer = new JavaScriptSerializer();
      // Each token is a JSON array holding one object with id and name.
      clientMatchup.ForeignPlayerToken = serializer.Serialize(new[] { new { id = matchup.ForeignPlayer.Id, name = matchup.ForeignPlayer.Name } });
      clientMatchup.LocalPlayerToken = serializer.Serialize(new[] { new { id = matchup.LocalPlayer.Id, name = matchup.LocalPlayer.Name } });
      clientMatchup.AvailableBets = matchup.GameAvailableBets.ToList();
      return clientMatchup;
    }

    void SetViewData()
    {
      IEnumerable<KeyValuePair<string, string>> Sports =
            SportProvider.GetSports().ToDictionary(Sport => Sport.Id.ToString(), Sport => Sport.Name);
      // ViewData.Add throws if "Sports" already exists, so this runs once per request.
      ViewData.Add("Sports", Sports);
    }
  }
}
