/*
 * Keeps commission profiles in the recharge database, each with detail rows that hold five
 * commission values for a product, along with the rows that assign a profile to users, terminals,
 * sportbooks and storing centers. Add and update accept details whose product arrives as a
 * detached RechargeProduct object, and TakeProductId swaps that object for its ProductId before
 * saving. Assignment deletes the existing rows for each listed id and then adds rows that point to
 * the given profile. Deletion is soft, through Status, and the lists skip deleted profiles.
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
    /// Top-up commission profiles: commission percentages per product for the user, terminal,
    /// sportbook, storing center and over utility, assigned to users, terminals, sportbooks and
    /// storing centers (each of these has at most one profile).
    /// </summary>
    public class RechargeCommissionProfileService : IRechargeCommissionProfileService
    {
        protected RechargeEntities _db;

        public RechargeCommissionProfileService()
        {
            _db = ServiceLocator.Current.GetInstance<RechargeEntities>();
        }

        public RechargeCommissionProfile GetRechargeCommissionProfile(Int32 Id)
        {
            // The dotted Include path loads the details and the product of each detail in one
            // query; deleted profiles are returned too, and null is returned for an unknown id.
            return _db.RechargeCommissionProfiles.Include("RechargeCommissionProfileDetails.RechargeProduct").FirstOrDefault(profile => profile.Id == Id);
        }

        public IEnumerable<RechargeCommissionProfile> GetRechargeCommissionProfiles(Int32 PageIndex, Int32 PageSize, String SortColumn, String SortOrder, String SearchText, out Int32 TotalRecords)
        {
            var query = _db.RechargeCommissionProfiles.Where(profile => profile.Status != (byte)Status.Deleted);
            if (!string.IsNullOrEmpty(SearchText))
                query = query.Where(profile => profile.Profile.Contains(SearchText));
            return RechargePaging.Page(query, PageIndex, PageSize, SortColumn, SortOrder, "Id", out TotalRecords);
        }

        public IEnumerable<RechargeCommissionProfileDetail> GetRechargeCommissionProfileDetailValues()
        {
            // Details from every profile that is not deleted, with product and profile loaded and
            // ordered by profile and then product, so the rows of each profile come together.
            return _db.RechargeCommissionProfileDetails.Include("RechargeProduct").Include("RechargeCommissionProfile")
                      .Where(detail => detail.RechargeCommissionProfile.Status != (byte)Status.Deleted)
                      .OrderBy(detail => detail.RechargeCommissionProfileId).ThenBy(detail => detail.ProductId)
                      .ToList();
        }

        public Boolean AddRechargeCommissionProfile(RechargeCommissionProfile ProfileToAdd)
        {
            // Only the name is checked; the details may be empty, and their commission values are
            // saved exactly as posted.
            if (string.IsNullOrEmpty(ProfileToAdd.Profile))
                return false;
            // The form names each detail's product as a new RechargeProduct { ProductId }: keep the
            // id and drop the object, so that saving does not insert a product.
            foreach (var detail in ProfileToAdd.RechargeCommissionProfileDetails)
                TakeProductId(detail);
            _db.RechargeCommissionProfiles.AddObject(ProfileToAdd);
            _db.SaveChanges();
            return true;
        }

        /// <summary>
        /// Renames the profile and sets the commissions of each product it lists.
        /// </summary>
        public Boolean UpdateRechargeCommissionProfile(RechargeCommissionProfile ProfileToEdit)
        {
            // A profile that is unknown, or an empty name, gives false before anything changes.
            var original = GetRechargeCommissionProfile(ProfileToEdit.Id);
            if (original == null || string.IsNullOrEmpty(ProfileToEdit.Profile))
                return false;
            original.Profile = ProfileToEdit.Profile;
            original.ModifiedBy = ProfileToEdit.ModifiedBy;
            original.ModifiedDate = ProfileToEdit.ModifiedDate;
            // Each posted detail is matched by ProductId to a stored one, and all five values are
            // then copied. Example: posting products 2 and 5 to a profile holding 2 and 3
            // overwrites 2, adds 5 and leaves 3 as it was, since nothing here removes a detail.
            foreach (var detail in ProfileToEdit.RechargeCommissionProfileDetails.ToList())
            {
                TakeProductId(detail);
                var target = original.RechargeCommissionProfileDetails.FirstOrDefault(d => d.ProductId == detail.ProductId);
                if (target == null)
                {
                    target = new RechargeCommissionProfileDetail { ProductId = detail.ProductId };
                    // Adding the new row to the tracked original's collection is enough for
                    // SaveChanges to insert it under this profile.
                    original.RechargeCommissionProfileDetails.Add(target);
                }
                target.CommisUser = detail.CommisUser;
                target.CommisTerminal = detail.CommisTerminal;
                target.CommisSportBook = detail.CommisSportBook;
                target.CommisStoringCenter = detail.CommisStoringCenter;
                target.CommisUserOverUtility = detail.CommisUserOverUtility;
            }
            _db.SaveChanges();
            return true;
        }

        /// <summary>
        /// Gives the profile to every user, terminal, sportbook and storing center listed in its
        /// Ban* collections, taking them off the profile they had.
        /// </summary>
        public Boolean AsignRechargeCommissionProfile(RechargeCommissionProfile Profile)
        {
            var profileId = Profile.Id;
            // Profile only carries an id and four lists of assignments; the stored profile must
            // exist and not be deleted, or nothing changes and false is returned.
            if (!_db.RechargeCommissionProfiles.Any(profile => profile.Id == profileId && profile.Status != (byte)Status.Deleted))
                return false;

            // Each of the four blocks works the same way: take the distinct ids, delete every row
            // held for them under any profile, then add one row per id for this profile. For
            // example, user 8 on profile 2 moved to profile 5 ends up with one row for profile 5,
            // while ids that are not listed keep their rows.
            var userIds = Profile.RechargeBanUserCommissionProfiles.Select(x => x.BanUserId).Distinct().ToList();
            foreach (var row in _db.RechargeBanUserCommissionProfiles.Where(x => userIds.Contains(x.BanUserId)).ToList())
                _db.RechargeBanUserCommissionProfiles.DeleteObject(row);
            foreach (var id in userIds)
                _db.RechargeBanUserCommissionProfiles.AddObject(new RechargeBanUserCommissionProfile { RechargeCommissionProfileId = profileId, BanUserId = id });

            var terminalIds = Profile.RechargeBanTerminalCommissionProfiles.Select(x => x.BanTerminalId).Distinct().ToList();
            foreach (var row in _db.RechargeBanTerminalCommissionProfiles.Where(x => terminalIds.Contains(x.BanTerminalId)).ToList())
                _db.RechargeBanTerminalCommissionProfiles.DeleteObject(row);
            foreach (var id in terminalIds)
                _db.RechargeBanTerminalCommissionProfiles.AddObject(new RechargeBanTerminalCommissionProfile { RechargeCommissionProfileId = profileId, BanTerminalId = id });

            var sportBookIds = Profile.RechargeBanSportBookCommissionProfiles.Select(x => x.BanSportBookId).Distinct().ToList();
            foreach (var row in _db.RechargeBanSportBookCommissionProfiles.Where(x => sportBookIds.Contains(x.BanSportBookId)).ToList())
                _db.RechargeBanSportBookCommissionProfiles.DeleteObject(row);
            foreach (var id in sportBookIds)
                _db.RechargeBanSportBookCommissionProfiles.AddObject(new RechargeBanSportBookCommissionProfile { RechargeCommissionProfileId = profileId, BanSportBookId = id });

            var storingCenterIds = Profile.RechargeBanStoringCenterCommissionProfiles.Select(x => x.BanStoringCenterId).Distinct().ToList();
            foreach (var row in _db.RechargeBanStoringCenterCommissionProfiles.Where(x => storingCenterIds.Contains(x.BanStoringCenterId)).ToList())
                _db.RechargeBanStoringCenterCommissionProfiles.DeleteObject(row);
            foreach (var id in storingCenterIds)
                _db.RechargeBanStoringCenterCommissionProfiles.AddObject(new RechargeBanStoringCenterCommissionProfile { RechargeCommissionProfileId = profileId, BanStoringCenterId = id });

            // All deletions and additions of the four kinds are written by this one SaveChanges;
            // an empty list leaves its kind untouched.
            _db.SaveChanges();
            return true;
        }

        public Boolean DeleteRechargeCommissionProfile(Int32 Id)
        {
            var profile = _db.RechargeCommissionProfiles.FirstOrDefault(p => p.Id == Id && p.Status != (byte)Status.Deleted);
            if (profile == null)
                return false;
            // Only the profile row is marked deleted; its detail and assignment rows are left as
            // they are.
            profile.Status = (byte)Status.Deleted;
            profile.SetTrackingData(profile);
            _db.SaveChanges();
            return true;
        }

        private static void TakeProductId(RechargeCommissionProfileDetail Detail)
        {
            // Products that the context already tracks, such as those loaded with the original,
            // stay attached; a detail with no product object keeps the ProductId it was posted
            // with.
            if (Detail.RechargeProduct != null && Detail.RechargeProduct.EntityState == System.Data.EntityState.Detached)
            {
                // The id is read first, because the object can no longer be reached once the
                // reference is null.
                var productId = Detail.RechargeProduct.ProductId;
                Detail.RechargeProduct = null;
                Detail.ProductId = productId;
            }
        }
    }
}
