using System;
using System.Collections.Generic;
using BrineRia.Model;

namespace BrineRia.Core.Services.Recharge
{
    public interface IRechargeBanSportBookGroupService
    {
        RechargeBanSportBookGroup GetRechargeBanSportBookGroup(Int32 Id);
        IEnumerable<RechargeBanSportBookGroup> GetRechargeBanSportBookGroups(Int32 PageIndex, Int32 PageSize, String SortColumn, String SortOrder, String SearchText, out Int32 TotalRecords);
        IEnumerable<RechargeBanSportBookGroup> GetBanSportBookGroupByStoringCenterId(Int32 StoringCenterId);
        /// <summary>
        /// Every sportbook of the storing center, with the group it belongs to.
        /// </summary>
        IEnumerable<RechargeBanSportBookGroupItem> GetBanSportBookGroupItemsByStoringCenterId(Int32 StoringCenterId);
        /// <summary>
        /// Ids of the storing centers that have sportbook groups.
        /// </summary>
        IEnumerable<Int32> GetStoringCenterIds();
        Boolean AddRechargeBanSportBookGroup(RechargeBanSportBookGroup GroupToAdd);
        Boolean UpdateRechargeBanSportBookGroup(RechargeBanSportBookGroup GroupToEdit);
        Boolean DeleteRechargeBanSportBookGroup(Int32 Id, String UserName);
    }
}
