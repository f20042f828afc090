/*
 * Keeps top-up balances per holder and product in RechargeEntities, and looks up holders and their
 * storing centers in LottoEntities and the gambling context. An account is found by type, holder
 * id and product, and is created on demand with a zero balance when money first reaches it. Every
 * balance change goes through ChangeBalance and is persisted by one SaveChanges per operation, so
 * a transfer's debit and credit are written together. ApplyBalances saves one product at a time.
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
    /// Top-up accounts, one per holder and product: the partnership (AccountType "P", AccountId =
    /// company id), storing centers ("C"), sportbook groups ("G") and sportbooks ("B"). Balance comes
    /// from the top-up provider into the partnership and moves down: partnership to storing center,
    /// storing center to its sportbooks and sportbook groups.
    /// </summary>
    public class RechargeAccountService : IRechargeAccountService
    {
        /// <summary>
        /// These values are stored in AccountType. Together with AccountId and ProductId they
        /// identify an account, and the code below compares them as exact strings.
        /// </summary>
        public const string PartnershipAccount = "P";
        public const string StoringCenterAccount = "C";
        public const string SportBookAccount = "B";
        public const string BanSportBookGroupAccount = "G";

        /// <summary>
        /// The recharge context holds the accounts and the sportbook groups; _lottoDb supplies
        /// storing centers and sportbooks; _provider is used for provider balances and withdrawals.
        /// </summary>
        protected RechargeEntities _db;
        protected LottoEntities _lottoDb;
        protected TopUpProvider _provider;

        public RechargeAccountService()
        {
            _db = ServiceLocator.Current.GetInstance<RechargeEntities>();
            _lottoDb = ServiceLocator.Current.GetInstance<LottoEntities>();
            _provider = new TopUpProvider();
        }

        #region Retrieval

        public IEnumerable<RechargeAccount> GetRechargeAccounts(Int32 PageIndex, Int32 PageSize, String SortColumn, String SortOrder, String SearchText, out Int32 TotalRecords)
        {
            // Takes the non-deleted accounts, narrowed to those whose AccountName contains
            // SearchText when one is given. RechargePaging.Page applies the sorting and paging and
            // sets TotalRecords.
            var query = _db.RechargeAccounts.Where(account => account.Status != (byte)Status.Deleted);
            if (!string.IsNullOrEmpty(SearchText))
                query = query.Where(account => account.AccountName.Contains(SearchText));
            return RechargePaging.Page(query, PageIndex, PageSize, SortColumn, SortOrder, "RechargeAccountId", out TotalRecords);
        }

        public IEnumerable<RechargeAccount> GetPartnershipAccounts(Int32 CompanyId)
        {
            return GetAccounts(PartnershipAccount, CompanyId);
        }

        public IEnumerable<RechargeAccount> GetStoringCenterAccounts(params Int32[] StoringCenterIds)
        {
            return GetAccounts(StoringCenterAccount, StoringCenterIds);
        }

        public IEnumerable<RechargeAccount> GetBanSportBookGroupAccounts(params Int32[] BanSportBookGroupIds)
        {
            return GetAccounts(BanSportBookGroupAccount, BanSportBookGroupIds);
        }

        public IEnumerable<RechargeAccount> GetSportBookAccounts(params Int32[] SportBookIds)
        {
            return GetAccounts(SportBookAccount, SportBookIds);
        }

        private List<RechargeAccount> GetAccounts(String AccountType, params Int32[] AccountIds)
        {
            // Null ids give an empty list. Results are ordered by holder id, then by product.
            var ids = (AccountIds ?? new Int32[0]).ToList();
            return _db.RechargeAccounts
                      .Where(account => account.AccountType == AccountType && ids.Contains(account.AccountId) && account.Status != (byte)Status.Deleted)
                      .OrderBy(account => account.AccountId).ThenBy(account => account.ProductId)
                      .ToList();
        }

        private RechargeAccount GetAccount(String AccountType, Int32 AccountId, RechargeProducts Product)
        {
            var productId = (byte)Product;
            // Returns the first non-deleted match or null. Callers treat null as a signal to
            // create the account.
            return _db.RechargeAccounts.FirstOrDefault(account => account.AccountType == AccountType && account.AccountId == AccountId
                                                                  && account.ProductId == productId && account.Status != (byte)Status.Deleted);
        }

        #endregion Retrieval

        #region Provider balance

        public IEnumerable<RechargeBalance> GetAvailableBalances(String RechargeUser, String RechargePassword)
        {
            var balances = _provider.GetBalances(RechargeUser, RechargePassword);
            // A null answer from the provider gives an empty list. Keys that are not
            // RechargeProducts values are dropped, and the rest are sorted by product key.
            if (balances == null)
                return new List<RechargeBalance>();
            return balances.Where(balance => Enum.IsDefined(typeof(RechargeProducts), balance.Key))
                           .OrderBy(balance => balance.Key)
                           .Select(balance => new RechargeBalance { Product = (RechargeProducts)balance.Key, Amount = balance.Value.Amount, CommissionPercent = balance.Value.CommissionPercent })
                           .ToList();
        }

        /// <summary>
        /// Takes each balance from the provider and credits it to the partnership's account of that
        /// product; true when at least one was applied.
        /// </summary>
        public Boolean ApplyBalances(Int32 CompanyId, IEnumerable<RechargeBalance> Balances, String RechargeUser, String RechargePassword)
        {
            var applied = false;
            // Null input and non-positive amounts are skipped. The list is built before the loop,
            // and the loop saves after each product.
            foreach (var balance in (Balances ?? new RechargeBalance[0]).Where(balance => balance.Amount > decimal.Zero).ToList())
            {
                // When the provider refuses the withdrawal, nothing is credited for that product
                // and the loop moves on.
                if (!_provider.Withdraw(RechargeUser, RechargePassword, (byte)balance.Product, balance.Amount))
                    continue;
                var account = GetAccount(PartnershipAccount, CompanyId, balance.Product) ?? CreateAccount(PartnershipAccount, CompanyId, balance.Product);
                ChangeBalance(account, balance.Amount);
                // Each product is saved on its own, so credits already written stay when a later
                // withdrawal is refused.
                _db.SaveChanges();
                applied = true;
            }
            return applied;
        }

        #endregion Provider balance

        #region Transfers

        public Boolean TransferParthershipBalanceToStoringCenter(Int32 CompanyId, Int32 StoringCenterId, RechargeProducts Product, Decimal Amount)
        {
            // The storing center must exist in the lotto context and not be deleted before the
            // generic transfer runs.
            if (!_lottoDb.BanStoringCenters.Any(storingCenter => storingCenter.Id == StoringCenterId && storingCenter.Status != (byte)Status.Deleted))
                return false;
            return Transfer(PartnershipAccount, CompanyId, StoringCenterAccount, StoringCenterId, Product, Amount);
        }

        public Boolean TransferStoringCenterBalanceToSportBook(Int32 StoringCenterId, Int32 SportBookId, RechargeProducts Product, Decimal Amount)
        {
            // The sportbook must belong to the source storing center, so balance only moves to
            // that center's own sportbooks.
            if (!_lottoDb.BanSportBooks.Any(sportBook => sportBook.Id == SportBookId && sportBook.StoringCenterId == StoringCenterId && sportBook.Status != (byte)Status.Deleted))
                return false;
            return Transfer(StoringCenterAccount, StoringCenterId, SportBookAccount, SportBookId, Product, Amount);
        }

        public Boolean TransferStoringCenterBalanceToBanSportBookGroup(Int32 StoringCenterId, Int32 BanSportBookGroupId, RechargeProducts Product, Decimal Amount)
        {
            // The same ownership rule applies to sportbook groups, checked in the recharge context
            // where the groups are kept.
            if (!_db.RechargeBanSportBookGroups.Any(group => group.Id == BanSportBookGroupId && group.StoringCenterId == StoringCenterId && group.Status != (byte)Status.Deleted))
                return false;
            return Transfer(StoringCenterAccount, StoringCenterId, BanSportBookGroupAccount, BanSportBookGroupId, Product, Amount);
        }

        /// <summary>
        /// Moves Amount from the source account to the target account (created when missing) in
        /// one save; false when the source lacks the amount.
        /// </summary>
        private Boolean Transfer(String SourceType, Int32 SourceId, String TargetType, Int32 TargetId, RechargeProducts Product, Decimal Amount)
        {
            // Example: with a source balance of 100, Amount 30 leaves the source at 70 and adds 30
            // to the target. Amount 120 or a missing source returns false with nothing changed.
            if (Amount <= decimal.Zero)
                return false;
            var source = GetAccount(SourceType, SourceId, Product);
            if (source == null || source.Balance < Amount)
                return false;
            // The target is created only after the source checks pass, so a refused transfer adds
            // no account.
            var target = GetAccount(TargetType, TargetId, Product) ?? CreateAccount(TargetType, TargetId, Product);
            ChangeBalance(source, -Amount);
            ChangeBalance(target, Amount);
            // The debit, the credit and any new target account are all written by this one call.
            _db.SaveChanges();
            return true;
        }

        /// <summary>
        /// Returns the whole balance of the account to the account above it: with Option true to the
        /// storing center's account for a sportbook or sportbook group account, with Option false
        /// (and always for a storing center account) to the account of the product of the storing
        /// center's company (the partnership).
        /// A partnership account has nothing above it.
        /// </summary>
        public Boolean RevertBalance(Int32 RechargeAccountId, Boolean Option)
        {
            var account = _db.RechargeAccounts.FirstOrDefault(a => a.RechargeAccountId == RechargeAccountId && a.Status != (byte)Status.Deleted);
            // Besides missing and partnership accounts, an account with a zero or negative balance
            // is refused.
            if (account == null || account.Balance <= decimal.Zero || account.AccountType == PartnershipAccount)
                return false;

            RechargeAccount parent;
            var product = (RechargeProducts)account.ProductId;
            int? storingCenterId = null;
            // The storing center is the one that the sportbook or group points to; for a storing
            // center account it is the account's own AccountId. The group query is cast to int?,
            // so it yields null when the group is not found.
            if (account.AccountType == SportBookAccount)
                storingCenterId = _lottoDb.BanSportBooks.Where(sportBook => sportBook.Id == account.AccountId).Select(sportBook => sportBook.StoringCenterId).FirstOrDefault();
            else if (account.AccountType == BanSportBookGroupAccount)
                storingCenterId = _db.RechargeBanSportBookGroups.Where(group => group.Id == account.AccountId).Select(group => (int?)group.StoringCenterId).FirstOrDefault();
            else
                storingCenterId = account.AccountId;

            // When no storing center was resolved, Option true still goes to the partnership
            // branch below.
            if (Option && account.AccountType != StoringCenterAccount && storingCenterId.HasValue)
                parent = GetAccount(StoringCenterAccount, storingCenterId.Value, product) ?? CreateAccount(StoringCenterAccount, storingCenterId.Value, product);
            else
            {
                // The partnership is the storing center's company.
                var companyId = ServiceLocator.Current.GetInstance<Gambling.Models.GamblingEntities>().StoringCenterSet
                                              .Where(storingCenter => storingCenter.Id == storingCenterId).Select(storingCenter => (int?)storingCenter.Company.Id).FirstOrDefault();
                // Without a company for the storing center, the balance stays where it is.
                if (!companyId.HasValue)
                    return false;
                parent = GetAccount(PartnershipAccount, companyId.Value, product) ?? CreateAccount(PartnershipAccount, companyId.Value, product);
            }

            // The parent is credited before the account is zeroed, because the second call reads
            // account.Balance; swapped, the parent would get zero. Example: a sportbook balance of
            // 50 with Option true adds 50 to the storing center and leaves the sportbook at 0.
            ChangeBalance(parent, account.Balance);
            ChangeBalance(account, -account.Balance);
            _db.SaveChanges();
            return true;
        }

        #endregion Transfers

        /// <summary>
        /// Deletes (marks deleted) an account whose balance is zero.
        /// </summary>
        public Boolean DeleteRechargeAccount(Int32 RechargeAccountId)
        {
            var account = _db.RechargeAccounts.FirstOrDefault(a => a.RechargeAccountId == RechargeAccountId && a.Status != (byte)Status.Deleted);
            // Only an account with exactly zero balance can be deleted, so no balance is left on a
            // deleted account.
            if (account == null || account.Balance != decimal.Zero)
                return false;
            account.Status = (byte)Status.Deleted;
            account.SetTrackingData(account);
            _db.SaveChanges();
            return true;
        }

        private RechargeAccount CreateAccount(String AccountType, Int32 AccountId, RechargeProducts Product)
        {
            // The new account is only added to the context. The caller's SaveChanges writes it
            // together with the balance change.
            var account = new RechargeAccount
            {
                AccountType = AccountType,
                AccountId = AccountId,
                AccountName = GetAccountName(AccountType, AccountId),
                ProductId = (byte)Product,
                Balance = decimal.Zero,
                LastUpdate = DateTime.Now,
                Status = (byte)Status.Active
            };
            account.SetTrackingData();
            _db.RechargeAccounts.AddObject(account);
            return account;
        }

        private String GetAccountName(String AccountType, Int32 AccountId)
        {
            string name = null;
            if (AccountType == PartnershipAccount)
                name = ServiceLocator.Current.GetInstance<Gambling.Models.GamblingEntities>().CompanySet.Where(company => company.Id == AccountId).Select(company => company.Name).FirstOrDefault();
            else if (AccountType == StoringCenterAccount)
                name = _lottoDb.BanStoringCenters.Where(storingCenter => storingCenter.Id == AccountId).Select(storingCenter => storingCenter.Name).FirstOrDefault();
            else if (AccountType == SportBookAccount)
                name = _lottoDb.BanSportBooks.Where(sportBook => sportBook.Id == AccountId).Select(sportBook => sportBook.Name).FirstOrDefault();
            else if (AccountType == BanSportBookGroupAccount)
                name = _db.RechargeBanSportBookGroups.Where(group => group.Id == AccountId).Select(group => group.Name).FirstOrDefault();
            // Falls back to the id as text when the holder has no name or the type matches none of
            // the four constants.
            return name ?? AccountId.ToString();
        }

        private static void ChangeBalance(RechargeAccount Account, Decimal Amount)
        {
            Account.Balance += Amount;
            Account.LastUpdate = DateTime.Now;
            // An account added in this context already had SetTrackingData called in
            // CreateAccount, so only existing accounts get it here.
            if (Account.EntityState != System.Data.EntityState.Added)
                Account.SetTrackingData(Account);
        }
    }
}
