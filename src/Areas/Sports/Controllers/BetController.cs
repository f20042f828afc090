/*
 * Serves the sports administration screens for bets: a paged grid search, dashboard totals in
 * money and in ticket counts, and the detail lines of a single bet. Every action only reads data,
 * through the injected bet, player and team alias services. The totals actions call GetBetTotals
 * once per bet status, with null standing for all statuses, and combine the results. The count
 * totals come back as a Google DataTable string, and the detail lines name their entity by trying
 * players first and team aliases second.
 */
using System.Web.Mvc;
using Gambling.Models;
using System;
using System.Linq;
using System.Collections.Generic;
using Unity;
using BrineRia.Core.Extensions.LinqExtension;
using Gambling.Handlers;
using Elmah;
using BrineRia.Core.Exceptions;
using xVal.ServerSide;
using Gambling.Models.ViewModels;
using Gambling.Models.Grid;
using BrineRia.Model.Grid;
using BrineRia.Core.Extensions;
using System.Text;



namespace Gambling.Areas.Sports.Controllers
{
    [ElmahHandleError]
    [Authorize(Roles = "Administrador Deportivas")]
    public class BetController : Controller
    {
        /// <summary>
        /// IBetService instance, which provides services for BetController to get bets ('Bet') from the data source.
        /// </summary>
        [Dependency]
        public IBetService BetProvider { get; set; }

        /// <summary>
        /// Consulted by GetEntityName only when no player matches an entity code.
        /// </summary>
        [Dependency]
        public ITeamAliasService TeamAliasProvider { get;set; }

