using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Gambling.Models;
using Gambling.Models.Extensions;
using CommonServiceLocator;

namespace Gambling.Models
{
    /// <summary>
    /// Settles every bet line of one game. One instance holds per-game state (Game, players,
    /// details, caches) that ResolveGameBets fills in, so the caches only stay meaningful while one
    /// game is being resolved.
    /// </summary>
    public class GameBetResolver : IGameBetResolveService
    {
        private Game Game;
        private List<GamePlayer> GamePlayers;
        private List<GameDetail> GameDetails;
        private Sport Sport;

        private readonly GamblingEntities Db;
        private readonly IGameService GameProvider;
        private readonly IGamePlayerService GamePlayerProvider;
        private readonly IBetService BetProvider;

        /// <summary>
        /// Keyed by every field of GameScore, so two scores that differ in any field, even just
        /// BetTypeId or a spread, are computed and cached separately.
        /// </summary>
        private readonly IDictionary<GameScore, double> ComputedScoreCache;
        /// <summary>
        /// Holds the validity verdict per GameScore, so a score that appears as base or target for
        /// many bet lines checks the entity and player cancellation state only once.
        /// </summary>
        private readonly IDictionary<GameScore, bool> ValidatedScoreCache;

        /// <summary>
        /// Outcome of comparing the base and target operands. Tied is mapped to a Null bet line
        /// status in EvaluateBet, not to a winner or loser.
        /// </summary>
        private enum EvaluationResult : byte
        {
            Winner = 0,
            Loser,
            Tied
        }

        /// <summary>
        /// Represents a game score in the gambling system, this means
        /// points, total hits, total homeruns, propositions results...
        /// any kind of scored computed for a game.
        /// </summary>
        private class GameScore : IComparable
        {
            public Constants.GameScoreType Type;
            public int BetTypeId;
            public byte PeriodRangeStart;
            public byte PeriodRangeEnd;
            /// <summary>
            /// Compared against both team codes and both player codes of the game in
            /// GetEntityCodeData, so a code matching nothing makes the score invalid.
            /// </summary>
            public int EntityCode; // Team or Player, it will depend on the Type
            public double? Spread;
            public double? OppositeSpread;
            public double? TotalPoints;
            public double? OppositeTotalPoints;
            public double? BetModifier;
            public bool IncludeOverScore;
            public bool IncludeBetModifier;
            /// <summary>
            /// Set from the negation of BetType.AppliestoTotals, so only bets that do not apply to
            /// totals may settle with the home team's last period unplayed.
            /// </summary>
            public bool PartialResultForVisitantLosing;
            
            /// <summary>
            /// Returns 0 only when all fields match. Otherwise it orders by Type alone, so two
            /// different scores of the same Type still compare as 0 by this method if all fields
            /// match and not otherwise.
            /// </summary>
            public int CompareTo(object CompareObject)
            {
                GameScore Compared = CompareObject as GameScore;
                if (Compared == null)
                {
                    throw new ArgumentException("Object is not a GameScore");
                }
                if ((Type == Compared.Type) &&
                    (PeriodRangeStart == Compared.PeriodRangeStart) &&
                    (PeriodRangeEnd == Compared.PeriodRangeEnd) &&
                    (EntityCode == Compared.EntityCode) &&
                    (Spread == Compared.Spread) &&
                    (OppositeSpread == Compared.OppositeSpread) &&
                    (TotalPoints == Compared.TotalPoints) &&
                    (OppositeTotalPoints == Compared.OppositeTotalPoints) &&
                    (BetModifier == Compared.BetModifier) &&
                    (IncludeOverScore == Compared.IncludeOverScore) &&
                    (IncludeBetModifier == Compared.IncludeBetModifier) &&
                    (PartialResultForVisitantLosing == Compared.PartialResultForVisitantLosing) &&
                    (BetTypeId == Compared.BetTypeId))
                {
                    return 0;
                }
                return Type.CompareTo(Compared.Type);
            }
        }

        /// <summary>
        /// Used to compare GameScores for order of a collection.
        /// </summary>
        private class GameScoreComp : IComparer<GameScore>
        {
            /// <summary>
            /// Used as the key comparer of both caches. Any field that differs yields 1, so a cache
            /// hit needs every field, including BetTypeId, to be equal.
            /// </summary>
            public int Compare(GameScore x, GameScore y)
            {
                if ((x.Type == y.Type) &&
                    (x.PeriodRangeStart == y.PeriodRangeStart) &&
                    (x.PeriodRangeEnd == y.PeriodRangeEnd) &&
                    (x.EntityCode == y.EntityCode) &&
                    (x.Spread == y.Spread) &&
                    (x.OppositeSpread == y.OppositeSpread) &&
                    (x.TotalPoints == y.TotalPoints) &&
                    (x.OppositeTotalPoints == y.OppositeTotalPoints) &&
                    (x.BetModifier == y.BetModifier) &&
                    (x.IncludeOverScore == y.IncludeOverScore) &&
                    (x.IncludeBetModifier == y.IncludeBetModifier) &&
                    (x.PartialResultForVisitantLosing == y.PartialResultForVisitantLosing) &&
                    (x.BetTypeId == y.BetTypeId))
                {
                    return 0;
                }
                return 1;
            }
        }

        /// <summary>
        /// Initializes a new instance of the GameBetResolver class.
        /// It uses a ServiceLocator to request its dependencies.
        /// </summary>
        public GameBetResolver()
        {
            // All dependencies come from the service locator, so the container must register
            // GamblingEntities and the three services before this constructor runs.
            this.Db = ServiceLocator.Current.GetInstance<GamblingEntities>();
            this.GameProvider = ServiceLocator.Current.GetInstance<IGameService>();
            this.GamePlayerProvider = ServiceLocator.Current.GetInstance<IGamePlayerService>();
            this.BetProvider = ServiceLocator.Current.GetInstance<IBetService>();

            // The caches are per instance, and ResolveGameBets never clears them, so reusing an
            // instance for a second game would see values cached for the first.
            this.ComputedScoreCache = new SortedDictionary<GameScore, double>(new GameScoreComp());
            this.ValidatedScoreCache = new SortedDictionary<GameScore, bool>(new GameScoreComp());
        }

        /// <summary>
        /// Resolves the results of the bets for the game passed as a parameter.
        /// If a game player have been cancelled during the game than its Score will
        /// not be considered valid and the "cancel-game" rule will be applied in the
        /// evaluation of the results.
        /// If the tie-resolution mode is set to tie than the bets will be evaluated only
        /// from the beggining of the game until the inning just before the cancellation,
        /// else the results will be considered as Null results and will be left pending to
        /// be evaluated by an administrator.
        /// </summary>
        /// <param name="GameId">The Game id to be qualified</param>
        public void ResolveGameBets(int GameId)
        {
            // Fetch all the needed info
            this.Game = GameProvider.GetGameAndTeamAliases(GameId);

            // Validate we have a game
            if (this.Game == null)
            {
                // A missing game stops the run before any bet line is touched, so nothing is
                // saved.
                throw new NullReferenceException("The game referenced do not exist");
            }

            GamePlayers = GamePlayerProvider.GetGamePlayersAndPlayersByGame(GameId);
            GameDetails = GameProvider.GetGameDetailsAndGamePlayersForGame(GameId);
            // The period count comes from the sport of team A. All period range arithmetic depends
            // on it.
            this.Sport = this.Game.TeamAsA.Team.Sport;

            // Evaluate
            var BetDetailsGroup = GameProvider.GetGameBetDetailsForQualify(this.Game.Id).GroupBy(Detail =>
                {
                    return Detail.BetType;
                });
            
            foreach (var BetDetailGroup in BetDetailsGroup)
            {
                // Closed status decides what an uncomputable score becomes. On a closed game it
                // becomes Null, so it is not left Pending forever.
                bool GameIsClosed = Game.Status == (byte)Constants.GameStatus.Closed;
                EvaluateGroup(BetDetailGroup, GameIsClosed);
            };

            // Refresh the tickets status
            UpdateTicketTotals(GameId);

            // Save the data to the DB
            Db.SaveChanges();
        }
        
