/*
 * Adds an IsIncompatible check to the model BetType that asks a new IncompatibleBetService whether
 * a given bet type id conflicts with this bet type.
 */
using Gambling.Models;
using BrineRia.Services.Lotto;
using BrineRia.Core.Data;
using BrineRia.Services.Sports;
using BrineRia.Model;
using Gambling.Models.Security;
using BrineRia.Services.Statistics;
using BrineRia.Core.Logging;
using BrineRia.Core.Services;
using CommonServiceLocator;
using BrineRia.Lotto.Services.DrawScheduling;


using ModelObjs = BrineRia.Model;

namespace Gambling.Extensions
{
    public static class BetTypeExtension
    {
        public static bool IsIncompatible(this BrineRia.Model.BetType betType, int betTypeId)
        {
            // The passed id goes first and this bet type's Id second. A new service instance is
            // built on each call.
            return new IncompatibleBetService().VerifyIncompatibleBetType(betTypeId, betType.Id);
        }
    }
   
}
