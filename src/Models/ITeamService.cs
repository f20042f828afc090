/*
 * Contract for Team records: all of them, those of one sport, paged search, the most recent up to
 * a count, lookup by code, add and update with posted form values, and delete.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Gambling.Models
{
    public interface ITeamService
    {
        List<Team> GetTeams();
        List<Team> GetTeamsBySport(Int32 sportId);
        /// <summary>
        /// In this overload RecordsFound comes before SearchText, the reverse of the sorted
        /// overload below.
        /// </summary>
        List<Team> GetTeams(
            Int32 PageIndex,
            Int32 PageSize,
            out Int32 RecordsFound,
            String SearchText);
        List<Team> GetTeams(
            Int32 PageIndex,
            Int32 PageSize,
            String SortColumnName,
            String SortColumnOrder,
            String SearchText,
            out Int32 RecordsFound);
        List<Team> GetRecentTeams(Int32 howMany);

        Team GetTeam(Int32 Code);
        Boolean AddTeam(Team TeamToAdd, NameValueCollection Form);
        Boolean UpdateTeam(Team TeamToEdit, NameValueCollection Form);
        Boolean DeleteTeam(Int32 Id);
    }
}