        /// <summary>
        /// Executes a calculation of the Tickets depending on their result
        /// </summary>
        /// <param name="GameId"></param>
        private void UpdateTicketTotals(int GameId)
        {
            foreach (var Ticket in BetProvider.GetBetsByGame(GameId)
                                              .Where(Bet => Bet.Status != (byte)Constants.BetStatus.Canceled &&
                                                            Bet.Status != (byte)Constants.BetStatus.New))
            {
                Ticket.UpdateStatus();
                Ticket.UpdateTotals();
            }
        }
        
        /// <summary>
        /// It takes a group of bet detail annotations for the same bet type
        /// and resolves their results based on the game state.
        /// </summary>
        /// <param name="BetDetailsGroup">Bet Details of the group</param>
        /// <param name="GameIsClosed">If true the qualification will not left
        /// any result as Null</param>
        private void EvaluateGroup(IGrouping<BetType, BetDetail> BetDetailsGroup, bool GameIsClosed)
        {
            // compute the Base Score Period Range
            byte PeriodRangeEnd; // actually the base score start with a Bet Type is specified in terms of the first period, so PeriodSpan is handled like the target score
            // Example with a 9 period sport, frequency 2 and index 2: the previous index 1 gives
            // ceil(4.5) = 5, so the start is 6. With index 1, index 0 gives 0, so the start is 1.
            byte PeriodRangeStart = (byte) (TryToComputePeriod(this.Sport.Periods, BetDetailsGroup.Key.Period.Frequency, (byte)(BetDetailsGroup.Key.Period.PeriodIndex - 1), false) + 1);
            // Same example: index 2 gives ceil(9) = 9, or 10 when IncludeExtraPeriod is set. Index
            // 1 gives ceil(4.5) = 5, so the first half covers periods 1 to 5.
            PeriodRangeEnd = TryToComputePeriod(this.Sport.Periods, BetDetailsGroup.Key.Period.Frequency, BetDetailsGroup.Key.Period.PeriodIndex, BetDetailsGroup.Key.Period.IncludeExtraPeriod);

            // evaluate each detail in the group, which means a bet annotation.
            // for example "against spread" will contain the two teams of a game,
            // and "total team score" will contain a couple of team, one for each
            // of the possible game outputs.
            foreach (var BetDetail in BetDetailsGroup)
            {
                // Each bet line reuses the same range. The score caches make repeated team or game
                // totals within the group cost one computation.
                EvaluateBet(BetDetailsGroup.Key, BetDetail, PeriodRangeStart, PeriodRangeEnd, GameIsClosed);
            }
        }

        /// <summary>
        /// It verifies the current game state supports the score, for example a team that have
        /// been cancelled could not have a team score from some point of the game and all the scores
        /// from that point thereafter would be considered invalid.
        /// </summary>
        /// <param name="ScoreToValidate">Score to be validated</param>
        /// <returns>Returns true if the score is valid, false otherwise</returns>
        private bool ValidateScore(GameScore ScoreToValidate)
        {
            // Check cache for already validated scores
            bool CacheResult = true;
            // Cached verdicts, including false, are returned as is. A later change to GamePlayers
            // in the same run would not be seen.
            if (ValidatedScoreCache.TryGetValue(ScoreToValidate, out CacheResult))
            {
                return CacheResult;
            }

            bool Validated = true;

            // Get needed data
            bool IsTeam, IsLocal;
            // An unknown entity code makes the score invalid, even for score types such as Zero or
            // PredictedScore that never read the entity.
            if (!GetEntityCodeData(ScoreToValidate.EntityCode, out IsTeam, out IsLocal))
            {
                // the game do not have an entity with the specified code!
                Validated = false;
            }

            // Teams are not checked for cancellation. Only player entities go through the cancel
            // registry check.
            if (Validated && !IsTeam)
            {
                if (!ValidateGamePlayerWasNotCancelled(ScoreToValidate))
                {
                    // Games are allways completed
                    Validated = false;
                }
            }

            // Cache the result and return
            ValidatedScoreCache.Add(ScoreToValidate, Validated);

            return Validated;
        }

        /// <summary>
        /// Validates the player referenced is not involved in any cancel registry.
        /// </summary>
        /// <param name="ScoreToValidate">Player to check for</param>
        /// <returns>True if the player wasn't cancelled</returns>
        private bool ValidateGamePlayerWasNotCancelled(GameScore ScoreToValidate)
        {
            // A player code can appear as the local or the foreign player of a game player row, so
            // both sides are searched.
            var PlayerRelatedToEntity = GamePlayers.Where(GamePlayer => (GamePlayer.LocalPlayer.Code == ScoreToValidate.EntityCode) ||
                                                                        (GamePlayer.ForeignPlayer.Code == ScoreToValidate.EntityCode));

            bool Validated = false; // true if a not cancelled registry was found
            // Valid when at least one matching row is not cancelled. With no matching row at all,
            // Any is false and the score is invalid.
            if (PlayerRelatedToEntity.Any(GamePlayer => (GamePlayer.Status != (byte)Constants.GamePlayerStatus.Cancel)))
            {
                Validated = true;
            }
            return Validated;
        }

        /// <summary>
        /// Given a bet group and one annotation in that group it will calculate the result for that
        /// annotation and update the status of the data.
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="Detail"></param>
        /// <param name="PeriodRangeStart"></param>
        /// <param name="PeriodRangeEnd"></param>
        private void EvaluateBet(BetType Type, BetDetail Detail, byte PeriodRangeStart, byte PeriodRangeEnd, bool GameIsClosed)
        {
            // The base and target scores share the range and the bet line values. They differ only
            // in score type and in which of the over score and modifier flags the bet type sets.
            GameScore BaseScore = BuildGameScore(Type, true, PeriodRangeStart, PeriodRangeEnd, Detail);
            GameScore TargetScore = BuildGameScore(Type, false, PeriodRangeStart, PeriodRangeEnd, Detail);

            // Validate scores, if they are not valid (i.e. the game have been blocked)
            // nulify the results, we can skip evaluation
            if (!ValidateScore(BaseScore) || !ValidateScore(TargetScore))
            {
                Detail.Status = (byte)Constants.BetDetailStatus.Null;
                return;
            }

            // The && short-circuits, so when the base score fails the target score is never
            // computed or cached.
            double BaseOperand, TargetOperand = 0;
            if (TryGetScore(BaseScore, out BaseOperand) && TryGetScore(TargetScore, out TargetOperand))
            {
                // The operator comes from the bet type, but the bet line Mode can replace it for
                // tie-relevancy bets.
                switch (EvaluateExpression(BaseOperand, TargetOperand, (Constants.BetTypeOperator)Type.CalcOperator, Detail.Mode))
                {
                    case EvaluationResult.Winner:
                        Detail.Status = (byte)Constants.BetDetailStatus.Winner;
                        break;

                    case EvaluationResult.Tied:
                        // A tie is settled as Null, the same status as a cancelled or invalid
                        // line.
                        Detail.Status = (byte)Constants.BetDetailStatus.Null;
                        break;

                    case EvaluationResult.Loser:
                        Detail.Status = (byte)Constants.BetDetailStatus.Loser;
                        break;

                    default:
                        break;
                }
            }
            else
            {
                // No score could be read. Only a closed game turns that into a final Null. An open
                // game keeps the line Pending so a later run can settle it.
                if (GameIsClosed)
                {
                    Detail.Status = (byte)Constants.BetDetailStatus.Null;
                }
                else
                {
                    Detail.Status = (byte)Constants.BetDetailStatus.Pending;
                }
            }
        }

