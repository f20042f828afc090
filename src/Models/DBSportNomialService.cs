/*
 * Reads and writes SportNomial rows, each pairing a sport and a division with Male and Female
 * values, through one Entity Framework context resolved from the service locator when the service
 * is built. Every query except the single lookup by Id leaves out rows whose Status is Deleted,
 * and deletion only changes that status. Adding and editing resolve the Sport and Division through
 * the other two services, call SetTrackingData, validate through ValidateSportNomialForSave, which
 * throws RulesException rather than returning false, then commit with SaveChanges. The bulk
 * methods CopySportNomials and AddSportNomialsByRange queue many rows and save them in one call,
 * skipping Male values already present in the target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Data.Objects;
using BrineRia.Model.Tracking;
using xVal.ServerSide;

namespace Gambling.Models
{
    public class DBSportNomialService : ISportNomialService
    {
        /// <summary>
        /// Resolves a Sport entity from its code before it is attached to a nomial; both providers
        /// are set once in the constructor.
        /// </summary>
        private ISportService SportProvider;
        private IDivisionService DivisionProvider;

        /// <summary>
        /// One context for the whole service: entities returned by the getters stay tracked by it,
        /// so UpdateSportNomial and DeleteSportNomial can change a fetched entity and persist it
        /// with a plain SaveChanges.
        /// </summary>
        protected GamblingEntities _db;

        public DBSportNomialService()
        {
            this._db = CommonServiceLocator.ServiceLocator.Current.GetInstance<GamblingEntities>();
            this.SportProvider = CommonServiceLocator.ServiceLocator.Current.GetInstance<ISportService>();
            this.DivisionProvider = CommonServiceLocator.ServiceLocator.Current.GetInstance<IDivisionService>();
        }

        /// <summary>
        /// Collects data annotation errors. When ValidateExistence is set and both Sport and
        /// Division are present, it also looks for a live row of the same sport and division that
        /// shares the Male or the Female value. Any error throws RulesException, so the method only
        /// ever returns true.
        /// </summary>
        protected bool ValidateSportNomialForSave(SportNomial SportNomialToValidate, bool ValidateExistence)
        {
            List<ErrorInfo> ErrorsList = DataAnnotationsValidation.GetErrors(SportNomialToValidate).ToList();

            if (ValidateExistence && SportNomialToValidate.Sport != null && SportNomialToValidate.Division != null)
            {
                SportNomial existingSportNomial = _db.SportNomialSet
                                                .Include("Sport")
                                                .Include("Division")
                                                .Where(S => S.Sport.Id == SportNomialToValidate.Sport.Id 
                                                    && S.Division.Id == SportNomialToValidate.Division.Id
                                                    && S.Status != (int)RowStatus.Deleted
                                                    && (S.Female == SportNomialToValidate.Female || S.Male == SportNomialToValidate.Male))
                                                .FirstOrDefault();
                // The query matches on either value, so each field is rechecked: an existing row
                // with Male -100 and Female 80 against a new one with Male -100 and Female 90 adds
                // only the Male error.
                if (existingSportNomial != null)
                {
                    if (existingSportNomial.Male == SportNomialToValidate.Male)
                        ErrorsList.Add(new ErrorInfo("Male", "El precio del macho ya fue usado"));
                    if (existingSportNomial.Female == SportNomialToValidate.Female)
                        ErrorsList.Add(new ErrorInfo("Female", "El precio de la hembra ya fue usado"));
                }
            }

            if (ErrorsList.Any()) throw new RulesException(ErrorsList);

            return true;
        }

        #region SportNomial Methods

        public List<SportNomial> GetSportNomials()
        {
            return _db.SportNomialSet
                .Include("Sport")
                .Include("Division")
                .Where(sportNomial => sportNomial.Status != (int)RowStatus.Deleted)
                .ToList();
        }

        /// <summary>
        /// Pages are zero-based: PageIndex 2 with PageSize 10 skips 20 rows and returns rows 21 to
        /// 30, sorted by sport name then Male. RecordsFound counts all live rows in a separate
        /// query so the caller can size its pager.
        /// </summary>
        public List<SportNomial> GetSportNomials(int PageIndex, int PageSize, out int RecordsFound)
        {
            RecordsFound = _db.SportNomialSet
                .Include("Sport")
                .Where(sportNomial => sportNomial.Status != (int)RowStatus.Deleted)
                .Count();

            return _db.SportNomialSet
                .Include("Sport")
                .Where(sportNomial => sportNomial.Status != (int)RowStatus.Deleted)
                .OrderBy(C => C.Sport.Name)
                .ThenBy(C => C.Male)
                .Skip(PageIndex * PageSize).Take(PageSize)
                .ToList();
        }

        /// <summary>
        /// Same paging, limited to sports whose name contains SearchText regardless of case; the
        /// count and the page use the same filter, so RecordsFound agrees with the pages.
        /// </summary>
        public List<SportNomial> GetSportNomials(int PageIndex, int PageSize, out int RecordsFound, string SearchText)
        {
            RecordsFound = _db.SportNomialSet
                .Include("Sport")
                .Where(sportNomial => sportNomial.Status != (int)RowStatus.Deleted 
                    && sportNomial.Sport.Name.ToUpper().Contains(SearchText.ToUpper()))
                .Count();

            return _db.SportNomialSet
                .Include("Sport")
                .Where(sportNomial => sportNomial.Status != (int)RowStatus.Deleted 
                    && sportNomial.Sport.Name.ToUpper().Contains(SearchText.ToUpper()))
                .OrderBy(C => C.Sport.Name)
                .ThenBy(C => C.Male)
                .Skip(PageIndex * PageSize).Take(PageSize)
                .ToList();
        }

        /// <summary>
        /// Filters with Entity SQL on the sport or division name. SearchText is wrapped in %
        /// wildcards and null becomes an empty string, so the pattern "%%" places no limit on the
        /// name.
        /// </summary>
        public List<SportNomial> GetSportNomials(int PageIndex, int PageSize, string SortColumnName, string SortColumnOrder, string SearchText, out int RecordsFound)
        {
            ObjectQuery<SportNomial> SportNomials =
                _db.SportNomialSet

                .Include("Sport")
                .Include("Division")

                .Where("( it.Sport.Name like @SearchText or it.Division.Name like @SearchText ) and it.Status != @DeletedStatus",
                    new ObjectParameter("SearchText", "%" + (SearchText ?? string.Empty) + "%"), new ObjectParameter("DeletedStatus", (int)RowStatus.Deleted));

            RecordsFound = SportNomials.Count();

            // The sort column is joined into Entity SQL text, so only a plain or dotted identifier
            // such as Sport.Name is used; anything else, including null, sorts by Id.
            string SortColumn = Regex.IsMatch(SortColumnName ?? string.Empty, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$") ? SortColumnName : "Id";
            // Any order other than desc, in any letter case, falls back to asc.
            string SortOrder = "desc".Equals(SortColumnOrder, StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";

            return SportNomials
                .OrderBy("it." + SortColumn + " " + SortOrder)
                .Skip(PageIndex * PageSize)
                .Take(PageSize)
                .Select(C => C)
                .ToList();
        }

        /// <summary>
        /// Newest means highest Id; returns at most Size live rows with Sport and Division loaded.
        /// </summary>
        public List<SportNomial> GetLatestSportNomials(int Size)
        {
            return _db.SportNomialSet
                .Include("Sport")
                .Include("Division")
                .Where(sportNomial => sportNomial.Status != (int)RowStatus.Deleted)
                .OrderByDescending(C => C.Id)
                .Take(Size)
                .ToList();
        }

        /// <summary>
        /// Same as the overload above, but limited to rows of the given sport.
        /// </summary>
        public List<SportNomial> GetLatestSportNomials(int Size, int SportCode, int? DivisionCode)
        {
            return _db.SportNomialSet
                .Include("Sport")
                .Include("Division")
                .Where(sportNomial => sportNomial.Sport.Id == SportCode
                    && sportNomial.Status != (int)RowStatus.Deleted)
                .OrderByDescending(C => C.Id)
                .Take(Size)
                .ToList();
        }

        /// <summary>
        /// No Include is used here, so Sport and Division are not eagerly loaded with these
        /// results.
        /// </summary>
        public List<SportNomial> GetSportNomialsBySport(int SportCode)
        {
            return _db.SportNomialSet
                .Where(sportNomial => sportNomial.Sport.Id.Equals(SportCode)
                    && sportNomial.Status != (int)RowStatus.Deleted)
                .ToList();
        }

        public List<SportNomial> GetSportNomialsByDivision(int DivisionCode)
        {
            return _db.SportNomialSet
                .Where(sportNomial => sportNomial.Division.Id.Equals(DivisionCode)
                    && sportNomial.Status != (int)RowStatus.Deleted)
                .ToList();
        }

        /// <summary>
        /// Looks up by Id without the Deleted filter, so a soft-deleted row is still returned;
        /// gives null when no row has that Id.
        /// </summary>
        public SportNomial GetSportNomial(int Code)
        {
            return _db.SportNomialSet
                .Include("Sport")
                .Include("Division")
                .Where(C => C.Id == Code)
                .FirstOrDefault();
        }

        /// <summary>
        /// Add new SportNomial.
        /// </summary>
        /// <param name="SportNomialToAdd">SportNomial entity to add.</param>
        /// <exception cref="RulesException">Thrown if the SportNomial parameter is invalid.</exception>

        public bool AddSportNomial(SportNomial SportNomialToAdd, int SportCode, int DivisionCode)
        {
            // Status, Sport and Division are set before validation so that the duplicate check can
            // compare against the resolved sport and division.
            SportNomialToAdd.Status = (byte)RowStatus.Active;
            SportNomialToAdd.Sport = this.SportProvider.GetSport(SportCode);
            SportNomialToAdd.Division = this.DivisionProvider.GetDivision(DivisionCode);
            SportNomialToAdd.SetTrackingData();

            // Passing true turns on the duplicate-value check; a clash throws RulesException
            // before anything is added to the context.
            if (ValidateSportNomialForSave(SportNomialToAdd, true))
            {
                _db.AddToSportNomialSet(SportNomialToAdd);
                return _db.SaveChanges() > 0;
            }

            return false;
        }

        /// <summary>
        /// Copies the Male and Female values of live nomials from sport A into sport B and division
        /// B as new active rows.
        /// </summary>
        public bool CopySportNomials(int SportCodeA, int SportCodeB, int DivisionCodeA, int DivisionCodeB)
        {
            List<SportNomial> SourceNomials = new List<SportNomial>();

            // A DivisionCodeA of -1 means the nomials of every division of sport A are copied.
            if (DivisionCodeA != -1)
            {
                SourceNomials = _db.SportNomialSet
                .Include("Division")
                .Where(sportNomial => sportNomial.Sport.Id == SportCodeA 
                    && sportNomial.Division.Id == DivisionCodeA
                    && sportNomial.Status != (int)RowStatus.Deleted)
                .ToList();
            }
            else
            {
                SourceNomials = _db.SportNomialSet
                .Include("Division")
                .Where(sportNomial => sportNomial.Sport.Id == SportCodeA 
                    && sportNomial.Status != (int)RowStatus.Deleted)
                .ToList();
            }

            // Target rows are loaded once, before the loop, and the skip test below compares only
            // against this list.
            List<SportNomial> TargetNomials = _db.SportNomialSet
                .Include("Division")
                .Where(sportNomial => sportNomial.Sport.Id == SportCodeB 
                    && sportNomial.Division.Id == DivisionCodeB
                    && sportNomial.Status != (int)RowStatus.Deleted)
                .ToList();

            try
            {
                foreach (SportNomial nomial in SourceNomials)
                {                    
                    // Only Male is compared, against target rows that existed before the loop and
                    // not against rows queued in this loop; Female is copied as it is.
                    if (!TargetNomials.Where(c => c.Male == nomial.Male && c.Division.Id == DivisionCodeB).Any())
                    {
                        SportNomial target = new SportNomial
                        {
                            Male = nomial.Male,
                            Female = nomial.Female,
                            Sport = this.SportProvider.GetSport(SportCodeB),
                            Division = DivisionCodeB == -1 ? null : this.DivisionProvider.GetDivision(DivisionCodeB),
                            Status = (int)RowStatus.Active
                        };

                        target.SetTrackingData();
                        _db.AddToSportNomialSet(target);
                    }
                }

                // All queued rows are saved in one call; returns false when nothing was written or
                // when anything in the block throws.
                return _db.SaveChanges() > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Generates a run of nomials for one sport and division: Male steps from Min up to Max by
        /// IncrementMale and is stored negated, while Female starts at StartingFemale and steps by
        /// IncrementFemale.
        /// </summary>
        public bool AddSportNomialsByRange(int Min, int Max, int IncrementMale, int IncrementFemale, int StartingFemale,
            int SportCode, int DivisionCode)
        {
            // Signs are dropped from all bounds and steps, so Min -100 is treated as 100.
            int StartingMaleNomial = Min = Math.Abs(Min);
            Max = Math.Abs(Max);
            IncrementMale = Math.Abs(IncrementMale);
            // A zero step would never move the loop toward Max, so it returns false before
            // touching the database.
            if (IncrementMale == 0) return false;
            IncrementFemale = Math.Abs(IncrementFemale);
            if (IncrementFemale == 0) return false;

            List<SportNomial> CurrentNomials = _db.SportNomialSet
                .Include("Division")
                .Where(sportNomial => sportNomial.Sport.Id == SportCode && sportNomial.Division.Id == DivisionCode
                    && sportNomial.Status != (int)RowStatus.Deleted)
                .ToList();

            try
            {
                Sport s = this.SportProvider.GetSport(SportCode);
                
                // With Min 100, Max 200, IncrementMale 50, StartingFemale 80 and IncrementFemale
                // 10, rows are Male -100 and Female 80, -150 and 90, -200 and 100; the next value,
                // 250, ends the loop.
                while (StartingMaleNomial <= Max)
                {
                    // Male is stored negated, so the existing-row check compares against
                    // -StartingMaleNomial; both counters still advance when a value is skipped.
                    if (!CurrentNomials.Where(c => c.Male == -StartingMaleNomial && c.Division.Id == DivisionCode).Any())
                    {
                        SportNomial Nomial = new SportNomial
                        {
                            Male = (Int16)(-StartingMaleNomial),
                            Female = (Int16)StartingFemale,
                            Sport = s,
                            Division = DivisionCode == -1 ? null : this.DivisionProvider.GetDivision(DivisionCode),
                            Status = (int)RowStatus.Active
                        };

                        Nomial.SetTrackingData();
                        _db.AddToSportNomialSet(Nomial);
                    }

                    StartingMaleNomial = StartingMaleNomial + IncrementMale;
                    StartingFemale = StartingFemale + IncrementFemale;
                }

                // Returns true even when every value already existed and nothing was saved; only
                // an exception gives false.
                _db.SaveChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Saves updated SportNomial.
        /// </summary>
        /// <param name="SportNomialToEdit">SportNomial entity to update.</param>
        /// <exception cref="RulesException">Thrown if the SportNomial parameter is invalid.</exception>
        public bool UpdateSportNomial(SportNomial SportNomialToEdit, int SportCode, int DivisionCode)
        {
            // A failure while resolving the sport returns false before anything else changes.
            try
            {
                SportNomialToEdit.Sport = this.SportProvider.GetSport(SportCode);
            }
            catch
            {
                return false;
            }

            // Passing false skips the duplicate check, so only data annotations are checked here,
            // and they throw RulesException on error.
            if (!ValidateSportNomialForSave(SportNomialToEdit, false)) return false;

            // Any failure from here on, including an Id with no row, is caught and gives false.
            try
            {
                SportNomial existingSportNomial = GetSportNomial(SportNomialToEdit.Id);
                SportNomialToEdit.SetTrackingData(existingSportNomial);
                // ApplyPropertyChanges copies scalar values from the detached SportNomialToEdit
                // onto the tracked entity with the same key. The division is a reference, so it is
                // set on the tracked entity directly afterwards.
                _db.ApplyPropertyChanges(existingSportNomial.EntityKey.EntitySetName, SportNomialToEdit);
                existingSportNomial.Division = this.DivisionProvider.GetDivision(DivisionCode);

                return _db.SaveChanges() > 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Delete SportNomial from database.
        /// </summary>
        /// <param name="Code">The code of the SportNomial to delete.</param>
        public bool DeleteSportNomial(int Code)
        {
            // This is a soft delete: the row keeps its data and only Status changes, which hides
            // it from every getter except GetSportNomial. A Code with no row throws when Status is
            // set; otherwise the method returns true whatever SaveChanges reports.
            SportNomial existingSportNomial = GetSportNomial(Code);
            existingSportNomial.Status = (int)RowStatus.Deleted;
            existingSportNomial.SetTrackingData(existingSportNomial);
            _db.SaveChanges();

            return true;
        }

        #endregion
    }
}
