/*
 * Declares the commission profile operations. The listing pages, sorts and searches in one call
 * and returns the full match count through TotalRecords. Profile details are updated from lottery
 * commission DTOs, given with the profile id, and not from entities.
 */
using System;
using System.Collections.Generic;
using BrineRia.Model;
using BrineRia.Model.Lotto;

namespace BrineRia.Core.Services.Lotto
{
    public interface ICommissionService
    {
        CommissionProfile GetCommissionProfile(Int32 Id);
        IEnumerable<CommissionProfile> GetCommissionProfiles(Int32 PageIndex, Int32 PageSize, String SortColumn, String SortOrder, String SearchText, out Int32 TotalRecords);
        Boolean AddCommissionProfile(CommissionProfile ProfileToAdd);
        Boolean UpdateProfileDetails(Int32 ProfileId, IEnumerable<LotteryCommissionDetailDTO> Details);
        Boolean DeleteCommissionProfile(Int32 Id);
    }
}
