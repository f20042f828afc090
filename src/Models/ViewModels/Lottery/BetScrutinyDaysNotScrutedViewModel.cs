using System;
using System.Collections.Generic;

namespace Gambling.Models.ViewModels.Lottery
{
    /// <summary>
    /// Days that still have bets to scrutinize: the first MaxResultsShown of them, and whether
    /// there are more.
    /// </summary>
    public class BetScrutinyDaysNotScrutedViewModel
    {
        public IEnumerable<DateTime> PendingDays { get; set; }
        public int MaxResultsShown { get; set; }
        public bool HasMoreResults { get; set; }
    }
}
