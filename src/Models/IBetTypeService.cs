/*
 * Manages bet types: single lookups, paged, searched and sorted lists, and filters by player,
 * sport and period. The add and update calls also set the period, an optional parent and the
 * selected player types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using BrineRia.Model;
using System.Data.SqlClient;

namespace Gambling.Models
{
    public interface IBetTypeService
    {
        BetType GetBetType(Int32 BetTypeId);
        List<BetType> GetBetTypes();
        /// <summary>
        /// Returns a query limited to the given ids rather than a materialized list.
        /// </summary>
        IQueryable<BetType> GetBetTypes(IEnumerable<int> ids);
        List<BetType> GetBetTypes(Int32 PageIndex, Int32 PageSize, out Int32 RecordsFound);
        List<BetType> GetBetTypes(Int32 PageIndex, Int32 PageSize, out Int32 RecordsFound, String SearchText);
        List<BetType> GetBetTypes(Int32 PageIndex, Int32 PageSize, String SortColumnName, String SortColumnOrder, String SearchText, out Int32 RecordsFound);
        List<BetType> GetBetTypesForPlayer();
        List<BetType> GetBetTypesForPeriodAndSport(int PeriodCode, Int32 SportCode);
        List<BetType> GetBetTypesBySport(int sportId);
        /// <summary>
        /// ParentBetTypeId is nullable; SelectedPlayerTypesIds carries the player type ids to link.
        /// </summary>
        Boolean AddBetType(BetType BetTypeToAdd, Int32 BetTypePeriodCode, int? ParentBetTypeId, IEnumerable<int> SelectedPlayerTypesIds);
        Boolean UpdateBetType(BetType BetTypeToEdit, Int32 BetTypePeriodCode, int? ParentBetTypeId, IEnumerable<int> SelectedPlayerTypesIds);
        Boolean DeleteBetType(Int32 Code);

        /// <summary>
        /// Returns daily sales totals per ticket type as a query the caller can filter further.
        /// </summary>
        IQueryable<TicketTypeDailySalesTotal> GetTicketTypeDailySalesTotals();

        /// <summary>
        /// Returns the sport and bet type pairs in use; the next method returns only parent bet
        /// types.
        /// </summary>
        IQueryable<SportBetTypePair> GetUsedBetTypes();
        IQueryable<SportBetTypePair> GetUsedParentBetTypes();

        /// <summary>
        /// Copies bought points from one period to another and returns the outcome code and the
        /// number of entities skipped.
        /// </summary>
        CopyEntitiesResult CopyBoughtPointsByPeriod(Int32 sourcePeriodId, Int32 targetPeriodId);
    }
}
