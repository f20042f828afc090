/*
 * Plain data carriers with no behavior: a sport, bet type and period grouped together, a label
 * with an integer value, and ticket counts split by outcome under a label.
 */
using BrineRia.Model;

namespace Gambling.Models
{
    public class SportBetTypePair
    {
        public Sport Sport { get; set; }
        public BetType BetType { get; set; }
        public BetTypePeriod Period { get; set; }
    }

    public class StringIntPair
    {
        public string  label { get; set; }
        public int value { get; set; }
    }

    public class TicketQuantityTotal
    {
        public string Label { get; set; }
        public int TotalQuantity { get; set; }
        public int PendingQuantity { get; set; }
        public int WinnerQuantity { get; set; }
        public int VoidQuantity { get; set; }
        public int LoserQuantity { get; set; }
    }
}
