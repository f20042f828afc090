using System;
using BrineRia.Model;

namespace BrineRia.Core.Services.General
{
    /// <summary>
    /// Terminal login records, used to issue offline login codes.
    /// </summary>
    public interface ILogLoggingsRecordsService
    {
        /// <summary>
        /// The last login record of the user, or null when there is none.
        /// </summary>
        LogLoggingRecord GetLogLoggingRecord(Int32 UserId);
        /// <summary>
        /// Marks the record as used by UserName.
        /// </summary>
        Boolean UpdateLogLoggingRecord(Int32 Id, String UserName);
    }
}
