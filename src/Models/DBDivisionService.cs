/*
 * Lists, searches, pages, adds, updates and logically deletes divisions through one entity context
 * taken from the service locator. Deleted divisions keep their rows with a Deleted status, and the
 * listing queries filter them out. Two compiled queries serve listing by sport and lookup by id.
 * Add and update can take posted form values, from which the division's sport is resolved through
 * the sport service before validation runs. Validation combines data-annotation errors with a
 * check for another division of the same name in the same sport, and throws RulesException when
 * any error is found.
 */
namespace Gambling.Models {
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data;
    using System.Data.Objects;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Web;
    using CommonServiceLocator;
    using xVal.ServerSide;
    using BrineRia.Model.Tracking;

    public class DBDivisionService : IDivisionService {

        #region Db Queries


        /// <summary>
        /// Compiled once for the type and reused on every call; it returns only non-deleted
        /// divisions of the given sport, with Sport loaded, sorted by Name.
        /// </summary>
        private static readonly Func<GamblingEntities, int, IOrderedQueryable<Division>> GetDivisionsBySportQuery =
        CompiledQuery.Compile<GamblingEntities, int, IOrderedQueryable<Division>>(
            (Context, SportId) => Context.DivisionSet
                                            .Include("Sport")
                                            .Where(D => (D.Sport.Id == SportId && D.Status != (byte)Status.Deleted))
                                            .OrderBy(D => D.Name)
        );

        /// <summary>
        /// Loads the sport with both of its default bet types. There is no status filter, so
        /// deleted divisions are found too; it yields null when no row has the id.
        /// </summary>
        private static readonly Func<GamblingEntities, int, Division> GetDivisionByIdQuery =
            CompiledQuery.Compile<GamblingEntities, int, Division>(
                (Context, DivisionId) => Context.DivisionSet
                                            .Include("Sport.DefaultBetType")
                                            .Include("Sport.DefaultBetTypeForTotals")
                                            .Where(Division => Division.Id == DivisionId)
                                            .FirstOrDefault()
            );

        #endregion



        #region Properties

        /// <summary>
        /// Every method shares this context, so entities loaded through GetDivision are tracked by
        /// the same context whose SaveChanges writes them.
        /// </summary>
        protected GamblingEntities _db;
        protected ISportService SportProvider;

        #endregion Properties

        #region Constructors


        public DBDivisionService() {
            _db = CommonServiceLocator.ServiceLocator.Current.GetInstance<GamblingEntities>();
            SportProvider = CommonServiceLocator.ServiceLocator.Current.GetInstance<ISportService>();
        }

        #endregion Constructors

        #region Methods


        #region Validation

        /// <summary>
        /// Method that validates a division
        /// </summary>
        /// <param name="DivisionToValidate">The division to validate.</param>
        /// <returns>
        /// A <see cref="System.Boolean" />
        /// </returns>
        public bool ValidateDivision(Division DivisionToValidate) {
            // Starts with the data-annotation errors, so the duplicate check below adds to them
            // rather than replacing them.
            List<ErrorInfo> Errors = DataAnnotationsValidation.GetErrors(DivisionToValidate).ToList();

            // EntityExists reads Sport.Id, so the duplicate check runs only once a sport is
            // assigned.
            if (DivisionToValidate.Sport != null) {
                if (EntityExists(DivisionToValidate)) {
                    Errors.Add(new ErrorInfo("Model", "Está división ya existe"));
                }
            }
  
            // Failure is reported by throwing, so this method returns true or throws, and callers
            // see the errors as a RulesException.
            if (Errors.Any())
                throw new RulesException(Errors);
            return true;
        }
        #endregion Validation

        #region Retrieval



        /// <summary>
        /// Method that retrieves all the Divisions
        /// </summary>
        /// <returns>
        /// A <see cref="List{Division}" />
        /// </returns>
        public List<Division> GetDivisions() {
            // No ordering is applied, so rows come back in whatever order the store returns them.
            return _db.DivisionSet.Include("Sport")
                    .Where(D=>D.Status != (byte)Status.Deleted)
                    .ToList();   
        }

        /// <summary>
        /// Method that retrieves all the Divisions By a an indicated sport
        /// </summary>
        /// <returns>
        /// A <see cref="List{Division}" />
        /// </returns>
        public List<Division> GetDivisionsBySport(int SportId) {
            return GetDivisionsBySportQuery.Invoke(_db, SportId).ToList();
        }

