using System;
using System.Collections.Generic;
using BrineRia.Model;

namespace BrineRia.Core.Services.Recharge
{
    /// <summary>
    /// Top-up balances per product of partnerships (companies), storing centers, sportbook groups
    /// and sportbooks.
    /// </summary>
    public interface IRechargeAccountService
    {
        IEnumerable<RechargeAccount> GetRechargeAccounts(Int32 PageIndex, Int32 PageSize, String SortColumn, String SortOrder, String SearchText, out Int32 TotalRecords);
        IEnumerable<RechargeAccount> GetPartnershipAccounts(Int32 CompanyId);
        IEnumerable<RechargeAccount> GetStoringCenterAccounts(params Int32[] StoringCenterIds);
        IEnumerable<RechargeAccount> GetBanSportBookGroupAccounts(params Int32[] BanSportBookGroupIds);
        IEnumerable<RechargeAccount> GetSportBookAccounts(params Int32[] SportBookIds);
        /// <summary>
        /// Balances the top-up provider holds for the given provider account.
        /// </summary>
        IEnumerable<RechargeBalance> GetAvailableBalances(String RechargeUser, String RechargePassword);
        /// <summary>
        /// Credits the provider balances to the partnership's accounts.
        /// </summary>
        Boolean ApplyBalances(Int32 CompanyId, IEnumerable<RechargeBalance> Balances, String RechargeUser, String RechargePassword);
        Boolean TransferParthershipBalanceToStoringCenter(Int32 CompanyId, Int32 StoringCenterId, RechargeProducts Product, Decimal Amount);
        Boolean TransferStoringCenterBalanceToSportBook(Int32 StoringCenterId, Int32 SportBookId, RechargeProducts Product, Decimal Amount);
        Boolean TransferStoringCenterBalanceToBanSportBookGroup(Int32 StoringCenterId, Int32 BanSportBookGroupId, RechargeProducts Product, Decimal Amount);
        /// <summary>
        /// Returns the balance of the account to the account it was transferred from; the flag
        /// chooses between the two options the account page offers.
        /// </summary>
        Boolean RevertBalance(Int32 RechargeAccountId, Boolean Option);
        Boolean DeleteRechargeAccount(Int32 RechargeAccountId);
    }
}
