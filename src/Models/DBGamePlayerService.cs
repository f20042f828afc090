namespace Gambling.Models {
    using System;
    using System.Collections.Generic;
    using System.Data.Objects;
    using System.Linq;
    using System.Collections.Specialized;
    using AutoMapper;
    using Gambling.Models.ViewModels;
    using CommonServiceLocator;
    using System.Linq.Expressions;
    using BrineRia.Model.Tracking;

    public class DBGamePlayerService : IGamePlayerService {
        protected GamblingEntities Db;
        protected IGameService GameProvider;
        protected IPlayerService PlayerProvider;
        protected IPlayerNomialService PlayerNomialProvider;
        
        public DBGamePlayerService() {
            Db = ServiceLocator.Current.GetInstance<GamblingEntities>();
            GameProvider = ServiceLocator.Current.GetInstance<IGameService>();
            PlayerProvider = ServiceLocator.Current.GetInstance<IPlayerService>();
            PlayerNomialProvider = ServiceLocator.Current.GetInstance<IPlayerNomialService>();
        }

        /// <summary>
        /// Compiled once per AppDomain and reused with each request's context. The Include paths
        /// load everything the listing needs in one query, so no lazy load hits a disposed context
        /// later.
        /// </summary>
        private static readonly Func<GamblingEntities, DateTime, int, int, IQueryable<GamePlayer>>
            GetActiveGamePlayersFilteredQuery = CompiledQuery.Compile<GamblingEntities, DateTime, int, int, IQueryable<GamePlayer>>(
                (Context, Date, SportId, DivisionId) => 
                    Context.GamePlayerSet
                    .Include("Game.TeamAsA.Team.Sport")
                    .Include("Game.TeamAsA.Team.Division")
                    .Include("LocalPlayer.PlayerType")
                    .Include("ForeignPlayer.PlayerType")
                    .Include("GameAvailableBets.BetType")
                    .Where(GamePlayer => GamePlayer.Status != (byte)Constants.GamePlayerStatus.Deleted && GamePlayer.Game.StartDate == Date
                        && GamePlayer.Game.TeamAsA.Team.Sport.Id == SportId
                        && GamePlayer.Game.TeamAsA.Team.Division.Id == DivisionId)
                );

        private static readonly Func<GamblingEntities, DateTime, IQueryable<GamePlayer>>
            GetActiveGamePlayersQuery = CompiledQuery.Compile<GamblingEntities, DateTime, IQueryable<GamePlayer>>(
                (Context, Date) => 
                    Context.GamePlayerSet
                    .Include("Game.TeamAsA.Team.Sport")
                    .Include("Game.TeamAsA.Team.Division")
                    .Include("LocalPlayer.PlayerType")
                    .Include("ForeignPlayer.PlayerType")
                    .Include("GameAvailableBets.BetType")
                    .Where(GamePlayer => GamePlayer.Status != (byte)Constants.GamePlayerStatus.Deleted && GamePlayer.Game.StartDate == Date)
                );

        private static readonly Func<GamblingEntities, int, GamePlayer>
            GetGamePlayerQuery = CompiledQuery.Compile<GamblingEntities, int, GamePlayer>(
                (Context, GamePlayerId) =>
                    Context.GamePlayerSet.FirstOrDefault(GamePlayer => GamePlayer.Id == GamePlayerId && GamePlayer.Status != (byte)Constants.GamePlayerStatus.Deleted)
                );

        private static readonly Func<GamblingEntities, int, IQueryable<GamePlayer>>
            GetGamePlayersQuery = CompiledQuery.Compile<GamblingEntities, int, IQueryable<GamePlayer>>(
                (Context, GameId) =>
                    Context.GamePlayerSet
                        .Include("Game")
                        .Include("LocalPlayer.PlayerType")
                        .Include("ForeignPlayer.PlayerType")
                        .Include("GameAvailableBets.BetType")
                        .OrderBy(G => G.LocalPlayer.PlayerType.Id)
                        .Where(G => G.Game.Id == GameId && G.Status != (byte)Constants.GamePlayerStatus.Deleted)
            );

        private static readonly Func<GamblingEntities, int, IQueryable<GamePlayer>>
            GetGamePlayersAndPlayersQuery = CompiledQuery.Compile<GamblingEntities, int, IQueryable<GamePlayer>>(
                (Context, GameId) => 
                    Context.GamePlayerSet
                    .Include("LocalPlayer")
                    .Include("ForeignPlayer")
                    .Where(G => G.Game.Id == GameId && G.Status != (byte)Constants.GamePlayerStatus.Deleted)
            );
        /// <summary>
        /// Obtiene un GamePlayer mediante su Código
        /// </summary>
        /// <param name="Code">Código del GamePlayer</param>
        /// <returns>GamePlayer. Si no existe, retorna nulo</returns>
        public GamePlayer GetGamePlayer(int Code) {
            // This lookup does not filter on Status, so it returns deactivated and cancelled rows
            // too. First() throws when the Code does not exist, even though the summary says null
            // is returned.
            var Query = from GamePlayer in Db.GamePlayerSet.Include("GameAvailableBets")
                                                            .Include("GameAvailableBets.BetType")
                                                            .Include("Game")
                                                            .Include("Game.TeamAsA").Include("Game.TeamAsA.Team")
                                                            .Include("Game.TeamAsA.Team.Players.PlayerType")
                                                            .Include("Game.TeamAsB").Include("Game.TeamAsB.Team")
                                                            .Include("Game.TeamAsB.Team.Players.PlayerType")
                                                            .Include("LocalPlayer").Include("ForeignPlayer")
                                                            .Include("LocalPlayer.PlayerType").Include("ForeignPlayer.PlayerType")
                                                            .Where(G => G.Id == Code)
                        select GamePlayer;
            return Query.First();
        }

        /// <summary>
        /// Obtiene todos los GamePlayers activos en una fecha determinada
        /// </summary>
        /// <param name="Date">Fecha en que se realizan los encuentros</param>
        /// <returns>Lista de GamePlayers</returns>
        public IList<GamePlayer> GetActiveGamePlayers(DateTime Date) {

            return GetActiveGamePlayersQuery.Invoke(Db, Date).ToList();
        }

        public IList<GamePlayer> GetActiveGamePlayers(DateTime Date, int SportId, int DivisionId) {
            return GetActiveGamePlayersFilteredQuery.Invoke(Db, Date, SportId, DivisionId).ToList();
        }

        /// <summary>
        /// Obtiene los GamePlayers asociados a un Juego especifico
        /// </summary>
        /// <param name="GameCode">Código del juego</param>
        /// <returns>Lista de GamePlayers</returns>
        public List<GamePlayer> GetGamePlayers(int GameCode) {
            int RecordsFound;
            return GetGamePlayers(GameCode, out RecordsFound);
        }

        public List<GamePlayer> GetGamePlayers(int GameCode, out int RecordsFound) {
            var PlayList = GetGamePlayersQuery.Invoke(Db, GameCode).ToList();
            RecordsFound = PlayList.Count();
            return PlayList;
        }

        public List<GamePlayer> GetGamePlayersAndPlayersByGame(int Id) {
            return GetGamePlayersAndPlayersQuery.Invoke(Db, Id).ToList();
        }

        /// <summary>
        /// Elimina un GamePlayer indicado
        /// </summary>
        /// <param name="Code">Código del GamePlayer</param>
        /// <returns>True en caso de que se haya eliminado, false en caso contrario</returns>
        public bool DeleteGamePlayer(int Code) {
            try {
                // First() throws on an unknown Code. The catch turns that, and any save failure,
                // into false.
                GamePlayer FoundGamePlayer = Db.GamePlayerSet.Include("GameAvailableBets").Where(GamePlayer => GamePlayer.Id == Code).First();
                // The bet lines are deactivated together with the GamePlayer, so no active line is
                // left on an inactive pairing.
                foreach (GameAvailableBet Bet in FoundGamePlayer.GameAvailableBets) {
                    Bet.Status = 0;
                } 
                FoundGamePlayer.Status = (byte)Constants.GamePlayerStatus.Deleted;
                // Tracking data is written before SaveChanges so the update stamp is stored in the
                // same save.
                FoundGamePlayer.SetTrackingData(FoundGamePlayer);
                // True only when at least one row was written.
                return (Db.SaveChanges() > 0);
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Agrega un GamePlayer a la BD
        /// </summary>
        /// <param name="GamePlayerToAdd">El GamePlayer a agregar</param>
        /// <param name="Form">Lista de variables provenientes del formulario 
        ///                    que contiene el ID de la Player y de la Game, 
        ///                    para establecer las relaciones en la BD
        /// </param>
        /// <returns>True en caso de que se haya podido agregar, false en caso contrario</returns>
        public bool AddGamePlayer(GamePlayer GamePlayerToAdd, NameValueCollection Form) {
            try {
                // SetNavigationProperties parses the form values with Int32.Parse. A missing or
                // non-numeric GameCode, PlayerCodeA or PlayerCodeB throws, and the catch turns
                // that into false.
                GamePlayerToAdd.SetTrackingData();
                SetNavigationProperties(GamePlayerToAdd, Form);
                Db.AddToGamePlayerSet(GamePlayerToAdd);
                return (Db.SaveChanges() > 0);
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Agrega un GamePlayer a la BD a partir de view Models
        /// </summary>
        /// <param name="MatchupViewModel">ViewModel proveniente de la vista de Matchup</param>
        /// <param name="BetLineViewModels">ViewModel proveniente de la vista de BetLines</param>
        /// <returns>True en caso de que se haya creado exitosamente, False en caso de falla</returns>
        public bool AddGamePlayer(GamePlayerCreateViewModel MatchupViewModel, List<BetLineViewModel> BetLineViewModels) {
            GamePlayer GamePlayerToAdd = new GamePlayer() { Status = (byte)Constants.GamePlayerStatus.Active };
            GamePlayerToAdd.SetTrackingData();

            SetTeamsFromViewModel(GamePlayerToAdd, MatchupViewModel);
            GamePlayerToAdd.Game = GetMatchupGame(MatchupViewModel);

            //Añado las lineas de apuestas al matchup, para que queden ligadas entre ellas al momento de guardar
            if (BetLineViewModels != null) {
                foreach (BetLineViewModel ViewModel in BetLineViewModels) {
                    GameAvailableBet GameAvailableBet = Mapper.Map<BetLineViewModel, GameAvailableBet>(ViewModel);
                    GameAvailableBet.SetTrackingData();
                    
                    GameAvailableBet.Status = 1;
                    // Each line points to the same Game as its pairing.
                    GameAvailableBet.Game = GamePlayerToAdd.Game;
                    // The BetType is attached from this context by id. First() throws if the id is
                    // unknown.
                    GameAvailableBet.BetType = GetBetType(ViewModel.BetTypeId);
                    SetMaleFemalePrices(GameAvailableBet, ViewModel);

                    GamePlayerToAdd.GameAvailableBets.Add(GameAvailableBet);
                }
            }

            Db.AddToGamePlayerSet(GamePlayerToAdd);
            // Unlike the form overload, failures are not caught: exceptions from lookups or the
            // save reach the caller, and true is returned whenever no exception occurs.
            Db.SaveChanges();
            return true;
        }

        public bool UpdateGamePlayer(GamePlayerCreateViewModel MatchupViewModel, List<BetLineViewModel> BetLineViewModels) {
            // First() throws when MatchupViewModel.Id does not exist. Status is not checked, so
            // deactivated rows can be updated.
            GamePlayer GamePlayerToUpdate = Db.GamePlayerSet.Include("Game")
                                                .Include("ForeignPlayer")
                                                .Include("LocalPlayer")
                                                .Include("ForeignPlayer.PlayerType")
                                                .Include("GameAvailableBets")
                                                .Include("GameAvailableBets.BetType")
                                .Where(GamePlayer => GamePlayer.Id == MatchupViewModel.Id).First();
            
            GamePlayerToUpdate.SetTrackingData(GamePlayerToUpdate);
            // Same player type as stored: the existing lines are kept and updated in place,
            // matched to the posted lines by BetTypeId. A stored line with no posted match gets
            // Map called with a null source, and its prices are left as they were.
            if (GamePlayerToUpdate.ForeignPlayer.PlayerType.Id == MatchupViewModel.PlayerTypeId) {
                foreach (GameAvailableBet Bet in GamePlayerToUpdate.GameAvailableBets) {
                    // BetLineViewModels is not null-checked on this branch, so a null list throws
                    // here whenever the GamePlayer has at least one line.
                    BetLineViewModel ViewModel = BetLineViewModels.Where(Line => Line.BetTypeId == Bet.BetType.Id).FirstOrDefault();
                    Mapper.Map<BetLineViewModel, GameAvailableBet>(ViewModel, Bet);
                    if (ViewModel != null)
                        SetMaleFemalePrices(Bet, ViewModel);
                }
            } else if (GamePlayerToUpdate.ForeignPlayer.PlayerType.Id != MatchupViewModel.PlayerTypeId) {
                
                // Player type changed: every existing line is deactivated with Status 0, the way
                // DeleteGamePlayer does, and detached from this GamePlayer; new ones are built from
                // the posted lines.
                foreach (GameAvailableBet OldBet in GamePlayerToUpdate.GameAvailableBets) {
                    OldBet.Status = 0;
                }
                GamePlayerToUpdate.GameAvailableBets.Clear();
                if (BetLineViewModels != null) {
                    foreach (BetLineViewModel ViewModel in BetLineViewModels) {
                        GameAvailableBet GameAvailableBet = Mapper.Map<BetLineViewModel, GameAvailableBet>(ViewModel);
                        GameAvailableBet.Game = GamePlayerToUpdate.Game;
                        GameAvailableBet.BetType = GetBetType(ViewModel.BetTypeId);

                        SetMaleFemalePrices(GameAvailableBet, ViewModel);

                        GameAvailableBet.SetTrackingData();
                        GameAvailableBet.Status = 1;
                        GamePlayerToUpdate.GameAvailableBets.Add(GameAvailableBet);
                    }
                }
            }

            // This runs after the bet lines are rebuilt, so the branch above compares the stored
            // ForeignPlayer's type with the posted PlayerTypeId before ForeignPlayer is replaced.
            SetTeamsFromViewModel(GamePlayerToUpdate, MatchupViewModel);
            // ApplyPropertyChanges copies the scalar values of GamePlayerToUpdate onto the tracked
            // entity under the same key. Here both are the same object, so the call only marks the
            // changes the code above already made.
            Db.ApplyPropertyChanges(GamePlayerToUpdate.EntityKey.EntitySetName, GamePlayerToUpdate);
            Db.SaveChanges();
            return true;
        }

        public void CancelGamePlayer(int GamePlayerId) {
            // The compiled query skips rows with Status 0, so an already deleted GamePlayer is
            // reported as missing.
            GamePlayer GamePlayer = GetGamePlayerQuery.Invoke(Db, GamePlayerId); 
            if (GamePlayer == null) {
                throw new NullReferenceException(String.Format("The GamePlayer with Id:{0} does not exist", GamePlayerId));
            }
            // Cancelled is not Deleted, so the active queries keep returning it. Its bet lines are
            // left unchanged.
            GamePlayer.Status = (byte)Constants.GamePlayerStatus.Cancelled;
            Db.SaveChanges();
        }
        #region Métodos para Cn
        /// <summary>
        /// Setea las propiedades de navegación del GamePlayer a partir del código del Game y el código de las Players
        /// enviados por un formulario.
        /// </summary>
        /// <param name="Target">GamePlayer a completar</param>
        /// <param name="Form">Variables provenientes del formulario</param>
        /// <returns>El mismo GamePlayer con sus propiedades de navegación establecidas</returns>
        protected GamePlayer SetNavigationProperties(GamePlayer Target, NameValueCollection Form) {
            Target.Game = GameProvider.GetGame(Int32.Parse(Form["GameCode"]));
            Target.LocalPlayer = PlayerProvider.GetPlayer(Int32.Parse(Form["PlayerCodeA"]));
            Target.ForeignPlayer = PlayerProvider.GetPlayer(Int32.Parse(Form["PlayerCodeB"]));
            return Target;
        }
        #endregion

        #region Métodos auxiliares

        /// <summary>
        /// Asigna a la Apuesta los precios local y visitante enviados por la vista.
        /// </summary>
        /// <param name="AvailableBet">Apuesta a modificar</param>
        /// <param name="LineViewModel">ViewModel con los precios</param>
        private static void SetMaleFemalePrices(GameAvailableBet AvailableBet, BetLineViewModel LineViewModel) {
            AvailableBet.PriceLocal = LineViewModel.Local;
            AvailableBet.PriceVisitor = LineViewModel.Visitor;
        }

        /// <summary>
        /// Retorna el BetType relacionado al Id enviado por parámetro
        /// </summary>
        /// <param name="Id">Id del BetType</param>
        /// <returns>BetType encontrado</returns>
        BetType GetBetType(int Id) {
            return Db.BetTypeSet.Where(BetType => BetType.Id == Id).First();
        }

        #endregion



        /// <summary>
        /// Setea los jugadores local y visitante en el GamePlayer referenciado,
        /// a partir de una GamePlayerCreateViewModel.
        /// </summary>
        /// <param name="Matchup">GamePlayer al que se asignan los jugadores</param>
        /// <param name="MatchupViewModel">ViewModel proveniente de la vista de Matchup</param>
        void SetTeamsFromViewModel(GamePlayer Matchup, GamePlayerCreateViewModel MatchupViewModel) {
            // Team A's player becomes ForeignPlayer and Team B's becomes LocalPlayer. Keep this
            // order in line with PriceLocal and PriceVisitor. First() throws if either id is not
            // found.
            Matchup.ForeignPlayer = (from Player in Db.PlayerSet
                                   where Player.Id == MatchupViewModel.TeamAPlayerId
                                   select Player).First();
            Matchup.LocalPlayer = (from Player in Db.PlayerSet
                                       where Player.Id == MatchupViewModel.TeamBPlayerId
                                       select Player).First();
        }

        /// <summary>
        /// Retorna el Game relacionado con el id de juego enviado por view model.
        /// </summary>
        /// <param name="MatchupViewModel">ViewModel proveniente de la vista de Matchup</param>
        /// <returns>Game encontrado</returns>
        Game GetMatchupGame(GamePlayerCreateViewModel MatchupViewModel) {
            return (from Game in Db.GameSet where Game.Id == MatchupViewModel.GameId select Game).First();
        }
    }
}
