using System;
using System.Collections.Generic;

namespace BrineRia.Core.Services.Lotto
{
    public interface IBetScrutinyService
    {
        /// <summary>
        /// The past days that still have bets waiting for scrutiny, at most MaxDays of them.
        /// </summary>
        IEnumerable<DateTime> GetPendingDaysToScrutinize(Int32 MaxDays);
    }
}
