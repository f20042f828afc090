/*
 * Serves lottery tickets from LottoEntities: unpaged listings, a paged search over single plays,
 * and paying and voiding. Pay and void share one gate: unless the caller says it is already
 * authorised, VerifyOTP must accept the administrator's one-time password through a stored
 * procedure. PayBet runs CheckPayment, then records a PaymentDetail under the sportbook's
 * AggregatePayment for today, creating that aggregate if needed, and marks the ticket paid in a
 * single SaveChanges. VoidBet checks that the ticket exists, is pending and has no closed lottery
 * (AnyLotteryClosed) before voiding it and all its plays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using BrineRia.Core.Services.Lotto;
using BrineRia.Lotto.Services.Lotto;
using BrineRia.Lotto.Services.Lotto.LotteryProceduresTableAdapters;
using BrineRia.Model;
using BrineRia.Model.Lotto.Extensions;
using BrineRia.Model.Tracking;
using CommonServiceLocator;

namespace BrineRia.Services.Lotto
{
    /// <summary>
    /// Lottery tickets: the listing, the search by played number, and paying and voiding a ticket
    /// with an administrator's authorisation.
    /// </summary>
    public class BetService : IBetService
    {
        private readonly LottoEntities _db;

        public BetService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        /// <summary>
        /// Eager-loads the sportbook, terminal, user and plays. The query is not run here, so
        /// callers can add filters, as the storing-center overload does.
        /// </summary>
        public IQueryable<Bet> GetBets()
        {
            return _db.Bets.Include("SportBook").Include("Terminal").Include("User").Include("BetDetails");
        }

        /// <summary>
        /// The tickets sold in the sportbooks of one storing center.
        /// </summary>
        public IQueryable<Bet> GetBets(Int32 StoringCenterId)
        {
            return GetBets().Where(Bet => Bet.StoringCenterId == StoringCenterId);
        }

        /// <summary>
        /// The plays of tickets not voided that match the played number, lottery, bet type and draw
        /// dates given, one page of them.
        /// </summary>
        public IEnumerable<BetDetail> GetBets(Int32 PageIndex, Int32 PageSize, String SortColumn, String SortOrder, GetBetsParameters Parameters, out Int32 TotalRecords)
        {
            // Voided tickets are excluded up front. Every filter below is added only when its
            // parameter is set, and a null Parameters object means no extra filters.
            IQueryable<BetDetail> Query = _db.BetDetails.Include("Bet.StoringCenter").Include("Bet.SportBook").Include("Bet.Terminal")
                                             .Where(Detail => Detail.Bet.Status != (byte)EBetItemStatus.Void);
            Parameters = Parameters ?? new GetBetsParameters();

            // Both bounds are cut to midnight and are inclusive. They are computed outside the
            // lambdas so that the query receives plain date values.
            if (Parameters.StartDate.HasValue)
            {
                DateTime Start = Parameters.StartDate.Value.Date;
                Query = Query.Where(Detail => Detail.Bet.DateDrawing >= Start);
            }
            if (Parameters.EndDate.HasValue)
            {
                DateTime End = Parameters.EndDate.Value.Date;
                Query = Query.Where(Detail => Detail.Bet.DateDrawing <= End);
            }
            if (!String.IsNullOrEmpty(Parameters.Numbers))
            {
                // Numbers are stored as their two-digit pairs run together ("12-34" is "1234").
                string Numbers = new string(Parameters.Numbers.Where(Char.IsDigit).ToArray());
                // Input with no digits at all becomes an empty string and then matches only plays
                // whose Numbers is empty.
                Query = Query.Where(Detail => Detail.Numbers == Numbers);
            }
            // Zero or a negative lottery or bet type id counts as no filter.
            if (Parameters.LotteryId.HasValue && Parameters.LotteryId.Value > 0)
            {
                // LottoId lists the lotteries of the play separated by spaces.
                string LotteryId = " " + Parameters.LotteryId.Value + " ";
                // Padding both sides with spaces matches whole ids only. Lottery 2 looks for " 2
                // ", which is not found in " 3 12 ", whereas a bare Contains("2") would match 12.
                Query = Query.Where(Detail => (" " + Detail.LottoId + " ").Contains(LotteryId));
            }
            if (Parameters.BetTypeId.HasValue && Parameters.BetTypeId.Value > 0)
            {
                int BetTypeId = Parameters.BetTypeId.Value;
                Query = Query.Where(Detail => Detail.BetTypeId == BetTypeId);
            }

            // Counted after filtering but before ordering and paging, so TotalRecords is the size
            // of the whole result, not of the page.
            TotalRecords = Query.Count();

            // Only a property path of BetDetail is accepted as the sort column; anything else sorts by Id.
            string Ordering = IsPropertyPath(typeof(BetDetail), SortColumn) ? SortColumn : "Id";
            // SortOrder matches "desc" in any letter case; anything else, null included, sorts
            // ascending. For example, column "Bet.DateDrawing" with "DESC" gives "Bet.DateDrawing
            // descending", while column "Foo" gives "Id ascending".
            Ordering += "desc".Equals(SortOrder, StringComparison.OrdinalIgnoreCase) ? " descending" : " ascending";

            // PageIndex starts at zero: index 2 with size 20 skips 40 plays and takes the next 20.
            // System.Linq.Dynamic.Core parses the ordering string, and ToList runs the query
            // before returning.
            return Query.OrderBy(Ordering).Skip(PageIndex * PageSize).Take(PageSize).ToList();
        }

        /// <summary>
        /// Reports the outcome in a PayBetResult instead of throwing. NotAuthorized and every
        /// CheckPayment reason return before anything is written.
        /// </summary>
        public ComposedPayBetResult PayBet(Int32 BetId, String UserName, Guid AdminUserId, String AuthPassword, Boolean IsAuthorized)
        {
            var Result = new ComposedPayBetResult { BetId = BetId };

            // When IsAuthorized is true the password is not checked at all; otherwise the one-time
            // password must verify.
            if (!IsAuthorized && !VerifyOTP(AdminUserId, AuthPassword))
            {
                Result.Result = PayBetResult.NotAuthorized;
                return Result;
            }

            // Terminal and User are loaded here because CheckPayment reads them.
            var Bet = _db.Bets.Include("Terminal").Include("User").FirstOrDefault(Item => Item.Id == BetId);
            Result.Result = CheckPayment(Bet);
            if (Result.Result != PayBetResult.Ok)
                return Result;

            try
            {
                DateTime Now = DateTime.Now, Today = Now.Date;
                // There is one aggregate per sportbook and calendar day, keyed on midnight of the
                // current time. Soft-deleted aggregates are ignored, so a new one is created
                // beside them.
                var Aggregate = _db.AggregatePayments.FirstOrDefault(Item => Item.SportBookId == Bet.SportBookId && Item.Date == Today && Item.Status != (byte)Status.Deleted);
                if (Aggregate == null)
                {
                    Aggregate = new AggregatePayment { SportBookId = Bet.SportBookId, Date = Today, Status = (byte)Status.Active };
                    Stamp(Aggregate, UserName, Now);
                    // The new aggregate is only added to the context here; the same SaveChanges
                    // that stores the payment inserts it.
                    _db.AddToAggregatePayments(Aggregate);
                }

                // The payment refers to its aggregate through the navigation property, so the
                // aggregate's key is filled in when both are saved together. A missing winner
                // amount is paid as 0.
                var Payment = new PaymentDetail
                {
                    AggregatePayment = Aggregate,
                    BetId = Bet.Id,
                    Amount = Bet.WinnerAmount ?? 0,
                    Time = Now.TimeOfDay,
                    Status = (byte)Status.Active
                };
                Stamp(Payment, UserName, Now);
                _db.AddToPaymentDetails(Payment);

                // CheckPayment tests the Paid status on any later attempt, along with the payment
                // rows.
                Bet.Status = (byte)EBetItemStatus.Paid;
                Bet.ModifiedBy = UserName;
                Bet.ModifiedDate = Now;

                // One SaveChanges writes the aggregate, the payment and the ticket status
                // together.
                _db.SaveChanges();
            }
            catch (Exception)
            {
                // Any failure while building or saving is reported as ErrorInterno; the exception
                // is not rethrown.
                Result.Result = PayBetResult.ErrorInterno;
            }

            return Result;
        }

        /// <summary>
        /// Uses the same authorisation gate as PayBet. The checks then run in order (ticket exists,
        /// still pending, no lottery closed), and the first failure is returned.
        /// </summary>
        public ComposedVoidBetResult VoidBet(Int32 BetId, String UserName, Guid AdminUserId, String AuthPassword, Boolean IsAuthorized)
        {
            var Result = new ComposedVoidBetResult { BetId = BetId };

            if (!IsAuthorized && !VerifyOTP(AdminUserId, AuthPassword))
            {
                Result.Result = VoidBetResult.NotAuthorized;
                return Result;
            }

            // The plays are loaded so they can be voided with the ticket, and so AnyLotteryClosed
            // can read their lotteries.
            var Bet = _db.Bets.Include("BetDetails").FirstOrDefault(Item => Item.Id == BetId);
            if (Bet == null)
            {
                Result.Result = VoidBetResult.TicketNoExiste;
                return Result;
            }
            if (Bet.Status != (byte)EBetItemStatus.Pending)
            {
                Result.Result = VoidBetResult.TicketNoPendiente;
                return Result;
            }
            if (AnyLotteryClosed(Bet))
            {
                Result.Result = VoidBetResult.ConditionararJugadaNoSePuedeAnular;
                return Result;
            }

            // The ticket and all its plays share one timestamp.
            DateTime Now = DateTime.Now;
            Bet.Status = (byte)EBetItemStatus.Void;
            Bet.ModifiedBy = UserName;
            Bet.ModifiedDate = Now;
            foreach (var Detail in Bet.BetDetails)
            {
                Detail.Status = (byte)EBetItemStatus.Void;
                Detail.ModifiedBy = UserName;
                Detail.ModifiedDate = Now;
            }
            _db.SaveChanges();

            Result.Result = VoidBetResult.Ok;
            return Result;
        }

        /// <summary>
        /// Why the ticket cannot be paid, or Ok.
        /// </summary>
        private PayBetResult CheckPayment(Bet Bet)
        {
            // Checks run in this order and the first failure wins. For example, a ticket whose
            // terminal is deleted reports TerminalNoExistente even if it was already paid.
            if (Bet == null)
                return PayBetResult.TicketNoExiste;
            // A deleted terminal counts as missing. One that exists but is not Enabled is reported
            // separately below as TerminalNoHabilitada.
            if (Bet.Terminal == null || Bet.Terminal.Status == (byte)Status.Deleted)
                return PayBetResult.TerminalNoExistente;
            // The terminal must belong to the same sportbook and storing center as the ticket.
            if (Bet.Terminal.SportBookId != Bet.SportBookId)
                return PayBetResult.TerminalNoCoincideBancaTerminal;
            if (Bet.Terminal.StoringCenterId != Bet.StoringCenterId)
                return PayBetResult.TerminalNoCoincideConsorcioTerminal;
            if (Bet.User == null || Bet.User.Status == (byte)Status.Deleted)
                return PayBetResult.UsuarioNoExiste;
            if (Bet.Terminal.Status != (byte)EntityStatus.Enabled)
                return PayBetResult.TerminalNoHabilitada;
            // A ticket counts as paid when its status says so or when any non-deleted payment row
            // exists for it; either one is enough.
            if (Bet.Status == (byte)EBetItemStatus.Paid || _db.PaymentDetails.Any(Payment => Payment.BetId == Bet.Id && Payment.Status != (byte)Status.Deleted))
                return PayBetResult.TicketYaFuePagado;
            // Only Winner tickets pass, since Paid was caught above and every other status fails
            // here.
            if (Bet.Status != (byte)EBetItemStatus.Winner)
                return PayBetResult.TicketNoEsGanador;

            // A winning ticket is paid within the days the settings allow after its draw.
            var Settings = _db.SettingsSet.OrderBy(Item => Item.Id).FirstOrDefault();
            // The settings are the first row by Id; no row, or 0 days or fewer, turns expiry off.
            // With 30 days and a draw on day D, the ticket can still be paid on D+30 and is too
            // old from D+31.
            if (Settings != null && Settings.TicketExpirationDays > 0 && Bet.DateDrawing.Date.AddDays(Settings.TicketExpirationDays) < DateTime.Now.Date)
                return PayBetResult.TicketEsMuyAntiguo;

            return PayBetResult.Ok;
        }

        /// <summary>
        /// True when the ticket's draw day has passed, or when a lottery of its plays has already
        /// closed today (or does not play today).
        /// </summary>
        private bool AnyLotteryClosed(Bet Bet)
        {
            // Compared by day only. A draw on an earlier day counts as closed and a later day as
            // still open; only today's draws check lottery closing times.
            DateTime Now = DateTime.Now;
            if (Bet.DateDrawing.Date < Now.Date)
                return true;
            if (Bet.DateDrawing.Date > Now.Date)
                return false;

            // Each space-separated token of LottoId must be an integer, or Int32.Parse throws; a
            // null LottoId adds none. If no play names a lottery, the list is empty and the ticket
            // counts as open.
            var LotteryIds = Bet.BetDetails.SelectMany(Detail => (Detail.LottoId ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                                           .Distinct().Select(Int32.Parse).ToList();
            // Ids with no Lottery row are missing from this list and so never block voiding.
            var Lotteries = _db.Lotteries.Where(Lottery => LotteryIds.Contains(Lottery.Id)).ToList();

            return Lotteries.Any(Lottery =>
            {
                // A lottery with no close time for today's weekday counts as closed. Otherwise it
                // is closed once the time of day reaches its close time, so with a 14:00 close,
                // 14:00 itself is already closed.
                TimeSpan? CloseTime = Lottery.GetCloseTime(Now.DayOfWeek);
                return !CloseTime.HasValue || Now.TimeOfDay >= CloseTime.Value;
            });
        }

        /// <summary>
        /// The administrator's one-time password, checked by spOTPVerifyOTP.
        /// </summary>
        private static bool VerifyOTP(Guid AdminUserId, String AuthPassword)
        {
            // The typed DataTable receives the procedure's rows, but only its return value is
            // used.
            var VerificationResultDataset = new LotteryProcedures.spOTPVerifyOTPDataTable();
            var Adapter = new spOTPVerifyOTPTableAdapter();
            Adapter.VerifyOTP(VerificationResultDataset, AdminUserId.ToString(), AuthPassword);
            // The password counts as verified only when the procedure returns 1.
            return (int)Adapter.GetReturnValue() == 1;
        }

        /// <summary>
        /// Sets the creation and modification fields to the same user and time, for rows created in
        /// this class.
        /// </summary>
        private static void Stamp(ITrackable Entity, String UserName, DateTime Now)
        {
            Entity.CreationDate = Now;
            Entity.CreatedBy = UserName;
            Entity.ModifiedDate = Now;
            Entity.ModifiedBy = UserName;
        }

        /// <summary>
        /// Walks the path one public instance property at a time, matching letter case exactly.
        /// "Bet.DateDrawing" passes if BetDetail has Bet and Bet's type has DateDrawing.
        /// "bet.DateDrawing", an empty segment as in "Bet..Id", and a null or empty path all fail.
        /// </summary>
        private static bool IsPropertyPath(Type Type, string Path)
        {
            if (String.IsNullOrEmpty(Path))
                return false;
            foreach (var Member in Path.Split('.'))
            {
                var Property = Type.GetProperty(Member, BindingFlags.Public | BindingFlags.Instance);
                if (Property == null)
                    return false;
                Type = Property.PropertyType;
            }
            return true;
        }
    }
}
