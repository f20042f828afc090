/*
 * Gathers what a game-results view needs: both team aliases, the game code and status, period
 * totals and indexes, the start time as text, game details, game players, status names, bet type
 * periods and available bets.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Gambling.Models;
using Gambling.ViewModels;

namespace Gambling.ViewModels
{
    public class GameResultsViewModel
    {
        public TeamAlias Local { get; set; }
        public TeamAlias Foreign { get; set; }
        public int GameCode { get; set; }
        /// <summary>
        /// GameStatus and GameStatuses are plain fields, while the other members are properties.
        /// </summary>
        public byte GameStatus;
        public int TotalPeriods { get; set; }
        public int CurrentIndex { get; set; }
        public int GamePlayerDetailsIndex { get; set; }
        public string StartTime { get; set; }
        public bool DisplayGameRunsHitsAndErrors { get; set; }
        public List<GameDetail> GameResults { get; set; }
        public List<GamePlayer> GamePlayers { get; set; }
        public IDictionary<string, string> GameStatuses;
        /// <summary>
        /// Bet type periods are grouped by a byte key.
        /// </summary>
        public IEnumerable<IGrouping<byte, BetTypePeriod>> BetTypePeriods { get; set; }
        public IEnumerable<GameAvailableBet> AvailableBets { get; set; }
        public List<int> PlayersUsingRunHitsAndErrors { get; set; }

        /// <summary>
        /// Nothing is set here, so the lists and collections start null.
        /// </summary>
        public GameResultsViewModel()
        {

        }
    }
}
