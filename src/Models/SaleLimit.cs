namespace Gambling.Models
{
    /// <summary>
    /// A company's sale limit for a day and how much of it is used.
    /// </summary>
    public class SaleLimit
    {
        public decimal Limit { get; set; }
        public decimal UsedLimit { get; set; }
        public double UsedLimitPercentage { get; set; }
    }
}
