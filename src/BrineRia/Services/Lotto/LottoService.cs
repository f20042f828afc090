/*
 * Manages lotteries in LottoEntities: lookup by id, listing of the non-deleted ones, add and edit
 * after validation, and soft delete by status. Edit and delete reload the stored row first and
 * return false when it does not exist. Validate gathers every broken rule and throws them together
 * as one RulesException.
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
    /// Lotteries (draws): their names, prizes and close time per weekday.
    /// </summary>
    public class LottoService : ILottoService
    {
        private readonly LottoEntities _db;

        public LottoService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        public Lottery GetLotto(Int32 Id)
        {
            // There is no status filter, so a deleted lottery is still found by its id. An unknown
            // id gives null.
            return _db.Lotteries.FirstOrDefault(Lottery => Lottery.Id == Id);
        }

        public IQueryable<Lottery> GetLotteries()
        {
            return _db.Lotteries.Where(Lottery => Lottery.Status != (byte)Status.Deleted);
        }

        public Boolean AddLotto(Lottery LottoToAdd)
        {
            Validate(LottoToAdd);

            _db.AddToLotteries(LottoToAdd);
            _db.SaveChanges();
            return true;
        }

        public Boolean UpdateLotto(Lottery LottoToEdit)
        {
            var Stored = GetLotto(LottoToEdit.Id);
            if (Stored == null)
                return false;

            Validate(LottoToEdit);

            // The form does not carry the creation data, so the stored one is kept.
            LottoToEdit.CreationDate = Stored.CreationDate;
            LottoToEdit.CreatedBy = Stored.CreatedBy;
            // ApplyPropertyChanges copies the posted scalar values onto the tracked stored row,
            // and SaveChanges then writes them.
            _db.ApplyPropertyChanges(Stored.EntityKey.EntitySetName, LottoToEdit);
            _db.SaveChanges();
            return true;
        }

        public Boolean DeleteLotto(Int32 Id)
        {
            var Stored = GetLotto(Id);
            if (Stored == null)
                return false;

            Stored.SetTrackingData(Stored);
            // Soft delete: the row stays, so GetLotto still finds it, while GetLotteries and the
            // name check leave it out.
            Stored.Status = (byte)Status.Deleted;
            _db.SaveChanges();
            return true;
        }

        private void Validate(Lottery Lottery)
        {
            var Errors = new List<ErrorInfo>();

            if (String.IsNullOrEmpty(Lottery.Name))
                Errors.Add(new ErrorInfo("Name", "Debe especificar el nombre de la lotería."));
            if (String.IsNullOrEmpty(Lottery.PrintName))
                Errors.Add(new ErrorInfo("PrintName", "Debe especificar el nombre de impresión."));
            if (String.IsNullOrEmpty(Lottery.DisplayName))
                Errors.Add(new ErrorInfo("DisplayName", "Debe especificar el nombre a mostrar."));
            // The prize digits and the prize count must be positive. ResultService checks each
            // posted result against these two values.
            if (Lottery.DigitsPerPrize <= 0)
                Errors.Add(new ErrorInfo("DigitsPerPrize", "Los dígitos por premio deben ser mayores que cero."));
            if (Lottery.PrizesNumber <= 0)
                Errors.Add(new ErrorInfo("PrizesNumber", "La cantidad de premios debe ser mayor que cero."));
            // Skipped when the name is empty, since that error is already listed. The row's own Id
            // is excluded, so an update that keeps its name passes.
            if (!String.IsNullOrEmpty(Lottery.Name) &&
                _db.Lotteries.Any(Other => Other.Name == Lottery.Name && Other.Id != Lottery.Id && Other.Status != (byte)Status.Deleted))
                Errors.Add(new ErrorInfo("Name", "Ya existe una lotería con este nombre."));

            if (Errors.Any())
                throw new RulesException(Errors);
        }
    }
}
