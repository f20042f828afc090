using System;
using BrineRia.Model;

namespace BrineRia.Core.Services.Accounting
{
    public interface IPaymentDetailService
    {
        /// <summary>
        /// The payment of the lottery ticket BetId, or null when it has not been paid.
        /// </summary>
        PaymentDetail GetPaymentDetailForLotteryTicket(Int32 BetId);
    }
}
