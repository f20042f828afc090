/*
 * Looks up a sportbook's aggregate income for one day in the LottoEntities context taken from the
 * service locator. GetAggregateIncome cuts the date to midnight, so any time of the day finds the
 * same row. It ignores aggregates marked Deleted and returns the first match or null.
 * VerifyAggregateIncome turns that lookup into a yes or no.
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
    /// One aggregate income per sportbook and day holds that day's income lines.
    /// </summary>
    public class AggregateIncomeService : IAggregateIncomeService
    {
        protected LottoEntities _db;

        public AggregateIncomeService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        public AggregateIncome GetAggregateIncome(DateTime Date, Int32 SportBookId)
        {
            var day = Date.Date;
            return _db.AggregateIncomes.FirstOrDefault(aggregate => aggregate.SportBookId == SportBookId && aggregate.Date == day && aggregate.Status != (byte)Status.Deleted);
        }

        public Boolean VerifyAggregateIncome(DateTime Date, Int32 SportBookId)
        {
            return GetAggregateIncome(Date, SportBookId) != null;
        }
    }
}
