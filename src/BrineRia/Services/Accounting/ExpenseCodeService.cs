/*
 * Maintains expense codes in the LottoEntities context taken from the service locator. Add and
 * Update both run ValidateExpenseCode first, which throws a RulesException with field errors when
 * Detail is missing. Update copies only Detail and the modification fields onto the stored row.
 * Delete marks the row Deleted instead of removing it, and GetExpenseCodes hides such rows.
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

    public class ExpenseCodeService : IExpenseCodeService
    {
        protected LottoEntities _db;

        public ExpenseCodeService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        /// <summary>
        /// Errors are collected before throwing so that every failing field is reported at once; a
        /// null or empty Detail is the only rule.
        /// </summary>
        public void ValidateExpenseCode(ExpenseCode ExpenseCodeToValidate)
        {
            var errors = new List<ErrorInfo>();
            if (string.IsNullOrEmpty(ExpenseCodeToValidate.Detail))
                errors.Add(new ErrorInfo("Detail", "El detalle es requerido"));
            if (errors.Any())
                throw new RulesException(errors);
        }

        public ExpenseCode GetExpenseCode(Int32 Id)
        {
            // No status filter here, so a soft-deleted code is still found by Id, and Update and
            // Delete can act on it.
            return _db.ExpenseCodes.FirstOrDefault(expenseCode => expenseCode.Id == Id);
        }

        public IQueryable<ExpenseCode> GetExpenseCodes()
        {
            return _db.ExpenseCodes.Where(expenseCode => expenseCode.Status != (byte)Status.Deleted);
        }

        /// <summary>
        /// Returns true or throws; the object is inserted with whatever status and tracking values
        /// it carries.
        /// </summary>
        public Boolean AddExpenseCode(ExpenseCode ExpenseCodeToAdd)
        {
            ValidateExpenseCode(ExpenseCodeToAdd);
            _db.ExpenseCodes.AddObject(ExpenseCodeToAdd);
            _db.SaveChanges();
            return true;
        }

        public Boolean UpdateExpenseCode(ExpenseCode ExpenseCodeToEdit)
        {
            ValidateExpenseCode(ExpenseCodeToEdit);
            var original = GetExpenseCode(ExpenseCodeToEdit.Id);
            if (original == null)
                return false;
            original.Detail = ExpenseCodeToEdit.Detail;
            original.ModifiedBy = ExpenseCodeToEdit.ModifiedBy;
            original.ModifiedDate = ExpenseCodeToEdit.ModifiedDate;
            _db.SaveChanges();
            return true;
        }

        public Boolean DeleteExpenseCode(Int32 Id)
        {
            var expenseCode = GetExpenseCode(Id);
            if (expenseCode == null)
                return false;
            expenseCode.Status = (byte)Status.Deleted;
            expenseCode.SetTrackingData(expenseCode);
            _db.SaveChanges();
            return true;
        }
    }
}
