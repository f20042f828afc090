/*
 * Manages bet types in LottoEntities: it reads them, adds and edits them after checking their name
 * and prizes, and soft-deletes them by status. It also rewrites which lotteries each bet type can
 * or must be played on. Update, delete and compatibility changes first reload the stored row
 * through GetBetType and return false when it is missing. Validation failures are thrown as one
 * RulesException that holds every error found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrineRia.Core.Services.Lotto;
using BrineRia.Model;
using BrineRia.Model.Tracking;
using CommonServiceLocator;
using xVal.ServerSide;

namespace BrineRia.Services.Lotto
{
    /// <summary>
    /// Lottery bet types (play types) and the lotteries each one can or must be played on.
    /// </summary>
    public class BetTypeService : IBetTypeService
    {
        /// <summary>
        /// Context taken from the service locator at construction; every method here reads and
        /// saves through it.
        /// </summary>
        private readonly LottoEntities _db;

        public BetTypeService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        public BetType GetBetType(Int32 Id)
        {
            // The lottery links are loaded with their lotteries in the same query. There is no
            // status filter, so a deleted bet type is still returned; an unknown Id gives null.
            return _db.BetTypes.Include("LotteryCompatibleBetTypes.Lottery").FirstOrDefault(BetType => BetType.Id == Id);
        }

        public IQueryable<BetType> GetBetTypes()
        {
            return _db.BetTypes.Where(BetType => BetType.Status != (byte)Status.Deleted);
        }

        public Boolean AddBetType(BetType BetTypeToAdd)
        {
            Validate(BetTypeToAdd);

            _db.AddToBetTypes(BetTypeToAdd);
            _db.SaveChanges();
            return true;
        }

        public Boolean UpdateBetType(BetType BetTypeToEdit)
        {
            var Stored = GetBetType(BetTypeToEdit.Id);
            if (Stored == null)
                return false;

            Validate(BetTypeToEdit);

            // The stored creation values are copied into the posted entity because
            // ApplyPropertyChanges copies every posted scalar value onto the tracked row.
            BetTypeToEdit.CreationDate = Stored.CreationDate;
            BetTypeToEdit.CreatedBy = Stored.CreatedBy;
            _db.ApplyPropertyChanges(Stored.EntityKey.EntitySetName, BetTypeToEdit);
            _db.SaveChanges();
            return true;
        }

        public Boolean DeleteBetType(Int32 Id)
        {
            var Stored = GetBetType(Id);
            if (Stored == null)
                return false;

            Stored.SetTrackingData(Stored);
            Stored.Status = (byte)Status.Deleted;
            _db.SaveChanges();
            return true;
        }

        public Boolean UpdateLotteryCompatibilities(Int32 BetTypeId, IEnumerable<Int32> CompatibleLotteries, IEnumerable<Int32> MandatoryLotteries)
        {
            var Stored = GetBetType(BetTypeId);
            if (Stored == null)
                return false;

            // Null inputs count as empty lists. Example: compatible {1, 2} and mandatory {2, 3}
            // give rows for lotteries 1, 2 and 3, with 2 and 3 marked mandatory.
            var Mandatory = (MandatoryLotteries ?? new Int32[0]).Distinct().ToList();
            // A lottery the bet type must be played on is also one it can be played on.
            var Compatible = (CompatibleLotteries ?? new Int32[0]).Union(Mandatory).ToList();

            // Every existing link is removed and the set is rebuilt. ToList copies the collection
            // first, because deleting objects changes the collection while it is being enumerated.
            foreach (var Compatibility in Stored.LotteryCompatibleBetTypes.ToList())
                _db.DeleteObject(Compatibility);

            // Ids with no stored lottery are dropped without error. The removed links and the new
            // ones are written together by the single SaveChanges below.
            foreach (var Lottery in _db.Lotteries.Where(Lottery => Compatible.Contains(Lottery.Id)).ToList())
            {
                _db.AddToLotteryCompatibleBetTypes(new LotteryCompatibleBetType
                {
                    BetType = Stored,
                    Lottery = Lottery,
                    IsMandatory = Mandatory.Contains(Lottery.Id)
                });
            }

            _db.SaveChanges();
            return true;
        }

        private void Validate(BetType BetType)
        {
            var Errors = new List<ErrorInfo>();

            if (String.IsNullOrEmpty(BetType.Name))
                Errors.Add(new ErrorInfo("Name", "Debe especificar el nombre de la jugada."));
            // All three prize fields are reported under the Winner key.
            if (BetType.Winner < 0 || BetType.Second < 0 || BetType.Thrird < 0)
                Errors.Add(new ErrorInfo("Winner", "Los premios no pueden ser negativos."));
            // The name must be unique among the non-deleted bet types other than this one, so an
            // update that keeps its name passes.
            if (!String.IsNullOrEmpty(BetType.Name) &&
                _db.BetTypes.Any(Other => Other.Name == BetType.Name && Other.Id != BetType.Id && Other.Status != (byte)Status.Deleted))
                Errors.Add(new ErrorInfo("Name", "Ya existe una jugada con este nombre."));

            if (Errors.Any())
                throw new RulesException(Errors);
        }
    }
}
