/*
 * Bundles one ExpenseDetail with its sportbook id, expense code and date; the empty constructor
 * lets MVC model binding create it, and the other sets all four properties at once.
 */
using System;
using System.Web;
using BrineRia.Model;

namespace Gambling.Models.ViewModels.Accounting
{
    public class ExpenseViewModel
    {
        public int SportBookId { get; set; }
        public int ExpenseCode { get; set; }
        public DateTime Date { get; set; }
        public ExpenseDetail Expense { get; set; }

        public ExpenseViewModel() { }
        public ExpenseViewModel(int sportBookId, int expenseCode, DateTime date, ExpenseDetail expenseDetail) 
        {
            SportBookId = sportBookId;
            ExpenseCode = expenseCode;
            Date = date;
            Expense = expenseDetail;
        }
    }
}
