/*
 * Manages players: paged, searched and sorted lists, and lookups by code, by team or most recent.
 * It also looks up a player type and has add, update and delete calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.Linq;
using System.Linq.Expressions;

using BrineRia.Core;
using BrineRia.Model;
using BrineRia.Model.Generics;


namespace Gambling.Models
{
    public interface IPlayerService
    {
        /// <summary>
        /// In the search overload SearchText comes after the out parameter.
        /// </summary>
        List<Player> GetPlayers(
            Int32 PageIndex,
            Int32 PageSize,
            out Int32 RecordsFound,
            String SearchText);
        /// <summary>
        /// The sorted overload puts RecordsFound last, after SearchText.
        /// </summary>
        List<Player> GetPlayers(
            Int32 PageIndex,
            Int32 PageSize,
            String SortColumnName,
            String SortColumnOrder,
            String SearchText,
            out Int32 RecordsFound);

        Player GetPlayer(Int32 Code);
        PlayerType GetPlayerType(Int32 id);
        List<Player> GetRecentPlayers(Int32 HowMany);
        List<Player> GetPlayersForTeam(Int32 teamId);

        /// <summary>
        /// Add and update also receive the posted form values along with the entity.
        /// </summary>
        Boolean AddPlayer(Player PlayerToAdd, NameValueCollection Form);
        Boolean UpdatePlayer(Player PlayerToAdd, NameValueCollection Form);

        Boolean DeletePlayer(Int32 Id);
    }
}
