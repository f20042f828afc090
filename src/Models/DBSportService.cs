/*
 * Manages Sport records through an Entity Framework context resolved from the service locator. It
 * covers listing, paging, searching, adding, updating and soft deletion. Add and update can fill
 * navigation properties from posted form values, stamp tracking data, and then call ValidateSport.
 * ValidateSport throws RulesException for annotation errors, a duplicate name, or a code range
 * that overlaps another active sport, and changes are saved only when it passes. Delete sets
 * Status to 0 and goes through the update path. The compiled listing and the text search skip rows
 * with that status.
 */
using xVal.ServerSide;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using BrineRia.Model;
using CommonServiceLocator;
using System.Data.Objects;
using BrineRia.Model.Tracking;

namespace Gambling.Models
{
    public class DBSportService : ISportService
    {     
        /// <summary>
        /// Entity framework´s context
        /// </summary>
        protected GamblingEntities _db;
        protected IGoalTypeService GoalTypeProvider;
        protected IBetTypeService BetTypeProvider;
        /// <summary>
        /// The service locator must be configured before construction. All three dependencies are
        /// resolved once per service instance, so every query and save here uses the same context.
        /// </summary>
        public DBSportService()
        {
            _db = ServiceLocator.Current.GetInstance<GamblingEntities>();
            GoalTypeProvider = ServiceLocator.Current.GetInstance<IGoalTypeService>();
            BetTypeProvider = ServiceLocator.Current.GetInstance<IBetTypeService>();
        }
        /// <summary>
        /// Retrieves a list of sports found in DB
        /// </summary>
        /// <returns>List of sports found</returns>
        static private readonly Func<GamblingEntities, IOrderedQueryable<Sport>> GetSportsQuery = CompiledQuery.Compile<GamblingEntities, IOrderedQueryable<Sport>>(
            (Context) => from Sport in Context.SportSet
                         .Include("DefaultBetType")
                         .Include("DefaultBetTypeForTotals")
            where Sport.Status != 0
            orderby Sport.Name
            select Sport);
        /// <summary>
        /// Runs the query compiled once for the type. It returns sports with a nonzero Status,
        /// ordered by Name, with both default bet types eager-loaded.
        /// </summary>
        public List<Sport> GetSports()
        {           
            return GetSportsQuery(_db).ToList();
        }

        /// <summary>
        /// RecordsFound counts every sport, including those with Status 0. PageIndex is zero-based:
        /// for example, PageIndex 2 with PageSize 10 skips 20 rows and takes 10. The OrderBy before
        /// Skip gives the pages a stable order.
        /// </summary>
        public List<Sport> GetSports(int PageIndex, int PageSize, out int RecordsFound)
        {
            RecordsFound = (from S in _db.SportSet select S).Count();
            return (from S in _db.SportSet
                    .Include("GoalType")
                    .Include("DefaultBetType")
                    .Include("DefaultBetTypeForTotals")
                    select S)
                    .OrderBy(S => S.Id)
                    .Skip(PageIndex * PageSize)
                    .Take(PageSize)
                    .ToList();
        }
        /// <summary>
        /// The count and the page use the same filter, so RecordsFound matches the number of rows
        /// the pages can return. Contains becomes a LIKE match on Name.
        /// </summary>
        public List<Sport> GetSports(int PageIndex, int PageSize, out int RecordsFound, string SearchText)
        {
            RecordsFound = (from S in _db.SportSet
                            .Include("GoalType")
                            .Include("DefaultBetType")
                            .Include("DefaultBetTypeForTotals")
                            where S.Name.Contains(SearchText) && S.Status != 0
                            select S).Count();
            return (from S in _db.SportSet
                    .Include("GoalType")
                    .Include("DefaultBetType")
                    .Include("DefaultBetTypeForTotals")
                    where S.Name.Contains(SearchText) && S.Status != 0
                    select S)
                    .OrderBy(S => S.Id)
                    .Skip(PageIndex * PageSize)
                    .Take(PageSize)
                    .ToList();
        }

