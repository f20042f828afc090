/*
 * Builds the dashboard chart series from two entity contexts, one for lottery, accounting and
 * sportbook data and one for sports bets. Each method cuts both bounds to their date part, then
 * filters, groups and sums in the database. It loads the grouped rows with ToList and only then
 * shapes them into the result classes in memory. The methods share only the two contexts, so they
 * can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrineRia.Core.Services.Charting;
using BrineRia.Model;
using BrineRia.Model.Tracking;
using CommonServiceLocator;
using Gambling.Models;
using LotteryBetStatus = BrineRia.Model.EBetItemStatus;
using SportsBetStatus = Gambling.Models.Constants.BetStatus;

namespace BrineRia.Charting.Services.Charting
{
    /// <summary>
    /// The dashboard series, computed from the lottery tickets and plays, the sports tickets, and
    /// the sportbooks' incomes and expenses of the days from StartDate to EndDate (both included).
    /// Voided tickets are left out.
    /// </summary>
    public class ChartService : IChartService
    {
        /// <summary>
        /// Source of lottery tickets and plays, income and expense lines, sportbooks and lotteries.
        /// </summary>
        private readonly LottoEntities _lotto;
        /// <summary>
        /// Source of sports tickets and their plays.
        /// </summary>
        private readonly GamblingEntities _gambling;

        /// <summary>
        /// Both contexts come from the global service locator, so the locator must be configured
        /// before this class is constructed.
        /// </summary>
        public ChartService()
        {
            _lotto = ServiceLocator.Current.GetInstance<LottoEntities>();
            _gambling = ServiceLocator.Current.GetInstance<GamblingEntities>();
        }

        /// <summary>
        /// Rows are per bet type name and day, ordered by day and then by name, and bet types that
        /// share a name merge into one row. Example: two non-voided plays of type A on one day for
        /// 10 and 5 give one row with MontoApostado 15.
        /// </summary>
        public IEnumerable<PlayedAmountByBetType> GetPlayedAmountByBetType(DateTime StartDate, DateTime EndDate)
        {
            // Dropping the time part makes the range cover whole days, so a start of 10:30 still
            // takes the tickets dated that day.
            DateTime Start = StartDate.Date, End = EndDate.Date;
            return _lotto.BetDetails
                         .Where(Detail => Detail.Bet.Date >= Start && Detail.Bet.Date <= End && Detail.Bet.Status != (byte)LotteryBetStatus.Void)
                         .GroupBy(Detail => new { Detail.BetType.Name, Detail.Bet.Date })
                         .Select(Group => new { Group.Key.Name, Group.Key.Date, Amount = Group.Sum(Detail => Detail.Amount) })
                         .OrderBy(Item => Item.Date).ThenBy(Item => Item.Name)
                         .ToList()
                         .Select(Item => new PlayedAmountByBetType { Apuesta = Item.Name, Fecha = Item.Date, MontoApostado = Item.Amount })
                         .ToList();
        }

        /// <summary>
        /// One row per sportbook and day that has an income, an expense or both. A line is left out
        /// when it or its aggregate is marked deleted.
        /// </summary>
        public IEnumerable<SportBookIncomesExpenses> GetSportBookIncomesExpenses(DateTime StartDate, DateTime EndDate)
        {
            DateTime Start = StartDate.Date, End = EndDate.Date;
            // Loaded once so that the per-key sums below scan this list instead of querying again.
            var Incomes = _lotto.IncomeDetails
                                .Where(Detail => Detail.Status != (byte)Status.Deleted && Detail.AggregateIncome.Status != (byte)Status.Deleted && Detail.AggregateIncome.Date >= Start && Detail.AggregateIncome.Date <= End)
                                .GroupBy(Detail => new { Detail.AggregateIncome.SportBookId, Detail.AggregateIncome.Date })
                                .Select(Group => new { Group.Key.SportBookId, Group.Key.Date, Amount = Group.Sum(Detail => Detail.Amount) })
                                .ToList();
            var Expenses = _lotto.ExpenseDetails
                                 .Where(Detail => Detail.Status != (byte)Status.Deleted && Detail.AggregateExpense.Status != (byte)Status.Deleted && Detail.AggregateExpense.Date >= Start && Detail.AggregateExpense.Date <= End)
                                 .GroupBy(Detail => new { Detail.AggregateExpense.SportBookId, Detail.AggregateExpense.Date })
                                 .Select(Group => new { Group.Key.SportBookId, Group.Key.Date, Amount = Group.Sum(Detail => Detail.Amount) })
                                 .ToList();
            // Loads the names of all sportbooks, and an id missing here is shown as its number.
            var SportBookNames = _lotto.BanSportBooks.ToDictionary(SportBook => SportBook.Id, SportBook => SportBook.Name);

            // Union compares the anonymous keys by value, so a sportbook and day found on both
            // sides appears once. Example: sportbook 3 with an income of 100 and no expense on a
            // day gives Ingresos 100 and Gastos 0, because Sum over no match is 0.
            return Incomes.Select(Item => new { Item.SportBookId, Item.Date })
                          .Union(Expenses.Select(Item => new { Item.SportBookId, Item.Date }))
                          .Select(Key => new SportBookIncomesExpenses
                          {
                              Localidad = SportBookNames.ContainsKey(Key.SportBookId) ? SportBookNames[Key.SportBookId] : Key.SportBookId.ToString(),
                              Fecha = Key.Date,
                              Ingresos = Incomes.Where(Item => Item.SportBookId == Key.SportBookId && Item.Date == Key.Date).Sum(Item => Item.Amount),
                              Gastos = Expenses.Where(Item => Item.SportBookId == Key.SportBookId && Item.Date == Key.Date).Sum(Item => Item.Amount)
                          })
                          .OrderBy(Item => Item.Fecha).ThenBy(Item => Item.Localidad)
                          .ToList();
        }

        /// <summary>
        /// Sales of the sports tickets per day, and what the winning ones pay.
        /// </summary>
        public IEnumerable<SportsDailySales> GetDailySalesForSports(DateTime StartDate, DateTime EndDate)
        {
            DateTime Start = StartDate.Date, End = EndDate.Date;
            // TotalAmount adds the stakes of every non-voided ticket of the day, while
            // WinnersAmount adds PayAmmount only for tickets in Winner or Paid status. Example: a
            // winner staking 10 that pays 50 and a loser staking 20 give 30 and 50.
            return _gambling.BetSet
                            .Where(Bet => Bet.Date >= Start && Bet.Date <= End && Bet.Status != (byte)SportsBetStatus.Voided)
                            .GroupBy(Bet => Bet.Date)
                            .Select(Group => new
                            {
                                Date = Group.Key,
                                TotalAmount = Group.Sum(Bet => Bet.BetAmmount),
                                WinnersAmount = Group.Sum(Bet => Bet.Status == (byte)SportsBetStatus.Winner || Bet.Status == (byte)SportsBetStatus.Paid ? Bet.PayAmmount : 0m)
                            })
                            .OrderBy(Item => Item.Date)
                            .ToList()
                            .Select(Item => new SportsDailySales { Date = Item.Date, TotalAmount = Item.TotalAmount, WinnersAmount = Item.WinnersAmount })
                            .ToList();
        }

        /// <summary>
        /// Sales of the lottery tickets per day, and what the winning ones pay plus the commissions.
        /// </summary>
        public IEnumerable<LotteryDailySales> GetDailySalesForLottery(DateTime StartDate, DateTime EndDate)
        {
            DateTime Start = StartDate.Date, End = EndDate.Date;
            // Commissions are summed over every non-voided ticket whatever its outcome. Winnings
            // count only Winner or Paid tickets, with a null WinnerAmount taken as 0, and the two
            // sums are added after loading. Example: tickets of 10 and 20 with commissions 1 and
            // 2, where the first wins 80, give TotalAmount 30 and 83.
            return _lotto.Bets
                         .Where(Bet => Bet.Date >= Start && Bet.Date <= End && Bet.Status != (byte)LotteryBetStatus.Void)
                         .GroupBy(Bet => Bet.Date)
                         .Select(Group => new
                         {
                             Date = Group.Key,
                             TotalAmount = Group.Sum(Bet => Bet.TotalAmount),
                             Winners = Group.Sum(Bet => Bet.Status == (byte)LotteryBetStatus.Winner || Bet.Status == (byte)LotteryBetStatus.Paid ? (Bet.WinnerAmount ?? 0m) : 0m),
                             Commissions = Group.Sum(Bet => Bet.TotalCommision)
                         })
                         .OrderBy(Item => Item.Date)
                         .ToList()
                         .Select(Item => new LotteryDailySales { Date = Item.Date, TotalAmount = Item.TotalAmount, WinnersAndCommissionsAmount = Item.Winners + Item.Commissions })
                         .ToList();
        }

        /// <summary>
        /// Number of sports tickets with plays on each sport.
        /// </summary>
        public IEnumerable<BetShare> GetSportsBetShares(DateTime StartDate, DateTime EndDate)
        {
            DateTime Start = StartDate.Date, End = EndDate.Date;
            // Plays with no game are skipped, and each play goes to the sport of its game's
            // TeamAsA. Counting distinct ticket ids means a ticket with three plays on one sport
            // counts once, but a ticket spanning two sports counts for each. The result is
            // returned in no set order.
            return _gambling.BetDetailSet
                            .Where(Detail => Detail.GameBet.Date >= Start && Detail.GameBet.Date <= End && Detail.GameBet.Status != (byte)SportsBetStatus.Voided && Detail.Game != null)
                            .GroupBy(Detail => Detail.Game.TeamAsA.Team.Sport.Name)
                            .Select(Group => new { Name = Group.Key, Quantity = Group.Select(Detail => Detail.GameBet.Id).Distinct().Count() })
                            .ToList()
                            .Select(Item => new BetShare { Name = Item.Name, Quantity = Item.Quantity })
                            .ToList();
        }

        /// <summary>
        /// Number of lottery plays on each lottery; a play on several lotteries counts for each.
        /// </summary>
        public IEnumerable<BetShare> GetLotteryBetShares(DateTime StartDate, DateTime EndDate)
        {
            DateTime Start = StartDate.Date, End = EndDate.Date;
            // Counts the plays per stored LottoId text in the database; that text can hold several
            // lottery ids separated by spaces.
            var PlaysByLotteries = _lotto.BetDetails
                                         .Where(Detail => Detail.Bet.Date >= Start && Detail.Bet.Date <= End && Detail.Bet.Status != (byte)LotteryBetStatus.Void)
                                         .GroupBy(Detail => Detail.LottoId)
                                         .Select(Group => new { LottoId = Group.Key, Quantity = Group.Count() })
                                         .ToList();
            // Keyed by the text of the id so that it matches the split pieces below.
            var LotteryNames = _lotto.Lotteries.ToDictionary(Lottery => Lottery.Id.ToString(), Lottery => Lottery.Name);

            // Each text is split into its ids with repeats removed, and its play count is credited
            // to every id, while a null LottoId adds nothing. Example: 3 plays with "1 2" and 4
            // plays with "2" give lottery 1 three and lottery 2 seven. An unknown id is shown as
            // its text.
            return PlaysByLotteries
                .SelectMany(Item => (Item.LottoId ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Distinct()
                                                                  .Select(LotteryId => new { LotteryId, Item.Quantity }))
                .GroupBy(Item => Item.LotteryId)
                .Select(Group => new BetShare
                {
                    Name = LotteryNames.ContainsKey(Group.Key) ? LotteryNames[Group.Key] : Group.Key,
                    Quantity = Group.Sum(Item => Item.Quantity)
                })
                .ToList();
        }
    }
}