        /// <summary>
        /// Method that retrieves all the Divisions based on certain criteria.
        /// </summary>
        /// <param name="PageIndex">The page index.</param>
        /// <param name="PageSize">Size of the page.</param>
        /// <param name="RecordsFound">Found Records</param>
        /// <returns>
        /// A <see cref="List{Division}" />
        /// </returns>
        public List<Division> GetDivisions(int PageIndex, int PageSize, out int RecordsFound) {
            // The total is counted with the same status filter as the page query, so it covers all
            // matching rows, not just the page.
            RecordsFound = _db.DivisionSet.Where(S => S.Status != (byte)Status.Deleted).Count();
            // PageIndex is zero-based: PageIndex 2 with PageSize 10 skips 20 rows and returns rows
            // 21 to 30 by Id.
            return _db.DivisionSet.Include("Sport")
                                .Where(S => S.Status != (byte)Status.Deleted)
                                .OrderBy(S => S.Id)
                                .Skip(PageIndex * PageSize)
                                .Take(PageSize)
                                .ToList();
        }

        /// <summary>
        /// Method that retrieves some Divisions based on certain criteria.
        /// </summary>
        /// <param name="PageIndex">The page index.</param>
        /// <param name="PageSize">Size of the page.</param>
        /// <param name="RecordsFound">Found Records</param>
        /// <returns>
        /// A <see cref="List{Division}" />
        /// </returns>
        public List<Division> GetDivisions(int PageIndex, int PageSize, out int RecordsFound, string SearchText) {
            // Both sides are upper-cased, so the Contains match on Name ignores case: "liga" finds
            // "LIGA A".
            RecordsFound = _db.DivisionSet
                                .Include("Sport")
                                .Where(S => S.Status != (byte)Status.Deleted && S.Name.ToUpper().Contains(SearchText.ToUpper()))
                                .Count();
            return _db.DivisionSet.Include("Sport")
                                .Where(S => S.Status != (byte)Status.Deleted && S.Name.ToUpper().Contains(SearchText.ToUpper()))
                                .OrderBy(S => S.Id)
                                .Skip(PageIndex * PageSize)
                                .Take(PageSize)
                                .ToList();
        }



        /// <summary>
        /// Method that retrieves some Divisions based on certain criteria.
        /// </summary>
        /// <param name="PageIndex">The page index.</param>
        /// <param name="PageSize">Size of the page.</param>
        /// <param name="RecordsFound">Found Records</param>
        /// <returns>
        /// A <see cref="List{Division}" />
        /// </returns>
        public List<Division> GetDivisions(Int32 PageIndex, int PageSize, string SortColumnName, string SortColumnOrder, string SearchText, out int RecordsFound) {
            // Entity SQL with bound parameters; SearchText is wrapped in %, so "ab" becomes "%ab%"
            // and matches either the division name or its sport's name.
            var SearchQuery =
                _db.DivisionSet.Include("Sport")
                    .Where("it.Status != @DeleteStatus and ( it.Sport.Name like @SearchText or it.Name like @SearchText )",
                            new System.Data.Objects.ObjectParameter("SearchText", "%" + SearchText + "%"),
                            new System.Data.Objects.ObjectParameter("DeleteStatus", (byte)Status.Deleted)
                    )
                    .Select(C => C);

            RecordsFound = SearchQuery.Count();
            // The same filter is rebuilt for the page. SortColumnName "Sport.Name" with order "
            // desc " gives "it.Sport.Name DESC"; an invalid column becomes Id, and an invalid
            // order becomes empty, which sorts ascending.
            return _db.DivisionSet.Include("Sport")
                                .Where("it.Status != @DeleteStatus and ( it.Sport.Name like @SearchText or it.Name like @SearchText )", 
                                        new System.Data.Objects.ObjectParameter("SearchText", "%" + SearchText + "%"),
                                        new System.Data.Objects.ObjectParameter("DeleteStatus", (byte)Status.Deleted)
                                )
                                .OrderBy("it." + SafeSortColumn(SortColumnName) + " " + SafeSortOrder(SortColumnOrder))
                                .Skip(PageIndex * PageSize)
                                .Take(PageSize)
                                .Select(C => C)
                                .ToList();
        }

        /// <summary>
        /// Method that retrieves an Division based on given parameters
        /// </summary>
        /// <param name="DivisionId">The Division's id.</param>
        /// <returns>
        /// A <see cref="Division" />
        /// </returns>
        public Division GetDivision(Int32 DivisionId) {
            // Returns null when no division has this id.
            return GetDivisionByIdQuery.Invoke(_db, DivisionId);
        }




        #endregion Retrieval

        #region CRUD

        /// <summary>
        /// Method that Adds a new Division
        /// </summary>
        /// <param name="DivisionToAdd">The Division to add.</param>
        /// <returns>
        /// A <see cref="System.Boolean" />
        /// </returns>
        public Boolean AddDivision(Division DivisionToAdd) {
            // With no form values, the sport already on DivisionToAdd is kept as it is.
            return AddDivision(DivisionToAdd, null);
        }

