/*
 * Manages sportsbooks: mapping from view models, lists by company or storing center, and a paged,
 * sorted list. It also covers validation, add, update and delete, daily sales totals, copying
 * ticket type limits between sportsbooks, and ticket totals per company.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using BrineRia.Model;
using Gambling.ViewModels;
using Gambling.Handlers;
using Gambling.Models.ViewModels.General;

using Gambling.Models;

namespace Gambling.Models
{
    public interface ISportBookService
    {     
        List<SportBook> GetSportBooks();        
        SportBook Map(SportBookViewModel ViewModel);
        List<SportBook> GetSportBooksByCompany(Int32 CompanyId);

        List<SportBook> GetSportBooks(
            Int32 PageIndex,
            Int32 PageSize,
            String SortColumnName,
            String SortColumnOrder,
            String SearchText,
            out Int32 RecordsFound);
        /// <summary>
        /// Single lookup by id.
        /// </summary>
        SportBook GetSportBook(Int32 Id);
        Boolean ValidateSportBook(SportBook SportBookToValidate);
        /// <summary>
        /// One add overload takes the posted form and returns a Boolean; the other returns a
        /// SportBook.
        /// </summary>
        Boolean AddSportBook(SportBook SportBookToAdd, NameValueCollection Form);
        SportBook AddSportBook(SportBook SportBook);
        Boolean UpdateSportBook(SportBook SportbookToUpdate, NameValueCollection Form);
        Boolean DeleteSportBook(Int32 Id);

        IQueryable<SportBookDailySalesTotal> GetSportBookDailySalesTotals();

        List<SportBook> GetSportBooksByStoringCenter(Int32 StoringCenterId);

        /// <summary>
        /// Copies ticket type limits from one source sportsbook to the listed target ids and
        /// reports the outcome and the number skipped.
        /// </summary>
        CopyEntitiesResult CopyTicketTypeLimitsAmongSportBooks(Int32 SourceSportBookId, List<Int32> TargetSportBookIds);

        IEnumerable<TicketTypeLimitTotal> GetTicketTotalsByCompany(Int32 CompanyId, Int32 IgnoreMerchantId);
    }
}