        /// <summary>
        /// Builds a GameScore class from a BetType, a Detail, a couple of ranges
        /// and a flag to use the base score section.
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="BaseScore"></param>
        /// <param name="PeriodRangeStart"></param>
        /// <param name="PeriodRangeEnd"></param>
        /// <param name="Detail"></param>
        /// <returns></returns>
        private static GameScore BuildGameScore(BetType Type, bool BaseScore, byte PeriodRangeStart, byte PeriodRangeEnd, BetDetail Detail)
        {
            return new GameScore
            {
                Type = (Constants.GameScoreType)(BaseScore ? Type.CalcBaseScore : Type.CalcTargetScore),
                BetTypeId = Detail.BetType.Id,
                PeriodRangeStart = PeriodRangeStart,
                PeriodRangeEnd = PeriodRangeEnd,
                EntityCode = Detail.EntityId,
                Spread = Detail.OverScore,
                OppositeSpread = Detail.OppositeOverScore,
                TotalPoints = Detail.Points,
                OppositeTotalPoints = Detail.OppositePoints,
                IncludeBetModifier = (BaseScore ? Type.CalcBaseScoreBetModifier : Type.CalcTargetScoreBetModifier),
                IncludeOverScore = (BaseScore ? Type.CalcBaseScoreOverScore : Type.CalcTargetScoreOverScore),
                BetModifier = Detail.ExtraValue,
                PartialResultForVisitantLosing = !Type.AppliestoTotals
            };
        }

        /// <summary>
        /// Takes two operands and evaluates and operator like: A '>=' B.
        /// For special cases were the maximum relevance has the tie result
        /// it could swap the operator for its "tied-relevance" counterpart.
        /// For example if relevancy is toward tie results, operator '>=' will
        /// be swapped with '>=+'
        /// </summary>
        /// <param name="BaseOperand"></param>
        /// <param name="TargetOperand"></param>
        /// <param name="Operator"></param>
        /// <param name="Mode">When is equal to TiedResolutionMode.TiedRelevancy_*_Picked
        /// it swaps the current operator for another operator that seen itself as True is always
        /// persumed.</param>
        /// <returns></returns>
        private static EvaluationResult EvaluateExpression(double BaseOperand, double TargetOperand, Constants.BetTypeOperator Operator, byte Mode)
        {
            Constants.BetTypeOperator Op = Operator;
            switch (Mode)
            {
                case (byte)Constants.BetTypeMode.TiedRelevancy_Spread_Picked:
                    Op = Constants.BetTypeOperator.LessOrEqualsWithTied;
                    break;

                case (byte)Constants.BetTypeMode.TiedRelevancy_Visitor_Picked:
                    Op = Constants.BetTypeOperator.GreaterOrEqualsWithTied;
                    break;
                
                // Unknown modes fall through to the same case as no special relevancy, so the bet
                // type operator is kept.
                default:
                case (byte)Constants.BetTypeMode.NoSpecialTiedRelevancy:
                case (byte)Constants.BetTypeMode.Continue_Series_Even:
                case (byte)Constants.BetTypeMode.Continue_Series_Odd:
                case (byte)Constants.BetTypeMode.Null_Series:
                    // This modes dont require to change the operator and will be handled by the evaluator
                    break;
            }

            switch (Op)
            {
                case Constants.BetTypeOperator.Greater:
                    if (BaseOperand > TargetOperand)
                        return EvaluationResult.Winner;
                    else
                        return EvaluationResult.Loser;
                case Constants.BetTypeOperator.GreaterOrEquals:
                    if (BaseOperand >= TargetOperand)
                        return EvaluationResult.Winner;
                    else
                        return EvaluationResult.Loser;
                // Equality is checked first, so equal operands give Tied. This is the operator the
                // visitor-picked mode forces.
                case Constants.BetTypeOperator.GreaterOrEqualsWithTied:
                    if (BaseOperand == TargetOperand)
                    {
                        return EvaluationResult.Tied;
                    }
                    else if (BaseOperand > TargetOperand)
                    {
                        return EvaluationResult.Winner;
                    }
                    else
                    {
                        return EvaluationResult.Loser;
                    }

                case Constants.BetTypeOperator.Less:
                    if (BaseOperand < TargetOperand)
                        return EvaluationResult.Winner;
                    else
                        return EvaluationResult.Loser;

                // Equality is checked first, so equal operands give Tied. This is the operator the
                // spread-picked mode forces.
                case Constants.BetTypeOperator.LessOrEqualsWithTied:
                    if (BaseOperand == TargetOperand)
                    {
                        return EvaluationResult.Tied;
                    }
                    else if (BaseOperand <= TargetOperand)
                    {
                        return EvaluationResult.Winner;
                    }
                    else
                    {
                        return EvaluationResult.Loser;
                    }

                case Constants.BetTypeOperator.LessOrEquals:
                    if (BaseOperand <= TargetOperand)
                        return EvaluationResult.Winner;
                    else
                        return EvaluationResult.Loser;

                // Exact double equality. Proposition bets compare PropositionScore against the
                // constants 1 and 2 from ComputeValue.
                case Constants.BetTypeOperator.Equal:
                    if (BaseOperand == TargetOperand)
                        return EvaluationResult.Winner;
                    else
                        return EvaluationResult.Loser;

                default:
                    // An operator value with no case throws, which aborts the whole run before
                    // SaveChanges.
                    throw new NotImplementedException("The operator: " + Operator + "has not been implemented.");
            }
        }

        /// <summary>
        /// It uses the ScoreCache to find in already computed scores.
        /// In the required score has not yet been computed it will compute
        /// it and save it in the ScoreCache.
        /// </summary>
        /// <param name="TargetScore">score to compute</param>
        /// <param name="ObtainedValue">Score output</param>
        /// <returns>True if the score can be succesfully computed, false otherwise</returns>
        private bool TryGetScore(GameScore TargetScore, out double ObtainedValue)
        {
            // Only successful computations are cached, so a score that failed is retried for every
            // bet line that needs it.
            if (ComputedScoreCache.TryGetValue(TargetScore, out ObtainedValue))
            {
                // the value was calculated already
                return true;
            }
            else if (ComputeValue(TargetScore, out ObtainedValue))
            {
                ComputedScoreCache.Add(TargetScore, ObtainedValue);
                return true;
            }
            // The score cannot be calculated due to a null value in the data
            return false;
        }

