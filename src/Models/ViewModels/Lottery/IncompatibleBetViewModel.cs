using System.Collections.Generic;

namespace Gambling.Models.ViewModels.Lottery
{
    /// <summary>
    /// A bet type, the other bet types, and the ids of those it cannot be played with.
    /// </summary>
    public class IncompatibleBetViewModel
    {
        public int BetTypeId { get; set; }
        public string BetName { get; set; }
        public IEnumerable<BrineRia.Model.BetType> BetTypes { get; set; }
        public IEnumerable<int> IncompatibleBetTypes { get; set; }
    }
}
