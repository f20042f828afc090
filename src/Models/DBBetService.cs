/*
 * Reads bets through one GamblingEntities context, which is fetched from the service locator and
 * shared by every method through _db. Most methods return deferred queries that reach the database
 * only when enumerated. GetBetTotals runs its query immediately, and GetBetTypesByTimeSpan loads
 * rows into memory before it returns.
 */
using System;
using System.Data.Objects;
using System.Linq;
using CommonServiceLocator;
using BrineRia.Lotto.Services;

namespace Gambling.Models
{
    public class DBBetService : IBetService
    {
        protected GamblingEntities _db;

        public DBBetService()
        {
            _db = ServiceLocator.Current.GetInstance<GamblingEntities>();
        }

        public IQueryable<Bet> GetQueryableBets()
        {
            return _db.BetSet.Include("Terminal.SportBook").AsQueryable();
        }

        /// <summary>
        /// Compiled once per process and reused with whatever context is passed in. Returns bets
        /// that have at least one detail for the given game, with their details loaded.
        /// </summary>
        private static Func<GamblingEntities, int, IQueryable<Bet>> GetBetsForGame = CompiledQuery.Compile(
            (GamblingEntities context, int gameId) =>
            context.BetSet.Include("BetDetails").Where(
                bet => bet.BetDetails.Any(detail => detail.Game.Id.Equals(gameId))));

        public IQueryable<Bet> GetBetsByGame(int gameId)
        {
            return GetBetsForGame(_db, gameId);
        }

        /// <summary>
        /// Returns null when no bet has that Id. Details come back with their BetType and that
        /// type's Period already loaded.
        /// </summary>
        public Bet GetBet(int Code)
        {
            return _db.BetSet.Include("BetDetails").Include("BetDetails.BetType.Period").Where(B => B.Id == Code).
                FirstOrDefault();
        }

        /// <summary>
        /// Each null argument turns its own filter off, so passing null for all three matches every
        /// bet.
        /// </summary>
        private static Func<GamblingEntities, DateTime?, int?, byte?, IQueryable<Bet>> GetBets =
            CompiledQuery.Compile((GamblingEntities context, DateTime? date, int? sportBookId, byte? status) =>
                                  context.BetSet.Where(bet => (date == null || bet.Date == date) &&
                                                              (sportBookId == null ||
                                                               sportBookId == bet.SportBook.Id) &&
                                                              (status == null || status == (int?) bet.Status)));

        public TicketTotals GetBetTotals(System.DateTime? date, int? sportBookId, Constants.BetStatus? ticketStatus)
        {
            var query = GetBets(_db, date, sportBookId, (byte?)ticketStatus);
            // Counting first lets the sums be skipped on an empty set, where SQL SUM yields NULL.
            // With no matches, Quantity and both totals are 0. The query is sent to the database
            // once for Count and once for each Sum.
            var totalTickets = query.Count();

            return new TicketTotals()
                       {
                           BetTotal = totalTickets > 0 ? query.Sum(Bets => Bets.BetAmmount) : 0,
                           Quantity = totalTickets,
                           Status = ticketStatus,
                           TotalToWin = totalTickets > 0 ? query.Sum(Bets => Bets.PayAmmount) : 0
                       };
        }

        public IQueryable<Bet> GetBetsByTimeSpan(int numberOfDays)
        {
            // The cutoff uses the server's local time. For example, 7 keeps bets placed after this
            // same moment one week ago. Only pending bets are kept.
            var anchorDate = DateTime.Now.AddDays(-numberOfDays);
            return _db.BetSet.Where(bet => bet.Date > anchorDate && bet.Status == (byte)Constants.BetStatus.Pending);
        }

        public IQueryable<BetDetail> GetBetTypesByTimeSpan(int numberOfDays)
        {
            var anchorDate = DateTime.Now.AddDays(-numberOfDays);
            // ToList loads the matching pending bets with their details and types, and the
            // flattening then happens in memory. AsQueryable only wraps that list, so any later
            // filters run in memory rather than in SQL.
            return
                _db.BetSet.Include("BetDetails").Include("BetDetails.BetType").Where(
                    bet => bet.Date > anchorDate && bet.Status == (byte)Constants.BetStatus.Pending).ToList().SelectMany(bet => bet.BetDetails).
                    AsQueryable();
        }
    }
}
