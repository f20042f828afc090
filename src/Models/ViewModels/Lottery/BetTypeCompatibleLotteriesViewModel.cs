using System.Collections.Generic;

namespace Gambling.Models.ViewModels.Lottery
{
    /// <summary>
    /// The lotteries a bet type can be played on (CompatibleLotteries) and must be played on
    /// (MandatoryLotteries), by lottery id, out of all Lotteries.
    /// </summary>
    public class BetTypeCompatibleLotteriesViewModel
    {
        public string BetTypeName { get; set; }
        public IEnumerable<BrineRia.Model.Lottery> Lotteries { get; set; }
        public IEnumerable<int> CompatibleLotteries { get; set; }
        public IEnumerable<int> MandatoryLotteries { get; set; }
    }
}
