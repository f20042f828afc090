/*
 * Manages bought point games: paged, sorted and searched lists, the most recent entries, and
 * per-division queries and copies. Add, update and delete tie each entry to a division code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using BrineRia.Model;

namespace Gambling.Models
{
    public interface IBoughtPointGameService
    {
        List<BoughtPointGame> GetBoughtPointGames(
            Int32 PageIndex,
            Int32 PageSize,
            String SortColumnName,
            String SortColumnOrder,
            String SearchText,
            out Int32 RecordsFound);
        /// <summary>
        /// howMany sets how many recent entries are requested.
        /// </summary>
        List<BoughtPointGame> GetRecentBoughtPointGames(Int32 howMany);
        IQueryable<BoughtPointGame> GetBoughtPointsByDivision(int divisionId);
        /// <summary>
        /// Returns a CopyEntitiesResult with the outcome code and the number of entities skipped.
        /// </summary>
        CopyEntitiesResult CopyBoughtPointsByDivision(Int32 sourceDivisionId, Int32 targetDivisionId);
        BoughtPointGame GetBoughtPointGame(Int32 Code);
        /// <summary>
        /// The division code is passed separately from the entity on both add and update.
        /// </summary>
        Boolean AddBoughtPointGame(BoughtPointGame BoughtPointGameToAdd, Int32 DivisionCode);
        Boolean UpdateBoughtPointGame(BoughtPointGame BoughtPointGameToEdit, Int32 DivisionCode);
        Boolean DeleteBoughtPointGame(Int32 Code);
    }
}
