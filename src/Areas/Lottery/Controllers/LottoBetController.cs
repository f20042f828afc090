/*
 * Feeds an administration grid of lottery tickets and the actions taken on them. JsonSearch lists
 * today's tickets with page totals, and GetDynamicBetDetailLottoData expands one ticket into its
 * detail lines plus a notice when the ticket has been paid. NumberBetsSearch lists detail lines
 * that match search parameters. VoidBet and PayBet check a second administrative user's name, role
 * and PIN, pass the outcome to the bet service, and turn its result code into a Spanish message.
 * The two private formatting helpers build HTML cell text for both detail grids, and every service
 * arrives through Unity property injection.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Linq;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using Gambling.Handlers;
using Gambling.Models;
using Gambling.Models.Grid;
using BrineRia.Core;
using BrineRia.Core.Extensions;
using BrineRia.Core.Services.Accounting;
using BrineRia.Core.Services.Lotto;
using BrineRia.Model;
using BrineRia.Model.Grid;
using BrineRia.Model.Lotto.Extensions;
using BrineRia.Model.Security;
using IBetService = BrineRia.Core.Services.Lotto.IBetService;
using Bet = BrineRia.Model.Bet;
using BetDetail = BrineRia.Model.BetDetail;


namespace Gambling.Areas.Lottery.Controllers
{
    /// <summary>
    /// Action-level Authorize attributes below run in addition to this one, so a caller must
    /// satisfy both role lists.
    /// </summary>
    [ElmahHandleError]
    [Authorize(Roles = "Administrador Loterias,Reportes Loterias")]
    public class LottoBetController : Controller
    {
        /// <summary>
        /// Gets or sets the bet service.
        /// </summary>
        /// <value>The bet service.</value>
        [global::Unity.Dependency]
        public IBetService BetService { get; set; }

        
        /// <summary>
        /// Gets or sets the bet detail service.
        /// </summary>
        /// <value>The bet detail service.</value>
        [global::Unity.Dependency]
        public IBetDetailService BetDetailService { get; set; }
        
        
        /// <summary>
        /// Gets or sets the bet scrutiny service.
        /// </summary>
        /// <value>The bet scrutiny service.</value>
        [global::Unity.Dependency]
        public IBetScrutinyService BetScrutinyService { get; set; }
        
        /// <summary>
        /// Gets or sets the lottery service.
        /// </summary>
        /// <value>The lottery service.</value>
        [global::Unity.Dependency]
        public ILottoService LotteryService { get; set; }

        /// <summary>
        /// Gets or sets the membership service.
        /// </summary>
        /// <value>The membership service.</value>
        [global::Unity.Dependency]
        public IMembershipService MembershipService { get; set; }

        /// <summary>
        /// Gets or sets the payment detail service.
        /// </summary>
        /// <value>The payment detail service.</value>
        [global::Unity.Dependency]
        public IPaymentDetailService PaymentDetailService { get; set; }

        /// <summary>
        /// Gets or sets the sport book service.
        /// </summary>
        /// <value>The sport book service.</value>
        [global::Unity.Dependency]
        public ISportBookService SportBookService { get; set; }
        
        public ActionResult Index()
        {
            return View();
        }


        /// <summary>
        /// Returns one page of bets drawn today, plus record and page counts and two money totals
        /// in userdata. The totals cover every matching bet, not just the current page.
        /// </summary>
        public ActionResult JsonSearch( GridSettings grid )
        {

            IQueryable<Bet> Items = null;

            IQueryable<Bet> TodayBets;

            int paginatorSize;

            decimal TotalAmountKey = decimal.Zero;
            decimal TotalWinnersKey = decimal.Zero;

            if (User.IsInRole("Reportes Loterias"))
            {
                // Opens its own LINQ to SQL context on the named connection string. It finds the
                // caller's BanUsers row by joining to aspnet_Users on the signed-in user name.
                BrineRiaLTSDataContext datacontext = new BrineRiaLTSDataContext(ConfigurationManager.ConnectionStrings["BrineRia_TrunkConnectionString"].ConnectionString);
                // SingleOrDefault yields null when no row matches, which is handled below, and
                // throws when more than one row matches.
                var filter = (
                                from users in datacontext.BanUsers
                                join members in datacontext.aspnet_Users on users.UserId equals members.UserId
                                where members.UserName == User.Identity.Name
                                select users
                            ).SingleOrDefault();

                if (filter == null)
                {
                    throw new ApplicationException("Usuario Inválido");
                }

                // A report user with no StoringCenterId is not tied to a center and sees the same
                // unrestricted bet set as other roles.
                if (filter.StoringCenterId != null)
                {
                    Items = BetService.GetBets(filter.StoringCenterId.Value);
                }
                else
                {
                    Items = BetService.GetBets();
                }

            }
            else
            {
                Items = BetService.GetBets();
            }

            // Uses the server's local date, so "today" follows the server clock rather than the
            // client's.
            DateTime TodayDate = DateTime.Now.Date;

            // The predicate keeps only bets whose drawing date is today, and the grid's own
            // filters and sort order are applied on top of it.
            TodayBets = Items.FilterAndSortBy(grid, bet => bet.DateDrawing.Equals(TodayDate));

            // Counted before pagination, so records and both totals describe every matching bet,
            // not only the rows sent back.
            paginatorSize = TodayBets.Count();

            // The count guard skips summing an empty query. Only bets with Status above zero add
            // to the amount total.
            TotalAmountKey = paginatorSize > 0 ? TodayBets.Where(x => x.Status > 0).Sum(bet => bet.TotalAmount) : decimal.Zero;

            // The winners total includes bets of every status and counts a null WinnerAmount as
            // zero.
            TotalWinnersKey = paginatorSize > 0 ? TodayBets.Sum(bet => bet.WinnerAmount ?? 0) : decimal.Zero;

            Bet[] Paginator = TodayBets.Paginate(grid.PageIndex, grid.PageSize).ToArray();
                 

            // The page count is the ceiling of records divided by PageSize: for example, 41 bets
            // with PageSize 20 give 3 pages. The pending and winner flags are sent as "True" or
            // "False" strings, and money values are formatted with two decimals.
            var response = new
            {
                total = (int)Math.Ceiling((double)paginatorSize / (double)grid.PageSize),
                page = grid.PageIndex,
                records = paginatorSize,
                rows = Paginator.Select(Item => new
                {
                    id = Item.Id,
                    cell = new string[] {  Item.Id.ToString(),                                    
                                        Item.AuditNumber.ToString(),Item.IsOffLine.ToString(),Item.SportBook.Name,Item.Terminal.TerminalId.ToString(),
                                        Item.User.Name,Item.Date.ToShortDateString(), Item.Time.ToString(),Item.DateDrawing.ToShortDateString(),
                                        Item.StatusToString(),Item.AdditionalInfoToString(),Item.Status.Equals((byte)EBetItemStatus.Pending).ToString(),Item.AutoVoid.ToString(), 
                                        Item.TotalAmount.ToString("F2"),Item.WinnerAmount.GetValueOrDefault().ToString("F2"),Item.BetDetails.Count.ToString(),Item.Status.Equals((byte)EBetItemStatus.Winner).ToString()
                              }
                }).ToArray(),
                userdata = new { TotalAmount = TotalAmountKey.ToString("F2"), WinnerAmount = TotalWinnersKey.ToString("F2") }
            };

            return Json(response);

        }

        /// <summary>
        /// Gets the dynamic bet detail lotto data.
        /// </summary>
        /// <param name="sidx">The sidx.</param>
        /// <param name="sord">The sord.</param>
        /// <param name="page">The page.</param>
        /// <param name="rows">The rows.</param>
        /// <returns></returns>
        public ActionResult GetDynamicBetDetailLottoData(string sidx, string sord, int page, int rows)
        {
            // The ticket id comes from the "code" query-string value, not from an action
            // parameter. Convert.ToInt32 gives 0 when the value is absent and throws on
            // non-numeric text.
            int key = Convert.ToInt32(Request.QueryString["code"]);

            List<TabularData> jsonData = new List<TabularData>();

            IQueryable<BetDetail> Query = BetDetailService.GetBetDetails(key);

            int totalRecords = Query.Count();
            // The grid sends 1-based page numbers, while ToPagedList takes a 0-based index.
            int pageIndex = page - 1;
            int pageSize = rows;

            // For example, 5 detail lines with rows = 2 give ceiling(2.5) = 3 pages.
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            var BetDetails = Query.OrderByGridColumn(sidx, sord).ToPagedList(pageIndex, pageSize);

            foreach (BetDetail Item in BetDetails)
            {

                var Cell = new string[]{
                    Item.Id.ToString(), Item.BetType.Name,DetailToHTMLString(Item), DetailToAmountLabel( Item),  Item.WinnerAmount.ToString("F2"),Item.StatusToString()
                };

                jsonData.Add(new TabularData() { id = Item.Id, cell = Cell });
            }

            // A payment record for the ticket fills userdata.message. When there is none, the
            // message stays an empty string.
            PaymentDetail Detail = PaymentDetailService.GetPaymentDetailForLotteryTicket(key);

            string TicketPayedOnBookLabel = string.Empty;

            if (Detail != null)
            {
               SportBook Book= SportBookService.GetSportBook(Detail.AggregatePayment.SportBookId);

               if (Book != null)
               {
                    // The payment moment is the aggregate payment's date plus the payment detail's
                    // time of day.
                    DateTime PaidDate = Detail.AggregatePayment.Date.Add(Detail.Time);
                    TicketPayedOnBookLabel = string.Format("Este ticket fue pagado en la banca {0} en el {1} a las {2}", Book.Name, PaidDate.ToShortDateString(), PaidDate.ToShortTimeString());
               }
               else
               {
                    // When the paying book cannot be loaded, the message reports only the payment
                    // date.
                    TicketPayedOnBookLabel = string.Format("Este ticket ya fue pagado, el {0}", Detail.AggregatePayment.Date.ToShortDateString());
               }
            }

            var response = new { total = totalPages, page = page, records = totalRecords, rows = jsonData.ToArray(), userdata = new { message = TicketPayedOnBookLabel } };



            return Json(response);
        }


        /// <summary>
        /// Details to HTML string.
        /// </summary>
        /// <param name="Source">The source.</param>
        /// <returns></returns>
        private string DetailToHTMLString(BetDetail Source)
        {
            // LottoId holds lottery ids separated by spaces. Each distinct id is matched against
            // the string form of a lottery's Id, and the lottery's name is written on its own
            // line. A blank line and the bet's Numbers follow. For example, "3 5 3" lists the
            // names for lotteries 3 and 5 once each. The full lottery list is fetched on every
            // call, which means once per grid row.
            List<BrineRia.Model.Lottery> Lotteries = LotteryService.GetLotteries().ToList(); 

            var LotteriesIds = Source.LottoId.Split(' ').Distinct();

            StringBuilder Result = new StringBuilder();

            foreach (String LotteryId in LotteriesIds)
            {
                Result.AppendFormat("{0}<br/>", Lotteries.FirstOrDefault(Lottery => Lottery.Id.ToString().Equals(LotteryId)).Name);
            }

            Result.AppendFormat("<br/>{0}", Source.Numbers);

            return Result.ToString();
        }


        /// <summary>
        /// Details to amount label.
        /// </summary>
        /// <param name="Source">The source.</param>
        /// <returns></returns>
        private static String DetailToAmountLabel(BetDetail Source)
        {
            // Shows the amount with two decimals. Bet types that use an exchange unit also get a
            // subtitle: the amount divided by ExchangeUnit, where a unit of zero or less counts as
            // 1, rounded and followed by the type name plus "s". For example, Amount 50 with
            // ExchangeUnit 10 gives "5"; Amount 25 gives 2.5, which Math.Round on a decimal rounds
            // to the even value 2.
            var result = new StringBuilder();

            string unit = Source.BetType.Name;

            result.Append(Source.Amount.ToString("F2"));

            if (Source.BetType.UseExchangeUnit)
            {
                result.AppendFormat("<br/><span class=\"betDetailSubtitle\">{0} {1}</span>", Math.Round(Source.Amount / (decimal)(Source.ExchangeUnit > 0 ? Source.ExchangeUnit : 1)), unit + "s");
            }

            return result.ToString();
        }


        /// <summary>
        /// Gets the bet statuses.
        /// </summary>
        /// <returns></returns>
        public JsonResult GetBetStatuses()
        {
            // Each enumeration pair becomes an option for the client, with the pair's Value as id
            // and its Key as the display name.
            return Json(Enumerations.GetBetItemStatus(true).Select(element => new {
                id = element.Value,
                name = element.Key
            }));
        }

        /// <summary>
        /// Maps pairs the same way as GetBetStatuses, using the additional-info enumeration.
        /// </summary>
        public JsonResult GetAdditionalInfos()
        {
            return Json(Enumerations.GetLotteryBetAdditionalInfos().Select(Element => new {
                id = Element.Value,
                name = Element.Key
            }));
        }


        /// <summary>
        /// Voiding needs a second user who exists for the current principal and holds
        /// "Administrador Loterias"; otherwise the fixed error message is returned and the service
        /// is never called.
        /// </summary>
        public JsonResult VoidBet(int betId, string adminUser, string authPassword)
        {
            UserData adminUserData = MembershipService.GetUser(adminUser, User);

            if (adminUserData == null ||
                !MembershipService.GetRolesForUser(adminUser).Contains("Administrador Loterias"))
                return Json("Usuario administrativo invalido");

            // A null TokenPin is compared as an empty string, and ForceOTP set to true always
            // makes the flag false. Both the flag and the raw password go to the service.
            var currentIsAuthorized = (adminUserData.Data.TokenPin ?? string.Empty).Equals(authPassword) && (!adminUserData.Data.ForceOTP);                       

            // The signed-in user's name is passed along with the admin's membership
            // ProviderUserKey, which the cast requires to be a Guid.
            string message = BuildVoidBetReturnMessage(BetService.VoidBet(betId, Membership.GetUser().UserName, (Guid)adminUserData.User.ProviderUserKey, authPassword, currentIsAuthorized));

            return Json(message);
        }


        /// <summary>
        /// Follows the same admin check, PIN flag and service call pattern as VoidBet, then maps
        /// the payment result code to a message.
        /// </summary>
        public JsonResult PayBet(int betId, string adminUser, string authPassword)
        {
            UserData adminUserData = MembershipService.GetUser(adminUser, User);

            if (adminUserData == null ||
                !MembershipService.GetRolesForUser(adminUser).Contains("Administrador Loterias"))
                return Json("Usuario administrativo invalido");

            var currentIsAuthorized = (adminUserData.Data.TokenPin ?? string.Empty).Equals(authPassword) && (!adminUserData.Data.ForceOTP);

            string message = BuildPayBetReturnMessage(BetService.PayBet(betId, Membership.GetUser().UserName, (Guid)adminUserData.User.ProviderUserKey, authPassword, currentIsAuthorized));

            return Json(message);
        }

        /// <summary>
        /// Numbers the bets.
        /// </summary>
        /// <returns></returns>
        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Administrador Loterias,Loteria")]
        public ActionResult NumberBets(GetBetsParameters parameters)
        {
            // Only renders the view with the posted parameters as its model.
            return View(parameters);
        }


        /// <summary>
        /// Searches the bets by number.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="rows">The rows.</param>
        /// <param name="sidx">The sidx.</param>
        /// <param name="sord">The sord.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        public JsonResult NumberBetsSearch(int page, int rows, string sidx, string sord, GetBetsParameters parameters)
        {
            int paginatorSize;

            // The service does the filtering, sorting and 0-based paging, and reports the total
            // match count through paginatorSize.
            IEnumerable<BetDetail> Items = BetService.GetBets(page - 1, rows, sidx, sord, parameters, out paginatorSize);

            int totalPages = (int)Math.Ceiling((float)paginatorSize / (float)rows);


            // Rows are keyed by detail id. Most cells come from the parent bet, and the last cell
            // is the HTML list of lottery names and numbers.
            var response = new
            {
                total = totalPages,
                page = page,
                records = paginatorSize,
                rows = Items.Select(Item => new
                {
                    id = Item.Id,
                    cell = new string[] { 
                                Item.Bet.StoringCenter.Name,Item.Bet.SportBook.Name,Item.Bet.Terminal.TerminalId.ToString(),
                                Item.Bet.Id.ToString(), Item.Bet.AuditNumber.ToString(), Item.Bet.Date.ToShortDateString(), Item.Bet.Time.ToString(),
                                Item.Amount.ToString("F2"),
                                Item.Bet.IsOffLine.ToString(),
                                DetailToHTMLString(Item)
                    }
                }).ToArray()
            };

            return Json(response);
        }

        #region Helper Methods



        /// <summary>
        /// Builds the void bet return message.
        /// </summary>
        /// <param name="ExecutionResult">The execution result.</param>
        /// <returns></returns>
        private static string BuildVoidBetReturnMessage(ComposedVoidBetResult ExecutionResult)
        {
          
            // Each known void result gets its own Spanish message. Any other value falls through
            // to "Resultado no definido".
            switch (ExecutionResult.Result)
            {
                case VoidBetResult.TicketNoExiste:
                    {
                       return string.Format("El Ticket {0} no existe", ExecutionResult.BetId);
                    } case VoidBetResult.TicketNoPendiente:
                    {
                        return string.Format("El Ticket {0} no esta pendiente", ExecutionResult.BetId);
                    }
                case VoidBetResult.Ok:
                    {
                        return string.Format("Ticket {0} anulado exitosamente", ExecutionResult.BetId);
                    }
                case VoidBetResult.ConditionararJugadaNoSePuedeAnular:
                    {
                        return string.Format("Error. Las loterias del ticket {0} ya cerraron", ExecutionResult.BetId);
                    }
                case VoidBetResult.NotAuthorized:
                    {
                        return string.Format("El usuario y la contraseña de autorización no son validas");
                    }
            }

            return "Resultado no definido";
        }

        /// <summary>
        /// Builds the pay bet return message.
        /// </summary>
        /// <param name="ExecutionResult">The execution result.</param>
        /// <returns></returns>
        private static string BuildPayBetReturnMessage(ComposedPayBetResult ExecutionResult)
        {

            // Each of the payment result codes handled here maps to a fixed Spanish message. Only
            // Ok includes the ticket id, and any unlisted value falls through to "Resultado no
            // definido".
            switch (ExecutionResult.Result)
            {
                case PayBetResult.Ok:
                    {
                        return string.Format("Ticket {0} pagado exitosamente", ExecutionResult.BetId);
                    } case PayBetResult.TerminalNoExistente:
                    {
                        return string.Format("La terminal asociada al ticket ya no existe");
                    }
                case PayBetResult.TerminalNoCoincideBancaTerminal:
                    {
                        return string.Format("La terminal y la banca ya no corresponden");
                    }
                case PayBetResult.TerminalNoCoincideConsorcioTerminal:
                    {
                        return string.Format("La terminal y el consorcio ya no corresponden");
                    }
                case PayBetResult.UsuarioNoExiste:
                    {
                        return string.Format("El usuario ya no existe");
                    }
                case PayBetResult.TerminalNoHabilitada:
                    {
                        return string.Format("La terminal no esta habilitada");
                    }
                case PayBetResult.TicketYaFuePagado:
                    {
                        return string.Format("El ticket ya se pago");
                    }
                case PayBetResult.TicketNoEsGanador:
                    {
                        return string.Format("El ticket no es ganador");
                    }
                case PayBetResult.TicketEsMuyAntiguo:
                    {
                        return string.Format("El ticket es muy antiguo. ya no debe pagarse");
                    }
                case PayBetResult.ErrorInterno:
                    {
                        return string.Format("Error interno");
                    }
                case PayBetResult.TicketNoExiste:
                    {
                        return string.Format("El ticket no existe");
                    }
                case PayBetResult.NotAuthorized:
                    {
                        return string.Format("El usuario y la contraseña de autorización no son validas");
                    }
            }

            return "Resultado no definido";
        }

        #endregion
    }
}
