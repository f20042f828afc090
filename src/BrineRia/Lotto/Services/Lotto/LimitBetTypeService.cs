/*
 * Manages bet type limit profiles the same way as the other lottery profiles: adding with
 * validation and seeded details, updating the detail amounts, and deleting by status. Each detail
 * is keyed by a bet type and a Lottos string that lists lottery ids separated by spaces, so
 * matching a detail to a posted row is a plain string comparison.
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
    /// Bet type limit profiles: the most that can be played on-line and off-line on a bet type,
    /// for a set of lotteries (their ids separated by spaces).
    /// </summary>
    public class LimitBetTypeService : ILimitBetTypeService
    {
        private readonly LottoEntities _db;

        public LimitBetTypeService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        public LimitBetTypeProfile GetLimitBetTypeProfile(Int32 Id)
        {
            // Only the bet type of each detail is loaded; deleted profiles are not filtered out.
            return _db.LimitBetTypeProfiles.Include("Details.BetType").FirstOrDefault(Profile => Profile.Id == Id);
        }

        public IEnumerable<LimitBetTypeProfile> GetLimitBetTypeProfiles(Int32 PageIndex, Int32 PageSize, String SortColumn, String SortOrder, String SearchText, out Int32 TotalRecords)
        {
            // The users, terminals, sportbooks and storing centers of each profile on the page are
            // loaded along with it; ProfilePaging does the name search, the deleted filter and the
            // order.
            return ProfilePaging.GetPage(_db.LimitBetTypeProfiles.Include("Users").Include("Terminals").Include("SportBooks").Include("StoringCenters"),
                                         PageIndex, PageSize, SortColumn, SortOrder, SearchText, out TotalRecords);
        }

        /// <summary>
        /// Adds the profile with one detail per bet type and lottery, with no amount allowed until
        /// the limits are set.
        /// </summary>
        public Boolean AddLimitBetTypeProfile(LimitBetTypeProfile ProfileToAdd)
        {
            if (String.IsNullOrEmpty(ProfileToAdd.Profile))
                throw new RulesException(new[] { new ErrorInfo("Profile", "Debe especificar el nombre del perfil.") });
            // Only profiles not deleted take part in the name check, so a deleted profile's name
            // is free.
            if (_db.LimitBetTypeProfiles.Any(Profile => Profile.Profile == ProfileToAdd.Profile && Profile.Status != (byte)Status.Deleted))
                throw new RulesException(new[] { new ErrorInfo("Profile", "Ya existe un perfil con este nombre.") });

            ProfileToAdd.Status = (byte)Status.Active;
            ProfileToAdd.SetTrackingData();
            // Seeded details cover each active bet type and lottery pair with a one-lottery Lottos
            // string, so lottery 7 gives "7"; the maximum amounts are left at their defaults.
            foreach (var BetType in _db.BetTypes.Where(BetType => BetType.Status != (byte)Status.Deleted).ToList())
                foreach (var Lottery in _db.Lotteries.Where(Lottery => Lottery.Status != (byte)Status.Deleted).ToList())
                    ProfileToAdd.Details.Add(new LimitBetTypeProfileDetail { BetTypeId = BetType.Id, Lottos = Lottery.Id.ToString() });

            _db.AddToLimitBetTypeProfiles(ProfileToAdd);
            _db.SaveChanges();
            return true;
        }

        /// <summary>
        /// Sets the maximum amounts of the profile's details (none negative); a bet type and lottery
        /// set not in the profile yet is added.
        /// </summary>
        public Boolean UpdateProfileDetails(Int32 ProfileId, IEnumerable<LimitBetTypeProfileDetailDTO> Details)
        {
            var Profile = GetLimitBetTypeProfile(ProfileId);
            if (Profile == null)
                return false;

            // A null list is treated as empty, leaving the details as they are while still
            // stamping the tracking data.
            var DTOs = (Details ?? new LimitBetTypeProfileDetailDTO[0]).ToList();
            var Errors = new List<ErrorInfo>();
            for (int i = 0; i < DTOs.Count; i++)
            {
                // Errors are keyed by row index and field, such as Details[0].MaxValueOffLine;
                // zero passes the check.
                if (DTOs[i].MaxValueOnLine < 0)
                    Errors.Add(new ErrorInfo(String.Format("Details[{0}].MaxValueOnLine", i), "El monto máximo no puede ser negativo."));
                if (DTOs[i].MaxValueOffLine < 0)
                    Errors.Add(new ErrorInfo(String.Format("Details[{0}].MaxValueOffLine", i), "El monto máximo no puede ser negativo."));
                if (String.IsNullOrEmpty(DTOs[i].Lottos))
                    Errors.Add(new ErrorInfo(String.Format("Details[{0}].Lottos", i), "Debe indicar las loterías."));
            }
            // Every row is validated before any change, so one bad row rejects the whole request.
            if (Errors.Any())
                throw new RulesException(Errors);

            foreach (var DTO in DTOs)
            {
                // The match is exact on the string: "3 7" and "7 3" are different sets, so the
                // second creates a new detail instead of updating the first.
                var Detail = Profile.Details.FirstOrDefault(Item => Item.BetTypeId == DTO.BetTypeId && Item.Lottos == DTO.Lottos);
                if (Detail == null)
                {
                    Detail = new LimitBetTypeProfileDetail { BetTypeId = DTO.BetTypeId, Lottos = DTO.Lottos };
                    Profile.Details.Add(Detail);
                }
                Detail.MaxValueOnLine = DTO.MaxValueOnLine;
                Detail.MaxValueOffLine = DTO.MaxValueOffLine;
            }

            Profile.SetTrackingData(Profile);
            _db.SaveChanges();
            return true;
        }

        public Boolean DeleteLimitBetTypeProfile(Int32 Id)
        {
            var Profile = _db.LimitBetTypeProfiles.FirstOrDefault(Item => Item.Id == Id);
            if (Profile == null)
                return false;

            // Deletion keeps the row and only sets its status; an unknown Id returns false.
            Profile.SetTrackingData(Profile);
            Profile.Status = (byte)Status.Deleted;
            _db.SaveChanges();
            return true;
        }
    }
}
