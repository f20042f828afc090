using System;
using System.Linq;
using BrineRia.Model;

namespace BrineRia.Core.Services.Accounting
{
    public interface IIncomeDetailService
    {
        IncomeDetail GetIncomeDetail(Int32 Id);
        IQueryable<IncomeDetail> GetIncomeDetails();
        /// <summary>
        /// Adds the income line with the given income code to the aggregate income
        /// AggregateIncomeId, or, when that is 0, to the new aggregate the detail carries.
        /// </summary>
        Boolean AddIncomeDetail(IncomeDetail IncomeDetailToAdd, Int32 IncomeCodeId, Int32 AggregateIncomeId);
        /// <summary>
        /// Updates the income line; an AggregateIncomeId of 0 means no aggregate exists yet for
        /// SportBookId and Date, and one is created.
        /// </summary>
        Boolean UpdateIncomeDetail(IncomeDetail IncomeDetailToEdit, Int32 IncomeCodeId, Int32 AggregateIncomeId, Int32 SportBookId, DateTime Date);
        Boolean DeleteIncomeDetail(Int32 Id);
    }
}
