/*
 * Looks up a sportbook's aggregate expense for one day in the LottoEntities context taken from the
 * service locator. GetAggregateExpense cuts the date to midnight, so 15:40 and 09:00 on the same
 * day find the same row. It skips aggregates marked Deleted and returns the first match or null.
 * VerifyAggregateExpense asks the same question and reports whether an answer exists.
 */
namespace BrineRia.Services.Accounting
{
    using System;
    using System.Linq;
    using BrineRia.Core.Services.Accounting;
    using BrineRia.Model;
    using BrineRia.Model.Tracking;
    using CommonServiceLocator;

    /// <summary>
    /// One aggregate expense per sportbook and day holds that day's expense lines.
    /// </summary>
    public class AggregateExpenseService : IAggregateExpenseService
    {
        protected LottoEntities _db;

        public AggregateExpenseService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        public AggregateExpense GetAggregateExpense(DateTime Date, Int32 SportBookId)
        {
            var day = Date.Date;
            return _db.AggregateExpenses.FirstOrDefault(aggregate => aggregate.SportBookId == SportBookId && aggregate.Date == day && aggregate.Status != (byte)Status.Deleted);
        }

        public Boolean VerifyAggregateExpense(DateTime Date, Int32 SportBookId)
        {
            return GetAggregateExpense(Date, SportBookId) != null;
        }
    }
}
