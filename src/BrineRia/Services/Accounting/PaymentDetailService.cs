/*
 * Finds the payment recorded for a lottery ticket. Among the non-deleted payment rows with that
 * BetId it returns the one with the highest Id, with its AggregatePayment loaded, or null when
 * there is none. BetService.PayBet is where these rows are written.
 */
namespace BrineRia.Services.Accounting
{
    using System;
    using System.Linq;
    using BrineRia.Core.Services.Accounting;
    using BrineRia.Model;
    using BrineRia.Model.Tracking;
    using CommonServiceLocator;

    public class PaymentDetailService : IPaymentDetailService
    {
        protected LottoEntities _db;

        public PaymentDetailService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        public PaymentDetail GetPaymentDetailForLotteryTicket(Int32 BetId)
        {
            return _db.PaymentDetails.Include("AggregatePayment")
                      .Where(detail => detail.BetId == BetId && detail.Status != (byte)Status.Deleted)
                      .OrderByDescending(detail => detail.Id)
                      .FirstOrDefault();
        }
    }
}