        /// <summary>
        /// Consulted first by GetEntityName.
        /// </summary>
        [Dependency]
        public IPlayerService PlayerProvider { get; set; }

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult JsonSearch(GridSettings grid)
        {
            // Filtering and sorting are applied before counting, so records and totalPages
            // describe the filtered set; for example, 45 matches with PageSize 20 give totalPages
            // 3.
            IQueryable<Bet> bets = BetProvider.GetQueryableBets().FilterAndSortBy(grid);
            int rowsCount = bets.Count();
            Bet[] betsPaginated = bets.Paginate(grid.PageIndex, grid.PageSize).ToArray();
            var jsonData = new
            {
                totalPages = (int)Math.Ceiling((double)rowsCount / (double)grid.PageSize),
                page = grid.PageIndex,
                records = rowsCount,
                rows = (from Item in betsPaginated
                        select new
                        {
                            // The raw Id is the row key, while the first cell pads it to ten
                            // digits with literal hyphens, so 1234567 displays as "000-123-4567".
                            id = Item.Id,
                            cell = new string[] { 
                                Item.Id.ToString("000-000-0000"),   
                                Item.Terminal.SportBook.Name, 
                                Item.Date.ToShortDateString(), 
                                Item.Time.ToString(), 
                                Item.BetAmmount.ToString("C"), 
                                Item.PayAmmount.ToString("C"),
                                Constants.GetBetStatusDescription(Item.Status)                            
                            }
                        }).ToArray()
            };
            return Json(jsonData);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetTicketCashTotals(DateTime? date, int? sportBookId)
        {
            decimal Totals = 0.0m, PendingTotals = 0.0m, TotalsToWin = 0.0m, VoidTotals = 0.0m;
            TicketTotals result;

            // A null status gives the bet total over all statuses.
            Totals = BetProvider.GetBetTotals(date, sportBookId, null).BetTotal;
            // PendingTotals is the sum of the to-win amounts of Winner and Paid bets.
            PendingTotals = BetProvider.GetBetTotals(date, sportBookId, Constants.BetStatus.Winner).TotalToWin
                                + BetProvider.GetBetTotals(date, sportBookId, Constants.BetStatus.Paid).TotalToWin;

            VoidTotals = BetProvider.GetBetTotals(date, sportBookId, Constants.BetStatus.Void).TotalToWin;

            // The to-win amount of Pending bets is what is sent as IncomingTotals.
            result = BetProvider.GetBetTotals(date, sportBookId, Constants.BetStatus.Pending);

            // XreTotals is Totals minus PendingTotals plus VoidTotals; for example, 1000 bet, 300
            // to win on Winner and Paid, and 50 void give 750.
            return Json(new
            {
                IncomingTotals = result.TotalToWin.ToString("C"),
                Totals = Totals.ToString("C"),
                PendingTotals = PendingTotals.ToString("C"),
                VoidTotals = VoidTotals.ToString("C"),
                XreTotals = ((Totals - PendingTotals) + VoidTotals).ToString("C")
            }); 
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult GetTicketQuantityTotals(DateTime? date, int? sportBookId)
        {
            int Totals = 0, Pending = 0, Losers = 0, Void = 0, Winners = 0;
            TicketTotals result;
            List<TicketQuantityTotal> Graph;

            Totals = BetProvider.GetBetTotals(date, sportBookId, null).Quantity;

            // Paid tickets are counted together with Winner tickets.
            Winners = BetProvider.GetBetTotals(date, sportBookId, Constants.BetStatus.Winner).Quantity
                + BetProvider.GetBetTotals(date, sportBookId, Constants.BetStatus.Paid).Quantity;

            Void = BetProvider.GetBetTotals(date, sportBookId, Constants.BetStatus.Void).Quantity;
            
            Pending = BetProvider.GetBetTotals(date, sportBookId, Constants.BetStatus.Pending).Quantity;

            // Only the Loser query is kept in result, and it is used just for its Quantity.
            result = BetProvider.GetBetTotals(date, sportBookId, Constants.BetStatus.Loser);

            Losers = result.Quantity;

            // A single row holds every count, so the chart shows one group of bars, and the empty
            // Label leaves that group unnamed.
            Graph = new List<TicketQuantityTotal>() { 
                new TicketQuantityTotal() { 
                    Label="" ,
                    LoserQuantity=Losers, 
                    PendingQuantity=Pending, 
                    TotalQuantity=Totals, 
                    VoidQuantity=Void, 
                    WinnerQuantity=Winners
                } };

            // ContentResult sends the DataTable string as it is, and the dictionary maps each
            // property to its Spanish column label.
            return new ContentResult
            {
                Content = Graph.ToGoogleDatatable(new Dictionary<string, string>() { 
                    { "TotalQuantity" , "Cantidad Total" },
                    { "PendingQuantity" , "Cantidad Pendiente" },
                    { "WinnerQuantity", "Cantidad Ganadores" },
                    { "VoidQuantity" , "Cantidad Anulada" },
                    { "LoserQuantity", "Cantidad Perdedores" },
                }),
                ContentEncoding = Encoding.UTF8,
                ContentType = "application / json"
            };
        }

        public JsonResult GetBetDetails(int BetCode)
        {
            Bet bet = BetProvider.GetBet(BetCode);

            var jsonData = new
            {
                IsTeaser = bet.IsTeaser.ToString(),
                TeaserPick = bet.TeaserPick.ToString(),
                Details = from pBetDetail in bet.BetDetails.OrderBy(B => B.Id)
                          select new { IdEntity = pBetDetail.EntityId, DisplayEntity = GetEntityName(pBetDetail.EntityId),
                                       Bet = Constants.GetSportsBetDetailBetTypeDescription(pBetDetail), ExtraValue = pBetDetail.ExtraValue,
                                       Game = pBetDetail.BetType.Period.Name, Status = pBetDetail.Status ,Nomial=pBetDetail.Nomial}
            };

            return Json(jsonData);
        }

        /// <summary>
        /// Tries the player service first and the team alias service second, returning an empty
        /// string when neither knows the code; a code known to both therefore shows the player's
        /// name.
        /// </summary>
        protected string GetEntityName(int Code){
            var _player = PlayerProvider.GetPlayer(Code);
            if (_player != null)
                return _player.DisplayName;

            var _teamAlias = TeamAliasProvider.GetTeamAliasByEntityCode(Code);
            if (_teamAlias != null)
                return _teamAlias.PrintName;

            return "";
        }
    }
}
