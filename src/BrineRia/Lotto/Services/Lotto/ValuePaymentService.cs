/*
 * Manages value payment profiles, which hold the prize amounts of each bet type and lottery pair.
 * A new profile is validated and seeded from the bet types' own prize values. UpdateProfileDetails
 * loads the profile with its details, checks that no posted amount is negative and writes all
 * seven amounts, adding rows for pairs the profile lacks. Deleting only changes the profile's
 * status.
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
    /// Value payment profiles: what a winning play pays (first, second and third prize, the
    /// winner, alternate, direct and combined amounts), per bet type and lottery.
    /// </summary>
    public class ValuePaymentService : IValuePaymentService
    {
        private readonly LottoEntities _db;

        public ValuePaymentService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        public ValuePaymentProfile GetValuePaymentProfile(Int32 Id)
        {
            // Details come with their bet type and lottery; the status is not filtered, so deleted
            // profiles are returned too.
            return _db.ValuePaymentProfiles.Include("Details.BetType").Include("Details.Lottery").FirstOrDefault(Profile => Profile.Id == Id);
        }

        public IEnumerable<ValuePaymentProfile> GetValuePaymentProfiles(Int32 PageIndex, Int32 PageSize, String SortColumn, String SortOrder, String SearchText, out Int32 TotalRecords)
        {
            // ProfilePaging does the name search, drops deleted profiles and orders the page;
            // StoringCenters load with each profile.
            return ProfilePaging.GetPage(_db.ValuePaymentProfiles.Include("StoringCenters"), PageIndex, PageSize, SortColumn, SortOrder, SearchText, out TotalRecords);
        }

        /// <summary>
        /// Adds the profile with one detail per bet type and lottery, paying the bet type's own
        /// first, second and third prize multipliers.
        /// </summary>
        public Boolean AddValuePaymentProfile(ValuePaymentProfile ProfileToAdd)
        {
            if (String.IsNullOrEmpty(ProfileToAdd.Profile))
                throw new RulesException(new[] { new ErrorInfo("Profile", "Debe especificar el nombre del perfil.") });
            // Names are unique only among profiles not deleted.
            if (_db.ValuePaymentProfiles.Any(Profile => Profile.Profile == ProfileToAdd.Profile && Profile.Status != (byte)Status.Deleted))
                throw new RulesException(new[] { new ErrorInfo("Profile", "Ya existe un perfil con este nombre.") });

            ProfileToAdd.Status = (byte)Status.Active;
            ProfileToAdd.SetTrackingData();
            // One detail is made per active bet type and lottery, so 2 bet types and 5 lotteries
            // give 10 details. TWinAmount and TWinAmountFirst both start from the bet type's
            // Winner, while the alternate, direct and combined amounts keep their defaults.
            foreach (var BetType in _db.BetTypes.Where(BetType => BetType.Status != (byte)Status.Deleted).ToList())
                foreach (var Lottery in _db.Lotteries.Where(Lottery => Lottery.Status != (byte)Status.Deleted).ToList())
                    ProfileToAdd.Details.Add(new ValuePaymentProfileDetail
                    {
                        BetTypeId = BetType.Id,
                        LottoId = Lottery.Id,
                        TWinAmount = BetType.Winner,
                        TWinAmountFirst = BetType.Winner,
                        TWinAmountSecond = BetType.Second,
                        TWinAmountThird = BetType.Thrird
                    });

            _db.AddToValuePaymentProfiles(ProfileToAdd);
            _db.SaveChanges();
            return true;
        }

        /// <summary>
        /// Sets the amounts of the profile's details (none negative); a detail not in the profile yet
        /// is added.
        /// </summary>
        public Boolean UpdateProfileDetails(Int32 ProfileId, IEnumerable<ValuePaymentProfileDetailDTO> Details)
        {
            var Profile = GetValuePaymentProfile(ProfileId);
            if (Profile == null)
                return false;

            // A null list counts as empty, so only the tracking data changes.
            var DTOs = (Details ?? new ValuePaymentProfileDetailDTO[0]).ToList();
            var Errors = new List<ErrorInfo>();
            for (int i = 0; i < DTOs.Count; i++)
            {
                var DTO = DTOs[i];
                // A negative value in any of the seven amounts gives one error keyed
                // Details[i].TWinAmount whatever the field: a TWinDirectBets of -5 in row 1
                // reports Details[1].TWinAmount. Zero is allowed.
                if (new[] { DTO.TWinAmount, DTO.TWinAmountFirst, DTO.TWinAmountSecond, DTO.TWinAmountThird, DTO.TWinAlterAmount, DTO.TWinDirectBets, DTO.TWinCombinedBets }.Any(Value => Value < 0))
                    Errors.Add(new ErrorInfo(String.Format("Details[{0}].TWinAmount", i), "Los montos no pueden ser negativos."));
            }
            // Nothing is applied unless every row passes.
            if (Errors.Any())
                throw new RulesException(Errors);

            foreach (var DTO in DTOs)
            {
                // Rows added earlier in this loop are found here too, so the last posted row for a
                // pair wins.
                var Detail = Profile.Details.FirstOrDefault(Item => Item.BetTypeId == DTO.BetTypeId && Item.LottoId == DTO.LotteryId);
                if (Detail == null)
                {
                    Detail = new ValuePaymentProfileDetail { BetTypeId = DTO.BetTypeId, LottoId = DTO.LotteryId };
                    Profile.Details.Add(Detail);
                }
                Detail.TWinAmount = DTO.TWinAmount;
                Detail.TWinAmountFirst = DTO.TWinAmountFirst;
                Detail.TWinAmountSecond = DTO.TWinAmountSecond;
                Detail.TWinAmountThird = DTO.TWinAmountThird;
                Detail.TWinAlterAmount = DTO.TWinAlterAmount;
                Detail.TWinDirectBets = DTO.TWinDirectBets;
                Detail.TWinCombinedBets = DTO.TWinCombinedBets;
            }

            Profile.SetTrackingData(Profile);
            _db.SaveChanges();
            return true;
        }

        public Boolean DeleteValuePaymentProfile(Int32 Id)
        {
            var Profile = _db.ValuePaymentProfiles.FirstOrDefault(Item => Item.Id == Id);
            if (Profile == null)
                return false;

            // The profile and its details stay stored; an unknown Id returns false.
            Profile.SetTrackingData(Profile);
            Profile.Status = (byte)Status.Deleted;
            _db.SaveChanges();
            return true;
        }
    }
}
