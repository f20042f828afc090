/*
 * Exposes the plays of one lottery ticket as a queryable that callers can compose further.
 */
using System;
using System.Linq;
using BrineRia.Model;

namespace BrineRia.Core.Services.Lotto
{
    public interface IBetDetailService
    {
        IQueryable<BetDetail> GetBetDetails(Int32 BetId);
    }
}