        /// <summary>
        /// Computes a value given a GameScore. It is able to compute a winner loser score, "1" is
        /// assigned to the winner always. Date of games, score of teams, score of players...
        /// this method encapsulates the complexity of reading each kind of data for the evaluation.
        /// </summary>
        /// <param name="TargetScore">Scored to be calculated</param>
        /// <param name="ObtainedValue">Output of the score, in case of error it's guaranteed it will be zero</param>
        /// <returns>True if the score calculation could be completed</returns>
        private bool ComputeValue(GameScore TargetScore, out double ObtainedValue)
        {
            bool Result = false;
            
            bool IsTeam, IsLocal;
            bool CheckForOpposite = false;
            ObtainedValue = 0;
            
            // Entity resolution runs for every type, so even Zero or PredictedScore fail when the
            // entity code is not part of this game.
            if (!GetEntityCodeData(TargetScore.EntityCode, out IsTeam, out IsLocal))
            {
                // the game do not have an entity with the specified code!
                return false;
            }
            
            switch (TargetScore.Type)
            {
                case Constants.GameScoreType.EntityTotalScore:
                    if (IsTeam)
                    {
                        // Team totals honour the period range and the partial-result rule. Player
                        // totals ignore the range and read the single PlayerPeriod row.
                        Result = TryToComputeTeamTotalScore(TargetScore.PeriodRangeStart, TargetScore.PeriodRangeEnd, TargetScore.PartialResultForVisitantLosing, IsLocal, out ObtainedValue);
                    }
                    else
                    {
                        Result = TryToComputePlayerTotalScore(TargetScore.EntityCode, IsLocal, out ObtainedValue);
                    }
                    break;

                case Constants.GameScoreType.EntityOppositeTotalScore:
                    // Marks that the opposite spread, not the spread, is added when
                    // IncludeOverScore is set.
                    CheckForOpposite = true;
                    if (IsTeam)
                    {
                        Result = TryToComputeOppositeTeamTotalScore(TargetScore.PeriodRangeStart, TargetScore.PeriodRangeEnd, TargetScore.PartialResultForVisitantLosing, IsLocal, out ObtainedValue);
                    }
                    else
                    {
                        Result = TryToComputeOppositePlayerTotalScore(TargetScore.EntityCode, IsLocal, out ObtainedValue);
                    }
                    break;

                // Player and team sums for these types ignore the period range and read the whole
                // game detail.
                case Constants.GameScoreType.TotalHitsRunsErrorsSum:
                    if (IsTeam)
                    {
                        Result = TryToComputeTeamHitsRunsErrorsTotalScore(IsLocal, out ObtainedValue);
                    }
                    else
                    {
                        Result = TryToComputePlayerHitsRunsErrorsTotalScore(TargetScore.EntityCode, IsLocal, out ObtainedValue);
                    }
                    break;

                case Constants.GameScoreType.OppositeTotalHitsRunsErrorsSum:
                    CheckForOpposite = true;
                    if (IsTeam)
                    {
                        Result = TryToComputeOppositeTeamHitsRunsErrorsTotalScore(IsLocal, out ObtainedValue);
                    }
                    else
                    {
                        Result = TryToComputeOppositePlayerHitsRunsErrorsTotalScore(TargetScore.EntityCode, IsLocal, out ObtainedValue);
                    }
                    break;

                case Constants.GameScoreType.TotalHomerunsRunsErrorsSum:
                    if (IsTeam)
                    {
                        Result = TryToComputeTeamHomerunsRunsErrorsTotalScore(IsLocal, out ObtainedValue);
                    }
                    else
                    {
                        Result = TryToComputePlayerHomerunsRunsErrorsTotalScore(TargetScore.EntityCode, IsLocal, out ObtainedValue);
                    }
                    break;

                case Constants.GameScoreType.OppositeTotalHomerunsRunsErrorsSum:
                    CheckForOpposite = true;
                    if (IsTeam)
                    {
                        Result = TryToComputeOppositeTeamHomerunsRunsErrorsTotalScore(IsLocal, out ObtainedValue);
                    }
                    else
                    {
                        Result = TryToComputeOppositePlayerHomerunsRunsErrorsTotalScore(TargetScore.EntityCode, IsLocal, out ObtainedValue);
                    }
                    break;

                case Constants.GameScoreType.GameTotalScore:
                    Result = TryToComputeGameTotalScore(TargetScore.PeriodRangeStart, TargetScore.PeriodRangeEnd, out ObtainedValue);
                    break;

                case Constants.GameScoreType.TeamPeriodScore:
                    // Only the range end is read, so this is the score of that one period, not a
                    // sum over the range.
                    Result = TryToComputeTeamPeriodScore(TargetScore.PeriodRangeEnd, IsLocal, out ObtainedValue);
                    break;

                case Constants.GameScoreType.OppositeTeamPeriodScore:
                    CheckForOpposite = true;
                    Result = TryToComputeOppositeTeamPeriodScore(TargetScore.PeriodRangeEnd, IsLocal, out ObtainedValue);
                    break;

                // First and last to score exist only for teams. A player code always fails here,
                // so the line ends Pending or Null.
                case Constants.GameScoreType.FirstToScore:
                    if (IsTeam)
                    {
                        Result = TryToVerifyFirstAnnotation(TargetScore.PeriodRangeStart, TargetScore.PeriodRangeEnd, IsLocal, out ObtainedValue);
                    }
                    else
                    {
                        Result = false;
                    }
                    break;
                    
                // Not flagged as opposite, so the spread, not the opposite spread, is added when
                // IncludeOverScore is set.
                case Constants.GameScoreType.OppositeFirstToScore:
                    if (IsTeam)
                    {
                        // check for the opossite team instead
                        Result = TryToVerifyFirstAnnotation(TargetScore.PeriodRangeStart, TargetScore.PeriodRangeEnd, !IsLocal, out ObtainedValue);
                    }
                    else
                    {
                        Result = false;
                    }
                    break;

                case Constants.GameScoreType.LastToScore:
                    if (IsTeam)
                    {
                        Result = TryToVerifyLastAnnotation(TargetScore.PeriodRangeStart, TargetScore.PeriodRangeEnd, IsLocal, out ObtainedValue);
                    }
                    else
                    {
                        Result = false;
                    }
                    break;

                case Constants.GameScoreType.OppositeLastToScore:
                    if (IsTeam)
                    {
                        // check for the opossite team instead
                        Result = TryToVerifyLastAnnotation(TargetScore.PeriodRangeStart, TargetScore.PeriodRangeEnd, !IsLocal, out ObtainedValue);
                    }
                    else
                    {
                        Result = false;
                    }
                    break;

                // The predicted value is the bet line's points. A missing value counts as 0.
                case Constants.GameScoreType.PredictedScore:
                    ObtainedValue = TargetScore.TotalPoints ?? 0;
                    Result = true;
                    break;

                case Constants.GameScoreType.PropositionScore:
                    Result = TryToComputePropositionScore(TargetScore.BetTypeId, out ObtainedValue);
                    break;

                // Fixed operands: winner is 1 and loser is 2. These are compared with
                // PropositionScore, which must use the same numbering.
                case Constants.GameScoreType.PropositionWinner:
                    Result = true;
                    ObtainedValue = 1;
                    break;

                case Constants.GameScoreType.PropositionLoser:
                    Result = true;
                    ObtainedValue = 2;
                    break;

                case Constants.GameScoreType.Zero:
                    ObtainedValue = 0;
                    Result = true;
                    break;
            }

            // Adjustments apply only after a successful read. Example: a team total of 5 with
            // spread -1.5 gives 3.5, and a modifier of 0.5 on top gives 4.0.
            if (Result && TargetScore.IncludeOverScore)
            {
                // Over score was required, add it to the result
                if (CheckForOpposite)
                {
                    ObtainedValue += TargetScore.OppositeSpread ?? 0;
                }
                else
                {
                    ObtainedValue += TargetScore.Spread ?? 0;
                }
            }

            if (Result && TargetScore.IncludeBetModifier)
            {
                ObtainedValue += TargetScore.BetModifier ?? 0;
            }

            return Result;
        }

