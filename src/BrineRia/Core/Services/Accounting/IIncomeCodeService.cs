/*
 * Declares the income code operations: fetch by id, a composable query over all codes, and add,
 * update or delete by id, each returning a Boolean.
 */
using System;
using System.Linq;
using BrineRia.Model;

namespace BrineRia.Core.Services.Accounting
{
    public interface IIncomeCodeService
    {
        IncomeCode GetIncomeCode(Int32 Id);
        IQueryable<IncomeCode> GetIncomeCodes();
        Boolean AddIncomeCode(IncomeCode IncomeCodeToAdd);
        Boolean UpdateIncomeCode(IncomeCode IncomeCodeToEdit);
        Boolean DeleteIncomeCode(Int32 Id);
    }
}
