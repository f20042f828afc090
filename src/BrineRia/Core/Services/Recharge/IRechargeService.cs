using System;
using System.Collections.Generic;
using BrineRia.Model;

namespace BrineRia.Core.Services.Recharge
{
    /// <summary>
    /// Top-ups sold at the terminals.
    /// </summary>
    public interface IRechargeService
    {
        BrineRia.Model.Recharge GetRecharge(Int32 Id);
        /// <summary>
        /// A page of top-ups; a StoringCenterId or RechargeAccountId of 0 does not filter.
        /// </summary>
        IEnumerable<BrineRia.Model.Recharge> GetRecharges(Int32 PageIndex, Int32 PageSize, String SortColumn, String SortOrder, String SearchText, Int32 StoringCenterId, Int32 RechargeAccountId, out Int32 TotalRecords);
        /// <summary>
        /// Voids the top-up with the provider, as sold by the terminal TerminalId.
        /// </summary>
        Boolean VoidRecharge(Int32 Id, Int32 TerminalId, String RechargeUser, String RechargePassword);
    }
}
