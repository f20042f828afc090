using System;
using System.Collections.Generic;
using BrineRia.Model;

namespace BrineRia.Core.Services.Recharge
{
    public interface IRechargeCommissionProfileService
    {
        RechargeCommissionProfile GetRechargeCommissionProfile(Int32 Id);
        IEnumerable<RechargeCommissionProfile> GetRechargeCommissionProfiles(Int32 PageIndex, Int32 PageSize, String SortColumn, String SortOrder, String SearchText, out Int32 TotalRecords);
        /// <summary>
        /// The commission details of every active profile, for the assignment page.
        /// </summary>
        IEnumerable<RechargeCommissionProfileDetail> GetRechargeCommissionProfileDetailValues();
        Boolean AddRechargeCommissionProfile(RechargeCommissionProfile ProfileToAdd);
        Boolean UpdateRechargeCommissionProfile(RechargeCommissionProfile ProfileToEdit);
        /// <summary>
        /// Assigns the profile to the users, terminals, sportbooks and storing centers listed in
        /// its Ban* collections.
        /// </summary>
        Boolean AsignRechargeCommissionProfile(RechargeCommissionProfile Profile);
        Boolean DeleteRechargeCommissionProfile(Int32 Id);
    }
}
