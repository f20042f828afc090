namespace BrineRia.Core.Services.Recharge
{
    /// <summary>
    /// Top-up products; the values are the ProductId of the recharge tables.
    /// </summary>
    public enum RechargeProducts : byte
    {
        Claro = 1,
        Orange = 2,
        Viva = 3,
        Tricom = 4
    }

    /// <summary>
    /// Balance the top-up provider makes available for one product, with the commission it pays.
    /// </summary>
    public class RechargeBalance
    {
        public RechargeProducts Product { get; set; }
        public decimal Amount { get; set; }
        public decimal? CommissionPercent { get; set; }
    }

    /// <summary>
    /// A sportbook of a storing center and the sportbook group it belongs to, if any.
    /// </summary>
    public class RechargeBanSportBookGroupItem
    {
        /// <summary>
        /// Id of the sportbook.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Id of the group, or null when the sportbook is in none.
        /// </summary>
        public int? GroupId { get; set; }
    }
}
