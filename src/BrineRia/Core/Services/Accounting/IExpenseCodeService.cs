/*
 * Declares the expense code operations: fetch by id, a composable query over all codes, and add,
 * update or delete, each returning a Boolean.
 */
using System;
using System.Linq;
using BrineRia.Model;

namespace BrineRia.Core.Services.Accounting
{
    public interface IExpenseCodeService
    {
        ExpenseCode GetExpenseCode(Int32 Id);
        IQueryable<ExpenseCode> GetExpenseCodes();
        Boolean AddExpenseCode(ExpenseCode ExpenseCodeToAdd);
        Boolean UpdateExpenseCode(ExpenseCode ExpenseCodeToEdit);
        Boolean DeleteExpenseCode(Int32 Id);
    }
}
