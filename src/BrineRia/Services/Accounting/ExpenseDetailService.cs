/*
 * Maintains expense lines, each tied to an expense code and to an AggregateExpense for one
 * sportbook and day. Validation checks that the code exists and is not deleted and that the amount
 * is positive, and throws one RulesException with all failures. Add and Update find the aggregate
 * either from an explicit id or through FindOrCreateAggregate, which may save a new aggregate
 * before the line itself is saved. Reads eager-load the aggregate and the code, and Delete only
 * marks the line Deleted.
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

    public class ExpenseDetailService : IExpenseDetailService
    {
        protected LottoEntities _db;

        public ExpenseDetailService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        /// <summary>
        /// The code is checked through the ExpenseCodeId argument, not through any code attached to
        /// the detail. An amount of 0 or -5 fails, and both errors can come back together.
        /// </summary>
        public void ValidateExpenseDetail(ExpenseDetail ExpenseDetailToValidate, Int32 ExpenseCodeId)
        {
            var errors = new List<ErrorInfo>();
            if (!_db.ExpenseCodes.Any(code => code.Id == ExpenseCodeId && code.Status != (byte)Status.Deleted))
                errors.Add(new ErrorInfo("ExpenseCode", "El código del gasto es requerido"));
            if (ExpenseDetailToValidate.Amount <= 0)
                errors.Add(new ErrorInfo("Expense.Amount", "El monto debe ser mayor que cero"));
            if (errors.Any())
                throw new RulesException(errors);
        }

        public ExpenseDetail GetExpenseDetail(Int32 Id)
        {
            return _db.ExpenseDetails.Include("AggregateExpense").Include("ExpenseCode").FirstOrDefault(detail => detail.Id == Id);
        }

        public IQueryable<ExpenseDetail> GetExpenseDetails()
        {
            // Hides soft-deleted lines, whereas GetExpenseDetail by Id does not.
            return _db.ExpenseDetails.Include("AggregateExpense").Include("ExpenseCode").Where(detail => detail.Status != (byte)Status.Deleted);
        }

        /// <summary>
        /// An explicit AggregateExpenseId wins; when it is 0, the sportbook and date are read from
        /// the AggregateExpense object attached to the detail.
        /// </summary>
        public Boolean AddExpenseDetail(ExpenseDetail ExpenseDetailToAdd, Int32 ExpenseCodeId, Int32 AggregateExpenseId)
        {
            ValidateExpenseDetail(ExpenseDetailToAdd, ExpenseCodeId);
            var aggregate = ExpenseDetailToAdd.AggregateExpense;
            // The attached aggregate is taken off the detail before AddObject, because adding the
            // detail would otherwise add that object as a new aggregate row too.
            ExpenseDetailToAdd.AggregateExpense = null;
            if (AggregateExpenseId == 0 && aggregate != null)
                AggregateExpenseId = FindOrCreateAggregate(aggregate.SportBookId, aggregate.Date, ExpenseDetailToAdd).Id;
            // With neither an id nor an attached aggregate the line has no day to belong to, so
            // nothing is saved.
            if (AggregateExpenseId == 0)
                throw new RulesException(new[] { new ErrorInfo("AggregateExpense", "La banca y la fecha son requeridas") });
            ExpenseDetailToAdd.AggregateExpenseId = AggregateExpenseId;
            ExpenseDetailToAdd.ExpenseCodeId = ExpenseCodeId;
            _db.ExpenseDetails.AddObject(ExpenseDetailToAdd);
            _db.SaveChanges();
            return true;
        }

        /// <summary>
        /// Validation runs before the lookup, so bad input throws even when the Id is unknown. An
        /// AggregateExpenseId of 0 means the day's aggregate is found or created from SportBookId
        /// and Date. Status is not copied.
        /// </summary>
        public Boolean UpdateExpenseDetail(ExpenseDetail ExpenseDetailToEdit, Int32 ExpenseCodeId, Int32 AggregateExpenseId, Int32 SportBookId, DateTime Date)
        {
            ValidateExpenseDetail(ExpenseDetailToEdit, ExpenseCodeId);
            var original = GetExpenseDetail(ExpenseDetailToEdit.Id);
            if (original == null)
                return false;
            if (AggregateExpenseId == 0)
                AggregateExpenseId = FindOrCreateAggregate(SportBookId, Date, ExpenseDetailToEdit).Id;
            original.AggregateExpenseId = AggregateExpenseId;
            original.ExpenseCodeId = ExpenseCodeId;
            original.Amount = ExpenseDetailToEdit.Amount;
            original.ModifiedBy = ExpenseDetailToEdit.ModifiedBy;
            original.ModifiedDate = ExpenseDetailToEdit.ModifiedDate;
            _db.SaveChanges();
            return true;
        }

        public Boolean DeleteExpenseDetail(Int32 Id)
        {
            var detail = GetExpenseDetail(Id);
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
        private AggregateExpense FindOrCreateAggregate(Int32 SportBookId, DateTime Date, ExpenseDetail Detail)
        {
            var day = Date.Date;
            var aggregate = _db.AggregateExpenses.FirstOrDefault(a => a.SportBookId == SportBookId && a.Date == day && a.Status != (byte)Status.Deleted);
            if (aggregate != null)
                return aggregate;
            aggregate = new AggregateExpense { SportBookId = SportBookId, Date = day, Status = (byte)Status.Active };
            aggregate.SetTrackingData();
            if (!string.IsNullOrEmpty(Detail.ModifiedBy))
                aggregate.CreatedBy = aggregate.ModifiedBy = Detail.ModifiedBy;
            _db.AggregateExpenses.AddObject(aggregate);
            _db.SaveChanges();
            return aggregate;
        }
    }
}
