using System;
using BrineRia.Model;

namespace BrineRia.Core.Services.Accounting
{
    /// <summary>
    /// Aggregate expenses group the expense lines of one sportbook on one date.
    /// </summary>
    public interface IAggregateExpenseService
    {
        AggregateExpense GetAggregateExpense(DateTime Date, Int32 SportBookId);
        /// <summary>
        /// Whether an aggregate expense exists for the sportbook on the date.
        /// </summary>
        Boolean VerifyAggregateExpense(DateTime Date, Int32 SportBookId);
    }
}
