/*
 * Reads bet type periods as a full list, a page, a searched page, or one by code.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data.Linq;
using BrineRia.Model;

namespace Gambling.Models
{
    public interface IBetTypePeriodService
    {
        List<BetTypePeriod> GetBetTypePeriods();
        /// <summary>
        /// The paged overloads report the total through RecordsFound; in the search overload
        /// SearchText follows the out parameter.
        /// </summary>
        List<BetTypePeriod> GetBetTypePeriods(
            Int32 PageIndex,
            Int32 PageSize,
            out Int32 RecordsFound);
        List<BetTypePeriod> GetBetTypePeriods(
            Int32 PageIndex,
            Int32 PageSize,
            out Int32 RecordsFound,
            String SearchText);

        BetTypePeriod GetBetTypePeriod(Int32 Code);
    }
}
