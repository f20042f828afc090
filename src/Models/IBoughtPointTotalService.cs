/*
 * Manages bought point totals: paged, sorted and searched lists, recent entries, and per-division
 * queries and copies. Add, update and delete are tied to a division code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using BrineRia.Model;
using Gambling.Models;

namespace Gambling.Models
{
    public interface IBoughtPointTotalService
    {
        /// <summary>
        /// Returns one page and sets RecordsFound to the total number of matches.
        /// </summary>
        List<BoughtPointTotal> GetBoughtPointTotals(
            Int32 PageIndex,
            Int32 PageSize,
            String SortColumnName,
            String SortColumnOrder,
            String SearchText,
            out Int32 RecordsFound);
        List<BoughtPointTotal> GetRecentBoughtPointTotals(Int32 howMany);
        IQueryable<BoughtPointTotal> GetBoughtPointsByDivision(int divisionId);
        /// <summary>
        /// Copies from the source division to the target division and returns the outcome code with
        /// the skipped count.
        /// </summary>
        CopyEntitiesResult CopyBoughtPointsByDivision(Int32 sourceDivisionId, Int32 targetDivisionId);
        BoughtPointTotal GetBoughtPointTotal(Int32 Code);
        /// <summary>
        /// Add and update take the division code separately from the entity.
        /// </summary>
        Boolean AddBoughtPointTotal(BoughtPointTotal BoughtPointTotalToAdd, Int32 DivisionCode);
        Boolean UpdateBoughtPointTotal(BoughtPointTotal BoughtPointTotalToEdit, Int32 DivisionCode);
        Boolean DeleteBoughtPointTotal(Int32 Code);
    }
}
