/*
 * Flattens per-product recharge records into fixed Claro, Orange, Viva and Tricom columns for
 * display. The one-argument Create fills CurrentBalance from account records. The two-argument
 * Create calls it first, then fills AvailableBalance, with commission percentages, from
 * RechargeBalance records. In both, a null input leaves its row null rather than zeroed, and for
 * each product only the first record with a positive amount is used.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using BrineRia.Core.Services.Recharge;

namespace Gambling.Areas.Recargas.Models
{
    public class RechargeBalanceModel
    {
        public AvailableRechargeBalanceRow AvailableBalance { get; set; }
        public RechargeBalanceRow CurrentBalance { get; set; }

        /// <summary>
        /// Example: records Claro 0, Claro 150 and Orange -5 give Claro 150 and Orange 0. The zero
        /// and negative entries are skipped, and a product with no positive record keeps the
        /// decimal default of 0. A null collection returns a model whose CurrentBalance is null.
        /// </summary>
        public static RechargeBalanceModel Create(IEnumerable<BrineRia.Model.RechargeAccount> currentBalances)
        {
            var model = new RechargeBalanceModel();

            if (currentBalances != null)
            {
                model.CurrentBalance = new RechargeBalanceRow();

                var currentClaro = currentBalances.FirstOrDefault(x => x.ProductId == (byte)RechargeProducts.Claro && x.Balance > 0);
                if (currentClaro != null)
                {
                    model.CurrentBalance.Claro = currentClaro.Balance;
                }

                var currentOrange = currentBalances.FirstOrDefault(x => x.ProductId == (byte)RechargeProducts.Orange && x.Balance > 0);
                if (currentOrange != null)
                {
                    model.CurrentBalance.Orange = currentOrange.Balance;
                }

                var currentViva = currentBalances.FirstOrDefault(x => x.ProductId == (byte)RechargeProducts.Viva && x.Balance > 0);
                if (currentViva != null)
                {
                    model.CurrentBalance.Viva = currentViva.Balance;
                }

                var currentTricom = currentBalances.FirstOrDefault(x => x.ProductId == (byte)RechargeProducts.Tricom && x.Balance > 0);
                if (currentTricom != null)
                {
                    model.CurrentBalance.Tricom = currentTricom.Balance;
                }
            }

            return model;
        }

        /// <summary>
        /// The available lookup compares the RechargeProducts enum directly instead of a byte id. A
        /// product whose record is missing or has Amount &lt;= 0 keeps balance 0 and a null
        /// commission percent, so it shows as no percent rather than 0%.
        /// </summary>
        public static RechargeBalanceModel Create(
            IEnumerable<RechargeBalance> availableBalances, 
            IEnumerable<BrineRia.Model.RechargeAccount> currentBalances)
        {
            var model = Create(currentBalances);

            if (availableBalances != null)
            {
                model.AvailableBalance = new AvailableRechargeBalanceRow();

                var availableClaro = availableBalances.FirstOrDefault(x => x.Product == RechargeProducts.Claro && x.Amount > 0);
                if (availableClaro != null)
                {
                    model.AvailableBalance.ClaroBalance = availableClaro.Amount;
                    model.AvailableBalance.ClaroCommissionPercent = availableClaro.CommissionPercent;
                }

                var availableOrange = availableBalances.FirstOrDefault(x => x.Product == RechargeProducts.Orange && x.Amount > 0);
                if (availableOrange != null)
                {
                    model.AvailableBalance.OrangeBalance = availableOrange.Amount;
                    model.AvailableBalance.OrangeCommissionPercent = availableOrange.CommissionPercent;
                }

                var availableViva = availableBalances.FirstOrDefault(x => x.Product == RechargeProducts.Viva && x.Amount > 0);
                if (availableViva != null)
                {
                    model.AvailableBalance.VivaBalance = availableViva.Amount;
                    model.AvailableBalance.VivaCommissionPercent = availableViva.CommissionPercent;
                }

                var availableTricom = availableBalances.FirstOrDefault(x => x.Product == RechargeProducts.Tricom && x.Amount > 0);
                if (availableTricom != null)
                {
                    model.AvailableBalance.TricomBalance = availableTricom.Amount;
                    model.AvailableBalance.TricomCommissionPercent = availableTricom.CommissionPercent;
                }
            }

            return model;
        }
    }

    /// <summary>
    /// Balances default to 0. The percentages are nullable and stay null unless a matching record
    /// was found. TransferBalanceModel sets them to 0 instead when it finds a balance.
    /// </summary>
    public class AvailableRechargeBalanceRow
    {
        public decimal ClaroBalance { get; set; }
        public decimal OrangeBalance { get; set; }
        public decimal VivaBalance { get; set; }
        public decimal TricomBalance { get; set; }

        public decimal? ClaroCommissionPercent { get; set; }
        public decimal? OrangeCommissionPercent { get; set; }
        public decimal? VivaCommissionPercent { get; set; }
        public decimal? TricomCommissionPercent { get; set; }
    }

    /// <summary>
    /// Id, Name and HasBalance are filled only by TransferBalanceModel, once per account.
    /// RechargeBalanceModel uses just the four product columns. HasBalance means at least one
    /// product record existed for the account, even one whose balance is zero.
    /// </summary>
    public class RechargeBalanceRow
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public decimal Claro { get; set; }
        public decimal Orange { get; set; }
        public decimal Viva { get; set; }
        public decimal Tricom { get; set; }
        public bool HasBalance { get; set; }
    }

    /// <summary>
    /// Data annotations validation reports the message when Name is null, empty or only whitespace,
    /// since Required does not allow empty strings by default.
    /// </summary>
    public class RechargeCommissionProfileViewModel
    {
        [Required(ErrorMessage = "El nombre es requerido.")]
        public string Name { get; set; }

    }
}
