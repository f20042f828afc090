/*
 * Results can be queried all together, by lottery id or by date. They can only be added or
 * deleted; there is no update operation.
 */
using System;
using System.Linq;
using BrineRia.Model;

namespace BrineRia.Core.Services.Lotto
{
    /// <summary>
    /// Lottery draw results.
    /// </summary>
    public interface IResultService
    {
        IQueryable<Result> GetResults();
        IQueryable<Result> GetResults(Int32 LotteryId);
        IQueryable<Result> GetResults(DateTime Date);
        Boolean AddResult(Result ResultToAdd);
        Boolean DeleteResult(Int32 Id);
    }
}
