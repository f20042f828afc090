/*
 * Bundles one game's player rows and their count, the players of each team, the game code and the
 * game itself. Public fields hold these values, and the constructor only copies its arguments into
 * them.
 */
using System.Collections.Generic;
using System.Web;
using Gambling.Models;

namespace Gambling.ViewModels
{
    public class GamePlayerIndexViewModel
    {
        public IEnumerable<GamePlayer> Rows;
        /// <summary>
        /// The caller supplies RowCount. It is not worked out from Rows.
        /// </summary>
        public int RowCount;
        public IEnumerable<Player> TeamAPlayers;
        public IEnumerable<Player> TeamBPlayers;
        public int GameCode;
        public Game Game;

        public GamePlayerIndexViewModel(IEnumerable<GamePlayer> Rows, int RowCount, IEnumerable<Player> TeamAPlayers, IEnumerable<Player> TeamBPlayers, int GameCode, Game Game)
        {
            this.Rows = Rows;
            this.RowCount = RowCount;
            this.TeamAPlayers = TeamAPlayers;
            this.TeamBPlayers = TeamBPlayers;
            this.GameCode = GameCode;
            this.Game = Game;
        }
    }
}