        /// <summary>
        /// Tries to compute the range of periods that a series will take. i.e. periods(i, j)
        /// it does not consider the EndPeriod modifier
        /// </summary>
        /// <param name="Periods">Sport Periods</param>
        /// <param name="FractionFrequency">Frecuency of division of periods</param>
        /// <param name="PeriodIndex">Source period index on the frequency</param>
        /// <param name="AddExtraPeriod">True to include at least one period beyond index</param>
        /// <returns>The calculated period</returns>
        private static byte TryToComputePeriod(byte Periods, byte FractionFrequency, byte PeriodIndex, bool AddExtraPeriod)
        {
            // Values above 255 wrap in the byte cast, and index 0 always gives 0, plus 1 with the
            // extra period.
            return (byte)(Math.Ceiling((double)Periods / (double)FractionFrequency * PeriodIndex) + (AddExtraPeriod ? 1 : 0));
        }

        /// <summary>
        /// Resolves if the EntityCode belongs to a Team and if it is a Local "i.e. Home team" or
        /// a foreign "or away" entity.
        /// </summary>
        /// <param name="EntityCode">The code to resolve</param>
        /// <param name="IsTeam">True if the code is for a team</param>
        /// <param name="IsLocal">True if the code is for the home team</param>
        /// <returns>True if the data was retrieved, false otherwise</returns>
        private bool GetEntityCodeData(int EntityCode, out bool IsTeam, out bool IsLocal)
        {
            if (Game.TeamAsA.Code == EntityCode)
            {
                IsTeam = true;
                IsLocal = false;
                return true;
            }
            else if (Game.TeamAsB.Code == EntityCode)
            {
                IsTeam = true;
                IsLocal = true;
                return true;
            }
            else if (GamePlayers.Where(GamePlayer => GamePlayer.LocalPlayer.Code == EntityCode).Any())
            {
                IsTeam = false;
                IsLocal = true;
                return true;
            }
            else if (GamePlayers.Where(GamePlayer => GamePlayer.ForeignPlayer.Code == EntityCode).Any())
            {
                IsTeam = false;
                IsLocal = false;
                return true;
            }
            // Both outs are false on failure. Callers must test the return value before using
            // IsLocal.
            IsTeam = false;
            IsLocal = false;
            return false;
        }

        /// <summary>
        /// Computes the sum of all the Hits, Runs and Errors from the game detail for one player.
        /// This value is a usual score to calculate given teams in continue game bets.
        /// </summary>
        /// <param name="EntityCode">Player entity code</param>
        /// <param name="IsLocal">Locality of the player</param>
        /// <param name="Score">Output of the score</param>
        /// <returns>Returns true if the score could be calculated "Maybe no data is available"</returns>
        private bool TryToComputePlayerHitsRunsErrorsTotalScore(int EntityCode, bool IsLocal, out double Score)
        {
            return TryToComputePlayerHitsRunsErrorsTotalScoreBase(EntityCode, IsLocal, false, out Score);
        }

        /// <summary>
        /// Computes the sum of all the Hits, Runs and Errors from the game detail for one
        /// team: opposite to the specified "EntityCode".
        /// </summary>
        /// <param name="EntityCode">Target player entity code</param>
        /// <param name="IsLocal">Locality of the Target player</param>
        /// <param name="Score">True if the score could be calculated "Maybe no data is available"</param>
        /// <returns></returns>
        private bool TryToComputeOppositePlayerHitsRunsErrorsTotalScore(int EntityCode, bool IsLocal, out double Score)
        {
            return TryToComputePlayerHitsRunsErrorsTotalScoreBase(EntityCode, IsLocal, true, out Score);
        }

        /// <summary>
        /// Base code for the last and first overloads for this method, this method will
        /// return either that score "the score for the player" or the score for the
        /// opposite player than the one indicated depending on the GetOpposite parameter.
        /// </summary>
        /// <param name="EntityCode">Player code</param>
        /// <param name="IsLocal">Locality</param>
        /// <param name="GetOpposite">If true will returned the opposite score, if false
        /// will return the same</param>
        /// <param name="Score">Score output</param>
        /// <returns>True if the score could be calculated "Maybe no data was available"</returns>
        private bool TryToComputePlayerHitsRunsErrorsTotalScoreBase(int EntityCode, bool IsLocal, bool GetOpposite, out double Score)
        {
            Score = 0;
            var Details = GameDetails.Where(D => D.GameDetailType == (byte)Constants.GameDetailType.PlayerHitsRunsErrors &&
                                                 D.ScoreLocalPlayer.HasValue &&
                                                 D.ScoreForeignPlayer.HasValue &&
                                                (((D.GamePlayer.LocalPlayer.Code == EntityCode) && IsLocal) ||
                                                 ((D.GamePlayer.ForeignPlayer.Code == EntityCode) && (!IsLocal))));
            
            if (Details.Count() != 1)
            {
                return false;
            }

            var Detail = Details.Single();
            // The opposite score is read from the other side of the same game player row, so it is
            // the opposing player paired with this one.
            if (IsLocal)
            {
                Score = (GetOpposite ? Detail.ScoreForeignPlayer : Detail.ScoreLocalPlayer).Value;
            }
            else
            {
                Score = (GetOpposite ? Detail.ScoreLocalPlayer : Detail.ScoreForeignPlayer).Value;
            }

            return true;
        }

        /// <summary>
        /// Computes the sum of all the Homeruns, Runs and Errors from the game detail for one player.
        /// This value is a usual score to calculate given teams in continue game bets.
        /// </summary>
        /// <param name="EntityCode">Player entity code</param>
        /// <param name="IsLocal">Locality of the player</param>
        /// <param name="Score">Output of the score</param>
        /// <returns>Returns true if the score could be calculated "Maybe no data is available"</returns>
        private bool TryToComputePlayerHomerunsRunsErrorsTotalScore(int EntityCode, bool IsLocal, out double Score)
        {
            return TryToComputePlayerHomerunsRunsErrorsTotalScoreBase(EntityCode, IsLocal, false, out Score);
        }

        /// <summary>
        /// Computes the sum of all the Homeruns, Runs and Errors from the game detail for one
        /// team: opposite to the specified "EntityCode".
        /// </summary>
        /// <param name="EntityCode">Target player entity code</param>
        /// <param name="IsLocal">Locality of the Target player</param>
        /// <param name="Score">True if the score could be calculated "Maybe no data is available"</param>
        /// <returns></returns>
        private bool TryToComputeOppositePlayerHomerunsRunsErrorsTotalScore(int EntityCode, bool IsLocal, out double Score)
        {
            return TryToComputePlayerHomerunsRunsErrorsTotalScoreBase(EntityCode, IsLocal, true, out Score);
        }

        /// <summary>
        /// Base code for the last and first overloads for this method, this method will
        /// return either that score "the score for the player" or the score for the
        /// opposite player than the one indicated depending on the GetOpposite parameter.
        /// </summary>
        /// <param name="EntityCode">Player code</param>
        /// <param name="IsLocal">Locality</param>
        /// <param name="GetOpposite">If true will returned the opposite score, if false
        /// will return the same</param>
        /// <param name="Score">Score output</param>
        /// <returns>True if the score could be calculated "Maybe no data was available"</returns>
        private bool TryToComputePlayerHomerunsRunsErrorsTotalScoreBase(int EntityCode, bool IsLocal, bool GetOpposite, out double Score)
        {
            Score = 0;
            var Details = GameDetails.Where(D => D.GameDetailType == (byte)Constants.GameDetailType.PlayerHomerunsRunsErrors &&
                                                 D.ScoreLocalPlayer.HasValue &&
                                                 D.ScoreForeignPlayer.HasValue &&
                                                (((D.GamePlayer.LocalPlayer.Code == EntityCode) && IsLocal) ||
                                                 ((D.GamePlayer.ForeignPlayer.Code == EntityCode) && (!IsLocal))));

            if (Details.Count() != 1)
            {
                return false;
            }

            var Detail = Details.Single();
            if (IsLocal)
            {
                Score = (GetOpposite ? Detail.ScoreForeignPlayer : Detail.ScoreLocalPlayer).Value;
            }
            else
            {
                Score = (GetOpposite ? Detail.ScoreLocalPlayer : Detail.ScoreForeignPlayer).Value;
            }

            return true;
        }

