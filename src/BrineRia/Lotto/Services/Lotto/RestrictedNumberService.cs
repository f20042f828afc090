/*
 * Stores restricted numbers, each tied to a bet type, lotteries, a date range and a set of seller
 * associations. Add and update pass the posted restriction through Validate, which also resolves
 * the stored bet type. The association strings are then turned into RestrictedNumberEntity rows by
 * ParseAssociations, and an update replaces all existing associations. Listing and deletion rely
 * on the status field, with deleted rows staying in the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrineRia.Core.Services.Lotto;
using BrineRia.Model;
using BrineRia.Model.Tracking;
using CommonServiceLocator;
using xVal.ServerSide;

namespace BrineRia.Lotto.Services.Lotto
{
    /// <summary>
    /// Restricted numbers: a number blocked, or capped at a maximum amount, on some lotteries for
    /// a date range, for all sellers or for the storing centers, sportbooks and terminals given.
    /// </summary>
    public class RestrictedNumberService : IRestrictedNumberService
    {
        private readonly LottoEntities _db;

        public RestrictedNumberService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        public RestrictedNumber GetRestrictedNumber(Int32 Id)
        {
            // Loads the bet type and each association's storing center, sportbook and terminal;
            // deleted restrictions are returned too.
            return _db.RestrictedNumbers.Include("BetType").Include("Entities.StoringCenter").Include("Entities.SportBook").Include("Entities.Terminal")
                      .FirstOrDefault(RestrictedNumber => RestrictedNumber.Id == Id);
        }

        public IQueryable<RestrictedNumber> GetRestrictedNumbers()
        {
            // The query is returned unexecuted, so callers can add filters, sorting and paging
            // before it runs.
            return _db.RestrictedNumbers.Include("BetType").Where(RestrictedNumber => RestrictedNumber.Status != (byte)Status.Deleted);
        }

        public Boolean AddRestrictedNumber(RestrictedNumber RestrictedNumberToAdd, String[] Associations)
        {
            var BetType = Validate(RestrictedNumberToAdd);

            // Both the key and the navigation are set to the stored bet type, replacing whatever
            // BetType object was posted.
            RestrictedNumberToAdd.BetTypeId = BetType.Id;
            RestrictedNumberToAdd.BetType = BetType;
            RestrictedNumberToAdd.Status = (byte)Status.Active;
            RestrictedNumberToAdd.SetTrackingData();
            // ParseAssociations is lazy, so the strings are parsed here, after validation has
            // passed; a null array adds no associations.
            foreach (var Entity in ParseAssociations(Associations))
                RestrictedNumberToAdd.Entities.Add(Entity);

            _db.AddToRestrictedNumbers(RestrictedNumberToAdd);
            _db.SaveChanges();
            return true;
        }

        public Boolean UpdateRestrictedNumber(RestrictedNumber RestrictedNumberToEdit, String[] Associations)
        {
            // A missing Id returns false before validation runs.
            var Stored = GetRestrictedNumber(RestrictedNumberToEdit.Id);
            if (Stored == null)
                return false;

            var BetType = Validate(RestrictedNumberToEdit);

            Stored.BetType = BetType;
            Stored.LottoId = RestrictedNumberToEdit.LottoId;
            Stored.Numbers = RestrictedNumberToEdit.Numbers;
            Stored.Date = RestrictedNumberToEdit.Date;
            Stored.FinalDate = RestrictedNumberToEdit.FinalDate;
            Stored.ActionToTake = RestrictedNumberToEdit.ActionToTake;
            Stored.MaxAmount = RestrictedNumberToEdit.MaxAmount;
            Stored.SetTrackingData(Stored);

            // ToList copies the collection first, since deleting its members while enumerating it
            // would change it mid-loop. The associations are then rebuilt from scratch, so a null
            // array leaves the restriction with none.
            foreach (var Entity in Stored.Entities.ToList())
                _db.DeleteObject(Entity);
            foreach (var Entity in ParseAssociations(Associations))
                Stored.Entities.Add(Entity);

            _db.SaveChanges();
            return true;
        }

        public Boolean DeleteRestrictedNumber(Int32 Id)
        {
            var Stored = GetRestrictedNumber(Id);
            if (Stored == null)
                return false;

            Stored.SetTrackingData(Stored);
            Stored.Status = (byte)Status.Deleted;
            _db.SaveChanges();
            return true;
        }

        /// <summary>
        /// Throws RulesException when the restriction is incomplete; returns its stored bet type.
        /// </summary>
        private BetType Validate(RestrictedNumber RestrictedNumber)
        {
            var Errors = new List<ErrorInfo>();
            // The posted BetType navigation, when present, takes precedence over BetTypeId.
            int BetTypeId = RestrictedNumber.BetType != null ? RestrictedNumber.BetType.Id : RestrictedNumber.BetTypeId;
            var BetType = _db.BetTypes.FirstOrDefault(Item => Item.Id == BetTypeId && Item.Status != (byte)Status.Deleted);

            if (BetType == null)
                Errors.Add(new ErrorInfo("BetTypeId", "Debe seleccionar una jugada."));
            if (String.IsNullOrEmpty(RestrictedNumber.LottoId))
                Errors.Add(new ErrorInfo("LottoId", "Debe seleccionar al menos una lotería."));
            // Char.IsDigit also accepts non-ASCII Unicode decimal digits.
            if (String.IsNullOrEmpty(RestrictedNumber.Numbers) || !RestrictedNumber.Numbers.All(Char.IsDigit))
                Errors.Add(new ErrorInfo("Numbers", "Debe especificar los números, solo dígitos."));
            // DateTime.MinValue is the default of an unset date; the order check runs only when
            // both dates are set, and equal dates pass.
            if (RestrictedNumber.Date == DateTime.MinValue || RestrictedNumber.FinalDate == DateTime.MinValue)
                Errors.Add(new ErrorInfo("Date", "Debe especificar las fechas."));
            else if (RestrictedNumber.FinalDate < RestrictedNumber.Date)
                Errors.Add(new ErrorInfo("FinalDate", "La fecha final no puede ser anterior a la inicial."));
            // MaxAmount is only required, and must be above zero, when ActionToTake is false.
            if (!RestrictedNumber.ActionToTake && RestrictedNumber.MaxAmount <= 0)
                Errors.Add(new ErrorInfo("MaxAmount", "Debe especificar el monto máximo."));

            // All problems are collected first and thrown together as one RulesException.
            if (Errors.Any())
                throw new RulesException(Errors);
            return BetType;
        }

        /// <summary>
        /// "storingCenter,sportBook,terminal" triples; 0 (or a missing part) means all of that kind.
        /// </summary>
        private static IEnumerable<RestrictedNumberEntity> ParseAssociations(String[] Associations)
        {
            foreach (var Association in Associations ?? new String[0])
            {
                // A part that is not an integer, or fewer than three parts, drops the whole entry
                // without an error; parts after the third are ignored.
                var Parts = Association.Split(',');
                int StoringCenterId, SportBookId, TerminalId;
                if (Parts.Length < 3 || !Int32.TryParse(Parts[0], out StoringCenterId) || !Int32.TryParse(Parts[1], out SportBookId) || !Int32.TryParse(Parts[2], out TerminalId))
                    continue;

                // Zero or negative ids become null: "5,0,12" gives storing center 5, no sportbook
                // and terminal 12.
                yield return new RestrictedNumberEntity
                {
                    StoringCenterId = StoringCenterId > 0 ? (int?)StoringCenterId : null,
                    SportBookId = SportBookId > 0 ? (int?)SportBookId : null,
                    TerminalId = TerminalId > 0 ? (int?)TerminalId : null
                };
            }
        }
    }
}
