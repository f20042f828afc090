namespace Gambling.Models
{
    /// <summary>
    /// Count and amounts of the tickets of one status (all statuses when Status is null).
    /// </summary>
    public class TicketTotals
    {
        public Constants.BetStatus? Status { get; set; }
        public int Quantity { get; set; }
        public decimal BetTotal { get; set; }
        public decimal TotalToWin { get; set; }
    }
}
