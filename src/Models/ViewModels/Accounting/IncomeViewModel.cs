/*
 * Bundles one IncomeDetail with its sportbook id, income code and date; the empty constructor lets
 * MVC model binding create it, and the other sets all four properties at once.
 */
using System;
using System.Web;
using BrineRia.Model;

namespace Gambling.Models.ViewModels.Accounting
{
    public class IncomeViewModel
    {
        public int SportBookId { get; set; }
        public int IncomeCode { get; set; }
        public DateTime Date { get; set; }
        public IncomeDetail Income { get; set; }

        public IncomeViewModel() { }
        public IncomeViewModel(int sportBookId, int incomeCode, DateTime date, IncomeDetail incomeDetail) 
        {
            SportBookId = sportBookId;
            IncomeCode = incomeCode;
            Date = date;
            Income = incomeDetail;
        }
    }
}
