namespace Gambling.Models
{
    /// <summary>
    /// The sum of the shops' ticket limits of one ticket type in a company.
    /// </summary>
    public class TicketTypeLimitTotal
    {
        public int CompanyId { get; set; }
        public int TicketTypeId { get; set; }
        public decimal MaximumTotal { get; set; }
    }
}