        /// <summary>
        /// Computes the sum of all the Hits, Runs and Errors from the game detail for one team.
        /// This value is a usual score to calculate given teams in last inning bets.
        /// </summary>
        /// <param name="IsLocal">True if the team is the local team, false if the team is foreign</param>
        /// <param name="Score">Score output</param>
        /// <returns>True if the score could be calculated "Maybe no data is available"</returns>
        private bool TryToComputeTeamHitsRunsErrorsTotalScore(bool IsLocal, out double Score)
        {
            return TryToComputeTeamHitsRunsErrorsTotalScoreBase(IsLocal, false, out Score);
        }

        /// <summary>
        /// Computes the sum of all the Hits, Runs and Errors from the game detail for one
        /// team: opposite to the specified "EntityCode".
        /// </summary>
        /// <param name="IsLocal">False if the team is the local team, true if the team is foreign</param>
        /// <param name="Score">Score output</param>
        /// <returns></returns>
        private bool TryToComputeOppositeTeamHitsRunsErrorsTotalScore(bool IsLocal, out double Score)
        {
            return TryToComputeTeamHitsRunsErrorsTotalScoreBase(IsLocal, true, out Score);
        }

        /// <summary>
        /// Base code for the last and first overloads for this method, this method will
        /// return either that score "the score for the team" or the score for the
        /// opposite team than the one indicated depending on the GetOpposite parameter.
        /// </summary>
        /// <param name="IsLocal">True if the team is the local team, false if the team is foreign</param>
        /// <param name="GetOpposite">If true will returned the opposite score, if false
        /// will return the same</param>
        /// <param name="Score">Score output</param>
        /// <returns>True if the score could be calculated "Maybe no data was available"</returns>
        private bool TryToComputeTeamHitsRunsErrorsTotalScoreBase(bool IsLocal, bool GetOpposite, out double Score)
        {
            Score = 0;
            var Details = GameDetails.Where(D => (D.GameDetailType == (byte)Constants.GameDetailType.Runs       ||
                                                  D.GameDetailType == (byte)Constants.GameDetailType.Errors     ||
                                                  D.GameDetailType == (byte)Constants.GameDetailType.Hits) &&
                                                  D.ScoreLocalTeam.HasValue &&
                                                  D.ScoreForeignTeam.HasValue);
            if (Details.Count() != 3)
            {
                return false;
            }
            if (IsLocal)
            {
                // Example: local runs 4, errors 1, hits 9 gives 14. The opposite of the local team
                // gives the foreign sum.
                Score = GetOpposite ? Details.Sum(D => (int?)D.ScoreForeignTeam).Value :
                                      Details.Sum(D => (int?)D.ScoreLocalTeam).Value;
            }
            else
            {
                Score = GetOpposite ? Details.Sum(D => (int?)D.ScoreLocalTeam).Value :
                                      Details.Sum(D => (int?)D.ScoreForeignTeam).Value;
            }
            return true;
        }

        /// <summary>
        /// Computes the sum of all the Homeruns, Runs and Errors from the game detail for one team.
        /// This value is a usual score to calculate given teams in last inning bets.
        /// </summary>
        /// <param name="IsLocal">True if the team is the local team, false if the team is foreign</param>
        /// <param name="Score">Score output</param>
        /// <returns>True if the score could be calculated "Maybe no data is available"</returns>
        private bool TryToComputeTeamHomerunsRunsErrorsTotalScore(bool IsLocal, out double Score)
        {
            return TryToComputeTeamHomerunsRunsErrorsTotalScoreBase(IsLocal, false, out Score);
        }

        /// <summary>
        /// Computes the sum of all the Homeruns, Runs and Errors from the game detail for one
        /// team: opposite to the specified "EntityCode".
        /// </summary>
        /// <param name="IsLocal">True if the team is the local team, false if the team is foreign</param>
        /// <param name="Score">Score output</param>
        /// <returns></returns>
        private bool TryToComputeOppositeTeamHomerunsRunsErrorsTotalScore(bool IsLocal, out double Score)
        {
            return TryToComputeTeamHomerunsRunsErrorsTotalScoreBase(IsLocal, true, out Score);
        }

        /// <summary>
        /// Base code for the last and first overloads for this method, this method will
        /// return either that score "the score for the team" or the score for the
        /// opposite team than the one indicated depending on the GetOpposite parameter.
        /// </summary>
        /// <param name="IsLocal">True the team is local, False if the team is the foreign one</param>
        /// <param name="GetOpposite">If true will returned the opposite score, if false
        /// will return the same</param>
        /// <param name="Score">Score output</param>
        /// <returns>True if the score could be calculated "Maybe no data was available"</returns>
        private bool TryToComputeTeamHomerunsRunsErrorsTotalScoreBase(bool IsLocal, bool GetOpposite, out double Score)
        {
            Score = 0;
            var Details = GameDetails.Where(D => (D.GameDetailType == (byte)Constants.GameDetailType.Runs     ||
                                                  D.GameDetailType == (byte)Constants.GameDetailType.Errors   ||
                                                  D.GameDetailType == (byte)Constants.GameDetailType.Homeruns) &&
                                                  D.ScoreLocalTeam.HasValue &&
                                                  D.ScoreForeignTeam.HasValue);
            if (Details.Count() != 3)
            {
                return false;
            }
            if (IsLocal)
            {
                Score = GetOpposite ? Details.Sum(D => (int?)D.ScoreForeignTeam).Value :
                                      Details.Sum(D => (int?)D.ScoreLocalTeam).Value;
            }
            else
            {
                Score = GetOpposite ? Details.Sum(D => (int?)D.ScoreLocalTeam).Value :
                                      Details.Sum(D => (int?)D.ScoreForeignTeam).Value;
            }
            return true;
        }

        /// <summary>
        /// Computes the total score of the game.
        /// </summary>
        /// <param name="PeriodRangeStart">Start of the period lookup</param>
        /// <param name="PeriodRangeEnd">End of the period lookup</param>
        /// <param name="Score">Score output</param>
        /// <returns>True if the score could be calculated "Maybe no data is available"</returns>
        private bool TryToComputeGameTotalScore(byte PeriodRangeStart, byte PeriodRangeEnd, out double Score)
        {
            Score = 0;
            var Details = GameDetails.Where(D => (D.GameDetailType == (byte)Constants.GameDetailType.Period) && (D.Period >= PeriodRangeStart) && (D.Period <= PeriodRangeEnd)
                                                                                                               && D.ScoreLocalTeam.HasValue
                                                                                                               && D.ScoreForeignTeam.HasValue);
            if (Details.Select(D => D.Period).Distinct().Count() != PeriodRangeEnd - PeriodRangeStart + 1)
            {
                // game cancelled
                return false;
            }
            // Sums both teams. Example: periods scoring 1-0, 2-2 and 0-1 give 6.
            Score = Details.Sum(D => (int?)D.ScoreForeignTeam + (int?)D.ScoreLocalTeam).Value;
            return true;
        }

