using System.Collections.Generic;
using System.Linq;
using System.Web;
using BrineRia.Core.Services;
using CommonServiceLocator;
using BrineRia.Model.Tracking;
using xVal.ServerSide;
using System;
using Gambling.Models.EntitiesHelpers;

namespace Gambling.Models {
    /// <summary>
    /// Database bet compatibility service
    /// </summary>
    public class DBBetCompatibilityService : IBetCompatibilityService {
        /// <summary>
        /// Gets or sets the Entity Framework context
        /// </summary>
        protected GamblingEntities Db;
        protected IBetTypeService BetTypeProvider;
        protected ISportService SportProvider;

        /// <summary>
        /// Initializes a new instance of the DBBetCompatibilityService class
        /// </summary>
        public DBBetCompatibilityService() {
            Db = ServiceLocator.Current.GetInstance<GamblingEntities>();
            BetTypeProvider = ServiceLocator.Current.GetInstance<IBetTypeService>();
            SportProvider = ServiceLocator.Current.GetInstance<ISportService>();
        }

        /// <summary>
        /// Gets a single bet compatibility
        /// </summary>
        /// <param name="Code">Bet Compatibility Code</param>
        /// <returns>Matching Bet Compatibility Object or null</returns>
        public BetCompatibility GetBetCompatibility(int Code) {
            // Deleted compatibilities are not filtered out.
            return Db.BetCompatibilitySet
                     .Include("Sport")
                     .Include("MasterBetType")
                     .Include("SlaveBetType")
                .Where(B => B.Id.Equals(Code))
                .FirstOrDefault();
        }

         /// <summary>
        /// Gets the list of compatibilities of a given bet type within a sport.
        /// </summary>
        /// <param name="SportCode">The sport id</param>
        /// <param name="BetTypeCode">The bet type id</param>
        /// <returns>List of bet compatibilities</returns>
        public List<BetCompatibility> GetBetCompatibilitiesByBetType(int SportCode, int BetTypeCode) {
            // A compatibility matches whether the bet type is stored as master or slave, so each
            // pair is found from either side.
            return Db.BetCompatibilitySet
                .Include("Sport")
                .Include("MasterBetType")
                .Include("SlaveBetType")
                .Where(B => 
                    B.Sport.Id.Equals(SportCode)
                    && (B.MasterBetType.Id.Equals(BetTypeCode) || B.SlaveBetType.Id.Equals(BetTypeCode)))
                .ToList();
        }
        /// <summary>
        /// Add a given bet compatibility to collection
        /// </summary>
        /// <param name="BetCompatibilityToAdd">Entity to add</param>
        /// <returns>Successful operation true/false</returns>
        protected bool AddBetCompatibilityWithoutSave(BetCompatibility BetCompatibilityToAdd) {
            try {
                BetCompatibilityToAdd.SetTrackingData();
                Db.AddToBetCompatibilitySet(BetCompatibilityToAdd);
            }
            catch (Exception) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Updates a bet type compatibilities
        /// </summary>
        /// <param name="SportCode">The sport id</param>
        /// <param name="BetTypeCode">The bet type id</param>
        /// <param name="CompatibleBetTypeCodes">Ids of the bet types compatible with the bet type</param>
        /// <returns>Successful operation true/false</returns>
        public bool UpdateBetCompatibilities(int SportCode, int BetTypeCode, List<int> CompatibleBetTypeCodes) {
            // Existing rows not related to any passed code are marked deleted; passed codes with
            // no related row are added. An empty list therefore removes every compatibility of the
            // bet type in the sport.
            // A form with no box checked posts no list at all.
            CompatibleBetTypeCodes = CompatibleBetTypeCodes ?? new List<int>();
            var currentCompatibilities = this.GetBetCompatibilitiesByBetType(SportCode, BetTypeCode);
            var compatibilitiesIdsToDelete = new List<int>();

            //Check Bet Compatibilities to Delete
            currentCompatibilities.ForEach(CurrentCompatibility => {
                if (!CompatibleBetTypeCodes.Where(
                    C => BetCompatibilityHelper.IsRelatedTo(CurrentCompatibility, C)
                ).Any()) {
                    // Status is set before the row is removed by DeleteObject below.
                    CurrentCompatibility.SetTrackingData(CurrentCompatibility);
                    CurrentCompatibility.Status = (byte)EntityStatus.Deleted;
                    compatibilitiesIdsToDelete.Add(CurrentCompatibility.Id);
                }
            });

            //Now adding new compatible bet types
            foreach (int PassedCompatibility in CompatibleBetTypeCodes) {
                if (!currentCompatibilities.Where(F => BetCompatibilityHelper.IsRelatedTo(F, PassedCompatibility)).Any()) {
                    // A failed add returns false before saving, leaving the earlier status changes
                    // and additions pending on the shared context.
                    if (!AddBetCompatibilityWithoutSave(new BetCompatibility {
                            Sport = this.SportProvider.GetSport(SportCode),
                            MasterBetType = this.BetTypeProvider.GetBetType(BetTypeCode),
                            SlaveBetType = this.BetTypeProvider.GetBetType(PassedCompatibility),
                            Status = (byte)EntityStatus.Active
                        })) {
                        return false;
                    }
                }
            }

            //Remove the deleted ones
            foreach (int compatibilityId in compatibilitiesIdsToDelete) {
                // The ids are collected first and removed after the loops, so the current list
                // used by the add check stays complete while it is read.
                this.DeleteBetCompatibilityWithoutSave(compatibilityId);
            }

            //SAVE ALL CHANGES
            try {
                // Additions and deletions are saved together in one call.
                Db.SaveChanges();
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Delete a given Bet Compatibility entity without saving changes
        /// </summary>
        /// <param name="Code">Bet Compatibility Code</param>
        /// <returns>Operation result</returns>
        protected bool DeleteBetCompatibilityWithoutSave(int Code) {
            try {
                var BetCompatibilityToDelete = GetBetCompatibility(Code);
                BetCompatibilityToDelete.SetTrackingData(BetCompatibilityToDelete);
                // This removes the row physically, so the Deleted status set earlier is not kept.
                Db.DeleteObject(BetCompatibilityToDelete);
                return true;
            }
            catch (Exception) {
                return false;
            }
        }
        
    }
}
