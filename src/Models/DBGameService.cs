/*
 * Reads and writes games, their available bets, result details and related lookups through one
 * Entity Framework object context taken from the service locator. Reads return entities with
 * navigation paths eager-loaded through Include, and several use statically compiled queries that
 * take the context and an id on each call. Updates load the stored entity, copy tracking data from
 * it, apply the incoming scalar values with ApplyPropertyChanges and commit with SaveChanges. Form
 * values (sport, hours, minutes, meridian, team ids) and bet line view models are turned into game
 * fields, with AutoMapper copying line values onto bet entities. Every method works through the
 * same context in DB, so entities loaded by one call stay attached for later calls on the same
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using AutoMapper;
using Gambling.Models.EntitiesHelpers;
using Gambling.Models.Grid;
using Gambling.Models.ViewData;
using Gambling.Models.ViewModels;
using CommonServiceLocator;
using BrineRia.Model.Tracking;
using BrineRia.Model.Extensions;
using System.Collections.Specialized;

namespace Gambling.Models
{
    public class DBGameService : IGameService
    {
        #region Fields

        /// <summary>
        /// Shared by every method; the compiled queries take it as their first argument, so one
        /// static delegate serves whatever context instance this service holds.
        /// </summary>
        protected GamblingEntities DB;
        /// <summary>
        /// Used only by SetNavigationProperties to turn form team ids into team alias entities.
        /// </summary>
        protected ITeamAliasService TeamAliasProvider;
        /// <summary>
        /// Used by SaveGameResults to load the bet type of each newly inserted game detail.
        /// </summary>
        protected IBetTypeService BetTypeProvider;

        #region Compiled queries

        /// <summary>
        /// Returns the non-deleted game with the smallest Id above the given one, or null when
        /// there is none. With ids 5, 6 (deleted) and 8 and a current id of 5, it returns game 8.
        /// </summary>
        private static readonly Func<GamblingEntities, int, Game> GetNextGameQuery = CompiledQuery
                    .Compile<GamblingEntities, int, Game>((Context, GameId) => Context.GameSet.Where(Game => Game.Id > GameId && Game.Status != (byte)Constants.GameStatus.Deleted).OrderBy(Game => Game.Id).FirstOrDefault());

        // Used to retrieve the game's sport
        private static readonly Func<GamblingEntities, int, Sport> GetGameSportQuery = CompiledQuery
            .Compile<GamblingEntities, int, Sport>((Context, Id) => Context.GameSet.Where(Game => Game.Id == Id).Select(Game => Game.TeamAsA.Team.Sport).FirstOrDefault());

        // Used when copying the available bets of a division's games into their authorized available bets
        private static readonly Func<GamblingEntities, int, DateTime, IQueryable<Game>> GetGamesToCopyAvailableBetsQuery = CompiledQuery
            .Compile<GamblingEntities, int, DateTime, IQueryable<Game>>((Context, DivisionId, Date)
            => Context.GameSet
                    .Include("AvailableBets.BetType")
                    .Include("AvailableBets.GamePlayer")
                    .Include("AuthorizedAvailableBets.BetType")
                    .Include("AuthorizedAvailableBets.GamePlayer")
                    .Where(Game => Game.TeamAsA.Team.Division.Id == DivisionId && Game.StartDate == Date));

        // Retrieves a single game with the associated teams, sport, and players
        private static readonly Func<GamblingEntities, int, Game> SoftGetGameQuery = CompiledQuery
            .Compile<GamblingEntities, int, Game>((Context, Id) 
                => Context.GameSet
                    .Include("TeamAsA.Team.Sport")
                    .Include("TeamAsB.Team")
                    .Include("GamePlayers")
                    .First(P => P.Id == Id));

        /// <summary>
        /// FirstOrDefault gives null for an unknown id; UpdateGame reads the stored game through
        /// this query and then uses its bets and periods points.
        /// </summary>
        private static readonly Func<GamblingEntities, int, Game> GetGameForEditionQuery = CompiledQuery
            .Compile<GamblingEntities, int, Game>((Context, Id) =>
                Context.GameSet
                    .Include("TeamAsA.Team.Sport")
                    .Include("TeamAsB")
                    .Include("AvailableBets.BetType")
                    .Include("AvailableBets.BetType.Period")
                    .Include("PeriodsPoints")
                    .Include("PeriodsPoints.BetTypePeriod")
                    .Where(Game => Game.Id == Id)
                    .FirstOrDefault());

        // Retrieves a single game with the associated teams, and team aliases
        private static readonly Func<GamblingEntities, int, Game> GetGameAndTeamAliasesQuery = CompiledQuery
            .Compile<GamblingEntities, int, Game>((Context, Id)
                => Context.GameSet
                    .Include("TeamAsA.Team.Sport")
                    .Include("TeamAsB")
                    .Where(P => P.Id == Id)
                    .FirstOrDefault());

        /// <summary>
        /// The compiled query yields an IQueryable, so nothing runs until the caller enumerates it
        /// with ToList.
        /// </summary>
        private static readonly Func<GamblingEntities, int, IQueryable<GameDetail>> GetGameDetailsAndGamePlayersForGameQuery =
            CompiledQuery.Compile<GamblingEntities, int, IQueryable<GameDetail>>((DB, id) => DB.GameDetailSet
                                                                                             .Include("BetType")
                                                                                             .Include("GamePlayer.LocalPlayer")
                                                                                             .Include("GamePlayer.ForeignPlayer")
                                                                                             .Where(Detail => Detail.Game.Id == id));

        // Retrieves a single game with the associated teams, sport, and division
        private static readonly Func<GamblingEntities, int, Game> GetGameForDisplayLineQuery = CompiledQuery
            .Compile<GamblingEntities, int, Game>((Context, Id) => 
                Context.GameSet.Include("TeamAsB")
                    .Include("TeamAsA.Team.Sport")
                    .Include("TeamAsA.Team.Division")
                    .Include("AvailableBets.BetType.Period")
                    .Include("AvailableBets.BetType.ParentBetType")
                    .Include("TeamAsA.Team.Sport.BetTypes.Period")
                    .First(Game => Game.Id == Id));

        /// <summary>
        /// First throws when no available bet has this id, so GetAvailableBet and
        /// UpdateAvailableBet need an existing id.
        /// </summary>
        private static readonly Func<GamblingEntities, int, GameAvailableBet> GetAvailableBetQuery = CompiledQuery
            .Compile<GamblingEntities, int, GameAvailableBet>((Context, Id) => Context.GameAvailableBetSet.Where(AvailableBet => AvailableBet.Id == Id).First());

        /// <summary>
        /// The game with the highest Id, with no status filter, so a deleted game can be returned;
        /// null when there are no games.
        /// </summary>
        private static readonly Func<GamblingEntities, Game> GetLastGameQuery = CompiledQuery
            .Compile<GamblingEntities, Game>((Context)
                => Context.GameSet
                    .Include("TeamAsA.Team.Sport")
                    .Include("TeamAsA.Team.Division")
                    .OrderByDescending(G => G.Id)
                    .FirstOrDefault());

        #endregion
        #endregion

        #region Constructor

        /// <summary>
        /// The locator must be configured with all three services before this constructor runs, or
        /// resolution fails here.
        /// </summary>
        public DBGameService()
        {
            DB = ServiceLocator.Current.GetInstance<GamblingEntities>();
            TeamAliasProvider = ServiceLocator.Current.GetInstance<ITeamAliasService>();
            BetTypeProvider = ServiceLocator.Current.GetInstance<IBetTypeService>();
        }

        #endregion

        #region Functions        

        /// <summary>
        /// Gets a game, including relationship properties
        /// </summary>
        public Game GetGame(int Code)
        {
            // Returns null for an unknown code; the include paths reach both teams' players, the
            // details, the bets with their periods and the period points, so callers can navigate
            // them without further loads.
            return DB.GameSet
                        .Include("GamePlayers")
                        .Include("TeamAsA.Team.Sport")
                        .Include("TeamAsB.Team.Sport")
                        .Include("TeamAsA.Team.Division")
                        .Include("TeamAsA.Team.Players.PlayerType")
                        .Include("TeamAsB.Team.Players.PlayerType")
                        .Include("GameDetails")
                        .Include("AvailableBets.BetType")
                        .Include("AvailableBets.BetType.Period")
                        .Include("PeriodsPoints")
                        .Include("PeriodsPoints.BetTypePeriod")
                        .FirstOrDefault(P => P.Id == Code);
        }

        public Game GetGameAndTeamAliases(int id)
        {
            return GetGameAndTeamAliasesQuery(DB, id);
        }

        public Game GetGameForEdition(int id)
        {
            return GetGameForEditionQuery(DB, id);
        }

        public Sport GetGameSport(int id)
        {
            return GetGameSportQuery(DB, id);
        }

        public Division GetGameDivision(int id)
        {
            // The id must belong to an existing game; the division is reached through team A's
            // team, not team B's.
            return DB.GameSet.Include("TeamAsA.Team.Division").FirstOrDefault(game => game.Id == id).TeamAsA.Team.Division;
        }

        /// <summary>
        /// Gets a list of games taking place today
        /// </summary>
        public IEnumerable<Game> GetGamesForToday()
        {
            // Midnight of the local current date; the filter keeps every game starting on or after
            // it, so later dates are returned too, and the query stays deferred until enumerated.
            var Today = DateTime.Now.Date;

            return DB.GameSet
                .Include("TeamAsA")
                .Include("TeamAsB")
                .Include("TeamAsA.Team")
                .Include("TeamAsA.Team.Sport")
                .Include("TeamAsA.Team.Division")
                .Include("TeamAsB.Team")
                .Include("AvailableBets.BetType.Period")
                .Where(c => c.StartDate >= Today);

        }

        public IQueryable<SportsResultViewModel> GetGamesResults(DateTime date)
        {
            // Matching year, month and day separately ignores any time part in date, so a value
            // with a time still selects that whole day.
            var games = DB.GameSet.Include("TeamAsA")
                .Include("TeamAsB")
                .Include("TeamAsA.Team")
                .Include("TeamAsA.Team.Division")
                .Include("TeamAsB.Team")
                .Include("GameDetails")
                .Where(c => c.StartDate.Year == date.Year && c.StartDate.Month == date.Month && c.StartDate.Day == date.Day);

            // Results are built in memory and wrapped with AsQueryable, so further operators run
            // over this list and not against the database.
            var gamesResults = new List<SportsResultViewModel>();
            foreach (var game in games)
            {
                var scores = game.GameDetails
                    .Where(gameDetail => gameDetail.GameDetailType == (byte)Constants.GameDetailType.Period && gameDetail.ScoreForeignTeam != null && gameDetail.ScoreLocalTeam != null);
                // Only Period details with both scores present are summed. Enumerable.Sum over
                // nullable ints returns 0 for an empty sequence, so Value gives 0:0 for a game
                // with no scored details. For example, periods of 3 and 4 visitor points give 7.
                var visitorScore = (scores.Sum(detail => detail.ScoreForeignTeam)).Value;
                var localScore = (scores.Sum(detail => detail.ScoreLocalTeam)).Value;

                // Team A fills the visitor side and team B the local side, matching the foreign
                // and local score fields summed above.
                var visitor = game.TeamAsA.PrintName;
                var local = game.TeamAsB.PrintName;
                // The division is always taken from team A's team.
                var division = game.TeamAsA.Team.Division;

                gamesResults.Add(new SportsResultViewModel { Division = division, LocalName = local, LocalScore = localScore, VisitorName = visitor, VisitorScore = visitorScore });
            }

            return gamesResults.AsQueryable();
        }
        /// <summary>
        /// Retrieves a collection of games matching the criteria specified by the parameters
        /// </summary>
        /// <param name="PageIndex">The number of the page to retrieve, starting from zero (first page = 0, second page = 1)</param>
        /// <param name="PageSize">The number of items per page</param>
        /// <param name="SortColumnName">The name of the column to sort by</param>
        /// <param name="RecordsFound">returns the number of games matching the criteria regardless of paging (e.g. if page size is 10 and there are 12 records, the command will return 10 games 
        /// per page (if the page index == 0), and the RecordsFound will return 12</param>
        public List<Game> GetGamesForToday(int PageIndex, int PageSize, string SortColumnName, string SortColumnOrder,
            string SearchText, out int RecordsFound)
        {
            var Today = DateTime.Now.Date;
            // Deleted games are excluded with an Entity SQL predicate, where "it" names the
            // current row and the status is passed as a parameter; the date filter then keeps
            // games from today onward.
            var games  = DB.GameSet.Include("TeamAsA.Team.Sport").Include("TeamAsA.Team.Division").Include("TeamAsB").
                    Where("it.Status != @DeleteStatus", new ObjectParameter("DeleteStatus", (byte)Constants.GameStatus.Deleted))
                        .Where(Game => Game.StartDate >= Today );

            // Counted before ordering and paging so RecordsFound is the full total; PageIndex 2
            // with PageSize 10 skips 20 rows and takes up to 10.
            RecordsFound = games.Count();
            return games.OrderBy(SortColumnName, SortColumnOrder).Skip(PageIndex * PageSize).Take(PageSize).ToList();
        }

        public List<BetDetail> GetGameBetDetailsForQualify(int Id)
        {
            // Details for the game whose parent bet is neither voided nor paid, with each detail's
            // bet type and period loaded.
            return DB.BetDetailSet.Include("BetType.Period").Where(D => D.Game.Id == Id && D.GameBet.Status != (byte)Constants.BetStatus.Voided && D.GameBet.Status != (byte)Constants.BetStatus.Paid).ToList();
        }

        /// <summary>
        /// Retrieves a collection of games
        /// </summary>
        /// <param name="eagerLoadRelationships">List of relationship properties to eager load</param>
        public IQueryable<Game> GetGames(string[] eagerLoadRelationships)
        {
            // Each path is chained as another Include; an empty array yields the plain set, and
            // the query is not executed here.
            var games = DB.GameSet;
            foreach (string include in eagerLoadRelationships)
            {
                games = games.Include(include);
            }
            return games;
        }

        public Game SoftGetGame(int id)
        {
            return SoftGetGameQuery(DB, id);
        }

        public IQueryable<GameAvailableBet> GetAvailableBetsForGame(int gameId)
        {
            // Bets with status 0 are left out; the result stays a deferred query.
            return DB.GameAvailableBetSet.Include("BetType")
                .Where(availableBet => availableBet.Status != 0 && availableBet.Game.Id.Equals(gameId));
        }

        public List<byte> GetGameScoreTypesForGame(int GameId)
        {
            // Only bets not tied to a player; the same query is projected twice below.
            var availableBets = DB.GameAvailableBetSet.Where(G => G.Game.Id == GameId && G.GamePlayer == null);
            // Union merges base and target score types without duplicates; bets with (base 1,
            // target 2) and (base 1, target 3) give 1, 2 and 3 in no guaranteed order.
            return availableBets.Select(G => G.BetType.CalcBaseScore).Union(availableBets.Select(G => G.BetType.CalcTargetScore)).ToList();
        }

        public List<int> GetGamePlayersUsingScoreType(int GameId, byte ScoreType)
        {
            // Player bets that use the score type as either base or target, reduced to distinct
            // player ids.
            return DB.GameAvailableBetSet.Where(G => (G.BetType.CalcBaseScore == ScoreType || G.BetType.CalcTargetScore == ScoreType) 
                && G.Game.Id == GameId && G.GamePlayer != null)
                .Select(G => G.GamePlayer.Id).Distinct().ToList();
        }

        public List<Game> GetGames(int PageIndex, int PageSize, out int RecordsFound, string SearchText)
        {
            // The count and the page come from two queries with the same filter; upper-casing both
            // sides makes the search case-insensitive.
            RecordsFound = DB.GameSet.Include("TeamAsA").Include("TeamAsB").Include("TeamAsA.Team").Include("TeamAsB.Team")
                .Where(G => G.TeamAsA.DisplayName.ToUpper().Contains(SearchText.ToUpper()) || G.TeamAsB.DisplayName.ToUpper().Contains(SearchText.ToUpper())).
                Count();

            // Ordering by Id before Skip and Take gives stable pages; PageIndex 1 with PageSize 20
            // returns rows 21 to 40.
            return DB.GameSet.Include("TeamAsA").Include("TeamAsB").Include("TeamAsA.Team").Include("TeamAsB.Team").Include("AvailableBets.BetType.Period")
                .Where(G => G.TeamAsA.DisplayName.ToUpper().Contains(SearchText.ToUpper()) || G.TeamAsB.DisplayName.ToUpper().Contains(SearchText.ToUpper())).
                OrderBy(G => G.Id).Skip(PageIndex * PageSize).Take(PageSize).ToList();
        }

        /// <summary>
        /// Retrieves a single game with what is needed to display its line
        /// </summary> 
        public Game GetGameForDisplayLine(int GameId)
        {
            return GetGameForDisplayLineQuery(DB, GameId);
        }
        
        public List<Game> GetActiveGamesByDateAndSport(DateTime SearchDate, int? SportCode, out int RecordsFound)
        {
            // Passing null division and paging returns every active game of that date and sport.
            return GetActiveGamesByDate(SearchDate, SportCode, null, null, null, out RecordsFound);
        }

        /// <summary>
        /// Retrieve the active games by date.active games are those
        /// that have not yet started.
        /// </summary>        
        public List<Game> GetActiveGamesByDate(DateTime SearchDate, int? SportCode, int? DivisionCode, int? PageIndex, int? PageSize, out int RecordsFound)
        {
            // StartDate is compared for equality, so SearchDate must carry no time part to match
            // stored dates.
            var Games = DB.GameSet.Include("TeamAsB").Include("TeamAsA.Team.Sport").Include("TeamAsA.Team.Division").Include("AvailableBets.BetType.Period")
                .Where(G => G.StartDate == SearchDate);

            // For today's date, games whose start time has already passed are dropped; at 14:30 a
            // 14:00 game is removed and a 15:00 game kept.
            if (DateTime.Today == SearchDate)
            {
                // Captured once so every row is compared against the same instant.
                var Now = DateTime.Now.TimeOfDay;
                Games = Games.Where(G => Now < G.StartTime);
            }

            if (SportCode != null) Games = Games.Where(G => G.TeamAsA.Team.Sport.Id == SportCode);
            if (DivisionCode != null) Games = Games.Where(G => G.TeamAsA.Team.Division.Id == DivisionCode);
            // Counted after the sport and division filters but before paging.
            RecordsFound = Games.Count();

            // Ordering by start time, then sport, then division fixes the row order that Skip and
            // Take page over.
            Games = Games.OrderBy(G => G.StartTime).ThenBy(G => G.TeamAsA.Team.Sport.Id).ThenBy(G => G.TeamAsA.Team.Division.Id);

            // Paging applies only when both values are given; otherwise all matches are returned.
            if ((PageIndex.HasValue) && (PageSize.HasValue))
                Games = Games.Skip((PageIndex ?? 0) * (PageSize ?? 0)).Take(PageSize ?? 0);
            return Games.ToList();
        }

        public List<GameDetail> GetGameDetails(int GameCode)
        {
            // Game, bet type and player are loaded because SaveGameResults compares against these
            // navigation properties.
            return DB.GameDetailSet.Include("Game").Include("BetType").Include("GamePlayer").Where(C => C.Game.Id == GameCode).ToList();
        }

        public List<GameDetail> GetGameDetailsAndGamePlayersForGame(int id)
        {
            return GetGameDetailsAndGamePlayersForGameQuery(DB, id).ToList();
        }

        public void AddGame(Game GameToAdd, NameValueCollection Form, List<BetLineViewModel> betLineViewModels)
        {
            // New games are always stored as Active.
            GameToAdd.Status = (byte)Constants.GameStatus.Active;
            GameToAdd.SetTrackingData();

            // Form must carry numeric Sport, Hours and Minutes values; int.Parse throws on a
            // missing or non-numeric value.
            var SportId = int.Parse(Form["Sport"]);
            // First throws when the sport id is unknown; the sport's default bet type is needed
            // below.
            var GameSport = DB.SportSet.Include("DefaultBetType").Where(Sport => Sport.Id == SportId).First();
            var DefaultBetId = GameSport.DefaultBetType.Id;

            // One of the lines must be for the sport's default bet type, or First throws; its
            // LocalIsMale flag is copied onto the game.
            var DefaultLine = betLineViewModels.Where(BetLineViewModel => BetLineViewModel.BetTypeId == DefaultBetId).First();
            GameToAdd.LocalIsMale = DefaultLine.LocalIsMale;

            GameToAdd.EndDate = GameToAdd.StartDate;

            var Hours = int.Parse(Form["Hours"]);
            var Minutes = int.Parse(Form["Minutes"]);
            // Hours, minutes and meridian are joined into text and parsed, so 7, 30 and "PM" give
            // 19:30.
            GameToAdd.StartTime = DateTime.Parse(Hours + ":" + Minutes + " " + Form["Meridian"]).TimeOfDay;

            // All bet types are loaded once so each line's lookup below runs in memory instead of
            // hitting the database per line.
            var AllBetTypes = DB.BetTypeSet.ToList();

            //Attach selected BetTypes and Lines/odds
            foreach (var BetLineViewModel in betLineViewModels)
            {
                var GameAvailableBet = new GameAvailableBet();
                GameAvailableBet.SetTrackingData();
                var Model = BetLineViewModel;
                // The bet type is attached before AutoMapper copies the line's values onto the new
                // bet.
                GameAvailableBet.BetType = AllBetTypes.FirstOrDefault(BetType => BetType.Id == Model.BetTypeId);
                Mapper.Map(BetLineViewModel, GameAvailableBet);
                GameToAdd.AvailableBets.Add(GameAvailableBet);
            }

            //Set the navigation properties and finally save the changes
            if (Form != null) SetNavigationProperties(GameToAdd, Form);
            // Adding the game also adds the new available bets attached to it, and the single
            // SaveChanges commits them together.
            DB.AddToGameSet(GameToAdd);
            DB.SaveChanges();
        }

        public bool UpdateGame(Game game, NameValueCollection Form, List<BetLineViewModel> updatedLineViewModels)
        {
            // The stored game must exist; its bets and period points come loaded from
            // GetGameForEditionQuery.
            var gameToUpdate = GetGameForEdition(game.Id);
            // Tracking data flows from the stored game to the incoming one before the start check.
            game.SetTrackingData(gameToUpdate);

            //Do not save edited games that have already started
            if (gameToUpdate.HasStarted())
            {
                return false;
            }

            // Only publication status, start date, start time and matching bet lines are copied;
            // other incoming game fields are not applied.
            gameToUpdate.PublicationStatus = game.PublicationStatus;
            gameToUpdate.StartDate = game.StartDate;

            var Hours = int.Parse(Form["Hours"]);
            var Minutes = int.Parse(Form["Minutes"]);
            // Converts 12-hour input to 24-hour: 12 becomes 0 and PM adds 12, so 12 PM gives 12,
            // 12 AM gives 0 and 3 PM gives 15.
            if (Hours == 12) Hours = 0;
            if (Form["Meridian"] == "PM") Hours += 12;
            gameToUpdate.StartTime = new TimeSpan(Hours, Minutes, 0);

            //Set available bets to match the received ones
            foreach (var availableBet in gameToUpdate.AvailableBets)
            {
                // Lines are matched to stored bets by bet type id; stored bets without a line stay
                // unchanged and lines without a stored bet are ignored.
                var modifiedLineViewModel = updatedLineViewModels.FirstOrDefault(c => c.BetTypeId == availableBet.BetType.Id);
                if (modifiedLineViewModel != null)
                {
                    Mapper.Map(modifiedLineViewModel, availableBet);
                    DB.ApplyPropertyChanges(availableBet.EntityKey.EntitySetName, availableBet);    
                }                
            }

            // Any exception while applying or saving returns false, the same result as a started
            // game, so callers cannot tell the two apart.
            try
                {
                    DB.ApplyPropertyChanges(gameToUpdate.EntityKey.EntitySetName, gameToUpdate);
                    DB.SaveChanges();
                    return true;
                }
            catch(Exception)
                {
                    return false;
                }
        }

        public void UpdateGame(Game GameToUpdate)
        {
            // SoftGetGame uses First, so an unknown id throws here instead of returning null.
            var Original = SoftGetGame(GameToUpdate.Id);
            GameToUpdate.SetTrackingData(Original);
            // Copies the incoming entity's scalar values onto the attached original with the same
            // key; relationships are not changed by this call.
            DB.ApplyPropertyChanges(Original.EntityKey.EntitySetName, GameToUpdate);
            DB.SaveChanges();
        }

        public Game GetLastGame()
        {
            return GetLastGameQuery(DB);
        }

        /// <summary>
        /// Returns a list of the latest (by id) games
        /// </summary>
        public List<Game> GetLatestGames(int Size)
        {
            // The newest Size games by Id with no status filter, including deleted ones, plus the
            // sport's bet types and periods for each.
            return DB.GameSet.Include("TeamAsB").Include("TeamAsA.Team.Sport").Include("TeamAsA.Team.Division").Include("AvailableBets.BetType.Period")
                .Include("PeriodsPoints").Include("PeriodsPoints.BetTypePeriod").Include("TeamAsA.Team.Sport.BetTypes.Period").OrderByDescending(G => G.Id).Take(Size).ToList();
        }
         
        public GameAvailableBet GetAvailableBet(int Id)
        {
            return GetAvailableBetQuery(DB, Id);
        }

        public void UpdateAvailableBet(GameAvailableBet ModifiedAvailableBet)
        {
            // Same load, copy-tracking and apply pattern as UpdateGame(Game), keyed by the bet's
            // Id.
            var Original = GetAvailableBetQuery(DB, ModifiedAvailableBet.Id);
            ModifiedAvailableBet.SetTrackingData(Original);
            DB.ApplyPropertyChanges(Original.EntityKey.EntitySetName, ModifiedAvailableBet);
            DB.SaveChanges();
        }

        /// <summary>
        /// Returns false when saving fails; SoftGetGame throws on an unknown id, so that case also
        /// reaches the catch rather than the null check.
        /// </summary>
        public bool SaveGameResults(int GameCode, List<GameDetailViewModel> GameDetails)
        {
            try
            {
                Game game = SoftGetGame(GameCode);
                if (game == null)
                {
                    return false;
                }

                // Existing details are loaded once, with their game, bet type and player, for
                // matching each incoming detail.
                var existingGameDetails = GetGameDetails(GameCode);

                foreach (var Detail in GameDetails)
                {
                    var DetailToSave = Mapper.Map<GameDetailViewModel, GameDetail>(Detail);
                    // A stored detail matches when player and bet type agree, a null player or bet
                    // type on the stored side matching any value, and detail type and period are
                    // equal. A stored detail with no player, bet type 4 and period 1 matches an
                    // incoming one for any player with bet type 4 and period 1.
                    var existingDetail = existingGameDetails.Where(C =>
                                            (C.GamePlayer == null || C.GamePlayer.Id == Detail.GamePlayerId) &&
                                            (C.BetType == null || C.BetType.Id == Detail.BetTypeId) && 
                                            C.GameDetailType == Detail.GameDetailType &&
                                            C.Period == Detail.Period).FirstOrDefault();

                    if (existingDetail != null)
                    {
                        // Taking the stored Id and tracking data makes ApplyPropertyChanges
                        // overwrite that row; status is set to 1 either way.
                        DetailToSave.Id = existingDetail.Id;
                        DetailToSave.SetTrackingData(existingDetail);
                        DetailToSave.Status = 1;
                        DB.ApplyPropertyChanges(existingDetail.EntityKey.EntitySetName, DetailToSave);
                    }
                    else
                    {
                        DetailToSave.SetTrackingData();
                        DetailToSave.Game = game;
                        // New details get the game, the bet type from the service and the player
                        // from the game's loaded players, which is null when the id is not among
                        // them.
                        DetailToSave.BetType = BetTypeProvider.GetBetType(Detail.BetTypeId);
                        DetailToSave.Status = 1;
                        DetailToSave.GamePlayer = game.GamePlayers.Where(G => G.Id == Detail.GamePlayerId).FirstOrDefault();
                        DB.AddToGameDetailSet(DetailToSave);
                    }
                }
                // One SaveChanges commits every update and insert from the loop together.
                DB.SaveChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public IQueryable<BetTypePeriod> GetBetTypePeriodsUsedByGame(int GameId)
        {
            // Distinct period frequencies of all of the game's bets; this stays a query and is
            // composed into the next one.
            IEnumerable<byte> PeriodFrequenciesUsed = DB.GameAvailableBetSet.Where(AvailableBet => AvailableBet.Game.Id == GameId).Select(AvailableBet => AvailableBet.BetType.Period.Frequency).Distinct();
            // Periods whose frequency appears among the game's bets, resolved as one database
            // query.
            return DB.BetTypePeriodSet.Where(Period => PeriodFrequenciesUsed.Any(P => P == Period.Frequency)).AsQueryable();
        }

        /// <summary>
        /// Uses the values contained in the Form collection to set the integrated property to existing 
        /// records in the database (like TeamAlias, BetType, etc.)
        /// </summary>        
        protected Game SetNavigationProperties(Game Target, NameValueCollection Form)
        {
            // Commas are stripped before parsing, so "1,234" gives id 1234; a missing or empty
            // value leaves that team unchanged.
            if (!string.IsNullOrEmpty(Form["TeamCodeAId"])) Target.TeamAsA = TeamAliasProvider.GetTeamAlias(int.Parse(Form["TeamCodeAId"].Replace(",", string.Empty)));
            if (!string.IsNullOrEmpty(Form["TeamCodeBId"])) Target.TeamAsB = TeamAliasProvider.GetTeamAlias(int.Parse(Form["TeamCodeBId"].Replace(",", string.Empty)));
            return Target;
        }

        /// <summary>
        /// Authorizes all AvailableBets for all of the games in a given division and date.
        /// </summary>
        public void AuthorizeAllGamesForDivision(int DivisionId, DateTime Date, AuthorizeAllGamesForDivisionMode Mode)
        {
            // Games whose team A belongs to the division and whose start date equals Date, with
            // both bet collections and their bet types and players loaded.
            var Games = GetGamesToCopyAvailableBetsQuery(DB, DivisionId, Date);
            foreach (var Game in Games)
            {
                IEnumerable<GameAvailableBet> WorkAvailableBets = Game.AvailableBets;
                // GameBets keeps only bets without a player, PlayerBets only bets with one; any
                // other mode copies all bets.
                switch (Mode)
                {
                    case AuthorizeAllGamesForDivisionMode.GameBets: 
                        WorkAvailableBets = WorkAvailableBets.Where(AvailableBet => AvailableBet.GamePlayer == null);
                        break;
                    case AuthorizeAllGamesForDivisionMode.PlayerBets:
                        WorkAvailableBets = WorkAvailableBets.Where(AvailableBet => AvailableBet.GamePlayer != null);
                        break;
                }
                foreach (var WorkAvailableBet in WorkAvailableBets)
                {
                    //Find the equal one in the Authorized Available Bets
                    var MatchingAuthorizedBet = Game.AuthorizedAvailableBets.FirstOrDefault(
                        AuthorizedAvailableBet => AuthorizedAvailableBet.BetType == WorkAvailableBet.BetType &&
                                                  AuthorizedAvailableBet.GamePlayer == WorkAvailableBet.GamePlayer);

                    //It Wasn't found, add it                    
                    if (MatchingAuthorizedBet == null)
                    {
                        // A new authorized bet is added to the game before AutoMapper fills it, so
                        // SaveChanges inserts it.
                        MatchingAuthorizedBet = new AuthorizedGameAvailableBet();
                        Game.AuthorizedAvailableBets.Add(MatchingAuthorizedBet);
                        MatchingAuthorizedBet.SetTrackingData();
                    }
                    else
                    {
                        // An existing authorized bet takes its tracking data from itself before
                        // its values are overwritten by the mapping.
                        MatchingAuthorizedBet.SetTrackingData(MatchingAuthorizedBet);
                    }

                    Mapper.Map(WorkAvailableBet, MatchingAuthorizedBet);
                }
                // The game is marked Public even when it had no bets to copy.
                Game.PublicationStatus = (byte)Constants.GamePublicationStatus.Public;
            }
            // One SaveChanges commits the authorized bets and publication status of every game in
            // the loop.
            DB.SaveChanges();
        }

        public bool GetNextGameId(int CurrentGameId, out int NextGameId)
        {
            // Returns false and sets NextGameId to 0 when no later game exists; with ids 3 and 7
            // and a current id of 3, it returns true and 7.
            var NextGame = GetNextGameQuery(DB, CurrentGameId);
            NextGameId = (NextGame ?? new Game()).Id;
            return NextGame != null;
        }
        #endregion
    }
}
