/*
 * Reads, pages, creates, edits, soft-deletes and copies BoughtPointTotal rows through a
 * GamblingEntities context and a division service. Both are taken from the service locator in the
 * constructor and shared by every method. Status 0 marks a row as deleted and 1 as active; the
 * paged search filters on it, and delete only changes it. Add and update attach the Division by id
 * and validate through DataAnnotationsValidation, which throws a RulesException carrying every
 * error. Copying compares each active source row with the target division's rows and inserts only
 * the rows that don't match, in one SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CommonServiceLocator;
using BrineRia.Model.Tracking;
using System.Data.Objects;

namespace Gambling.Models
{
    public class DBBoughtPointTotalService : IBoughtPointTotalService
    {
        /// <summary>
        /// Entities returned by the getters are tracked by this shared context, which is what lets
        /// update and delete change them in place and then call SaveChanges.
        /// </summary>
        protected GamblingEntities _db;
        protected IDivisionService DivisionProvider;

        public DBBoughtPointTotalService()
        {
            _db = ServiceLocator.Current.GetInstance<GamblingEntities>();
            DivisionProvider = ServiceLocator.Current.GetInstance<IDivisionService>();
        }

        public List<BoughtPointTotal> GetBoughtPointTotals(int PageIndex, int PageSize, string SortColumnName, string SortColumnOrder, string SearchText, out int RecordsFound)
        {
            // Counts the non-deleted rows that match the same filter, ignoring paging, so the
            // caller can size its pager. A null SearchText concatenates to the pattern "%%".
            RecordsFound = _db.BoughtPointTotalSet.Where("it.Division.Name like @SearchText and it.Status != @DeleteStatus",
                new ObjectParameter("SearchText", "%" + SearchText + "%"),
                new ObjectParameter("DeleteStatus", Convert.ToByte(0))).Select(C => C).Count();

            // PageIndex is zero-based: PageIndex 2 with PageSize 10 skips 20 rows and returns rows
            // 21–30 in the requested order. Division is loaded eagerly so its name is available on
            // each result.
            return _db.BoughtPointTotalSet.Include("Division")
                .Where("it.Division.Name like @SearchText and it.Status != @DeleteStatus",
                    new ObjectParameter("SearchText", "%" + SearchText + "%"),
                    new ObjectParameter("DeleteStatus", Convert.ToByte(0)))
                .OrderBy(BuildSortExpression(SortColumnName, SortColumnOrder))
                .Skip(PageIndex * PageSize)
                .Take(PageSize)
                .Select(C => C)
                .ToList();
        }

        /// <summary>
        /// Builds the Entity SQL ORDER BY text for the "it" alias. Because the name is concatenated
        /// into query text, anything but dot-separated identifiers is replaced by Id. Only "desc",
        /// in any letter case, gives DESC; anything else, null included, gives ASC. Example:
        /// ("Division.Name", "DESC") gives "it.Division.Name DESC", and ("Name desc, 1", null)
        /// gives "it.Id ASC".
        /// </summary>
        private static string BuildSortExpression(string sortColumnName, string sortColumnOrder)
        {
            string column = sortColumnName != null && Regex.IsMatch(sortColumnName, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$") ? sortColumnName : "Id";
            string order = string.Equals(sortColumnOrder, "desc", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
            return "it." + column + " " + order;
        }

        /// <summary>
        /// Returns null when no row has this Id, and deleted rows are returned as well.
        /// Division.Sport is included alongside Division so the sport is loaded too.
        /// </summary>
        public BoughtPointTotal GetBoughtPointTotal(int Code)
        {
            return _db.BoughtPointTotalSet.Include("Division")
                .Include("Division.Sport").Where(c => c.Id == Code).FirstOrDefault();

        }

        /// <summary>
        /// Returns the newest rows first by descending Id, with no Status filter. A howMany of 0
        /// gives an empty list.
        /// </summary>
        public List<BoughtPointTotal> GetRecentBoughtPointTotals(int howMany)
        {
            return _db.BoughtPointTotalSet.Include("Division.Sport")
                .OrderByDescending(C => C.Id).Take(howMany).ToList();
        }

        /// <summary>
        /// Returns an unexecuted query over every row of the division, deleted ones included. The
        /// copy method applies its own Status filtering on top of it.
        /// </summary>
        public IQueryable<BoughtPointTotal> GetBoughtPointsByDivision(int divisionId)
        {
            return _db.BoughtPointTotalSet.Include("Division")
                .Where(BoughtPoint => BoughtPoint.Division.Id == divisionId).AsQueryable();
        }

        /// <summary>
        /// Validation runs before the Division is attached or anything is added, so an entity that
        /// fails never enters the context. Errors arrive as a RulesException rather than as false.
        /// The method returns true only when SaveChanges reports at least one written row.
        /// </summary>
        public bool AddBoughtPointTotal(BoughtPointTotal BoughtPointTotalToAdd, int DivisionCode)
        {
            if (ValidateBoughtPointTotal(BoughtPointTotalToAdd))
            {
                SetNavigationProperties(BoughtPointTotalToAdd, DivisionCode);
                BoughtPointTotalToAdd.SetTrackingData();
                BoughtPointTotalToAdd.Status = 1;
                _db.AddToBoughtPointTotalSet(BoughtPointTotalToAdd);
                return _db.SaveChanges() > 0;
            }

            return false;
        }

        /// <summary>
        /// Loads the attached original, sets its Division, then copies the edited object's scalar
        /// values onto it with ApplyPropertyChanges, matched through the entity set name and key.
        /// Validation runs afterwards on the merged original, so it checks the values that would be
        /// saved. An unknown Id leaves the original null, and the method throws.
        /// </summary>
        public bool UpdateBoughtPointTotal(BoughtPointTotal BoughtPointTotalToEdit, int DivisionCode)
        {
            BoughtPointTotal originalBoughtPointTotal = GetBoughtPointTotal(BoughtPointTotalToEdit.Id);

            SetNavigationProperties(originalBoughtPointTotal, DivisionCode);

            BoughtPointTotalToEdit.SetTrackingData(originalBoughtPointTotal);
            _db.ApplyPropertyChanges(originalBoughtPointTotal.EntityKey.EntitySetName, BoughtPointTotalToEdit);

            if (!ValidateBoughtPointTotal(originalBoughtPointTotal))
                return false;

            _db.SaveChanges();

            return true;
        }

        /// <summary>
        /// This is a soft delete: it sets Status to 0 on the attached row instead of removing it.
        /// Any exception, such as the null row an unknown Code produces, is swallowed and reported
        /// as false.
        /// </summary>
        public bool DeleteBoughtPointTotal(int Code)
        {
            try
            {
                BoughtPointTotal boughtPointTotal = GetBoughtPointTotal(Code);
                boughtPointTotal.SetTrackingData(boughtPointTotal);
                boughtPointTotal.Status = 0;
                _db.ApplyPropertyChanges(boughtPointTotal.EntityKey.EntitySetName, boughtPointTotal);
                return _db.SaveChanges() > 0;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Both division lists are loaded before any insert, and new copies are not added to
        /// targetBoughtPoints. A source row is therefore compared only with rows that existed
        /// before the call. A missing target division throws inside the try and comes back as
        /// Unexpected.
        /// </summary>
        public CopyEntitiesResult CopyBoughtPointsByDivision(int sourceDivisionId, int targetDivisionId)
        {
            try
            {
                List<BoughtPointTotal> sourceBoughtPoints = GetBoughtPointsByDivision(sourceDivisionId).Where(BoughtPoint => BoughtPoint.Status != 0).ToList();
                List<BoughtPointTotal> targetBoughtPoints = GetBoughtPointsByDivision(targetDivisionId).ToList();
                Division targetDivision = DivisionProvider.GetDivision(targetDivisionId);

                if (targetDivision == null)
                    throw new ArgumentException("Target division does not exist");

                Int32 skippedEntities = 0;

                foreach (BoughtPointTotal currentBoughtPoints in sourceBoughtPoints)
                {
                    // A source row is skipped when an active target row has equal BoughtPoints and
                    // a range containing the source's UnderTop or UpperTop. Example: a target at
                    // 10–20 with 0.5 and a source at 15–30 with 0.5 match, because 15 lies in
                    // 10–20. The same source with 1.0 is copied.
                    if (!targetBoughtPoints.Where(BoughtPoint =>
                            BoughtPoint.Status != 0 &&
                            (BoughtPoint.UnderTop <= currentBoughtPoints.UnderTop && BoughtPoint.UpperTop >= currentBoughtPoints.UnderTop
                                || BoughtPoint.UnderTop <= currentBoughtPoints.UpperTop && BoughtPoint.UpperTop >= currentBoughtPoints.UpperTop)
                            &&
                            BoughtPoint.BoughtPoints.Equals(currentBoughtPoints.BoughtPoints)).Any())
                    {
                        // The copy takes the value fields from the source but points Division at
                        // the target and starts active.
                        BoughtPointTotal boughtPointTotalToAdd = new BoughtPointTotal
                        {
                            BoughtPoints = currentBoughtPoints.BoughtPoints,
                            Division = targetDivision,
                            Male = currentBoughtPoints.Male,
                            Female = currentBoughtPoints.Female,
                            UnderTop = currentBoughtPoints.UnderTop,
                            UpperTop = currentBoughtPoints.UpperTop,
                            Status = 1
                        };
                        boughtPointTotalToAdd.SetTrackingData();
                        _db.AddToBoughtPointTotalSet(boughtPointTotalToAdd);
                    }
                    else
                    {
                        skippedEntities++;
                    }
                }

                // Every insert queued by the loop is written here in one call. If the save throws,
                // the result is Unexpected rather than a partial count.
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
        /// Division always comes from the division service by id, overwriting whatever the passed
        /// object held.
        /// </summary>
        private void SetNavigationProperties(BoughtPointTotal BoughtPointTotal, int DivisionCode)
        {
            BoughtPointTotal.Division = DivisionProvider.GetDivision(DivisionCode);
        }

        /// <summary>
        /// Collects the DataAnnotations errors for the entity and throws a RulesException holding
        /// all of them when there is at least one. Otherwise it returns true, so callers see
        /// failures as the exception.
        /// </summary>
        public bool ValidateBoughtPointTotal(BoughtPointTotal BoughtPointTotal)
        {
            List<xVal.ServerSide.ErrorInfo> errors = DataAnnotationsValidation.GetErrors(BoughtPointTotal).ToList();

            if (errors.Any())
                throw new xVal.ServerSide.RulesException(errors);

            return true;
        }
    }

    /// <summary>
    /// Declares DataAnnotations rules for the BoughtPointTotal value fields, with Spanish error
    /// messages.
    /// </summary>
    public class BoughtPointTotalMetadata
    {
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Debes insertar un valor"),
         System.ComponentModel.DataAnnotations.Range(0, 1000, ErrorMessage="El valor debe estar en un rango entre 0 y 1000")]
        public double BoughtPoints { get; set; }
        /// <summary>
        /// Male must lie between -1000 and -100: -150 passes and -50 fails. UnderTop and UpperTop
        /// below are limited to 0–255.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Debe ingresar un valor"),
         System.ComponentModel.DataAnnotations.Range(-1000, -100, ErrorMessage = "El valor debe estar en un rango entre -100 y -1000")]
        public int Male { get; set; }
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Debe ingresar un valor"),
         System.ComponentModel.DataAnnotations.Range(-1000, 1000, ErrorMessage = "El valor debe estar en un rango entre -1000 y 1000")]
        public int Female { get; set; }
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Debe ingresar un valor"),
        System.ComponentModel.DataAnnotations.Range(0, 255, ErrorMessage = "El valor debe estar en un rango entre 0 y 255")]
        public byte UnderTop { get; set; }
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Debe ingresar un valor"),
         System.ComponentModel.DataAnnotations.Range(0, 255, ErrorMessage = "El valor debe estar en un rango entre 0 y 255")]
        public byte UpperTop { get; set; }
    }
}
