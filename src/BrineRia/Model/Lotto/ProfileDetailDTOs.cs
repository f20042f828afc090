namespace BrineRia.Model.Lotto
{
    /// <summary>
    /// One row of a lottery commission profile: the commissions of one bet type, for one lottery
    /// or, with no lottery, for all of them.
    /// </summary>
    public class LotteryCommissionDetailDTO
    {
        public int? LotteryId { get; set; }
        public string LotteryName { get; set; }
        public int BetTypeId { get; set; }
        public string BetTypeName { get; set; }
        public double UserCommission { get; set; }
        public double TerminalCommission { get; set; }
        public double SportBookCommission { get; set; }
        public double StoringCenterCommission { get; set; }
        public double OverUtilityCommission { get; set; }
    }

    /// <summary>
    /// One row of a value payment profile: the prizes paid for one bet type, for one lottery or,
    /// with no lottery, for all of them. The Show* flags tell the form which prizes apply.
    /// </summary>
    public class ValuePaymentProfileDetailDTO
    {
        public int? LotteryId { get; set; }
        public string LotteryName { get; set; }
        public int BetTypeId { get; set; }
        public string BetTypeName { get; set; }
        public bool BetTypeUseAnExchangeUnit { get; set; }
        public bool ShowLotteryPrizes { get; set; }
        public bool ShowWinnerAmmount { get; set; }
        public bool ShowConditionalPrizes { get; set; }
        public bool ShowAlterPrize { get; set; }
        public decimal TWinAmount { get; set; }
        public decimal TWinAmountFirst { get; set; }
        public decimal TWinAmountSecond { get; set; }
        public decimal TWinAmountThird { get; set; }
        public decimal TWinAlterAmount { get; set; }
        public decimal TWinDirectBets { get; set; }
        public decimal TWinCombinedBets { get; set; }
    }

    /// <summary>
    /// One row of a bet type limit profile: the maximum amounts of one bet type on the
    /// lotteries listed in Lottos (ids separated by spaces).
    /// </summary>
    public class LimitBetTypeProfileDetailDTO
    {
        public int BetTypeId { get; set; }
        public string BetTypeName { get; set; }
        public string Lottos { get; set; }
        public string LotteriesNames { get; set; }
        public decimal MaxValueOnLine { get; set; }
        public decimal MaxValueOffLine { get; set; }
    }
}
