using System;
using System.Collections.Generic;

namespace Gambling.Models
{
    public interface ITeamAliasService
    {
        /// <summary>
        /// Throws a RulesException when the alias is not valid in the division.
        /// </summary>
        Boolean ValidateTeamAlias(TeamAlias TeamAlias, Int32 DivisionId);
        List<TeamAlias> GetTeamAliases();
        List<TeamAlias> GetTeamAliasesByPrintName(String printName, Int32 howMany);
        List<TeamAlias> GetTeamAliasesByDisplayName(String displayName, Int32 howMany);
        /// <summary>
        /// Aliases of the division matching QueryString, leaving out OppositeAliasId.
        /// </summary>
        List<TeamAlias> GetAvailableTeamAliasForDay(String QueryString, Int32 DivisionId, Int32? OppositeAliasId, DateTime Date);
        List<TeamAlias> GetTeamAliasesByDivision(Int32 DivisionCode);
        /// <summary>
        /// Paged, sorted and searched. RecordsFound is the total before paging.
        /// </summary>
        List<TeamAlias> GetTeamAliases(
            Int32 PageIndex,
            Int32 PageSize,
            String SortColumnName,
            String SortColumnOrder,
            String SearchText,
            out Int32 RecordsFound);
        /// <summary>
        /// howMany caps the number returned.
        /// </summary>
        List<TeamAlias> GetRecentTeamAliases(Int32 howMany);

        TeamAlias GetTeamAlias(Int32 Id);
        TeamAlias GetTeamAliasByEntityCode(Int32 Code);
        Boolean AddTeamAlias(TeamAlias TeamAliasToAdd, Int32 TeamCode);
        Boolean UpdateTeamAlias(TeamAlias TeamAliasToEdit, Int32 TeamCode);
        Boolean DeleteTeamAlias(Int32 Id);
        /// <summary>
        /// False when no code could be had for the sport.
        /// </summary>
        Boolean GetNextTeamAliasId(out Int32 nextId, Int32 sportId);
    }
}
