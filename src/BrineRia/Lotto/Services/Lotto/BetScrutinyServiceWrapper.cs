using System;
using System.Collections.Generic;
using System.Linq;
using BrineRia.Core.Services.Lotto;
using BrineRia.Model;
using CommonServiceLocator;

namespace BrineRia.Lotto.Services.Lotto
{
    /// <summary>
    /// What the scrutiny (grading) of lottery tickets still has to do.
    /// </summary>
    public class BetScrutinyServiceWrapper : IBetScrutinyService
    {
        private readonly LottoEntities _db;

        public BetScrutinyServiceWrapper()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        /// <summary>
        /// The draw days before today that still have pending tickets, the most recent first.
        /// </summary>
        public IEnumerable<DateTime> GetPendingDaysToScrutinize(Int32 MaxDays)
        {
            DateTime Today = DateTime.Now.Date;
            return _db.Bets.Where(Bet => Bet.Status == (byte)EBetItemStatus.Pending && Bet.DateDrawing < Today)
                      .Select(Bet => Bet.DateDrawing).Distinct()
                      .OrderByDescending(Day => Day).Take(MaxDays).ToList();
        }
    }
}
