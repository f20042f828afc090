/*
 * Maintains income lines, each linked to an income code and to an AggregateIncome for one
 * sportbook and day. ValidateIncomeDetail requires an existing, non-deleted code and a positive
 * amount, and reports both failures in one RulesException. Add and Update obtain the aggregate
 * from an explicit id or from FindOrCreateAggregate, which can save a fresh aggregate before the
 * line is saved. Reads eager-load the aggregate and code, and Delete only marks the line Deleted.
 */
namespace BrineRia.Services.Accounting
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BrineRia.Core.Services.Accounting;
    using BrineRia.Model;
    using BrineRia.Model.Tracking;
    using CommonServiceLocator;
    using xVal.ServerSide;

    public class IncomeDetailService : IIncomeDetailService
    {
        protected LottoEntities _db;

        public IncomeDetailService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        /// <summary>
        /// The income code is checked through the IncomeCodeId argument, not through the detail's
        /// own code. An amount of 0 or below fails, and both errors may be reported together.
        /// </summary>
        public void ValidateIncomeDetail(IncomeDetail IncomeDetailToValidate, Int32 IncomeCodeId)
        {
            var errors = new List<ErrorInfo>();
            if (!_db.IncomeCodes.Any(code => code.Id == IncomeCodeId && code.Status != (byte)Status.Deleted))
                errors.Add(new ErrorInfo("IncomeCode", "El código del ingreso es requerido"));
            if (IncomeDetailToValidate.Amount <= 0)
                errors.Add(new ErrorInfo("Income.Amount", "El monto debe ser mayor que cero"));
            if (errors.Any())
                throw new RulesException(errors);
        }

        public IncomeDetail GetIncomeDetail(Int32 Id)
        {
            return _db.IncomeDetails.Include("AggregateIncome").Include("IncomeCode").FirstOrDefault(detail => detail.Id == Id);
        }

        public IQueryable<IncomeDetail> GetIncomeDetails()
        {
            // Soft-deleted lines are left out here but are still found by GetIncomeDetail.
            return _db.IncomeDetails.Include("AggregateIncome").Include("IncomeCode").Where(detail => detail.Status != (byte)Status.Deleted);
        }

        /// <summary>
        /// A non-zero AggregateIncomeId is used as is; 0 means the sportbook and date come from the
        /// AggregateIncome object bound to the detail.
        /// </summary>
        public Boolean AddIncomeDetail(IncomeDetail IncomeDetailToAdd, Int32 IncomeCodeId, Int32 AggregateIncomeId)
        {
            ValidateIncomeDetail(IncomeDetailToAdd, IncomeCodeId);
            var aggregate = IncomeDetailToAdd.AggregateIncome;
            // The bound aggregate is cleared before AddObject, since adding the detail would
            // otherwise add that object as another aggregate row.
            IncomeDetailToAdd.AggregateIncome = null;
            if (AggregateIncomeId == 0 && aggregate != null)
                AggregateIncomeId = FindOrCreateAggregate(aggregate.SportBookId, aggregate.Date, IncomeDetailToAdd).Id;
            // Reached when no id was given and no aggregate was bound, so the line cannot be
            // placed and nothing is written.
            if (AggregateIncomeId == 0)
                throw new RulesException(new[] { new ErrorInfo("AggregateIncome", "La banca y la fecha son requeridas") });
            IncomeDetailToAdd.AggregateIncomeId = AggregateIncomeId;
            IncomeDetailToAdd.IncomeCodeId = IncomeCodeId;
            _db.IncomeDetails.AddObject(IncomeDetailToAdd);
            _db.SaveChanges();
            return true;
        }

        /// <summary>
        /// Validation comes before the lookup, so invalid input throws even for an unknown Id. When
        /// AggregateIncomeId is 0, SportBookId and Date pick or create the day's aggregate. Status
        /// stays as stored.
        /// </summary>
        public Boolean UpdateIncomeDetail(IncomeDetail IncomeDetailToEdit, Int32 IncomeCodeId, Int32 AggregateIncomeId, Int32 SportBookId, DateTime Date)
        {
            ValidateIncomeDetail(IncomeDetailToEdit, IncomeCodeId);
            var original = GetIncomeDetail(IncomeDetailToEdit.Id);
            if (original == null)
                return false;
            if (AggregateIncomeId == 0)
                AggregateIncomeId = FindOrCreateAggregate(SportBookId, Date, IncomeDetailToEdit).Id;
            original.AggregateIncomeId = AggregateIncomeId;
            original.IncomeCodeId = IncomeCodeId;
            original.Amount = IncomeDetailToEdit.Amount;
            original.ModifiedBy = IncomeDetailToEdit.ModifiedBy;
            original.ModifiedDate = IncomeDetailToEdit.ModifiedDate;
            _db.SaveChanges();
            return true;
        }

        public Boolean DeleteIncomeDetail(Int32 Id)
        {
            var detail = GetIncomeDetail(Id);
            if (detail == null)
                return false;
            detail.Status = (byte)Status.Deleted;
            detail.SetTrackingData(detail);
            _db.SaveChanges();
            return true;
        }

        /// <summary>
        /// The sportbook's aggregate for the day, saved first when there is none yet, so that a
        /// sportbook never gets two aggregates for one day.
        /// </summary>
        private AggregateIncome FindOrCreateAggregate(Int32 SportBookId, DateTime Date, IncomeDetail Detail)
        {
            var day = Date.Date;
            var aggregate = _db.AggregateIncomes.FirstOrDefault(a => a.SportBookId == SportBookId && a.Date == day && a.Status != (byte)Status.Deleted);
            if (aggregate != null)
                return aggregate;
            aggregate = new AggregateIncome { SportBookId = SportBookId, Date = day, Status = (byte)Status.Active };
            aggregate.SetTrackingData();
            if (!string.IsNullOrEmpty(Detail.ModifiedBy))
                aggregate.CreatedBy = aggregate.ModifiedBy = Detail.ModifiedBy;
            _db.AggregateIncomes.AddObject(aggregate);
            _db.SaveChanges();
            return aggregate;
        }
    }
}
