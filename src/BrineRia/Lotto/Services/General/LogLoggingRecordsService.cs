using System;
using System.Linq;
using BrineRia.Core.Services.General;
using BrineRia.Model;
using CommonServiceLocator;

namespace BrineRia.Lotto.Services.General
{
    /// <summary>
    /// The login records of the lottery terminal users, from which offline login codes are issued.
    /// </summary>
    public class LogLoggingRecordsService : ILogLoggingsRecordsService
    {
        private readonly LottoEntities _db;

        public LogLoggingRecordsService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        public LogLoggingRecord GetLogLoggingRecord(Int32 UserId)
        {
            return _db.LogLoggingRecords.Where(Record => Record.UserId == UserId)
                      .OrderByDescending(Record => Record.LoginDate).ThenByDescending(Record => Record.Id)
                      .FirstOrDefault();
        }

        /// <summary>
        /// Stamps the record as modified now by UserName (the administrator who used it).
        /// </summary>
        public Boolean UpdateLogLoggingRecord(Int32 Id, String UserName)
        {
            var Record = _db.LogLoggingRecords.FirstOrDefault(Item => Item.Id == Id);
            if (Record == null)
                return false;

            Record.ModifiedBy = UserName;
            Record.ModifiedDate = DateTime.Now;
            _db.SaveChanges();
            return true;
        }
    }
}
