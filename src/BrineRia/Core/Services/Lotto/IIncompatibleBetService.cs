using System;
using System.Collections.Generic;
using System.Linq;
using BrineRia.Model;

namespace BrineRia.Core.Services.Lotto
{
    /// <summary>
    /// Pairs of bet types that cannot be played together.
    /// </summary>
    public interface IIncompatibleBetService
    {
        /// <summary>
        /// The incompatibilities in which the bet type is either the base or the associated one.
        /// </summary>
        IQueryable<IncompatibleBetType> GetIncompatibleBetTypes(Int32 BetTypeId);
        /// <summary>
        /// Makes the bet type incompatible with exactly the given bet types.
        /// </summary>
        Boolean UpdateBetCompatibilities(Int32 BetTypeId, IEnumerable<Int32> IncompatibleBetTypeIds);
    }
}
