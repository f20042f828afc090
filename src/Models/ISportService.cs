/*
 * Contract for Sport records: listing, paged search, lookup by code, and add, update and delete,
 * where add and update also take posted form values and a list of enabled bet type ids.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Gambling.Models
{
    public interface ISportService
    {
        List<Sport> GetSports();
        /// <summary>
        /// Here RecordsFound comes before the search text, the reverse of the sorted overload
        /// below.
        /// </summary>
        List<Sport> GetSports(
            Int32 PageIndex,
            Int32 PageSize,
            out Int32 RecordsFound,
            String searchInput);
        List<Sport> GetSports(
            Int32 PageIndex,
            Int32 PageSize,
            String SortColumnName,
            String SortColumnOrder,
            String SearchText,
            out Int32 RecordsFound);

        Sport GetSport(Int32 Code);
        Boolean AddSport(Sport SportToAdd, NameValueCollection Form, List<Int32> EnabledBetTypes);
        Boolean UpdateSport(Sport SportToEdit, NameValueCollection Form, List<Int32> EnabledBetTypes);
        Boolean DeleteSport(Int32 Code);
    }
}
