/*
 * Records and lists lottery draw results. Every read includes the lottery and leaves out deleted
 * results. AddResult checks the prize string against the lottery's prize count and digits, and
 * rejects a second result for the same lottery and day before saving. DeleteResult marks a result
 * deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrineRia.Core.Services.Lotto;
using BrineRia.Model;
using BrineRia.Model.Tracking;
using CommonServiceLocator;
using xVal.ServerSide;

namespace BrineRia.Services.Lotto
{
    /// <summary>
    /// Draw results of the lotteries: the prizes, as numbers separated by spaces.
    /// </summary>
    public class ResultService : IResultService
    {
        private readonly LottoEntities _db;

        public ResultService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        public IQueryable<Result> GetResults()
        {
            return _db.Results.Include("Lottery").Where(Result => Result.Status != (byte)Status.Deleted);
        }

        public IQueryable<Result> GetResults(Int32 LotteryId)
        {
            return GetResults().Where(Result => Result.LottoId == LotteryId);
        }

        /// <summary>
        /// The results drawn on the day of Date, whatever its time of day.
        /// </summary>
        public IQueryable<Result> GetResults(DateTime Date)
        {
            // Uses a half-open day range: a Date at 14:30 gives results from 00:00 that day up to,
            // but not including, 00:00 the next day.
            DateTime Day = Date.Date, NextDay = Date.Date.AddDays(1);
            return GetResults().Where(Result => Result.Date >= Day && Result.Date < NextDay);
        }

        public Boolean AddResult(Result ResultToAdd)
        {
            var Errors = new List<ErrorInfo>();
            // The lottery id comes from the navigation property when it is set, otherwise from
            // LottoId.
            int LotteryId = ResultToAdd.Lottery != null ? ResultToAdd.Lottery.Id : ResultToAdd.LottoId;
            var Lottery = _db.Lotteries.FirstOrDefault(Item => Item.Id == LotteryId && Item.Status != (byte)Status.Deleted);
            // Empty entries are dropped, so repeated or trailing spaces add no prizes: "12  34 "
            // yields ["12", "34"].
            var Prizes = (ResultToAdd.Prizes ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // Without a valid lottery, the prize and date checks are skipped, so only the lottery
            // error is reported. The throw below stops a null Lottery from being used further on.
            if (Lottery == null)
                Errors.Add(new ErrorInfo("LottoId", "Debe seleccionar una lotería."));
            else
            {
                if (Prizes.Length != Lottery.PrizesNumber)
                    Errors.Add(new ErrorInfo("Prizes", String.Format("Debe ingresar {0} premios.", Lottery.PrizesNumber)));
                // Example: with 2 digits per prize, "07" passes, while "7" and "7a" fail.
                if (Prizes.Any(Prize => Prize.Length != Lottery.DigitsPerPrize || !Prize.All(Char.IsDigit)))
                    Errors.Add(new ErrorInfo("Prizes", String.Format("Cada premio debe tener {0} dígitos.", Lottery.DigitsPerPrize)));
                if (GetResults(ResultToAdd.Date).Any(Result => Result.LottoId == LotteryId))
                    Errors.Add(new ErrorInfo("Date", "Ya existe un resultado de esta lotería para esta fecha."));
            }
            if (Errors.Any())
                throw new RulesException(Errors);

            // The posted lottery only carries its id; the stored one takes its place.
            ResultToAdd.LottoId = Lottery.Id;
            ResultToAdd.Lottery = Lottery;
            ResultToAdd.Date = ResultToAdd.Date.Date;
            // The stored date is cut to midnight and the prizes are rejoined with single spaces,
            // so the saved value matches what the date and count checks saw.
            ResultToAdd.Prizes = String.Join(" ", Prizes);
            ResultToAdd.SetTrackingData();
            _db.AddToResults(ResultToAdd);
            _db.SaveChanges();
            return true;
        }

        public Boolean DeleteResult(Int32 Id)
        {
            var Stored = _db.Results.FirstOrDefault(Result => Result.Id == Id && Result.Status != (byte)Status.Deleted);
            if (Stored == null)
                return false;

            Stored.SetTrackingData(Stored);
            Stored.Status = (byte)Status.Deleted;
            _db.SaveChanges();
            return true;
        }
    }
}
