/*
 * Queries bets as IQueryable, by game or over a number of days, and totals tickets by an optional
 * date, sportsbook and status.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Security.Principal;
using BrineRia.Model;

namespace Gambling.Models
{
	public interface IBetService
	{
        IQueryable<Bet> GetQueryableBets();
        IQueryable<Bet> GetBetsByGame(Int32 gameId);
		Bet GetBet(Int32 Code);
        TicketTotals GetBetTotals(DateTime? date, int? sportBookId, Constants.BetStatus? ticketStatus);
		IQueryable<Bet> GetBetsByTimeSpan(int numberOfDays);
		IQueryable<BetDetail> GetBetTypesByTimeSpan(int numberOfDays);
	}
}
