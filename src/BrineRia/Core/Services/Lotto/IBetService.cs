using System;
using System.Collections.Generic;
using System.Linq;
using BrineRia.Model;

namespace BrineRia.Core.Services.Lotto
{
    /// <summary>
    /// Lottery tickets.
    /// </summary>
    public interface IBetService
    {
        IQueryable<Bet> GetBets();
        IQueryable<Bet> GetBets(Int32 StoringCenterId);
        IEnumerable<BetDetail> GetBets(Int32 PageIndex, Int32 PageSize, String SortColumn, String SortOrder, GetBetsParameters Parameters, out Int32 TotalRecords);
        /// <summary>
        /// Pays the ticket on behalf of UserName, authorised by the administrator AdminUserId with
        /// AuthPassword; IsAuthorized tells that the password was already accepted as the
        /// administrator's token pin, otherwise it is checked as a one-time password.
        /// </summary>
        ComposedPayBetResult PayBet(Int32 BetId, String UserName, Guid AdminUserId, String AuthPassword, Boolean IsAuthorized);
        /// <summary>
        /// Voids the ticket; the authorisation works as in PayBet.
        /// </summary>
        ComposedVoidBetResult VoidBet(Int32 BetId, String UserName, Guid AdminUserId, String AuthPassword, Boolean IsAuthorized);
    }
}
