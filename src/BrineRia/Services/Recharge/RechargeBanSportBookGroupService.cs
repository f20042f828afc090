/*
 * Reads and edits groups of sportbooks kept in the recharge database, while the sportbooks
 * themselves are read from the lotto database, so the two sides are matched in memory by sportbook
 * id. Deletion is soft: it sets Status to Deleted, and every list here filters such groups out,
 * though GetRechargeBanSportBookGroup returns a group by id whatever its status. Add and update
 * fill the tracking fields of each detail row from its group through SetDetailTracking before a
 * single SaveChanges writes the group and its details.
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

    /// <summary>
    /// Groups of sportbooks of one storing center that share a top-up account.
    /// </summary>
    public class RechargeBanSportBookGroupService : IRechargeBanSportBookGroupService
    {
        protected RechargeEntities _db;
        protected LottoEntities _lottoDb;

        public RechargeBanSportBookGroupService()
        {
            _db = ServiceLocator.Current.GetInstance<RechargeEntities>();
            _lottoDb = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        public RechargeBanSportBookGroup GetRechargeBanSportBookGroup(Int32 Id)
        {
            // Include loads the detail rows with the group, which UpdateRechargeBanSportBookGroup
            // needs in order to compare them with the edited list; gives null for an unknown id.
            return _db.RechargeBanSportBookGroups.Include("RechargeBanSportBookGroupDetails").FirstOrDefault(group => group.Id == Id);
        }

        public IEnumerable<RechargeBanSportBookGroup> GetRechargeBanSportBookGroups(Int32 PageIndex, Int32 PageSize, String SortColumn, String SortOrder, String SearchText, out Int32 TotalRecords)
        {
            // Name search is a substring match; a null or empty SearchText lists every group not
            // deleted, and an unknown or non-scalar SortColumn sorts by Id.
            var query = _db.RechargeBanSportBookGroups.Where(group => group.Status != (byte)Status.Deleted);
            if (!string.IsNullOrEmpty(SearchText))
                query = query.Where(group => group.Name.Contains(SearchText));
            return RechargePaging.Page(query, PageIndex, PageSize, SortColumn, SortOrder, "Id", out TotalRecords);
        }

        public IEnumerable<RechargeBanSportBookGroup> GetBanSportBookGroupByStoringCenterId(Int32 StoringCenterId)
        {
            return _db.RechargeBanSportBookGroups
                      .Where(group => group.StoringCenterId == StoringCenterId && group.Status != (byte)Status.Deleted)
                      .OrderBy(group => group.Name)
                      .ToList();
        }

        public IEnumerable<RechargeBanSportBookGroupItem> GetBanSportBookGroupItemsByStoringCenterId(Int32 StoringCenterId)
        {
            // Every sportbook of the storing center that is not deleted, ordered by name, is
            // listed whether or not it belongs to a group.
            var sportBooks = _lottoDb.BanSportBooks
                                     .Where(sportBook => sportBook.StoringCenterId == StoringCenterId && sportBook.Status != (byte)Status.Deleted)
                                     .OrderBy(sportBook => sportBook.Name)
                                     .Select(sportBook => new { sportBook.Id, sportBook.Name })
                                     .ToList();
            var sportBookIds = sportBooks.Select(sportBook => sportBook.Id).ToList();
            // The ids are copied into a list because the two queries run on different contexts.
            // Details of deleted groups are skipped, so a sportbook found only in a deleted group
            // shows no group.
            var details = _db.RechargeBanSportBookGroupDetails
                             .Where(detail => sportBookIds.Contains(detail.BanSportBookId) && detail.RechargeBanSportBookGroup.Status != (byte)Status.Deleted)
                             .Select(detail => new { detail.BanSportBookId, detail.RechargeBanSportBookGroupId })
                             .ToList();
            // The join runs in memory. The cast to int? makes FirstOrDefault give null rather than
            // 0 for a sportbook without a group; if a sportbook has several details, the first one
            // returned wins, e.g. details (7,3) and (7,5) give sportbook 7 GroupId 3.
            return sportBooks.Select(sportBook => new RechargeBanSportBookGroupItem
            {
                Id = sportBook.Id,
                Name = sportBook.Name,
                GroupId = details.Where(detail => detail.BanSportBookId == sportBook.Id).Select(detail => (int?)detail.RechargeBanSportBookGroupId).FirstOrDefault()
            }).ToList();
        }

        public IEnumerable<Int32> GetStoringCenterIds()
        {
            return _db.RechargeBanSportBookGroups
                      .Where(group => group.Status != (byte)Status.Deleted)
                      .Select(group => group.StoringCenterId)
                      .Distinct()
                      .ToList();
        }

        public Boolean AddRechargeBanSportBookGroup(RechargeBanSportBookGroup GroupToAdd)
        {
            // A group needs a name, a positive storing center id and at least one sportbook;
            // otherwise nothing is saved and false is returned.
            if (string.IsNullOrEmpty(GroupToAdd.Name) || GroupToAdd.StoringCenterId <= 0 || !GroupToAdd.RechargeBanSportBookGroupDetails.Any())
                return false;
            // The details get their tracking values before AddObject, which adds the group
            // together with the detail rows in its collection.
            foreach (var detail in GroupToAdd.RechargeBanSportBookGroupDetails)
                SetDetailTracking(detail, GroupToAdd);
            _db.RechargeBanSportBookGroups.AddObject(GroupToAdd);
            _db.SaveChanges();
            return true;
        }

        /// <summary>
        /// Renames the group and makes its sportbooks the ones the edited group lists.
        /// </summary>
        public Boolean UpdateRechargeBanSportBookGroup(RechargeBanSportBookGroup GroupToEdit)
        {
            // Only Name and the modifier fields are copied; StoringCenterId and Status keep their
            // stored values.
            var original = GetRechargeBanSportBookGroup(GroupToEdit.Id);
            if (original == null || string.IsNullOrEmpty(GroupToEdit.Name))
                return false;
            original.Name = GroupToEdit.Name;
            original.ModifiedBy = GroupToEdit.ModifiedBy;
            original.ModifiedDate = GroupToEdit.ModifiedDate;

            // Distinct drops repeated sportbooks, so each sportbook gets at most one new detail
            // row.
            var sportBookIds = GroupToEdit.RechargeBanSportBookGroupDetails.Select(detail => detail.BanSportBookId).Distinct().ToList();
            // ToList takes a snapshot before deleting from the collection being filtered. Example:
            // stored {4,6} and edited {6,9} delete the row for 4, keep the row for 6 and add one
            // for 9.
            foreach (var detail in original.RechargeBanSportBookGroupDetails.Where(detail => !sportBookIds.Contains(detail.BanSportBookId)).ToList())
                _db.RechargeBanSportBookGroupDetails.DeleteObject(detail);
            // This check runs after the deletions, so only ids with no remaining row get a new
            // detail, which takes its tracking values from the group as just updated.
            foreach (var sportBookId in sportBookIds.Where(id => !original.RechargeBanSportBookGroupDetails.Any(detail => detail.BanSportBookId == id)).ToList())
            {
                var detail = new RechargeBanSportBookGroupDetail { BanSportBookId = sportBookId };
                SetDetailTracking(detail, original);
                original.RechargeBanSportBookGroupDetails.Add(detail);
            }
            _db.SaveChanges();
            return true;
        }

        public Boolean DeleteRechargeBanSportBookGroup(Int32 Id, String UserName)
        {
            var group = _db.RechargeBanSportBookGroups.FirstOrDefault(g => g.Id == Id && g.Status != (byte)Status.Deleted);
            if (group == null)
                return false;
            // The row stays, marked Deleted with the user and the local time; a group that is
            // unknown or already deleted gives false.
            group.Status = (byte)Status.Deleted;
            group.ModifiedBy = UserName;
            group.ModifiedDate = DateTime.Now;
            _db.SaveChanges();
            return true;
        }

        /// <summary>
        /// Only unset values are filled, so a detail that arrives with its own tracking keeps it:
        /// CreatedBy falls back to the group's modifier, then to its creator; ModifiedBy to
        /// CreatedBy; CreationDate to the group's ModifiedDate, or to now when that is unset;
        /// ModifiedDate to CreationDate.
        /// </summary>
        private static void SetDetailTracking(RechargeBanSportBookGroupDetail Detail, RechargeBanSportBookGroup Group)
        {
            Detail.CreatedBy = Detail.CreatedBy ?? Group.ModifiedBy ?? Group.CreatedBy;
            Detail.ModifiedBy = Detail.ModifiedBy ?? Detail.CreatedBy;
            if (Detail.CreationDate == default(DateTime))
                Detail.CreationDate = Group.ModifiedDate != default(DateTime) ? Group.ModifiedDate : DateTime.Now;
            if (Detail.ModifiedDate == default(DateTime))
                Detail.ModifiedDate = Detail.CreationDate;
        }
    }
}
