using System;
using System.Collections.Generic;

namespace BrineRia.Core.Services.Charting
{
    /// <summary>
    /// Data series of the dashboard charts, for the days from StartDate to EndDate.
    /// </summary>
    public interface IChartService
    {
        IEnumerable<PlayedAmountByBetType> GetPlayedAmountByBetType(DateTime StartDate, DateTime EndDate);
        IEnumerable<SportBookIncomesExpenses> GetSportBookIncomesExpenses(DateTime StartDate, DateTime EndDate);
        IEnumerable<SportsDailySales> GetDailySalesForSports(DateTime StartDate, DateTime EndDate);
        IEnumerable<LotteryDailySales> GetDailySalesForLottery(DateTime StartDate, DateTime EndDate);
        IEnumerable<BetShare> GetSportsBetShares(DateTime StartDate, DateTime EndDate);
        IEnumerable<BetShare> GetLotteryBetShares(DateTime StartDate, DateTime EndDate);
    }

    /// <summary>
    /// Amount played on one lottery bet type on one day.
    /// </summary>
    public class PlayedAmountByBetType
    {
        public string Apuesta { get; set; }
        public DateTime Fecha { get; set; }
        public decimal MontoApostado { get; set; }
    }

    /// <summary>
    /// Incomes and expenses of one sportbook on one day.
    /// </summary>
    public class SportBookIncomesExpenses
    {
        public string Localidad { get; set; }
        public DateTime Fecha { get; set; }
        public decimal Ingresos { get; set; }
        public decimal Gastos { get; set; }
    }

    public class SportsDailySales
    {
        public DateTime Date { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal WinnersAmount { get; set; }
    }

    public class LotteryDailySales
    {
        public DateTime Date { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal WinnersAndCommissionsAmount { get; set; }
    }

    /// <summary>
    /// Number of bets of one sport or lottery.
    /// </summary>
    public class BetShare
    {
        public string Name { get; set; }
        public int Quantity { get; set; }
    }
}
