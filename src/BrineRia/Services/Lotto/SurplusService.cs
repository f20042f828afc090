/*
 * Manages surpluses in LottoEntities: lookup, listing of the non-deleted ones, add and edit after
 * field validation, and soft delete. Status here uses ESurplusStatus rather than the Status enum
 * of the other services. Edit and delete reload the stored row and return false when it is
 * missing.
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
    /// Surpluses ("excedentes"): the maximum a company takes on a lottery date, by order.
    /// </summary>
    public class SurplusService : ISurplusService
    {
        private readonly LottoEntities _db;

        public SurplusService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        public Surplus GetSurplus(Int32 Id)
        {
            // There is no status filter, so a deleted surplus is still returned. Null comes back
            // when no surplus has this Id.
            return _db.Surpluses.FirstOrDefault(Surplus => Surplus.Id == Id);
        }

        public IQueryable<Surplus> GetSurpluses()
        {
            return _db.Surpluses.Where(Surplus => Surplus.Status != (byte)ESurplusStatus.Deleted);
        }

        public Boolean AddSurplus(Surplus SurplusToAdd)
        {
            Validate(SurplusToAdd);

            _db.AddToSurpluses(SurplusToAdd);
            _db.SaveChanges();
            return true;
        }

        public Boolean UpdateSurplus(Surplus SurplusToEdit)
        {
            var Stored = GetSurplus(SurplusToEdit.Id);
            if (Stored == null)
                return false;

            Validate(SurplusToEdit);

            // The creation data of the stored row is kept, since ApplyPropertyChanges copies every
            // posted scalar value onto the tracked row.
            SurplusToEdit.CreationDate = Stored.CreationDate;
            SurplusToEdit.CreatedBy = Stored.CreatedBy;
            _db.ApplyPropertyChanges(Stored.EntityKey.EntitySetName, SurplusToEdit);
            _db.SaveChanges();
            return true;
        }

        public Boolean DeleteSurplus(Int32 Id)
        {
            var Stored = GetSurplus(Id);
            if (Stored == null)
                return false;

            Stored.SetTrackingData(Stored);
            Stored.Status = (byte)ESurplusStatus.Deleted;
            _db.SaveChanges();
            return true;
        }

        private void Validate(Surplus Surplus)
        {
            var Errors = new List<ErrorInfo>();

            if (Surplus.PartnershipId <= 0)
                Errors.Add(new ErrorInfo("PartnershipId", "Debe seleccionar un consorcio."));
            // DateTime.MinValue is the default of an unset DateTime, so this catches a date that
            // was never filled in.
            if (Surplus.LottoDate == DateTime.MinValue)
                Errors.Add(new ErrorInfo("LottoDate", "Debe especificar la fecha."));
            // Only presence and positivity are checked; nothing here compares against other
            // surpluses for the same partnership and date.
            if (Surplus.Order <= 0)
                Errors.Add(new ErrorInfo("Order", "El orden debe ser mayor que cero."));
            if (Surplus.Maximum <= 0)
                Errors.Add(new ErrorInfo("Maximum", "El máximo debe ser mayor que cero."));

            if (Errors.Any())
                throw new RulesException(Errors);
        }
    }
}
