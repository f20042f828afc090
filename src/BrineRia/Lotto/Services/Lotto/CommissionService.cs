/*
 * Manages lottery commission profiles through the LottoEntities context obtained from the service
 * locator. A new profile is validated and seeded with one detail for every active bet type and
 * lottery pair. UpdateProfileDetails then loads the profile with its details, validates every
 * posted row and writes the commissions, adding rows for pairs the profile lacks. Deleting only
 * marks the profile as deleted, which also frees its name for a new profile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrineRia.Core.Services.Lotto;
using BrineRia.Model;
using BrineRia.Model.Lotto;
using BrineRia.Model.Tracking;
using CommonServiceLocator;
using xVal.ServerSide;

namespace BrineRia.Lotto.Services.Lotto
{
    /// <summary>
    /// Lottery commission profiles: the commissions of the user, terminal, sportbook, storing
    /// center and over utility, per bet type and lottery.
    /// </summary>
    public class CommissionService : ICommissionService
    {
        private readonly LottoEntities _db;

        public CommissionService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        public CommissionProfile GetCommissionProfile(Int32 Id)
        {
            // Details come with their bet type and lottery loaded; the status is not filtered, so
            // a deleted profile is returned as well.
            return _db.CommissionProfiles.Include("Details.BetType").Include("Details.Lottery").FirstOrDefault(Profile => Profile.Id == Id);
        }

        public IEnumerable<CommissionProfile> GetCommissionProfiles(Int32 PageIndex, Int32 PageSize, String SortColumn, String SortOrder, String SearchText, out Int32 TotalRecords)
        {
            // ProfilePaging applies the name search, excludes deleted profiles and sorts;
            // StoringCenters are loaded with each profile of the page.
            return ProfilePaging.GetPage(_db.CommissionProfiles.Include("StoringCenters"), PageIndex, PageSize, SortColumn, SortOrder, SearchText, out TotalRecords);
        }

        /// <summary>
        /// Adds the profile with one detail, all commissions 0, per bet type and lottery.
        /// </summary>
        public Boolean AddCommissionProfile(CommissionProfile ProfileToAdd)
        {
            if (String.IsNullOrEmpty(ProfileToAdd.Profile))
                throw new RulesException(new[] { new ErrorInfo("Profile", "Debe especificar el nombre del perfil.") });
            // Uniqueness counts only profiles not deleted, so the name of a deleted profile can be
            // used again.
            if (_db.CommissionProfiles.Any(Profile => Profile.Profile == ProfileToAdd.Profile && Profile.Status != (byte)Status.Deleted))
                throw new RulesException(new[] { new ErrorInfo("Profile", "Ya existe un perfil con este nombre.") });

            ProfileToAdd.Status = (byte)Status.Active;
            ProfileToAdd.SetTrackingData();
            // Each detail pairs one bet type with one lottery, both not deleted: 3 bet types and 4
            // lotteries give 12 details. The lottery query is materialised again for every bet
            // type.
            foreach (var BetType in _db.BetTypes.Where(BetType => BetType.Status != (byte)Status.Deleted).ToList())
                foreach (var Lottery in _db.Lotteries.Where(Lottery => Lottery.Status != (byte)Status.Deleted).ToList())
                    ProfileToAdd.Details.Add(new CommissionProfileDetail { BetTypeId = BetType.Id, LottoId = Lottery.Id });

            _db.AddToCommissionProfiles(ProfileToAdd);
            _db.SaveChanges();
            return true;
        }

        /// <summary>
        /// Sets the commissions of the profile's details (percentages from 0 to 100); a detail not in
        /// the profile yet is added.
        /// </summary>
        public Boolean UpdateProfileDetails(Int32 ProfileId, IEnumerable<LotteryCommissionDetailDTO> Details)
        {
            var Profile = GetCommissionProfile(ProfileId);
            if (Profile == null)
                return false;

            // A null list is treated as empty, which leaves the details unchanged but still stamps
            // the tracking data.
            var DTOs = (Details ?? new LotteryCommissionDetailDTO[0]).ToList();
            var Errors = new List<ErrorInfo>();
            for (int i = 0; i < DTOs.Count; i++)
            {
                var DTO = DTOs[i];
                foreach (var Value in new[] {
                    new { Name = "UserCommission", Value = DTO.UserCommission }, new { Name = "TerminalCommission", Value = DTO.TerminalCommission },
                    new { Name = "SportBookCommission", Value = DTO.SportBookCommission }, new { Name = "StoringCenterCommission", Value = DTO.StoringCenterCommission },
                    new { Name = "OverUtilityCommission", Value = DTO.OverUtilityCommission } })
                {
                    // Bounds are inclusive, and errors are keyed by row and field: a
                    // TerminalCommission of 120 in the third row gives
                    // Details[2].TerminalCommission.
                    if (Value.Value < 0 || Value.Value > 100)
                        Errors.Add(new ErrorInfo(String.Format("Details[{0}].{1}", i, Value.Name), "La comisión debe estar entre 0 y 100."));
                }
            }
            // All rows are validated before any is applied, so a failing request changes nothing.
            if (Errors.Any())
                throw new RulesException(Errors);

            foreach (var DTO in DTOs)
            {
                // A detail added by an earlier row is found here, so when two rows share a bet
                // type and lottery the last one wins.
                var Detail = Profile.Details.FirstOrDefault(Item => Item.BetTypeId == DTO.BetTypeId && Item.LottoId == DTO.LotteryId);
                if (Detail == null)
                {
                    Detail = new CommissionProfileDetail { BetTypeId = DTO.BetTypeId, LottoId = DTO.LotteryId };
                    Profile.Details.Add(Detail);
                }
                Detail.UserCommission = DTO.UserCommission;
                Detail.TerminalCommission = DTO.TerminalCommission;
                Detail.SportBookCommission = DTO.SportBookCommission;
                Detail.StoringCenterCommission = DTO.StoringCenterCommission;
                Detail.OverUtilityCommission = DTO.OverUtilityCommission;
            }

            Profile.SetTrackingData(Profile);
            _db.SaveChanges();
            return true;
        }

        public Boolean DeleteCommissionProfile(Int32 Id)
        {
            var Profile = _db.CommissionProfiles.FirstOrDefault(Item => Item.Id == Id);
            if (Profile == null)
                return false;

            // The row is kept and only its status changes; an unknown Id returns false.
            Profile.SetTrackingData(Profile);
            Profile.Status = (byte)Status.Deleted;
            _db.SaveChanges();
            return true;
        }
    }
}