        /// <summary>
        /// Computes a single player total score for the given period range.
        /// </summary>
        /// <param name="EntityCode">Player code</param>
        /// <param name="PeriodRangeStart">Start of the period lookup</param>
        /// <param name="PeriodRangeEnd">End of the period lookup</param>
        /// <param name="IsLocal">True if the score should be obtained for the Local player</param>
        /// <param name="Score">Score output</param>
        /// <returns></returns>
        private bool TryToComputePlayerTotalScore(int EntityCode, bool IsLocal, out double Score)
        {
            return TryToComputePlayerTotalScoreBase(EntityCode, IsLocal, false, out Score);
        }

        /// <summary>
        /// Computes a single player OPPOSITE total score for the given period range.
        /// </summary>
        /// <param name="EntityCode">Player code</param>
        /// <param name="PeriodRangeStart">Start of the period lookup</param>
        /// <param name="PeriodRangeEnd">End of the period lookup</param>
        /// <param name="IsLocal">True if the score should be obtained for the Local player</param>
        /// <param name="Score">Score output</param>
        /// <returns></returns>
        private bool TryToComputeOppositePlayerTotalScore(int EntityCode, bool IsLocal, out double Score)
        {
            return TryToComputePlayerTotalScoreBase(EntityCode, IsLocal, true, out Score);
        }

        /// <summary>
        /// Computes a single player total score for the given period range, it will give the score
        /// of the Opposite player when GetOpposite is true.
        /// </summary>
        /// <param name="EntityCode">Player code</param>
        /// <param name="IsLocal">True if the score should be obtained for the Local player</param>
        /// <param name="GetOpposite">If true will return the Opposite score</param>
        /// <param name="Score">Score output</param>
        /// <returns>True if the score could be calculated "Maybe no data is available"</returns>
        private bool TryToComputePlayerTotalScoreBase(int EntityCode, bool IsLocal, bool GetOpposite, out double Score)
        {
            Score = 0;
            var Details = GameDetails.Where(D => (D.GameDetailType == (byte)Constants.GameDetailType.PlayerPeriod) &&
                                                 D.ScoreLocalPlayer.HasValue &&
                                                 D.ScoreForeignPlayer.HasValue &&
                                                (((D.GamePlayer.LocalPlayer.Code == EntityCode) && IsLocal) ||
                                                 ((D.GamePlayer.ForeignPlayer.Code == EntityCode) && (!IsLocal))));

            if (Details.Select(D => D.Period).Distinct().Count() != 1)
            {
                return false;
            }

            var Detail = Details.Single();
            if (IsLocal)
            {
                Score = (GetOpposite ? Detail.ScoreForeignPlayer : Detail.ScoreLocalPlayer).Value;
            }
            else
            {
                Score = (GetOpposite ? Detail.ScoreLocalPlayer : Detail.ScoreForeignPlayer).Value;
            }

            return true;
        }

        /// <summary>
        /// Computes a single team total score for the given period range.
        /// </summary>
        /// <param name="PeriodRangeStart">Start of the period lookup</param>
        /// <param name="PeriodRangeEnd">End of the period lookup</param>
        /// <param name="IsLocal">True if the score should be obtained for the Local player</param>
        /// <param name="GetOpposite">If true will return the Opposite score</param>
        /// <param name="Score">Score output</param>
        /// <returns></returns>
        private bool TryToComputeTeamTotalScore(byte PeriodRangeStart, byte PeriodRangeEnd, bool AllowPartialResultForVisitantLosing, bool IsLocal, out double Score)
        {
            return TryToComputeTeamTotalScoreBase(PeriodRangeStart, PeriodRangeEnd, AllowPartialResultForVisitantLosing, IsLocal, false, out Score);
        }

        /// <summary>
        /// Computes a single team OPPOSITE total score for the given period range.
        /// </summary>
        /// <param name="PeriodRangeStart">Start of the period lookup</param>
        /// <param name="PeriodRangeEnd">End of the period lookup</param>
        /// <param name="IsLocal">True if the score should be obtained for the Local player</param>
        /// <param name="Score">Score output</param>
        /// <returns></returns>
        private bool TryToComputeOppositeTeamTotalScore(byte PeriodRangeStart, byte PeriodRangeEnd, bool AllowPartialResultForVisitantLosing, bool IsLocal, out double Score)
        {
            return TryToComputeTeamTotalScoreBase(PeriodRangeStart, PeriodRangeEnd, AllowPartialResultForVisitantLosing, IsLocal, true, out Score);
        }

        /// <summary>
        /// Computes a single team total score for the given period range, it will give the score
        /// of the Opposite team when GetOpposite is true.
        /// </summary>
        /// <param name="PeriodRangeStart">Start of the period lookup</param>
        /// <param name="PeriodRangeEnd">End of the period lookup</param>
        /// <param name="IsLocal">True if the score should be obtained for the Local player</param>
        /// <param name="GetOpposite">If true will return the Opposite score</param>
        /// <param name="Score">Score output</param>
        /// <returns>True if the score could be calculated "Maybe no data is available"</returns>
        private bool TryToComputeTeamTotalScoreBase(byte PeriodRangeStart, byte PeriodRangeEnd, bool AllowPartialResultForVisitantLosing, bool IsLocal, bool GetOpposite, out double Score)
        {
            Score = 0;
            IList<GameDetail> Details = GameDetails.Where(D => (D.GameDetailType == (byte)Constants.GameDetailType.Period) &&
                                                               ((D.ScoreLocalTeam.HasValue && D.ScoreForeignTeam.HasValue && (D.Period >= PeriodRangeStart) && (D.Period <= PeriodRangeEnd)) ||
                                                                (AllowPartialResultForVisitantLosing && D.ScoreForeignTeam.HasValue && D.Period == PeriodRangeEnd))).ToList();

            // Each period of the range must be present once. A gap means the game stopped early,
            // so the score is uncomputable.
            if (Details.Select(D => D.Period).Distinct().Count() != PeriodRangeEnd - PeriodRangeStart + 1)
            {
                // game cancelled, for example, there was no score for the location against spread, or
                // there was no score for the visitor with totals...
                return false;
            }

            // Verify partial result may be available...
            double ForeignScore = Details.Sum(D => (int?)D.ScoreForeignTeam ?? 0);
            double LocalScore = Details.Sum(D => (int?)D.ScoreLocalTeam ?? 0);

            // A partial last period is only accepted while the home team is strictly ahead.
            // Example: 5-3 home after the top of the last period is accepted, 4-4 or 3-5 fails.
            if (Details.FirstOrDefault(D => !D.ScoreLocalTeam.HasValue && (D.Period == PeriodRangeEnd)) != null &&
                ForeignScore >= LocalScore)
            {
                // A partial result was needed but the visitant is winning the current inning.
                return false;
            }

            if(IsLocal)
            {
                Score = GetOpposite ? ForeignScore : LocalScore;
            }
            else
            {
                Score = GetOpposite ? LocalScore : ForeignScore;
            }
            return true;
        }

        /// <summary>
        /// Computes a single team score for the given period range.
        /// </summary>
        /// <param name="PeriodRangeStart">Start of the period lookup</param>
        /// <param name="PeriodRangeEnd">End of the period lookup</param>
        /// <param name="IsLocal">True if the score should be obtained for the Local player</param>
        /// <param name="GetOpposite">If true will return the Opposite score</param>
        /// <param name="Score">Score output</param>
        /// <returns></returns>
        private bool TryToComputeTeamPeriodScore(byte PeriodRangeEnd, bool IsLocal, out double Score)
        {
            return TryToComputeTeamPeriodScoreBase(PeriodRangeEnd, IsLocal, false, out Score);
        }

