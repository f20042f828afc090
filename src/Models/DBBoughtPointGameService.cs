using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using BrineRia.Core.Services;
using CommonServiceLocator;
using BrineRia.Model.Tracking;
using xVal.ServerSide;

namespace Gambling.Models {
    /// <summary>
    /// Represents the application bought point game service (stored in database)
    /// </summary>
    public class DBBoughtPointGameService : IBoughtPointGameService {
        /// <summary>
        /// Gets or sets the application database 
        /// </summary>
        protected GamblingEntities _db;
        protected IDivisionService DivisionProvider;

        /// <summary>
        /// Initializes a new instance of the DBBoughtPointGameService class
        /// </summary>
        public DBBoughtPointGameService() {
            _db = ServiceLocator.Current.GetInstance<GamblingEntities>();
            DivisionProvider = ServiceLocator.Current.GetInstance<IDivisionService>();
        }
        /// <summary>
        /// Gets the application bought point games matching the filter expression provided
        /// </summary>
        /// <param name="PageIndex">Current Page Index</param>
        /// <param name="PageSize">Data Page Size</param>
        /// <param name="SortColumnName">Sorting Column Name</param>
        /// <param name="SortColumnOrder">Sorting Column order [ASC/DESC]</param>
        /// <param name="SearchText">Division names search text</param>
        /// <param name="RecordsFound">Returns the total number of bought point games matching the filter (paging ignored)</param>
        /// <returns>List of matching bought point games</returns>
        public List<BoughtPointGame> GetBoughtPointGames(int PageIndex, int PageSize, string SortColumnName, string SortColumnOrder, string SearchText,
            out int RecordsFound) {
            // The count applies the same Division name filter and excludes Status 0 rows, so it
            // matches the page query without paging; an empty SearchText becomes "%%" and matches
            // every division name.
            RecordsFound = this._db.BoughtPointGameSet.Where("it.Division.Name like @SearchText and it.Status != @DeleteStatus", new System.Data.Objects.ObjectParameter("SearchText", "%" + SearchText + "%"),
                new System.Data.Objects.ObjectParameter("DeleteStatus", (byte)EntityStatus.Deleted))
                .Select(c => c)
                .Count();
            // Paging is zero-based: PageIndex 2 with PageSize 25 skips 50 rows and takes the next
            // 25. The sort column and order are concatenated into Entity SQL, so they pass through
            // the two Safe helpers first.
            return _db.BoughtPointGameSet.Include("Division")
                .Where("it.Division.Name like @SearchText and it.Status != @DeleteStatus", new System.Data.Objects.ObjectParameter("SearchText", "%" + SearchText + "%"),
                new System.Data.Objects.ObjectParameter("DeleteStatus", (byte)EntityStatus.Deleted))
                .OrderBy("it." + SafeSortColumn(SortColumnName) + " " + SafeSortOrder(SortColumnOrder))
                .Skip(PageIndex * PageSize)
                .Take(PageSize)
                .Select(c => c)
                .ToList();
        }

