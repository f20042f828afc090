/*
 * Picks a sport's default bet type for a given bet template type.
 */
using System;
using BrineRia.Model.Sports.Enumerations;
using Gambling.Models;

namespace Gambling.Extensions
{
    public static class SportExtension
    {
        /// <summary>
        /// PeriodTotals maps to DefaultBetTypeForTotals and Period maps to DefaultBetType. Any
        /// other template type throws NotImplementedException, so each new template type needs its
        /// own branch here.
        /// </summary>
        public static BetType GetDefaultBetType(this Sport Source, BetTemplateType Type)
        {
            if (Type.Equals(BetTemplateType.PeriodTotals))
            {
                return Source.DefaultBetTypeForTotals;
            }
            if (Type.Equals(BetTemplateType.Period))
            {
                return Source.DefaultBetType;
            }

            throw new NotImplementedException("Bet template type not supported: Add a default bet type definition for this bet template type");
        }
        
    }
}