        /// <summary>
        /// Computes a single team OPPOSITE score for the given period range.
        /// </summary>
        /// <param name="PeriodRangeStart">Start of the period lookup</param>
        /// <param name="PeriodRangeEnd">End of the period lookup</param>
        /// <param name="IsLocal">True if the score should be obtained for the Local player</param>
        /// <param name="GetOpposite">If true will return the Opposite score</param>
        /// <param name="Score">Score output</param>
        /// <returns></returns>
        private bool TryToComputeOppositeTeamPeriodScore(byte PeriodRangeEnd, bool IsLocal, out double Score)
        {
            return TryToComputeTeamPeriodScoreBase(PeriodRangeEnd, IsLocal, true, out Score);
        }

        /// <summary>
        /// Computes a single team score for the given period range.
        /// </summary>
        /// <param name="PeriodRangeStart">Start of the period lookup</param>
        /// <param name="PeriodRangeEnd">End of the period lookup</param>
        /// <param name="IsLocal">True if the score should be obtained for the Local player</param>
        /// <param name="GetOpposite">If true will return the Opposite score</param>
        /// <param name="Score">Score output</param>
        /// <returns></returns>
        private bool TryToComputeTeamPeriodScoreBase(byte PeriodRangeEnd, bool IsLocal, bool GetOpposite, out double Score)
        {
            Score = 0;
            // Reads only the range end period. Needs exactly one row with both scores, otherwise
            // it fails, and Single throws on duplicate rows.
            var Details = GameDetails.Where(D => (D.GameDetailType == (byte)Constants.GameDetailType.Period) && (D.Period == PeriodRangeEnd)
                                                                                                               && D.ScoreLocalTeam.HasValue
                                                                                                               && D.ScoreForeignTeam.HasValue);
            if (Details.Select(D => D.Period).Distinct().Count() != 1)
            {
                // not score for the period
                return false;
            }

            GameDetail Detail = Details.Single();
            if (IsLocal)
            {
                Score = GetOpposite ? Detail.ScoreForeignTeam.Value : Detail.ScoreLocalTeam.Value;
            }
            else
            {
                Score = GetOpposite ? Detail.ScoreLocalTeam.Value : Detail.ScoreForeignTeam.Value;
            }
            return true;
        }

        /// <summary>
        /// Evaluates a "first to score" resolution for a range of periods for a team
        /// </summary>
        /// <param name="PeriodRangeStart">Period start</param>
        /// <param name="PeriodRangeEnd">Period end</param>
        /// <param name="IsLocal">Team locality</param>
        /// <param name="Score"></param>
        /// <returns></returns>
        private bool TryToVerifyFirstAnnotation(byte PeriodRangeStart, byte PeriodRangeEnd, bool IsLocal, out double Score)
        {
            Score = 0;
            var Details = GameDetails.Where(D => (D.GameDetailType == (byte)Constants.GameDetailType.Period)     && 
                                                 D.ScoreLocalTeam.HasValue                                       &&
                                                 D.ScoreForeignTeam.HasValue                                     &&
                                                 D.Period >= PeriodRangeStart && D.Period <= PeriodRangeEnd).OrderBy(D => D.Period);

            // Periods are walked in ascending order from the range start. Any skipped period ends
            // the search as uncomputable, even after earlier 0-0 periods.
            int ExpectedPeriod = PeriodRangeStart;

            foreach (var D in Details)
            {
                // here is the golden bullet, if we skipped a period then the game was cancelled.
                // because first to score could not be null and it will be resolved wether there was
                // a cancellation, since there are no scores at all.
                if (D.Period != ExpectedPeriod)
                {
                    return false;
                }

                // The visitor is checked before the home team, so a period where both scored
                // counts as the visitor scoring first.
                if ((int?)D.ScoreForeignTeam > 0)
                {
                    Score = IsLocal ? 0 : 1; // the first score was visitant
                    return true;
                }
                else if ((int?)D.ScoreLocalTeam > 0)
                {
                    Score = IsLocal ? 1 : 0; // the first score was local
                    return true;
                }

                ++ExpectedPeriod;
            }

            // Reached only when no one scored. Full coverage of the range means 0-0, which gives 0
            // for both sides. Missing trailing periods make it uncomputable.
            if (Details.Count() == PeriodRangeEnd - PeriodRangeStart + 1)
            {
                Score = 0; // the result was 0x0 in the period range
                return true;
            }

            return false;
        }

        /// <summary>
        /// Evaluates a "last to score" resolution for a range of periods for a team
        /// </summary>
        /// <param name="PeriodRangeStart">Period start</param>
        /// <param name="PeriodRangeEnd">Period end</param>
        /// <param name="IsLocal">Team locality</param>
        /// <param name="Score"></param>
        /// <returns></returns>
        private bool TryToVerifyLastAnnotation(byte PeriodRangeStart, byte PeriodRangeEnd, bool IsLocal, out double Score)
        {
            Score = 0;
            var Details = GameDetails.Where(D => (D.GameDetailType == (byte)Constants.GameDetailType.Period) &&
                                                 D.ScoreLocalTeam.HasValue &&
                                                 D.ScoreForeignTeam.HasValue &&
                                                 D.Period >= PeriodRangeStart && D.Period <= PeriodRangeEnd).OrderByDescending(D => D.Period);

            int ExpectedPeriod = PeriodRangeEnd;

            foreach (var D in Details)
            {
                // here is the golden bullet, if we skipped a period then the game was cancelled.
                // because first to score could not be null and it will be resolved wether there was
                // a cancellation, since there are no scores at all.
                if (D.Period != ExpectedPeriod)
                {
                    return false;
                }

                // The home team is checked first, so a period where both scored counts as the home
                // team scoring last.
                if ((int?)D.ScoreLocalTeam > 0)
                {
                    Score = IsLocal ? 1 : 0; // the last score was local
                    return true;
                }
                else if ((int?)D.ScoreForeignTeam > 0)
                {
                    Score = IsLocal ? 0 : 1; // the last score was visitant
                    return true;
                }

                --ExpectedPeriod;
            }

            // All periods present and scoreless gives 0 for either side. Otherwise the result
            // waits for more data.
            if (Details.Count() == PeriodRangeEnd - PeriodRangeStart + 1)
            {
                Score = 0; // the result was 0x0 in the period range
                return true;
            }

            return false;
        }

        /// <summary>
        /// It gets the resolution of the score of a given proposition "bet type" from the game details.
        /// </summary>
        /// <param name="BetTypeId"></param>
        /// <param name="Score"></param>
        /// <returns></returns>
        private bool TryToComputePropositionScore(int BetTypeId, out double Score)
        {
            Score = 0;
            var Details = GameDetails.Where(D => (D.GameDetailType == (byte)Constants.GameDetailType.PropositionResult) &&
                                                 D.BetType != null &&
                                                 D.BetType.Id == BetTypeId &&
                                                 D.PropositionScore.HasValue &&
                                                 D.PropositionScore != 0);
            if (Details.Count() != 1)
            {
                return false;
            }
            var Detail = Details.Single();
            // The stored result is compared with the winner constant 1 or loser constant 2 in
            // EvaluateExpression.
            Score = Detail.PropositionScore.Value;

            return true;
        }
   }
}
