/*
 * Lists top-ups from the recharge database, narrowing them by terminals read from the lotto
 * database, and voids them through a TopUpProvider created with each service. A void goes to the
 * provider first; only when the provider returns true are the top-up's status and its account's
 * balance changed, and both are saved together.
 */
namespace BrineRia.Services.Recharge
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BrineRia.Core.Services.Recharge;
    using BrineRia.Model;
    using BrineRia.Model.Tracking;
    using CommonServiceLocator;
    using TopUp;

    /// <summary>
    /// Top-ups sold at the terminals. Status 1 is an active top-up, 0 a voided one.
    /// </summary>
    public class RechargeService : IRechargeService
    {
        protected RechargeEntities _db;
        protected LottoEntities _lottoDb;
        protected TopUpProvider _provider;

        public RechargeService()
        {
            _db = ServiceLocator.Current.GetInstance<RechargeEntities>();
            _lottoDb = ServiceLocator.Current.GetInstance<LottoEntities>();
            _provider = new TopUpProvider();
        }

        public BrineRia.Model.Recharge GetRecharge(Int32 Id)
        {
            return _db.Recharges.Include("RechargeProduct").FirstOrDefault(recharge => recharge.Id == Id);
        }

        public IEnumerable<BrineRia.Model.Recharge> GetRecharges(Int32 PageIndex, Int32 PageSize, String SortColumn, String SortOrder, String SearchText, Int32 StoringCenterId, Int32 RechargeAccountId, out Int32 TotalRecords)
        {
            // The filters combine: a phone substring, the account when it is nonzero, and the
            // storing center when it is nonzero, with zero meaning no filter. Voided top-ups are
            // listed too.
            IQueryable<BrineRia.Model.Recharge> query = _db.Recharges.Include("RechargeProduct");
            if (!string.IsNullOrEmpty(SearchText))
                query = query.Where(recharge => recharge.PhoneNumber.Contains(SearchText));
            if (RechargeAccountId != 0)
                query = query.Where(recharge => recharge.RechargeAccountId == RechargeAccountId);
            if (StoringCenterId != 0)
            {
                // Terminal ids come from the lotto context and go into the query as a list, since
                // the two contexts cannot be joined in one query; a center with no terminals gives
                // an empty page.
                var terminalIds = _lottoDb.BanTerminals.Where(terminal => terminal.StoringCenterId == StoringCenterId).Select(terminal => terminal.Id).ToList();
                query = query.Where(recharge => terminalIds.Contains(recharge.TerminalId));
            }
            return RechargePaging.Page(query, PageIndex, PageSize, SortColumn, SortOrder, "Id", out TotalRecords);
        }

        /// <summary>
        /// Voids the top-up with the provider; once the provider accepts, the top-up is marked void
        /// and its amount goes back to the account it was charged to.
        /// </summary>
        public Boolean VoidRecharge(Int32 Id, Int32 TerminalId, String RechargeUser, String RechargePassword)
        {
            var recharge = _db.Recharges.FirstOrDefault(r => r.Id == Id);
            // A voided top-up carries Status Deleted, so a second void is refused before the
            // provider is called.
            if (recharge == null || recharge.Status == (byte)Status.Deleted)
                return false;
            // The provider is asked first, so nothing changes locally when it refuses.
            if (!_provider.VoidRecharge(RechargeUser, RechargePassword, Id, TerminalId))
                return false;

            recharge.Status = (byte)Status.Deleted;
            recharge.SetTrackingData(recharge);
            if (recharge.RechargeAccountId.HasValue)
            {
                var account = _db.RechargeAccounts.FirstOrDefault(a => a.RechargeAccountId == recharge.RechargeAccountId.Value);
                if (account != null)
                {
                    // The amount goes back to the account, e.g. a balance of 50 with a 20 top-up
                    // becomes 70; a top-up with no account, or with an account that is not found,
                    // is voided without a refund.
                    account.Balance += recharge.RechargeAmount;
                    account.LastUpdate = DateTime.Now;
                    account.SetTrackingData(account);
                }
            }
            _db.SaveChanges();
            return true;
        }
    }
}
