using System;
using BrineRia.Model;

namespace BrineRia.Core.Services.Accounting
{
    /// <summary>
    /// Aggregate incomes group the income lines of one sportbook on one date.
    /// </summary>
    public interface IAggregateIncomeService
    {
        AggregateIncome GetAggregateIncome(DateTime Date, Int32 SportBookId);
        /// <summary>
        /// Whether an aggregate income exists for the sportbook on the date.
        /// </summary>
        Boolean VerifyAggregateIncome(DateTime Date, Int32 SportBookId);
    }
}
