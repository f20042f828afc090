/*
 * Manages teaser setups: paged, sorted and searched lists, recent entries, and per-division
 * queries and copies. Add, update and delete are tied to a division and a bet type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using BrineRia.Model;

namespace Gambling.Models
{
    public interface ISetupTeaserService
    {
        List<SetupTeaser> GetSetupTeasers(
            Int32 pageIndex,
            Int32 pageSize,
            String sortColumnName,
            String sortColumnOrder,
            String searchText,
            out Int32 recordsFound);
        List<SetupTeaser> GetRecentSetupTeasers(Int32 howMany);
        IQueryable<SetupTeaser> GetSetupTeasersByDivision(int divisionId);
        /// <summary>
        /// Returns a CopyEntitiesResult with the copy outcome and the number of entities skipped.
        /// </summary>
        CopyEntitiesResult CopySetupTeasersByDivision(Int32 sourceDivisionId, Int32 targetDivisionId);
        SetupTeaser GetSetupTeaser(Int32 id);
        Boolean AddSetupTeaser(SetupTeaser setupTeaserToAdd, Int32 divisionId, Int32 betTypeId);
        /// <summary>
        /// The division is named divisionCode here and divisionId in the add method.
        /// </summary>
        Boolean UpdateSetupTeaser(SetupTeaser setupTeaserToEdit, Int32 divisionCode, Int32 betTypeId);
        Boolean DeleteSetupTeaser(Int32 id);
    }
}
