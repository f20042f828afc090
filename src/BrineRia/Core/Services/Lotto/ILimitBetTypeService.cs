/*
 * Declares the operations on bet type limit profiles. The listing pages, sorts and searches in one
 * call and gives the full match count through TotalRecords. Details are updated from DTOs keyed by
 * the profile id, and not from entities.
 */
using System;
using System.Collections.Generic;
using BrineRia.Model.Lotto;
using BrineRia.Model;

namespace BrineRia.Core.Services.Lotto
{
    public interface ILimitBetTypeService
    {
        LimitBetTypeProfile GetLimitBetTypeProfile(Int32 Id);
        IEnumerable<LimitBetTypeProfile> GetLimitBetTypeProfiles(Int32 PageIndex, Int32 PageSize, String SortColumn, String SortOrder, String SearchText, out Int32 TotalRecords);
        Boolean AddLimitBetTypeProfile(LimitBetTypeProfile ProfileToAdd);
        Boolean UpdateProfileDetails(Int32 ProfileId, IEnumerable<LimitBetTypeProfileDetailDTO> Details);
        Boolean DeleteLimitBetTypeProfile(Int32 Id);
    }
}
