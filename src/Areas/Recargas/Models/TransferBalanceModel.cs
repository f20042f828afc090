/*
 * Pairs the balance available in one set of account records with a per-account table of current
 * balances. The one-argument Create fills AvailableBalance from the first positive record per
 * product. The three-argument Create calls it, then walks every entry in allAccounts and looks up
 * that account's Claro, Orange, Viva and Tricom records in currentBalances to build the
 * CurrentBalance rows. Neither method sets SourceId or GroupBalance.
 */
using System.Collections.Generic;
using System.Linq;
using BrineRia.Core.Services.Recharge;
using BrineRia.Model;

namespace Gambling.Areas.Recargas.Models
{
    public class TransferBalanceModel
    {
        public int SourceId { get; set; }
        public AvailableRechargeBalanceRow AvailableBalance { get; set; }
        public IEnumerable<RechargeBalanceRow> CurrentBalance { get; set; }
        public IEnumerable<RechargeBalanceRow> GroupBalance { get; set; }

        /// <summary>
        /// availableBalances must not be null, since FirstOrDefault throws ArgumentNullException on
        /// a null source. A product with a positive record gets its balance and a commission
        /// percent of 0; one without keeps balance 0 and percent null. Example: Viva 300 and Tricom
        /// 0 give VivaBalance 300 with VivaCommissionPercent 0, and TricomBalance 0 with
        /// TricomCommissionPercent null.
        /// </summary>
        public static TransferBalanceModel Create(IEnumerable<BrineRia.Model.RechargeAccount> availableBalances)
        {
            var model = new TransferBalanceModel();
            model.AvailableBalance = new AvailableRechargeBalanceRow();

            var availableClaro = availableBalances.FirstOrDefault(x => x.ProductId == (byte)RechargeProducts.Claro && x.Balance > 0);
            if (availableClaro != null)
            {
                model.AvailableBalance.ClaroBalance = availableClaro.Balance;
                model.AvailableBalance.ClaroCommissionPercent = 0;
            }

            var availableOrange = availableBalances.FirstOrDefault(x => x.ProductId == (byte)RechargeProducts.Orange && x.Balance > 0);
            if (availableOrange != null)
            {
                model.AvailableBalance.OrangeBalance = availableOrange.Balance;
                model.AvailableBalance.OrangeCommissionPercent = 0;
            }

            var availableViva = availableBalances.FirstOrDefault(x => x.ProductId == (byte)RechargeProducts.Viva && x.Balance > 0);
            if (availableViva != null)
            {
                model.AvailableBalance.VivaBalance = availableViva.Balance;
                model.AvailableBalance.VivaCommissionPercent = 0;
            }

            var availableTricom = availableBalances.FirstOrDefault(x => x.ProductId == (byte)RechargeProducts.Tricom && x.Balance > 0);
            if (availableTricom != null)
            {
                model.AvailableBalance.TricomBalance = availableTricom.Balance;
                model.AvailableBalance.TricomCommissionPercent = 0;
            }

            return model;
        }

        /// <summary>
        /// allAccounts must not be null, and currentBalances must not be null whenever allAccounts
        /// has entries. Rows follow the enumeration order of allAccounts, and each account scans
        /// currentBalances four times, once per product.
        /// </summary>
        public static TransferBalanceModel Create(
            IEnumerable<RechargeAccount> availableBalances,
            IEnumerable<RechargeAccount> currentBalances, IDictionary<int, string> allAccounts)
        {
            // AvailableBalance comes from availableBalances alone and is independent of the
            // per-account rows built below.
            var model = Create(availableBalances);

            var list = new List<RechargeBalanceRow>();
            foreach (var row in allAccounts)
            {
                var item = new RechargeBalanceRow
                {
                    Id = row.Key,
                    Name = row.Value
                };

                // Unlike the available lookup, these matches check only product and AccountId, not
                // Balance > 0. A stored zero or negative balance is therefore copied and still
                // sets HasBalance. Example: account 12 with only a Claro record of 0 gives Claro 0
                // and HasBalance true; an account with no records gives all zeros and HasBalance
                // false.
                var currentClaro = currentBalances.FirstOrDefault(x => x.ProductId == (byte)RechargeProducts.Claro && x.AccountId == item.Id);
                if (currentClaro != null)
                {
                    item.Claro = currentClaro.Balance;
                    item.HasBalance = true;
                }

                var currentOrange = currentBalances.FirstOrDefault(x => x.ProductId == (byte)RechargeProducts.Orange && x.AccountId == item.Id);
                if (currentOrange != null)
                {
                    item.Orange = currentOrange.Balance;
                    item.HasBalance = true;
                }

                var currentViva = currentBalances.FirstOrDefault(x => x.ProductId == (byte)RechargeProducts.Viva && x.AccountId == item.Id);
                if (currentViva != null)
                {
                    item.Viva = currentViva.Balance;
                    item.HasBalance = true;
                }

                var currentTricom = currentBalances.FirstOrDefault(x => x.ProductId == (byte)RechargeProducts.Tricom && x.AccountId == item.Id);
                if (currentTricom != null)
                {
                    item.Tricom = currentTricom.Balance;
                    item.HasBalance = true;
                }

                list.Add(item);
            }

            model.CurrentBalance = list;
            return model;
        }
    }
}