        public Boolean AddDivision(Division DivisionToAdd, NameValueCollection Form) {
            // Status and tracking data are set before validation, so validation sees them.
            DivisionToAdd.Status = (byte)Status.Active;
            DivisionToAdd.SetTrackingData();

            if (Form != null) {
                // The sport must be resolved before ValidateDivision, because the duplicate check
                // runs only when a sport is present.
                this.SetNavigationProperties(DivisionToAdd, Form);
            }

            if (ValidateDivision(DivisionToAdd)) {
                _db.AddToDivisionSet(DivisionToAdd);
                // True only if SaveChanges reports at least one written row.
                return (_db.SaveChanges() > 0);
            } else {
                return false;
            }
        }


        /// <summary>
        /// Method that updates an Division
        /// </summary>
        /// <param name="DivisionToEdit">The Division to edit.</param>
        /// <returns>
        /// A <see cref="System.Boolean" />
        /// </returns>
        public Boolean UpdateDivision(Division DivisionToEdit) {
            return UpdateDivision(DivisionToEdit, null);
        }


        public Boolean UpdateDivision(Division DivisionToEdit, NameValueCollection Form) {
            // FoundDivision is the instance tracked by the context; the edited values are copied
            // onto it rather than attaching DivisionToEdit.
            var FoundDivision = GetDivision(DivisionToEdit.Id);
            DivisionToEdit.SetTrackingData(FoundDivision);
            if (Form != null) {
                // The sport from the form is set on the tracked entity, not on DivisionToEdit.
                this.SetNavigationProperties(FoundDivision, Form);
            }
            // Copies the scalar values of DivisionToEdit onto the tracked entity with the same key
            // in the named entity set.
            _db.ApplyPropertyChanges(FoundDivision.EntityKey.EntitySetName, DivisionToEdit);

            // Validation runs on the merged entity, after the copy. If it throws, the copied
            // values stay on the tracked entity in the shared context.
            if (!ValidateDivision(FoundDivision)) {
                return false;
            }

            return (_db.SaveChanges() > 0);

        }

        /// <summary>
        /// Method that Logically Deletes an Division
        /// </summary>
        /// <param name="Code">The code of the Division to delete.</param>
        /// <returns>
        /// A <see cref="System.Boolean" />
        /// </returns>
        public Boolean DeleteDivision(Int32 Code) {
            try {
                // For an unknown id GetDivision gives null, setting Status on it throws, and the
                // catch turns that into false.
                var DivisionToDelete = GetDivision(Code);
                DivisionToDelete.SetTrackingData(DivisionToDelete);
                DivisionToDelete.Status = (byte)Status.Deleted;
                // Only the status changes; the row stays. Any exception, including one from
                // SaveChanges, also yields false.
                return (_db.SaveChanges() > 0);
            } catch {
                return false;
            }
        }

        #endregion CRUD
        #region Helpers

        /// <summary>
        /// Excludes the division's own Id, so saving it without renaming is not a duplicate. Names
        /// compare without case, and deleted divisions are not excluded, so a deleted "Liga" in the
        /// same sport still counts.
        /// </summary>
        public Boolean EntityExists(Division DivisionToValidate) {
            if (_db.DivisionSet
                .Include("Sport")
                .Where(D => D.Id != DivisionToValidate.Id
                            && D.Name.ToUpper() == DivisionToValidate.Name.ToUpper()
                            && D.Sport.Id == DivisionToValidate.Sport.Id)
                .FirstOrDefault() != null) {
                return true;
            }
            return false;
        }

        private static string SafeSortColumn(string SortColumnName) {
            // Accepts plain or dotted identifiers such as "Name" or "Sport.Name"; null, spaces or
            // any other text such as "Name desc" fall back to "Id".
            if (SortColumnName != null && Regex.IsMatch(SortColumnName, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$"))
                return SortColumnName;
            return "Id";
        }

        private static string SafeSortOrder(string SortColumnOrder) {
            // Trimmed and compared without case, so " desc " gives "DESC"; anything else, or null,
            // gives an empty string.
            if (SortColumnOrder != null) {
                var Order = SortColumnOrder.Trim().ToUpperInvariant();
                if (Order == "ASC" || Order == "DESC")
                    return Order;
            }
            return "";
        }

        #endregion

        #region Navigation Properties

        protected Division SetNavigationProperties(Division Target, NameValueCollection Form) {
            // int.Parse throws when the form has no SportId or a non-numeric one, and the
            // exception reaches the caller.
            Target.Sport = SportProvider.GetSport(int.Parse(Form["SportId"]));
            return Target;
        }



        #endregion

        #endregion Methods
    }
}
