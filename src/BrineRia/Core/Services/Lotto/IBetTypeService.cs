using System;
using System.Collections.Generic;
using System.Linq;
using BrineRia.Model;

namespace BrineRia.Core.Services.Lotto
{
    /// <summary>
    /// Lottery bet types (play types).
    /// </summary>
    public interface IBetTypeService
    {
        BetType GetBetType(Int32 Id);
        IQueryable<BetType> GetBetTypes();
        Boolean AddBetType(BetType BetTypeToAdd);
        Boolean UpdateBetType(BetType BetTypeToEdit);
        Boolean DeleteBetType(Int32 Id);
        /// <summary>
        /// Sets the lotteries the bet type can be played on and, among them, those it must be
        /// played on. Either list may be null when nothing is selected.
        /// </summary>
        Boolean UpdateLotteryCompatibilities(Int32 BetTypeId, IEnumerable<Int32> CompatibleLotteries, IEnumerable<Int32> MandatoryLotteries);
    }
}
