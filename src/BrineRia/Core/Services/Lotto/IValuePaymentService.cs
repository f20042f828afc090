/*
 * Declares the operations on value payment profiles. The listing pages, sorts and searches in one
 * call and gives the full match count through TotalRecords. Details are updated from DTOs keyed by
 * the profile id, while profiles are added as whole entities.
 */
using System;
using System.Collections.Generic;
using BrineRia.Model;
using BrineRia.Model.Lotto;

namespace BrineRia.Core.Services.Lotto
{
    public interface IValuePaymentService
    {
        ValuePaymentProfile GetValuePaymentProfile(Int32 Id);
        IEnumerable<ValuePaymentProfile> GetValuePaymentProfiles(Int32 PageIndex, Int32 PageSize, String SortColumn, String SortOrder, String SearchText, out Int32 TotalRecords);
        Boolean AddValuePaymentProfile(ValuePaymentProfile ProfileToAdd);
        Boolean UpdateProfileDetails(Int32 ProfileId, IEnumerable<ValuePaymentProfileDetailDTO> Details);
        Boolean DeleteValuePaymentProfile(Int32 Id);
    }
}
