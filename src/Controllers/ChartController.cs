/*
 * Turns reporting data from the chart service into JSON tables for dashboard charts, with each
 * action restricted to lottery or sports administrator roles. Every action asks the service for
 * rows in a date range, projects them into anonymous objects or PieChartData, converts the
 * sequence with ToGoogleDatatable and returns it through ControllerHelper.BuildJsonResult. Lottery
 * actions take the range from the request, while the sports actions compute the last 30 days from
 * the server clock. The injected BetService and LotBetService properties are not used by any
 * action here.
 */
namespace Gambling.Controllers
{
    using Gambling.Handlers;
    using Gambling.Helpers;
    using global::Unity;
    using System;
    using System.Linq;
    using System.Web.Mvc;
    using BrineRia.Core;
    using BrineRia.Core.Extensions;
    using BrineRia.Core.Services.Charting;

    [ElmahHandleError]
    public class ChartController : Controller
    {
        /// <summary>
        /// Property injection through Unity: these setters are filled by the container after
        /// construction, so the properties are null if the controller is created any other way.
        /// </summary>
        [Dependency]
        public IChartService ChartService { set; get; }

        [Dependency]
        public Gambling.Models.IBetService BetService { set; get; }

        [Dependency]
        public BrineRia.Core.Services.Lotto.IBetService LotBetService { set; get; }

        [Authorize(Roles="Administrador Loterias")]
        public ActionResult GetPlayedAmountByBetType(DateTime StartDate, DateTime EndDate)
        {
            // The key must match the anonymous property name Monto_Apostado below, pairing that
            // column with its display caption.
            var columnsNames =
                new System.Collections.Generic.Dictionary<string, string>
                    {
                        { "Monto_Apostado", "Monto Apostado" }
                    };

            // Projection sets the column order of the table: Apuesta, Fecha, then the amount.
            var datatable =
                ChartService.GetPlayedAmountByBetType(StartDate, EndDate)
                            .Select(
                                Item =>
                                new
                                    {
                                        Apuesta = Item.Apuesta,
                                        Fecha = Item.Fecha,
                                        Monto_Apostado = Item.MontoApostado
                                    })
                            .ToGoogleDatatable(columnsNames);

            return ControllerHelper.BuildJsonResult(this, datatable);
        }

        [Authorize(Roles="Administrador Deportivas,Administrador Loterias")]
        public ActionResult GetSportBookIncomesExpenses(DateTime StartDate, DateTime EndDate)
        {
            // Null is passed for the column names, so no captions are supplied and the table gets
            // only the property names Localidad, Fecha, Ingresos and Gastos.
            var datatable =
                ChartService.GetSportBookIncomesExpenses(StartDate, EndDate)
                            .Select(
                                Item => new
                                            {
                                                Localidad = Item.Localidad,
                                                Fecha = Item.Fecha,
                                                Ingresos = Item.Ingresos,
                                                Gastos = Item.Gastos
                                            })
                            .ToGoogleDatatable(null);

            return ControllerHelper.BuildJsonResult(this, datatable);

        }

        [Authorize(Roles="Administrador Deportivas")]
        public ActionResult GetDailySalesForSportbooks()
        {
            // The window runs from today at midnight back 30 days, so 31 calendar days are
            // included when both ends are inclusive; the time of day is dropped by Date.
            var weekEnd = DateTime.Now.Date;
            var weekStart = weekEnd.AddDays(-30);

            // Sorted by date ascending so the series is drawn in chronological order.
            var sports = ChartService.GetDailySalesForSports(weekStart, DateTime.Now.Date)
                .OrderBy(Element => Element.Date);

            var columnsNames = new System.Collections.Generic.Dictionary<string, string>()
            {
                { "sales", "Venta" },
                { "payments", "Pagos" },
                { "netSale", "Beneficio neta" }
            };

            // label carries the date as a short date string using the server's current culture;
            // netSale is derived, for example 1000 sales and 650 payments give 350, and it goes
            // negative when payments exceed sales.
            var datatable = sports
                .Select(
                    SeriesPoint => new
                    {
                        label = SeriesPoint.Date.ToShortDateString(),
                        sales = SeriesPoint.TotalAmount,
                        payments = SeriesPoint.WinnersAmount,
                        netSale = (SeriesPoint.TotalAmount - SeriesPoint.WinnersAmount)
                    }).ToGoogleDatatable(columnsNames);

            return ControllerHelper.BuildJsonResult(this, datatable);
        }

        [Authorize(Roles="Administrador Loterias")]
        public ActionResult GetDailySalesForLottery(DateTime StartDate, DateTime EndDate)
        {
            // No ordering is applied here, so rows stay in the order the service returns them.
            var ventasYPremios = ChartService.GetDailySalesForLottery(StartDate, EndDate);

            var columnsNames =
                new System.Collections.Generic.Dictionary<string, string>
                    {
                        { "sales", "Venta" },
                        { "payments", "Pagos y comisiones" },
                        { "netSale", "Beneficio neto" }
                    };

            // Unlike the sports series, payments here include commissions, so netSale is
            // TotalAmount minus WinnersAndCommissionsAmount, for example 500 minus 420 gives 80.
            var datatable = ventasYPremios
                .Select(
                    SeriesPoint => new
                                       {
                                           label = SeriesPoint.Date.ToShortDateString(),
                                           sales = SeriesPoint.TotalAmount,
                                           payments = SeriesPoint.WinnersAndCommissionsAmount,
                                           netSale = (SeriesPoint.TotalAmount - SeriesPoint.WinnersAndCommissionsAmount)
                                       })
                .ToGoogleDatatable(columnsNames);

            return ControllerHelper.BuildJsonResult(this, datatable);
        }

        [Authorize(Roles="Administrador Deportivas")]
        public ActionResult GetSportBetShares()
        {
            var weekEnd = DateTime.Now.Date;
            var weekStart = weekEnd.AddDays(-30);

            // Same 30-day window as the sports daily sales, computed again from the server clock.
            var shares = ChartService.GetSportsBetShares(weekStart, DateTime.Now.Date);
            // Keeps the five shares with the highest Quantity; fewer rows come back if the service
            // returns fewer, and since LINQ ordering is stable, ties keep the service's order.
            var sortedShares = shares.Select(
                Element => new BrineRia.Core.PieChartData
                               {
                                   Title = Element.Name,
                                   Value = Element.Quantity
                               })
                                     .OrderByDescending(Element => Element.Value)
                                     .Take(5)
                                     .ToList();

            return ControllerHelper.BuildJsonResult(this, sortedShares.ToGoogleDatatable(null));
        }

        [Authorize(Roles="Administrador Loterias")]
        public ActionResult GetLotteryBetShares(DateTime StartDate, DateTime EndDate)
        {
            // Same top-five pie data as the sports version, but over the caller's date range.
            var shares = ChartService.GetLotteryBetShares(StartDate, EndDate);

            var sortedShares = shares.Select(
                Element => new BrineRia.Core.PieChartData
                               {
                                   Title = Element.Name,
                                   Value = Element.Quantity
                               })
                                     .OrderByDescending(Element => Element.Value)
                                     .Take(5)
                                     .ToList();

            return ControllerHelper.BuildJsonResult(this, sortedShares.ToGoogleDatatable(null));
        }
    }
}
