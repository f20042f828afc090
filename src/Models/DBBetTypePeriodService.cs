using System;
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;

namespace Gambling.Models
{
    /// <summary>
    /// Reads the bet type periods (game, halves, quarters...), a fixed list the bet types and
    /// defined game points refer to.
    /// </summary>
    public class DBBetTypePeriodService : IBetTypePeriodService
    {
        protected GamblingEntities _db;

        public DBBetTypePeriodService()
        {
            _db = ServiceLocator.Current.GetInstance<GamblingEntities>();
        }

        /// <summary>
        /// Every period, ordered by frequency and then by index inside the frequency.
        /// </summary>
        public List<BetTypePeriod> GetBetTypePeriods()
        {
            return _db.BetTypePeriodSet
                .OrderBy(P => P.Frequency)
                .ThenBy(P => P.PeriodIndex)
                .ToList();
        }

        /// <summary>
        /// PageIndex starts at 0, so page 2 of size 10 skips 20 rows.
        /// </summary>
        public List<BetTypePeriod> GetBetTypePeriods(int PageIndex, int PageSize, out int RecordsFound)
        {
            RecordsFound = _db.BetTypePeriodSet.Count();
            return _db.BetTypePeriodSet
                .OrderBy(P => P.Id)
                .Skip(PageIndex * PageSize)
                .Take(PageSize)
                .ToList();
        }

        /// <summary>
        /// Same paging as above, only the periods whose name contains SearchText.
        /// </summary>
        public List<BetTypePeriod> GetBetTypePeriods(int PageIndex, int PageSize, out int RecordsFound, string SearchText)
        {
            SearchText = SearchText ?? string.Empty;
            RecordsFound = _db.BetTypePeriodSet.Count(P => P.Name.Contains(SearchText));
            return _db.BetTypePeriodSet
                .Where(P => P.Name.Contains(SearchText))
                .OrderBy(P => P.Id)
                .Skip(PageIndex * PageSize)
                .Take(PageSize)
                .ToList();
        }

        /// <summary>
        /// Returns null when no period has this Id.
        /// </summary>
        public BetTypePeriod GetBetTypePeriod(int Code)
        {
            return _db.BetTypePeriodSet.FirstOrDefault(P => P.Id == Code);
        }
    }
}
