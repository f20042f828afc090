/*
 * Serves the sports administration screens for games. It lists today's games as grid JSON, creates
 * and edits a game with its bet lines, records results, and answers the AJAX lookups the forms
 * make: divisions, teams, bet types, template-derived line values and validation checks. Querying
 * and saving go through the injected service properties, and the controller mainly reshapes
 * entities into view models, ViewData entries and anonymous JSON objects. The create and edit GET
 * actions depend on the SetViewData overloads to fill the dropdowns and bet-line entries the views
 * read. The game overload calls the parameterless one last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using AutoMapper;
using Unity;
using Gambling.Helpers;
using Gambling.Models;
using Gambling.Models.EntitiesHelpers;
using Gambling.Models.Grid;
using Gambling.Models.ViewData;
using Gambling.Models.ViewModels;
using Gambling.Models.ViewModels.Sports;
using Gambling.Handlers;
using Gambling.ViewModels;
using BrineRia.Core.Services;
using BrineRia.Lotto.Services;
using BrineRia.Model;
using BrineRia.Model.Grid;
using BrineRia.Model.Sports.Enumerations;
using Gambling.Extensions;
using BetType = Gambling.Models.BetType;

namespace Gambling.Areas.Sports.Controllers
{
    /// <summary>
    /// Every action requires the user to be in one of the two listed roles. Unhandled exceptions go
    /// through the ElmahHandleError filter, which matters here because several actions let lookup
    /// failures throw rather than return an error result.
    /// </summary>
    [AuthorizeAttribute(Roles = "Administrador Deportivas,Asistente Deportivas")]
    [ElmahHandleError()]
    public class GameController : Controller
    {
        #region Dependency Injection Members
        /// <summary>
        /// The service properties below are set by Unity property injection because of
        /// [Dependency]. They stay null unless the container builds up the controller, so a
        /// controller created with new cannot run any action.
        /// </summary>
        [Dependency]
        public IGameService GameProvider { get; set; }

        [Dependency]
        public IGamePlayerService GamePlayerProvider { get; set; }

        [Dependency]
        public ITeamAliasService TeamAliasProvider { get; set; }

        [Dependency]
        public ISportService SportProvider { get; set; }

        [Dependency]
        public IDivisionService DivisionProvider { get; set; }

        [Dependency]
        public IBetTypeService BetTypeProvider { get; set; }

        [Dependency]
        public ISportNomialService SportNomialProvider { get; set; }

        [Dependency]
        public IBetTemplateService BetTemplateProvider { get; set; }

        [Dependency]
        public IBetTemplateDetailService BetTemplateDetailProvider { get; set; }

        [Dependency]
        public IGameBetResolveService GameBetResolveProvider { get; set; }

        [Dependency]
        public IBetTypePeriodService BetTypePeriodProvider { get; set; }
        #endregion

        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Page arrives 1-based from the grid, and the service receives Page - 1 as a 0-based
        /// index. The service sets TotalRecords through the out parameter to the full match count,
        /// so the page count below covers all results, not just this page.
        /// </summary>
        public JsonResult JsonSearch(Int32 Page, Int32 Rows, String Sidx, String Sord, String SearchText)
        {
            int TotalRecords;
            var Games = GameProvider.GetGamesForToday(Page - 1, Rows, Sidx, Sord, SearchText, out TotalRecords);
            // TotalRecords holds the total record count, not a page count. With 23 records and 10 rows
            // per page the result is ceil(2.3) = 3 pages. The float cast avoids integer division,
            // which would give 2.
            int TotalPages = (int)Math.Ceiling((float)TotalRecords / Rows);
            // Returns the grid JSON shape of total, page, records and rows with id plus cell
            // array. The cell order must match the client grid's column order. The last cell casts
            // the stored PublicationStatus number to the enum, then turns it into display text
            // with GameStatusHelper.
            return Json(new
            {
                total = TotalPages,
                page = Page,
                records = TotalRecords,
                rows = Games.Select(Item => new
                {
                    id = Item.Id,
                    cell = new[]{
                        String.Format("[{0}]{1}", Item.TeamAsA.Code, Item.TeamAsA.PrintName),
                        String.Format("[{0}]{1}", Item.TeamAsB.Code, Item.TeamAsB.PrintName),
                        Item.GetSport().Name,
                        Item.GetTeamsDivision().Name,
                        Item.StartTime.ToString(),
                        Item.StartDate.ToShortDateString(),
                        GameStatusHelper.ParseStatus((Constants.GamePublicationStatus) Item.PublicationStatus)
                    }
                }).ToArray()
            });
        }

        /// <summary>
        /// The include paths ask the service to load TeamAsB and TeamAsA.Team.Division, which the
        /// cells below read. The count is taken before Paginate, so records is the whole filtered
        /// total. For example, 11 games with PageSize 5 give ceil(2.2) = 3 pages.
        /// </summary>
        public ActionResult ReduxList(GridSettings grid)
        {
            var model = GameProvider.GetGames(new[] {"TeamAsB", "TeamAsA.Team.Division"});
            // DateTime.Now.Date is local midnight, and the filter uses exact equality. Only games
            // whose StartDate holds no time part, and equals today, pass.
            DateTime TodayDate = DateTime.Now.Date;
            var games = model.FilterAndSortBy(grid, Game => Game.StartDate.Equals(TodayDate));
            int totalCount = games.Count();
            var items = games.Paginate(grid.PageIndex, grid.PageSize).ToArray();
            var JsonItems = new
            {
                total = (int) Math.Ceiling((double) totalCount / grid.PageSize),
                page = grid.PageIndex,
                records = totalCount,
                rows = items.Select(Item => new
                {
                    id = Item.Id,
                    cell = new[]
                    {Item.StartDate.ToShortDateString(), Item.StartTime.ToString(), BuildReduxListTeamSummary(Item), Item.TeamAsA.Team.Division.Name}
                }).ToArray()
            };
            return Json(JsonItems);
        }

        /// <summary>
        /// Formats both teams as "[code] name" on two lines joined by an HTML line break, so the
        /// grid cell renders them stacked.
        /// </summary>
        private static String BuildReduxListTeamSummary(Game Source)
        {
            return String.Format("[{0}] {1}<br>[{2}] {3}", Source.TeamAsA.Code, Source.TeamAsA.PrintName, Source.TeamAsB.Code, Source.TeamAsB.PrintName);
        }

        /// <summary>
        /// Prefills the create form from the most recent game so consecutive entries keep the same
        /// sport, division and date. SetViewData runs first and creates a Sport list with nothing
        /// chosen. When a last game exists, that list is replaced by one selecting the last game's
        /// sport, and a division list selecting its division is added.
        /// </summary>
        public ActionResult Create()
        {
            SetViewData();
            Game lastGame = GameProvider.GetLastGame();
            if (lastGame != null)
            {
                ViewData["Sport"] = new SelectList(SportProvider.GetSports(), "Id", "Name",
                                                   lastGame.TeamAsA.Team.Sport.Id);
                ViewData["DivisionCode"] = new SelectList(DivisionProvider.GetDivisionsBySport(lastGame.TeamAsA.Team.Sport.Id), "Id", "Name",
                                                          lastGame.TeamAsA.Team.Division.Id);
            }
            // This is reached only when no last game exists. The SelectedValue is then the 0 that
            // SetViewData passed, so the division list is fetched for sport id 0.
            if (!ViewData.ContainsKey("DivisionCode"))
                ViewData["DivisionCode"] = new SelectList(DivisionProvider.GetDivisionsBySport((int) (ViewData["Sport"] as SelectList).SelectedValue), "Id", "Name");

            // With no previous game, a blank Game is the model. Otherwise the last game's values,
            // teams included, become the defaults for the new one.
            lastGame = lastGame ?? new Game();
            // A default date in the past is moved forward to today, while the time and everything
            // else are kept. A last game from yesterday therefore prefills today's date.
            if (lastGame.StartDate < DateTime.Now.Date)
                lastGame.StartDate = DateTime.Now.Date;
            return View("Create", lastGame);
        }

        /// <summary>
        /// Code is excluded from model binding, so a posted field cannot set it. The service
        /// receives the whole Request.Form alongside the bound game and bet lines. It redirects
        /// back to the GET Create, which prefills from GetLastGame again.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create([Bind(Exclude = "Code")] Game gameToCreate, List<BetLineViewModel> betTemplateViewModels)
        {
            GameProvider.AddGame(gameToCreate, Request.Form, betTemplateViewModels);
            return RedirectToAction("Create");
        }

        /// <summary>
        /// Editing is refused once a game has started. If today is past the start date, or it is
        /// the start date and the current time of day is past StartTime, the CantEdit view is
        /// shown. For a game today at 19:00, a request at 19:05 gets CantEdit and one at 18:59 gets
        /// the edit form.
        /// </summary>
        public ActionResult Edit(int Code)
        {
            Game editedGame = GameProvider.GetGameForEdition(Code);
            if (DateTime.Now.Date > editedGame.StartDate.Date ||
                (DateTime.Now.Date == editedGame.StartDate.Date && DateTime.Now.TimeOfDay > editedGame.StartTime))
            {
                return View("CantEdit");
            }
            // The game overload of SetViewData must run before the Edit view, because it supplies
            // the default lines and grouped bet lines the view reads from ViewData.
            SetViewData(editedGame);
            return View("Edit", editedGame);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(int Code, Game updatedGame, List<BetLineViewModel> betTemplateViewModels)
        {
            // After saving, the route Code, not updatedGame.Id, is used to ask for the next game.
            // When GetNextGameId returns true, the user lands on that game's edit form; otherwise
            // they go back to Index.
            GameProvider.UpdateGame(updatedGame, Request.Form, betTemplateViewModels);
            int nextGameId;
            return GameProvider.GetNextGameId(Code, out nextGameId) ? RedirectToAction("Edit", new { Code = nextGameId }) : RedirectToAction("Index");
        }

        /// <summary>
        /// Handles one inline cell edit. The stored bet is loaded, the posted fields are copied
        /// onto it with AutoMapper (relying on a map configured for these two types), and it is
        /// saved. The response is the HTML-encoded UpdatedValue, which becomes the cell's new
        /// displayed text.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult EditAvailableBet(GameAvailableBetInlineEditViewModel GameAvailableBet, string UpdatedValue)
        {
            GameAvailableBet gab = GameProvider.GetAvailableBet(GameAvailableBet.Id);
            Mapper.Map(GameAvailableBet, gab);
            GameProvider.UpdateAvailableBet(gab);
            return new ContentResult()
            {
                Content = Server.HtmlEncode(UpdatedValue),
                ContentEncoding = System.Text.Encoding.UTF8,
                ContentType = "text/html"
            };
        }

        /// <summary>
        /// Builds the first page of five of today's games, ordered by start time. The sports
        /// dictionary is keyed by the id as a string, for the view's filter list.
        /// </summary>
        public ActionResult AvailableGames(DateTime? SearchDate, int? SportCode, int? DivisionCode, int? PageIndex, int? PageSize)
        {
            var result = new PagedList<Game>(GameProvider.GetGamesForToday().OrderBy(c => c.StartTime).ToList(), 0, 5);
            Dictionary<string, string> SportList = SportProvider.GetSports().ToDictionary(c => c.Id.ToString(), c => c.Name);
            ViewData.Add("Sports", SportList);
            return View(result);
        }

        /// <summary>
        /// Loads the game through the display-line query and renders it with the Line view.
        /// </summary>
        public ActionResult ShowBetLine(int GameId)
        {
            Game model = GameProvider.GetGameForDisplayLine(GameId);
            return View("Line", model);
        }

        /// <summary>
        /// Only the 15 latest games from the service are filtered, in memory, by date, sport and
        /// division. A matching game outside those 15 is not returned.
        /// </summary>
        public ActionResult FilterBetLines(DateTime date, int sportId, int divisionId)
        {
            var result = GameProvider.GetLatestGames(15).Where(c => c.StartDate.Date == date.Date && c.TeamAsA.Team.Sport.Id == sportId && c.TeamAsA.Team.Division.Id == divisionId).OrderBy(c => c.StartTime).ToList();
            return View("FilteredLines", result);
        }

        /// <summary>
        /// The sport and division filter applies only when both ids are given. Passing just one
        /// returns all of today's games. The page size of 5 matches AvailableGames, so pageIndex
        /// continues the same paging.
        /// </summary>
        public ActionResult PaginateGames(int pageIndex, int? divisionId, int? sportId)
        {
            var model = GameProvider.GetGamesForToday().OrderBy(c => c.StartTime).ToList();
            if (divisionId != null && sportId != null)
                model = model.Where(c => c.TeamAsA.Team.Sport.Id == sportId && c.TeamAsA.Team.Division.Id == divisionId).OrderBy(c => c.StartTime).ToList();
            var result = new PagedList<Game>(model, pageIndex, 5);
            return View("FilteredLines", result);
        }

        /// <summary>
        /// Uses the same both-or-neither filter as PaginateGames, so the count matches the list
        /// that action pages through. With 12 matching games and pages of five, the client gets 12,
        /// which gives three pages.
        /// </summary>
        public ActionResult GetTodayFilteredGamesCount(int? divisionId, int? sportId)
        {
            var result = GameProvider.GetGamesForToday();
            if (divisionId != null && sportId != null)
                result = result.Where(c => c.TeamAsA.Team.Sport.Id == sportId && c.TeamAsA.Team.Division.Id == divisionId);
            return Json(result.Count());
        }

        /// <summary>
        /// Gathers everything the results form needs for one game into GameResultsViewModel. This
        /// includes the team entries, the existing details and players, the score types in use, the
        /// bet type periods grouped by Frequency, and the available bets.
        /// </summary>
        public ActionResult Results(int Id)
        {
            Game model = GameProvider.SoftGetGame(Id);
            // Collects the players whose score type is Runs or HitsAndErrors. Union already drops
            // duplicates, so a player in both lists appears once.
            List<int> GameRunHitsErrorsPlayers = new List<int>(GameProvider.GetGamePlayersUsingScoreType(Id, (int)BooksArbitreType.Runs).Union(GameProvider.GetGamePlayersUsingScoreType(Id, (int)BooksArbitreType.HitsAndErrors)).Distinct());
            // TotalPeriods is one more than the sport's Periods, so a sport with 9 periods gives
            // 10. DisplayGameRunsHitsAndErrors is true when the game uses either of those two
            // score types.
            GameResultsViewModel viewModel = new GameResultsViewModel()
            {
                GameStatus = model.Status,
                GameStatuses = Constants.GetGameStatuses(),
                Foreign = model.TeamAsA,
                Local = model.TeamAsB,
                StartTime = (model.StartDate + model.StartTime).ToLongDateString(),
                GameCode = model.Id,
                GameResults = GameProvider.GetGameDetails(Id),
                GamePlayers = GamePlayerProvider.GetGamePlayers(Id),
                TotalPeriods = model.TeamAsA.Team.Sport.Periods + 1,
                DisplayGameRunsHitsAndErrors = GameProvider.GetGameScoreTypesForGame(Id).Where(G => G == (int)BooksArbitreType.Runs || G == (int)BooksArbitreType.HitsAndErrors).Any(),
                PlayersUsingRunHitsAndErrors = GameRunHitsErrorsPlayers,
                BetTypePeriods = GameProvider.GetBetTypePeriodsUsedByGame(Id).ToList().GroupBy(Period => Period.Frequency),
                AvailableBets = GameProvider.GetAvailableBetsForGame(Id)
            };
            return View(viewModel);
        }

        /// <summary>
        /// The order is fixed: the new status is saved first, then the result details, then the
        /// game's bets are resolved. ResolveGameBets runs whatever SaveGameResults returned, and
        /// the JSON carries only that flag.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult SaveResult(int Code, byte GameStatus, List<GameDetailViewModel> GameDetails)
        {
            Game model = GameProvider.SoftGetGame(Code);
            model.Status = GameStatus;
            GameProvider.UpdateGame(model);
            bool isSuccess = GameProvider.SaveGameResults(Code, GameDetails);
            GameBetResolveProvider.ResolveGameBets(Code);
            return Json(isSuccess);
        }

        /// <summary>
        /// Feeds the division dropdown when a sport changes. Each division becomes a Name plus Code
        /// pair, where Code is the division Id.
        /// </summary>
        public JsonResult GetDivisionsBySport(int SportCode)
        {
            return Json(DivisionProvider.GetDivisionsBySport(SportCode).Select(c => new { Name = c.Name, Code = c.Id }));
        }

        /// <summary>
        /// Lists the team aliases in a division. Each carries the alias print name, the underlying
        /// Team Id and the alias Code.
        /// </summary>
        public JsonResult GetTeamsByDivision(int DivisionCode)
        {
            return Json(TeamAliasProvider.GetTeamAliasesByDivision(DivisionCode).Select(
                c => new
                         {
                             visitorTeamName = string.Format("{0}", c.PrintName),
                             visitorTeamId = c.Team.Id,
                             localTeamCode = c.Code
                         }));
        }

        /// <summary>
        /// BetDefaultCode is the same for every entry, but GetDefaultBetCode loads the sport again
        /// for each bet type in the list.
        /// </summary>
        public JsonResult BetTypesBySport(int SportCode)
        {
            return Json(SportProvider.GetSport(SportCode).BetTypes.Select(
                c => new
                {
                    BetTypeName = string.Format("{0}", c.Name),
                    BetDefaultCode = GetDefaultBetCode(SportCode),
                    BetTypeCode = c.Id,
                    BetTypeOptions = new
                    {
                        usesIndividualPrice = c.UseIndividualPrice,
                        useIndividualPrice = c.UseIndividualPrice,
                        useIndividualSpread = c.UseIndividualSpread
                    }
                }));
        }

        /// <summary>
        /// Builds blank bet-line fields for a new game from the sport's team bet types. They are
        /// ordered with AppliestoTotals false before true, then by DisplayOrder, with all prices
        /// prefilled at -110. They are grouped by Period, and the groups are ordered by the
        /// period's Frequency. The edit overload of SetViewData uses the same ordering and
        /// grouping.
        /// </summary>
        public ActionResult ShowAvailableBetsFields(int SportId)
        {
            var model = SportProvider.GetSport(SportId).BetTypes.Where(BetType => BetType.Team).OrderBy(BetType => BetType.AppliestoTotals).ThenBy(BetType => BetType.DisplayOrder).Select(BetType => new BetLineViewModel
            {
                BetType = BetType,
                OverLocal = -110,
                OverVisitor = -110,
                PriceOver = -110,
                PriceUnder = -110,
                UnderLocal = -110,
                UnderVisitor = -110,
                IsActive = true,
                IsCalculated = false
            }).GroupBy(BetType => BetType.BetType.Period).ToList().OrderBy(BetType => BetType.Key.Frequency).ToList();
            return View("AvailableBetFields", model);
        }

        /// <summary>
        /// Builds the default handicap line at Index 0, the same index SetViewData gives the
        /// default line when editing. An unknown division id falls back to an empty Division
        /// instead of null. The sides get the division's DefaultPicking only when the bet type uses
        /// individual spreads; otherwise they get 0.
        /// </summary>
        public ActionResult ShowDefaultAvailableBetField(int SportId, int DivisionId)
        {
            var sport = SportProvider.GetSport(SportId);
            var division = DivisionProvider.GetDivision(DivisionId) ?? new Division();
            BetType betType = sport.GetDefaultBetType(BetTemplateType.Handicaps);
            var result = new BetLineViewModel
                             {
                                 BetType = betType,
                                 Index = 0,
                                 IsActive = true,
                                 Local = betType.UseIndividualSpread ? division.DefaultPicking : (short)0,
                                 Visitor = betType.UseIndividualSpread ? division.DefaultPicking : (short)0
                             };
            return View("DefaultAvailableBetField", result);
        }

        /// <summary>
        /// Builds the default totals line at Index 1. Every price and side field is set to the
        /// division's DefaultPicking, whatever the bet type's spread setting.
        /// </summary>
        public ActionResult ShowDefaultAvailableBetFieldForTotals(int SportId, int DivisionId)
        {
            var sport = SportProvider.GetSport(SportId);
            var division = DivisionProvider.GetDivision(DivisionId) ?? new Division();
            BetType betType = sport.GetDefaultBetType(BetTemplateType.Totals);
            var result = new BetLineViewModel
            {
                BetType = betType,
                Index = 1,
                IsActive = true,
                Local = division.DefaultPicking,
                Visitor = division.DefaultPicking,
                OverLocal = division.DefaultPicking,
                OverVisitor = division.DefaultPicking,
                UnderLocal = division.DefaultPicking,
                UnderVisitor = division.DefaultPicking,
                PriceOver = division.DefaultPicking,
                PriceUnder = division.DefaultPicking,
                PropositionPrice = division.DefaultPicking
            };
            return View("DefaultAvailableBetField", result);
        }

        /// <summary>
        /// Looks up the bet template matching the posted default line, then returns one line per
        /// template field. LocalIsMale chooses which of each field's male or female variants fills
        /// each value. A missing template is replaced by an empty BetTemplate so the code below
        /// still runs. Null global and side scores become 0.0.
        /// </summary>
        public JsonResult CalculateLineValues(BetLineViewModel defaultBetFields, int divisionId, BetTemplateType Type)
        {
            BetTemplate template = GetBetTemplate(defaultBetFields, divisionId, Type);
            bool isLocalTeamMale = defaultBetFields.LocalIsMale;
            if (template == null)
                template = new BetTemplate();
            List<BetTemplatesField> result = template.BetTemplateFields.ToList();
            return Json(result.Select(Field => new BetLineViewModel
                                            {
                                                Score = Field.GlobalScore ?? 0.0,
                                                PriceOver = Field.PriceOver,
                                                OverLocal = (isLocalTeamMale ? Field.LocalOverMale : Field.LocalOverFemale),
                                                OverVisitor = (!isLocalTeamMale ? Field.VisitorOverMale : Field.VisitorOverFemale),
                                                PriceUnder = Field.PriceUnder,
                                                UnderLocal = (isLocalTeamMale ? Field.LocalUnderMale : Field.LocalUnderFemale),
                                                UnderVisitor = (!isLocalTeamMale ? Field.VisitorUnderMale : Field.VisitorUnderFemale),
                                                ScoreLocal = (isLocalTeamMale ? Field.LocalMaleScore ?? 0.0 : Field.LocalFemaleScore ?? 0.0),
                                                ScoreVisitor = (!isLocalTeamMale ? Field.VisitorMaleScore ?? 0.0 : Field.VisitorFemaleScore ?? 0.0),
                                                SpreadLocal = (isLocalTeamMale ? Field.LocalValueMale : Field.LocalValueFemale),
                                                SpreadVisitor = (!isLocalTeamMale ? Field.ForeignValueMale : Field.ForeignValueFemale),
                                                BetTypeId = Field.BetType.Id,
                                                Local = (isLocalTeamMale ? Field.LocalMale : Field.LocalFemale),
                                                Visitor = (!isLocalTeamMale ? Field.ForeignMale : Field.ForeignFemale),
                                                PropositionPrice = Field.PropositionPrice
                                            }));
        }

        /// <summary>
        /// Returns an empty JSON object when the division's sport does not calculate points from a
        /// table. Otherwise it returns, for each template period, the period id, the two score
        /// amounts chosen by LocalIsMale, and whether the period is integer-only. The division must
        /// exist, because its Sport is read straight away.
        /// </summary>
        public JsonResult GetTemplatePeriods(BetLineViewModel defaultBetFields, int divisionId, BetTemplateType Type)
        {
            var division = DivisionProvider.GetDivision(divisionId);
            if (!division.Sport.CalcPointsFromTable)
            {
                return Json(new { });
            }
            BetTemplate template = GetBetTemplate(defaultBetFields, divisionId, Type);
            bool isLocalTeamMale = defaultBetFields.LocalIsMale;
            if (template == null)
                template = new BetTemplate();
            List<TemplatePeriod> result = template.TemplatePeriods.ToList();
            return Json(result.Select(Field => new
                                                   {
                                                       Period = Field.BetTypePeriod.Id,
                                                       CurrentTeamAmmount = (isLocalTeamMale ? Field.AddToLocalMaleScore : Field.AddToLocalFemaleScore),
                                                       OpponentAmmount = (isLocalTeamMale ? Field.AddToVisitorFemaleScore : Field.AddToVisitorMaleScore),
                                                       IsInteger = Field.IsInteger
                                                   }));
        }

        /// <summary>
        /// Has a side effect on its argument: BetType is loaded from BetTypeId before the view
        /// model is mapped to a BetTemplatesField, so the mapped field carries the bet type.
        /// Candidates come from the bet type, sport, division and template type. The first one that
        /// equals the mapped field as a default field, and whose bet type is the sport's default
        /// for that type, gives its owning template. Otherwise the result is null.
        /// </summary>
        private BetTemplate GetBetTemplate(BetLineViewModel defaultBetFields, int divisionId, BetTemplateType Type)
        {
            var Division = DivisionProvider.GetDivision(divisionId);
            defaultBetFields.BetType = BetTypeProvider.GetBetType(defaultBetFields.BetTypeId);
            var betTemplateFields = BetTemplateDetailProvider.GetBetTemplateFields(defaultBetFields.BetTypeId, Division.Sport.Id, Division.Id, Type);
            var RequiredDefaultField = Mapper.Map<BetLineViewModel, BetTemplatesField>(defaultBetFields);
            BetTemplatesField templateField = null;
            // With no candidates, the search is skipped and templateField stays null, so the
            // method returns null.
            if (betTemplateFields.Any())
                templateField = betTemplateFields.Where(Field => BetTemplateFieldHelper.EqualsAsDefaultField(Field, RequiredDefaultField) && Field.BetType.Id == Division.Sport.GetDefaultBetType(Type).Id).FirstOrDefault();
            if (templateField == null)
                return null;
            return templateField.BetTemplate;
        }

        /// <summary>
        /// Being public, this is also reachable as an action. It returns the sport's default bet
        /// type Id, and the sport must exist.
        /// </summary>
        public int GetDefaultBetCode(int SportCode)
        {
            return SportProvider.GetSport(SportCode).DefaultBetType.Id;
        }

        /// <summary>
        /// Matches today's games on either team. Names are compared case-insensitively through
        /// ToLower, and codes as text substrings, so q "12" matches team codes 12, 112 and 120.
        /// </summary>
        public JsonResult SearchGameByTeams(string q)
        {
            var GamesListing = GameProvider.GetGamesForToday().Where(c => c.TeamAsA.PrintName.ToLower().Contains(q.ToLower()) ||
                                                                          c.TeamAsA.Code.ToString().Contains(q) ||
                                                                          c.TeamAsB.PrintName.ToLower().Contains(q.ToLower()) ||
                                                                          c.TeamAsB.Code.ToString().Contains(q));
            return Json(GamesListing.Select(c => new
            {
                name = "[" + c.TeamAsA.Code + "] " + c.TeamAsA.PrintName + " vs [" + c.TeamAsB.Code + "] " + c.TeamAsB.PrintName,
                id = c.Id
            }));
        }

        /// <summary>
        /// DateTime.Parse uses the server's current culture, and input that does not parse throws
        /// instead of returning false.
        /// </summary>
        public JsonResult DateIsValid(string FauxDateInput)
        {
            DateTime today = DateTime.Now.Date;
            // Compares against today's date at midnight. A date-only input for today parses to
            // midnight and is judged valid for the whole day.
            bool result = DateTime.Parse(FauxDateInput) >= today;
            return Json(result);
        }

        /// <summary>
        /// The range check includes both ends. With MinimumScore 0 and TopScore 20, totals of 0 and
        /// 20 are valid and 21 is not.
        /// </summary>
        public JsonResult TotalIsValid(PeriodPointsViewModel totalPeriodPoints, int divisionId)
        {
            var division = DivisionProvider.GetDivision(divisionId);
            return Json(totalPeriodPoints.TotalPoints <= division.TopScore && totalPeriodPoints.TotalPoints >= division.MinimumScore);
        }

        /// <summary>
        /// The service marks the division's games on the date as authorized, according to mode. The
        /// fixed success message is returned only when the call does not throw.
        /// </summary>
        public JsonResult AuthorizeGames(int divisionId, DateTime date, AuthorizeAllGamesForDivisionMode mode)
        {
            GameProvider.AuthorizeAllGamesForDivision(divisionId, date, mode);
            return Json("Autorización exitosa");
        }

        /// <summary>
        /// Fills the ViewData shared by create and edit. Minutes has 12 entries from 0 to 55 in
        /// steps of 5, with two-digit labels such as 0 to "00" and 5 to "05". StatusList has the
        /// public and private statuses. The Sport list is ordered by name, with 0 passed as the
        /// selected value, which Create relies on when no previous game exists.
        /// </summary>
        protected void SetViewData()
        {
            Dictionary<int, string> MinutesInHour = new Dictionary<int, string>();
            for (int MinutesIndex = 0; MinutesIndex < 12; MinutesIndex++)
            {
                int Minute = MinutesIndex * 5;
                MinutesInHour.Add(Minute, Minute.ToString().PadLeft(2, '0'));
            }
            ViewData["Minutes"] = MinutesInHour;
            Dictionary<int, string> StatusList = new Dictionary<int, string>
                                                     {
                                                         {
                                                             (int)
                                                             Constants.GamePublicationStatus.Public,
                                                             GameStatusHelper
                                                             .ParseStatus(
                                                                          Constants.GamePublicationStatus
                                                                          .Public)
                                                             },
                                                         {
                                                             (int)
                                                             Constants.GamePublicationStatus.Private,
                                                             GameStatusHelper
                                                             .ParseStatus(
                                                                          Constants.GamePublicationStatus
                                                                          .Private)
                                                             }
                                                     };

            ViewData["StatusList"] = StatusList;

            ViewData["Sport"] = new SelectList(SportProvider.GetSports().OrderBy(Sport => Sport.Name), "Id", "Name", 0);
        }

        /// <summary>
        /// Prepares the edit view's bet lines. The game must have an available bet for both the
        /// sport's default bet type and its default totals type, because each FirstOrDefault result
        /// is used without a null check.
        /// </summary>
        protected void SetViewData(Game Game)
        {
            Sport Sport = GameProvider.GetGameSport(Game.Id);

            BetType DefaultBetType = Sport.DefaultBetType;
            BetType DefaultBetTypeForTotals = Sport.DefaultBetTypeForTotals;

            GameAvailableBet DefaultAvailableBet = Game.AvailableBets.Where(c => c.BetType.Id == DefaultBetType.Id).FirstOrDefault();
            GameAvailableBet DefaultAvailableBetForTotals = Game.AvailableBets.Where(c => c.BetType.Id == DefaultBetTypeForTotals.Id).FirstOrDefault();

            // The default line takes Index 0 and the totals line below takes Index 1, the same
            // indices used by ShowDefaultAvailableBetField and
            // ShowDefaultAvailableBetFieldForTotals. An active line is one whose stored Status is
            // 1.
            BetLineViewModel defaultBetLine = new BetLineViewModel
            {
                Index = 0,
                BetType = DefaultAvailableBet.BetType,
                BetTypeId = DefaultAvailableBet.BetType.Id,
                Local = DefaultAvailableBet.PriceLocal,
                Visitor = DefaultAvailableBet.PriceVisitor,
                SpreadLocal = DefaultAvailableBet.SpreadLocal,
                SpreadVisitor = DefaultAvailableBet.SpreadVisitor,
                Score = DefaultAvailableBet.Score ?? 0.0,
                ScoreLocal = DefaultAvailableBet.ScoreLocal,
                ScoreVisitor = DefaultAvailableBet.ScoreVisitor,
                PropositionPrice = DefaultAvailableBet.PropositionPrice ?? (short)0,
                IsActive = DefaultAvailableBet.Status == 1,
            };
            BetLineViewModel defaultBetLineForTotals = new BetLineViewModel
                                                           {
                                                               Index = 1,
                                                               BetType = DefaultAvailableBetForTotals.BetType,
                                                               BetTypeId = DefaultAvailableBetForTotals.BetType.Id,
                                                               Local = DefaultAvailableBetForTotals.PriceLocal,
                                                               Visitor = DefaultAvailableBetForTotals.PriceVisitor,
                                                               SpreadLocal = DefaultAvailableBetForTotals.SpreadLocal,
                                                               SpreadVisitor = DefaultAvailableBetForTotals.SpreadVisitor,
                                                               OverLocal = DefaultAvailableBetForTotals.PriceLocalOver,
                                                               OverVisitor = DefaultAvailableBetForTotals.PriceVisitorOver,
                                                               PriceOver = DefaultAvailableBetForTotals.PriceOver,
                                                               PriceUnder = DefaultAvailableBetForTotals.PriceUnder,
                                                               Score = DefaultAvailableBetForTotals.Score ?? 0.0,
                                                               ScoreLocal = DefaultAvailableBetForTotals.ScoreLocal,
                                                               ScoreVisitor = DefaultAvailableBetForTotals.ScoreVisitor,
                                                               IsActive = DefaultAvailableBetForTotals.Status == 1,
                                                               UnderLocal = DefaultAvailableBetForTotals.PriceLocalUnder,
                                                               PropositionPrice = DefaultAvailableBetForTotals.PropositionPrice.Value,
                                                               UnderVisitor = DefaultAvailableBetForTotals.PriceVisitorUnder
                                                           };
            // The remaining lines are the game's team bets other than the two default types. They
            // are ordered and grouped exactly as in ShowAvailableBetsFields, so edit and create
            // show the same layout.
            var BetLines = Game.AvailableBets.Where(Bet => Bet.BetType.Id != DefaultBetType.Id && Bet.BetType.Id != DefaultBetTypeForTotals.Id && Bet.BetType.Team).OrderBy(Bet => Bet.BetType.AppliestoTotals).ThenBy(Bet => Bet.BetType.DisplayOrder).Select(Bet => new BetLineViewModel
                                                                 {
                                                                     BetType = Bet.BetType,
                                                                     BetTypeId = Bet.BetType.Id,
                                                                     Local = Bet.PriceLocal,
                                                                     Visitor = Bet.PriceVisitor,
                                                                     SpreadLocal = Bet.SpreadLocal,
                                                                     SpreadVisitor = Bet.SpreadVisitor,
                                                                     Score = Bet.Score ?? 0.0,
                                                                     ScoreLocal = Bet.ScoreLocal,
                                                                     ScoreVisitor = Bet.ScoreVisitor,
                                                                     OverVisitor = Bet.PriceVisitorOver,
                                                                     OverLocal = Bet.PriceLocalOver,
                                                                     UnderLocal = Bet.PriceLocalUnder,
                                                                     UnderVisitor = Bet.PriceVisitorUnder,
                                                                     PropositionPrice = Bet.PropositionPrice ?? (short)0,
                                                                     IsActive = Bet.Status == 1,
                                                                     IsCalculated = Bet.IsCalculated
                                                                 }).GroupBy(Bet => Bet.BetType.Period).ToList().OrderBy(Bet => Bet.Key.Frequency).ToList();
            // The division list covers the game's sport, with the game's own division, fetched
            // separately, selected.
            ViewData["DivisionCode"] = new SelectList(DivisionProvider.GetDivisionsBySport(Game.TeamAsA.Team.Sport.Id), "Id", "Name", GameProvider.GetGameDivision(Game.Id).Id);
            // ViewData.Add throws on an existing key, so this overload can run only once per
            // request. The same line objects are stored under two keys each, and the view reads
            // both names.
            ViewData.Add("betLineFields", BetLines);
            ViewData.Add("detfaultBetLineFields", defaultBetLine);
            ViewData.Add("defaultBetLineFieldsForTotals", defaultBetLineForTotals);
            ViewData.Add("defaultBetLineValues", defaultBetLine);
            ViewData.Add("betLineValues", (BetLines));
            // Runs last to add the minutes, status and sport lists. The Sport list it adds has 0
            // passed as the selected value, not the game's sport.
            SetViewData();
        }
    }
}