        /// <summary>
        /// The sort column is kept only if it is a real Sport property name; the match is
        /// case-sensitive, so anything else falls back to Id. The order is reduced to asc or desc,
        /// because both are concatenated into the Entity SQL ORDER BY text. For example, "Name"
        /// with "DESC" gives "it.Name desc". The search text is passed as a parameter. This
        /// overload neither filters on Status nor includes navigation properties.
        /// </summary>
        public List<Sport> GetSports(int PageIndex, int PageSize, string SortColumnName, string SortColumnOrder, string SearchText, out int RecordsFound)
        {
            var SortColumn = typeof(Sport).GetProperty(SortColumnName ?? string.Empty) != null ? SortColumnName : "Id";
            var SortOrder = "desc".Equals(SortColumnOrder, StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
            RecordsFound = (from C in _db.SportSet.Where("it.Name like @SearchText", new ObjectParameter("SearchText", "%" + SearchText + "%")) select C).Count();
            return (from C in _db.SportSet.Where("it.Name like @SearchText", new ObjectParameter("SearchText", "%" + SearchText + "%")).OrderBy("it." + SortColumn + " " + SortOrder)
                    select C)
                    .Skip(PageIndex * PageSize)
                    .Take(PageSize)
                    .ToList();
        }
        /// <summary>
        /// Returns null when no sport has this Id. Sports with Status 0 are still found. Bet types
        /// and their periods are loaded as well.
        /// </summary>
        public Sport GetSport(int Code)
        {
            return (from Sport in _db.SportSet
                    .Include("GoalType")
                    .Include("DefaultBetType")
                    .Include("DefaultBetTypeForTotals")
                    .Include("BetTypes")
                    .Include("BetTypes.Period")
                    where Sport.Id == Code
                    select Sport)
                    .FirstOrDefault();
        }
        public bool AddSport(Sport SportToAdd)
        {
            return AddSport(SportToAdd, null, null);
        }
        /// <summary>
        /// Navigation properties are set only when both the form and the bet type list are given. A
        /// new sport is always stored with Status 1.
        /// </summary>
        public bool AddSport(Sport SportToAdd, NameValueCollection Form, List<int> EnabledBetTypes)
        {
            if (Form != null && EnabledBetTypes != null)
                SetNavigationProperties(SportToAdd, Form, EnabledBetTypes);
            SportToAdd.Status = 1;
            SportToAdd.SetTrackingData();
            if (ValidateSport(SportToAdd))
            {

                this._db.AddToSportSet(SportToAdd);                
                this._db.SaveChanges();
                return true;
            }
            return false;
        }
        public bool UpdateSport(Sport SportToEdit)
        {
            return UpdateSport(SportToEdit, null, null);
        }
        /// <summary>
        /// The stored sport is loaded first, and navigation properties are set on that tracked
        /// entity. ApplyPropertyChanges then copies SportToEdit's values onto it before saving. If
        /// the Id does not exist, SportOriginal is null and accessing it throws.
        /// </summary>
        public bool UpdateSport(Sport SportToEdit, NameValueCollection Form, List<int> EnabledBetTypes)
        {
            var SportOriginal = GetSport(SportToEdit.Id);
            if (Form != null && EnabledBetTypes != null)
                SetNavigationProperties(SportOriginal, Form, EnabledBetTypes);
            
            SportToEdit.SetTrackingData(SportOriginal);
            if (ValidateSport(SportToEdit))
            {
                this._db.ApplyPropertyChanges(SportOriginal.EntityKey.EntitySetName, SportToEdit);
                this._db.SaveChanges();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Soft delete: the row stays in the table with Status 0. Any exception, including a
        /// missing sport or a validation RulesException, is turned into false.
        /// </summary>
        public bool DeleteSport(int Code)
        {
            try
            {
                Sport SportToDelete = GetSport(Code);
                SportToDelete.Status = 0;
                SportToDelete.SetTrackingData(SportToDelete);
                return UpdateSport(SportToDelete);
            }
            catch (Exception)
            {
                return false;
            }            
        }
        /// <summary>
        /// int.Parse throws if a form key is missing or not numeric. Clearing BetTypes before
        /// adding replaces the whole set with the selected ones.
        /// </summary>
        protected Sport SetNavigationProperties(Sport Target, NameValueCollection Form, List<int> BetTypesSelected)
        {
            Target.GoalType = GoalTypeProvider.GetGoalType(int.Parse(Form["GoalTypeId"]));
            Target.DefaultBetType = BetTypeProvider.GetBetType(int.Parse(Form["DefaultBetTypeId"]));
            Target.DefaultBetTypeForTotals = BetTypeProvider.GetBetType(int.Parse(Form["DefaultBetTypeForTotalsId"]));
            Target.BetTypes.Clear();
            foreach (var SelectedBetType in BetTypeProvider.GetBetTypes(BetTypesSelected).ToList())
                Target.BetTypes.Add(SelectedBetType);
            return Target;
        }
        /// <summary>
        /// Collects every error before throwing, so the caller receives all failures at once. The
        /// method returns only true or throws.
        /// </summary>
        public bool ValidateSport(Sport Sport)
        {            
            var Errors = DataAnnotationsValidation.GetErrors(Sport).ToList();
            if (EntityExists(Sport))
                Errors.Add(new ErrorInfo("Name", "Este deporte ya existe"));
            if (!RangesAreValid(Sport))
                Errors.Add(new ErrorInfo("Range", "Rango de códigos inválido"));            
            if (Errors.Any())
                throw new RulesException(Errors);
            return true;
        }
        /// <summary>
        /// Names are compared case-insensitively, and sports with Status 0 are included. A match
        /// with the same Id is the sport itself, so saving without renaming passes.
        /// </summary>
        public bool EntityExists(Sport SportToValidate)
        {
            var RelatedSport = (from C in this._db.SportSet
                                where C.Name.ToUpper() == SportToValidate.Name.ToUpper()
                                select C).FirstOrDefault();
            return (RelatedSport != null) && ((RelatedSport.Id != SportToValidate.Id));
        }
        /// <summary>
        /// Compares against active sports other than this one. The four tests detect any overlap of
        /// the closed ranges. For example, an existing range of 100–199 rejects 150–250 because 150
        /// falls inside it, but accepts 200–300.
        /// </summary>
        public bool RangesAreValid(Sport SportToValidate)
        {
            return GetSports().Where(c => c.Id != SportToValidate.Id).Where(c => ((c.StartCode <= SportToValidate.StartCode && SportToValidate.StartCode <= c.FinalCode) || (c.StartCode <= SportToValidate.FinalCode && SportToValidate.FinalCode <= c.FinalCode) || (SportToValidate.StartCode <= c.StartCode && c.StartCode <= SportToValidate.FinalCode) || (SportToValidate.StartCode <= c.FinalCode && c.FinalCode <= SportToValidate.FinalCode))).Any() == false;
        }
    }
}
