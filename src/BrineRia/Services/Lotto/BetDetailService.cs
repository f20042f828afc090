/*
 * Returns the plays of one ticket by BetId, each with its BetType loaded, as an unexecuted query.
 * No status filter is applied, so voided plays are included.
 */
using System;
using System.Linq;
using BrineRia.Core.Services.Lotto;
using BrineRia.Model;
using CommonServiceLocator;

namespace BrineRia.Services.Lotto
{
    /// <summary>
    /// The plays (details) of a lottery ticket.
    /// </summary>
    public class BetDetailService : IBetDetailService
    {
        private readonly LottoEntities _db;

        public BetDetailService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        public IQueryable<BetDetail> GetBetDetails(Int32 BetId)
        {
            return _db.BetDetails.Include("BetType").Where(Detail => Detail.BetId == BetId);
        }
    }
}
