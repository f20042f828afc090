/*
 * Manages SetupTeaser rows: paged search across division, sport, bet type and period names,
 * lookups that eagerly load Division.Sport and BetType.Period, soft delete through Status 0, and
 * copying between divisions. The context, division service and bet-type service come from the
 * service locator and are shared by all methods. A teaser is keyed by division, bet type and
 * PickItems. Validation rejects a second row with the same three values, and copying skips source
 * teasers whose bet type and PickItems already exist in the target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using System.Text.RegularExpressions;
using CommonServiceLocator;
using BrineRia.Model.Tracking;

namespace Gambling.Models
{
    public class DBSetupTeaserService : ISetupTeaserService
    {
        /// <summary>
        /// The constructor replaces this initializer's context with the locator's instance, and the
        /// methods use that instance.
        /// </summary>
        protected GamblingEntities _db = new GamblingEntities();
        protected IDivisionService DivisionProvider;
        protected IBetTypeService BetTypeProvider;

        public DBSetupTeaserService()
        {
            _db = ServiceLocator.Current.GetInstance<GamblingEntities>();
            DivisionProvider = ServiceLocator.Current.GetInstance<IDivisionService>();
            BetTypeProvider = ServiceLocator.Current.GetInstance<IBetTypeService>();
        }

        public List<SetupTeaser> GetSetupTeasers(int pageIndex, int pageSize, string sortColumnName, string sortColumnOrder, string searchText, out int recordsFound)
        {
            // One SearchText parameter serves all four LIKE tests. A row counts when any of the
            // four names contains the text and the row is not deleted. Paging is ignored here.
            recordsFound = _db.SetupTeaserSet.Where("( it.Division.Name like @SearchText or it.Division.Sport.Name like @SearchText or " +
                "it.BetType.Name like @SearchText or it.BetType.Period.Name like @SearchText ) and it.Status != @DeleteStatus",
                new ObjectParameter("SearchText", "%" + searchText + "%"),
                new ObjectParameter("DeleteStatus", Convert.ToByte(0))).Select(C => C).Count();

            // Dot-path Include loads Division with its Sport and BetType with its Period, so the
            // searched names are available on the returned objects. Paging skips pageIndex times
            // pageSize rows.
            return _db.SetupTeaserSet
                .Include("Division.Sport")
                .Include("BetType.Period")
                .Where("( it.Division.Name like @SearchText or it.Division.Sport.Name like @SearchText or " +
                    "it.BetType.Name like @SearchText or it.BetType.Period.Name like @SearchText ) and it.Status != @DeleteStatus",
                    new ObjectParameter("SearchText", "%" + searchText + "%"),
                    new ObjectParameter("DeleteStatus", Convert.ToByte(0)))
                .OrderBy(BuildSortExpression(sortColumnName, sortColumnOrder))
                .Skip(pageIndex * pageSize)
                .Take(pageSize)
                .Select(C => C)
                .ToList();
        }

        /// <summary>
        /// Accepts only dot-separated identifiers as the column and falls back to Id otherwise.
        /// Only "desc" gives DESC. Example: ("BetType.Period.Name", "desc") gives
        /// "it.BetType.Period.Name DESC".
        /// </summary>
        private static string BuildSortExpression(string sortColumnName, string sortColumnOrder)
        {
            string column = sortColumnName != null && Regex.IsMatch(sortColumnName, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$") ? sortColumnName : "Id";
            string order = string.Equals(sortColumnOrder, "desc", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
            return "it." + column + " " + order;
        }

        /// <summary>
        /// Returns null for an unknown id, and deleted rows are included.
        /// </summary>
        public SetupTeaser GetSetupTeaser(int id)
        {
            return _db.SetupTeaserSet
                .Include("Division.Sport")
                .Include("BetType.Period")
                .Where(c => c.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// Has no Status filter, so soft-deleted teasers can appear among the newest.
        /// </summary>
        public List<SetupTeaser> GetRecentSetupTeasers(int howMany)
        {
            return _db.SetupTeaserSet
                .Include("Division.Sport")
                .Include("BetType.Period")
                .OrderByDescending(C => C.Id)
                .Take(howMany).ToList();
        }

        /// <summary>
        /// Returns an unexecuted query over every row of the division, deleted ones included.
        /// </summary>
        public IQueryable<SetupTeaser> GetSetupTeasersByDivision(int divisionId)
        {
            return _db.SetupTeaserSet
                .Include("Division.Sport")
                .Include("BetType.Period")
                .Where(SetupTeaser => SetupTeaser.Division.Id == divisionId)
                .AsQueryable();
        }

        /// <summary>
        /// Navigation properties are set before validation because the duplicate check runs only
        /// when Division and BetType are non-null, and it reads their Ids. A duplicate or an
        /// annotation error throws a RulesException; true means the row was saved.
        /// </summary>
        public bool AddSetupTeaser(SetupTeaser setupTeaserToAdd, int divisionId, int betTypeId)
        {
            SetNavigationProperties(setupTeaserToAdd, divisionId, betTypeId);

            if (ValidateSetupTeaser(setupTeaserToAdd))
            {
                setupTeaserToAdd.Status = 1;
                setupTeaserToAdd.SetTrackingData();
                _db.AddToSetupTeaserSet(setupTeaserToAdd);
                _db.SaveChanges();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Validation runs on the attached original after ApplyPropertyChanges. EntityExists
        /// excludes the row's own Id, so saving a teaser with its key unchanged does not flag it as
        /// its own duplicate.
        /// </summary>
        public bool UpdateSetupTeaser(SetupTeaser setupTeaserToEdit, int divisionId, int betTypeId)
        {
            SetupTeaser original = GetSetupTeaser(setupTeaserToEdit.Id);

            SetNavigationProperties(original, divisionId, betTypeId);
            setupTeaserToEdit.SetTrackingData(original);
            _db.ApplyPropertyChanges(original.EntityKey.EntitySetName, setupTeaserToEdit);

            if (!ValidateSetupTeaser(original))
                return false;

            _db.SaveChanges();
            return true;
        }

        /// <summary>
        /// This is a soft delete that sets Status to 0. Any exception, such as the null row an
        /// unknown id produces, yields false.
        /// </summary>
        public bool DeleteSetupTeaser(int id)
        {
            try
            {
                SetupTeaser setupTeaser = GetSetupTeaser(id);
                setupTeaser.SetTrackingData(setupTeaser);
                setupTeaser.Status = 0;
                _db.ApplyPropertyChanges(setupTeaser.EntityKey.EntitySetName, setupTeaser);
                _db.SaveChanges();
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Target teasers are loaded with deleted rows included and are not checked for Status, so
        /// a deleted target with the same key still causes a skip. Copies are not validated and are
        /// written by one SaveChanges after the loop.
        /// </summary>
        public CopyEntitiesResult CopySetupTeasersByDivision(int sourceDivisionId, int targetDivisionId)
        {
            try
            {
                List<SetupTeaser> sourceSetupTeasers = GetSetupTeasersByDivision(sourceDivisionId).Where(setupTeaser => setupTeaser.Status != 0).ToList();
                List<SetupTeaser> targetSetupTeasers = GetSetupTeasersByDivision(targetDivisionId).ToList();
                Division targetDivision = DivisionProvider.GetDivision(targetDivisionId);

                if (targetDivision == null)
                    throw new ArgumentException("Target division does not exist");

                Int32 skippedEntities = 0;

                foreach (SetupTeaser currentSetupTeaser in sourceSetupTeasers)
                {
                    // Matches on bet type Id and PickItems only; Points is not compared. Example:
                    // a source with bet type 3, 2 picks and 7 points is skipped if the target has
                    // bet type 3 with 2 picks at any points.
                    if (!targetSetupTeasers.Where(setupTeaser => setupTeaser.BetType.Id == currentSetupTeaser.BetType.Id
                            && setupTeaser.PickItems == currentSetupTeaser.PickItems).Any())
                    {
                        // The copy reuses the source's BetType entity and takes the target
                        // division.
                        SetupTeaser setupTeaserToAdd = new SetupTeaser
                        {
                            BetType = currentSetupTeaser.BetType,
                            Division = targetDivision,
                            PickItems = currentSetupTeaser.PickItems,
                            Points = currentSetupTeaser.Points,
                            Status = 1
                        };
                        setupTeaserToAdd.SetTrackingData();
                        _db.AddToSetupTeaserSet(setupTeaserToAdd);
                    }
                    else
                    {
                        skippedEntities++;
                    }
                }

                _db.SaveChanges();
                var result = new CopyEntitiesResult();
                if (skippedEntities > 0)
                {
                    result.ReturnCode = CopyEntitiesErrors.SuccessfulWithSkipped;
                    result.SkippedEntitiesNumber = skippedEntities;
                }
                else
                {
                    result.ReturnCode = CopyEntitiesErrors.Sucessful;
                }
                return result;
            }
            catch (Exception)
            {
                return new CopyEntitiesResult { ReturnCode = CopyEntitiesErrors.Unexpected };
            }
        }

        /// <summary>
        /// Both navigation properties come from their services by id, overwriting what the passed
        /// object held.
        /// </summary>
        private void SetNavigationProperties(SetupTeaser setupTeaser, int divisionId, int betTypeId)
        {
            setupTeaser.Division = DivisionProvider.GetDivision(divisionId);
            setupTeaser.BetType = BetTypeProvider.GetBetType(betTypeId);
        }

        public bool ValidateSetupTeaser(SetupTeaser setupTeaser)
        {
            List<xVal.ServerSide.ErrorInfo> errors = DataAnnotationsValidation.GetErrors(setupTeaser).ToList();

            // The duplicate check is skipped while either navigation property is null, since
            // EntityExists reads both Ids.
            if (setupTeaser.BetType != null && setupTeaser.Division != null
                && this.EntityExists(setupTeaser))
                errors.Add(new xVal.ServerSide.ErrorInfo("Model", "Este Teaser ya existe"));

            if (errors.Any())
                throw new xVal.ServerSide.RulesException(errors);

            return true;
        }

        /// <summary>
        /// Queries the database for another row, one with a different Id, that has the same
        /// division, bet type and PickItems. There is no Status condition, so soft-deleted rows
        /// count too. For a new teaser whose Id is still 0, any existing row with that key matches.
        /// </summary>
        public bool EntityExists(SetupTeaser SetupTeaserToValidate)
        {
            if (_db.SetupTeaserSet.Where(SetupTeaser => (SetupTeaser.Id != SetupTeaserToValidate.Id &&
                SetupTeaser.Division.Id == SetupTeaserToValidate.Division.Id &&
                SetupTeaser.BetType.Id == SetupTeaserToValidate.BetType.Id &&
                SetupTeaser.PickItems == SetupTeaserToValidate.PickItems)).Any())
                return true;

            return false;
        }
    }
}
