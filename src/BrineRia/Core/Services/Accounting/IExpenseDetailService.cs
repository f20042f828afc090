using System;
using System.Linq;
using BrineRia.Model;

namespace BrineRia.Core.Services.Accounting
{
    public interface IExpenseDetailService
    {
        ExpenseDetail GetExpenseDetail(Int32 Id);
        IQueryable<ExpenseDetail> GetExpenseDetails();
        /// <summary>
        /// Adds the expense line with the given expense code to the aggregate expense
        /// AggregateExpenseId, or, when that is 0, to the new aggregate the detail carries.
        /// </summary>
        Boolean AddExpenseDetail(ExpenseDetail ExpenseDetailToAdd, Int32 ExpenseCodeId, Int32 AggregateExpenseId);
        /// <summary>
        /// Updates the expense line; an AggregateExpenseId of 0 means no aggregate exists yet for
        /// SportBookId and Date, and one is created.
        /// </summary>
        Boolean UpdateExpenseDetail(ExpenseDetail ExpenseDetailToEdit, Int32 ExpenseCodeId, Int32 AggregateExpenseId, Int32 SportBookId, DateTime Date);
        Boolean DeleteExpenseDetail(Int32 Id);
    }
}