        /// <summary>
        /// Returns the sort column name when it is a plain property path, otherwise the id column
        /// </summary>
        /// <param name="SortColumnName">Requested sorting column name</param>
        /// <returns>A column name safe to use in an Entity SQL order clause</returns>
        private static string SafeSortColumn(string SortColumnName) {
            // Only letters, digits, underscore and dot are allowed, so a property path such as
            // "Division.Name" passes while spaces, quotes or commas fall back to "Id".
            if (string.IsNullOrEmpty(SortColumnName) || !SortColumnName.All(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.'))
                return "Id";
            return SortColumnName;
        }

        /// <summary>
        /// Returns DESC when requested, otherwise ASC
        /// </summary>
        /// <param name="SortColumnOrder">Requested sorting order</param>
        /// <returns>A sorting order safe to use in an Entity SQL order clause</returns>
        private static string SafeSortOrder(string SortColumnOrder) {
            // Anything other than a case-insensitive "DESC", including null, sorts ascending.
            return "DESC".Equals(SortColumnOrder, StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
        }

        /// <summary>
        /// Gets a bought point game with the matching Code
        /// </summary>
        /// <param name="Code">Bought Point Game Code</param>
        /// <returns>The matching bought point game or null</returns>
        public BoughtPointGame GetBoughtPointGame(int Code) {
            // Division.Sport is loaded as well so callers can reach the sport without another
            // query.
            return this._db.BoughtPointGameSet.Include("Division").Include("Division.Sport").Where(c => c.Id == Code).FirstOrDefault();
        }

        /// <summary>
        /// Gets a list of recent bought point games
        /// </summary>
        /// <param name="howMany">Number of records to be fetched</param>
        /// <returns>List of bought point games</returns>
        public List<BoughtPointGame> GetRecentBoughtPointGames(int howMany) {
            // Highest Id first is taken as most recent; deleted rows are not filtered out here.
            return this._db.BoughtPointGameSet.Include("Division.Sport").OrderByDescending(C => C.Id).Take(howMany).ToList();
        }

        /// <summary>
        /// Gets a queryable collection of bought points by a given divison
        /// </summary>
        /// <param name="divisionId">The division id</param>
        /// <returns>A collection of bought points</returns>
        public IQueryable<BoughtPointGame> GetBoughtPointsByDivision(int divisionId) {
            // Deleted rows are included; callers that care must filter on Status themselves.
            return _db.BoughtPointGameSet.Include("Division").Where(BoughtPoint => BoughtPoint.Division.Id == divisionId).AsQueryable();
        }
        /// <summary>
        /// Adds a new bought point game (insert into database)
        /// </summary>
        /// <param name="BoughtPointGameToAdd">Bought Point Game to insert</param>
        /// <param name="DivisionCode">Division to add the bought point game to</param>
        /// <returns>Boolean indicating the result of the operation true for successful and false for error</returns>
        public bool AddBoughtPointGame(BoughtPointGame BoughtPointGameToAdd, int DivisionCode) {
            // Validation throws RulesException on any data annotation error instead of returning
            // false, so false is never actually returned from here.
            if (ValidateBoughtPointGame(BoughtPointGameToAdd)) {
                SetNavigationProperties(BoughtPointGameToAdd, DivisionCode);
                // New rows always start Active regardless of the Status the caller supplied.
                BoughtPointGameToAdd.Status = (byte)EntityStatus.Active;

                BoughtPointGameToAdd.SetTrackingData();
                this._db.AddToBoughtPointGameSet(BoughtPointGameToAdd);

                this._db.SaveChanges();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Updates an existing bought point game
        /// </summary>
        /// <param name="BoughtPointGameToEdit">Updated bought point game values</param>
        /// <param name="DivisionCode">Division to update the bought point game to</param>
        /// <returns>Boolean indicating the result of the operation true for successful and false for error</returns>
        public bool UpdateBoughtPointGame(BoughtPointGame BoughtPointGameToEdit, int DivisionCode) {
            // The stored entity is loaded first so ApplyPropertyChanges has an attached object to
            // copy the edited values onto.
            BoughtPointGame BoughtPointGameToUpdate = this.GetBoughtPointGame(BoughtPointGameToEdit.Id);
            SetNavigationProperties(BoughtPointGameToUpdate, DivisionCode);
            // Tracking data on the edited object is filled from the stored one before values are
            // copied over.
            BoughtPointGameToEdit.SetTrackingData(BoughtPointGameToUpdate);

            this._db.ApplyPropertyChanges(BoughtPointGameToUpdate.EntityKey.EntitySetName, BoughtPointGameToEdit);

            // Validation runs after the changes are applied, so it checks the merged entity that
            // would be saved.
            if (!ValidateBoughtPointGame(BoughtPointGameToUpdate))
                return false;

            this._db.SaveChanges();
            return true;
        }
        /// <summary>
        /// Deletes a bought point game, and assigns a status of DELETED
        /// </summary>
        /// <param name="Code">Code of the bought point game to update</param>
        /// <returns>Boolean indicating the result of the operation true for successful and false for error</returns>
        public bool DeleteBoughtPointGame(int Code) {
            try {
                // A missing Code gives null here and the resulting exception is swallowed into
                // false.
                BoughtPointGame BoughtPointGameToDelete = this.GetBoughtPointGame(Code);
                BoughtPointGameToDelete.SetTrackingData(BoughtPointGameToDelete);
                BoughtPointGameToDelete.Status = (byte)EntityStatus.Deleted;
                this._db.ApplyPropertyChanges(BoughtPointGameToDelete.EntityKey.EntitySetName, BoughtPointGameToDelete);

                // False also means nothing was written.
                return this._db.SaveChanges() > 0;
            }
            catch {
                return false;
            }
        }
        /// <summary>
        /// Copies bought points from one division to another
        /// </summary>
        /// <param name="sourceDivisionId">The source division id</param>
        /// <param name="targetDivisionId">The target division id</param>
        /// <returns>The operation result holing a success value, or a skipped-entities value</returns>
        public CopyEntitiesResult CopyBoughtPointsByDivision(int sourceDivisionId, int targetDivisionId) {
            try {
                // The source list excludes deleted rows; deleted target rows are ignored by the
                // overlap check below.
                var sourceBoughtPoints = GetBoughtPointsByDivision(sourceDivisionId).Where(BoughtPoint => BoughtPoint.Status != (byte)EntityStatus.Deleted).ToList();
                var targetBoughtPoints = GetBoughtPointsByDivision(targetDivisionId).ToList();
                var targetDivision = DivisionProvider.GetDivision(targetDivisionId);

                // The source lists are loaded before this check, but nothing is saved unless the
                // target exists; the exception is caught below and reported as Unexpected.
                if (targetDivision == null) {
                    throw new ArgumentException("Target division does not exist");
                }

                int skippedBoughtPoints = 0;

                foreach (var currentBoughtPoints in sourceBoughtPoints) {
                    // A source rule is skipped when an active target rule with the same
                    // BoughtPoints covers either end of its spread range. For example target 1 to
                    // 5 blocks source 3 to 8, but target 4 to 6 does not block source 3 to 8 since
                    // neither end falls inside it. Rules copied earlier in this loop are not in
                    // the target list, so duplicates within the source are not checked against
                    // each other.
                    if (!targetBoughtPoints.Where(BoughtPoint =>
                        BoughtPoint.Status != (byte)EntityStatus.Deleted
                        && ((BoughtPoint.InitialSpread <= currentBoughtPoints.InitialSpread
                             && BoughtPoint.FinalSpread >= currentBoughtPoints.InitialSpread) 
                        || (BoughtPoint.InitialSpread <= currentBoughtPoints.FinalSpread
                             && BoughtPoint.FinalSpread >= currentBoughtPoints.FinalSpread))
                        && BoughtPoint.BoughtPoints.Equals(currentBoughtPoints.BoughtPoints)
                        ).Any()) {
                        // Copied rules become Active in the target.
                        var boughtPointTocopy = new BoughtPointGame {
                            BoughtPoints = currentBoughtPoints.BoughtPoints,
                            Division = targetDivision,
                            Male = currentBoughtPoints.Male,
                            Female = currentBoughtPoints.Female,
                            InitialSpread = currentBoughtPoints.InitialSpread,
                            FinalSpread = currentBoughtPoints.FinalSpread,
                            Status = (byte)EntityStatus.Active

                        };

                        boughtPointTocopy.SetTrackingData();
                        _db.AddToBoughtPointGameSet(boughtPointTocopy);
                    } else {
                        skippedBoughtPoints++;
                    }
                }

                // All copies are saved in one call, so a failure here saves none of them.
                _db.SaveChanges();

                CopyEntitiesResult result= new CopyEntitiesResult();
                if (skippedBoughtPoints > 0) {
                    result.ReturnCode = CopyEntitiesErrors.SuccessfulWithSkipped;
                    result.SkippedEntitiesNumber = skippedBoughtPoints;
                } else {
                    result.ReturnCode = CopyEntitiesErrors.Sucessful;
                }

                return result;

            } catch(Exception) {
                return new CopyEntitiesResult {ReturnCode = CopyEntitiesErrors.Unexpected};
            }
        }

        /// <summary>
        /// Sets the bought point game navigation properties to properlby track related divison
        /// </summary>
        /// <param name="BoughtPointGame">The bought point game object</param>
        /// <param name="DivisionCode">The division code</param>
        private void SetNavigationProperties(BoughtPointGame BoughtPointGame, int DivisionCode) {
            BoughtPointGame.Division = this.DivisionProvider.GetDivision(DivisionCode);
        }

        /// <summary>
        /// Validates a bought point game 
        /// </summary>
        /// <param name="BoughtPointGame">BoughtPointGame to validate</param>
        /// <returns>Boolean indicating the result of the validation true if valid false for error</returns>
        public bool ValidateBoughtPointGame(BoughtPointGame BoughtPointGame) {
            // Errors come from the data annotations on the entity; none are collected beyond the
            // first call.
            List<ErrorInfo> errors = DataAnnotationsValidation.GetErrors(BoughtPointGame).ToList();
            if (errors.Any())
                throw new RulesException(errors);
            return true;
        }
    }
}
