/*
 * Manages player matchups within games: active matchups by date with optional sport and division
 * filters, and lists per game. Matchups are added and updated from view models with bet lines, and
 * can be deleted or cancelled.
 */
using System;
using System.Data.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;

using Gambling.Models.ViewModels;
using BrineRia.Core;
using BrineRia.Model;
using BrineRia.Model.Generics;
using BrineRia.Model.Lines;

namespace Gambling.Models
{
    public interface IGamePlayerService
    {
        IList<GamePlayer> GetActiveGamePlayers(DateTime date);
        IList<GamePlayer> GetActiveGamePlayers(DateTime date, Int32 sportId, Int32 divisionId);
        /// <summary>
        /// Takes the same game filter as the next overload and also sets RecordsFound to the count.
        /// </summary>
        List<GamePlayer> GetGamePlayers(Int32 GameCode, out Int32 RecordsFound);
        List<GamePlayer> GetGamePlayers(Int32 GameCode);
        /// <summary>
        /// Returns the game players for the game together with their players.
        /// </summary>
        List<GamePlayer> GetGamePlayersAndPlayersByGame(Int32 id);

        GamePlayer GetGamePlayer(Int32 Code);

        Boolean DeleteGamePlayer(Int32 Code);

        /// <summary>
        /// One add overload takes the posted form, the other a matchup view model plus its bet line
        /// view models.
        /// </summary>
        Boolean AddGamePlayer(GamePlayer GamePlayerToAdd, NameValueCollection Form);
        Boolean AddGamePlayer(GamePlayerCreateViewModel matchupViewModel, List<BetLineViewModel> betLineViewModels);
        Boolean UpdateGamePlayer(GamePlayerCreateViewModel matchupViewModel, List<BetLineViewModel> betLineViewModels);

        /// <summary>
        /// Cancelling is a call separate from DeleteGamePlayer and returns nothing.
        /// </summary>
        void CancelGamePlayer(Int32 GamePlayerId);
    }
}
