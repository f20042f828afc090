using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using xVal.ServerSide;
using System.Data.Objects;
using System.Linq.Expressions;
using System.Data;
using System.Text.RegularExpressions;

using BrineRia.Model;
using BrineRia.Model.Tracking;
using BrineRia.Core.Services;

using CommonServiceLocator;
using System.Collections.Specialized;

namespace Gambling.Models
{
    /// <summary>
    /// Storing center service from the database
    /// </summary>
    public class DBStoringCenterService : IStoringCenterService
    {
        protected GamblingEntities DB;
        protected ICompanyService CompanyProvider;
        protected ICommissionService CommissionProvider;
        protected IValuePaymentService ValuePaymentProvider;
        protected ILimitBetTypeService LimitBetTypeProvider;

        /// <summary>
        /// Default constructor
        /// </summary>
        public DBStoringCenterService()
        {
            // The context and related services come from the service locator, so their lifetime
            // and sharing depend on how they are registered.
            DB = ServiceLocator.Current.GetInstance<GamblingEntities>();
            CompanyProvider = ServiceLocator.Current.GetInstance<ICompanyService>();
            CommissionProvider = ServiceLocator.Current.GetInstance<ICommissionService>();
            ValuePaymentProvider = ServiceLocator.Current.GetInstance<IValuePaymentService>();
            LimitBetTypeProvider = ServiceLocator.Current.GetInstance<ILimitBetTypeService>();
        }

        #region IStoringCenterService Members
        
        /// <summary>   
        /// Validate an storing center entity against a series of rules  
        /// </summary>
        /// <param name="StoringCenterToValidate">StoringCenter to validate</param>
        /// <returns>True if storing center entity is valid, false otherwise</returns>
        /// <exception cref="xVal.ServerSide.RulesException">If the validation fail, will throw this exception withe the list of error messages</exception>
        public bool ValidateStoringCenter(StoringCenter StoringCenterToValidate)
        {
            // Annotation errors are collected first and the duplicate check is appended, so the
            // caller gets all messages in one RulesException.
            List<ErrorInfo> errors = DataAnnotationsValidation.GetErrors(StoringCenterToValidate).ToList();

            //check if the StoringCenterId (Business Object Identifier) is not repeted
            if (EntityExists(StoringCenterToValidate))
                errors.Add(new ErrorInfo("StoringCenterId", "Este Id ya fue usado."));

            // When there are errors, this method throws instead of returning false.
            if (errors.Any())
                throw new RulesException(errors);

            return true;
        }

        /// <summary>
        /// Check if the storing center already exists. Duplicate StoringCenterId is not allowed.
        /// Excludes itself from the search.
        /// </summary>
        /// <param name="StoringCenter">StoringCenter entity to investigate</param>
        /// <returns>True if the storing center already exists, false otherwise</returns>
        public bool EntityExists(StoringCenter StoringCenter)
        {
            // The record's own Id is excluded, so re-saving an unchanged center is not a
            // duplicate. Deleted centers still count, so their identifiers cannot be reused.
            if (DB.StoringCenterSet.Any(Center => (Center.Id != StoringCenter.Id && Center.StoringCenterId == StoringCenter.StoringCenterId)))
                return true;
            return false;
        }

        /// <summary>
        /// Get a list of all storing centers in the inventory
        /// </summary>
        /// <returns>List of storing centers</returns>
        public List<StoringCenter> GetStoringCenters()
        {
            // Company is loaded eagerly so callers can show its name without another query.
            return DB.StoringCenterSet
                .Include("Company")
                .Where(S => S.Status != (byte)EntityStatus.Deleted)
                .OrderBy(StoringCenter => StoringCenter.Name).ToList();
        }

        /// <summary>
        /// Get a list of the storing center in an especific range
        /// </summary>
        /// <param name="PageIndex">Page index to return</param>
        /// <param name="PageSize">Size of the page to return</param>
        /// <param name="RecordsFound">Total ammount of storing centers in the inventory that meet the search limit conditions</param>
        /// <returns>List of storing centers in the especific range</returns>
        public List<StoringCenter> GetStoringCenters(int PageIndex, int PageSize, out int RecordsFound)
        {
            // The count and the page use the same filter, so the total matches the pages that can
            // be requested.
            RecordsFound = DB.StoringCenterSet.Where(S => S.Status != (byte)EntityStatus.Deleted).Count();

            // Page index is zero-based: page 2 with size 10 skips 20 rows. LINQ to Entities needs
            // the OrderBy before Skip, and ordering by Id keeps pages stable.
            return DB.StoringCenterSet.Where(S => S.Status != (byte)EntityStatus.Deleted).OrderBy(S => S.Id).Skip(PageIndex * PageSize).Take(PageSize).ToList();
        }

        /// <summary>
        /// Get a list of the storing center by company
        /// </summary>
        /// <param name="CompanyId">Company Id</param>
        /// <returns>A list of storing centers which belong to a company</returns>
        public List<StoringCenter> GetStoringCentersByCompany(int CompanyId)
        {
            return DB.StoringCenterSet
                .Include("Company")
                .Where(StoringCenter => StoringCenter.Company.Id == CompanyId && StoringCenter.Status != (byte)EntityStatus.Deleted)
                .OrderBy(StoringCenter => StoringCenter.Name).ToList();
        }
        /// <summary>
        /// Unlike the other lists, Company is not included here.
        /// </summary>
        public List<StoringCenter> GetStoringCentersByEmail(string email)
        {
            return DB.StoringCenterSet
                .Where(StoringCenter => StoringCenter.Email == email && StoringCenter.Status != (byte)EntityStatus.Deleted)
                .OrderBy(StoringCenter => StoringCenter.Name).ToList();
        }

        /// <summary>
        /// Get a list of the storing centers in an especific range that match a search text
        /// </summary>
        /// <param name="PageIndex">Page index to return</param>
        /// <param name="PageSize">Size of the page to return</param>
        /// <param name="RecordsFound">Total ammount of storing centers in the inventory that meet the search limit conditions</param>
        /// <param name="SearchText">Text to search in the storing centers' names</param>
        /// <returns>List of storing centers in the especific range</returns>
        public List<StoringCenter> GetStoringCenters(int PageIndex, int PageSize, out int RecordsFound, string SearchText)
        {
            // Both sides are upper-cased so the name match ignores case. Count and page repeat the
            // same predicate and must be changed together.
            RecordsFound = DB.StoringCenterSet
                .Where(S =>
                    S.Status != (byte)EntityStatus.Deleted
                    && S.Name.ToUpper().Contains(SearchText.ToUpper())).Count();

            return DB.StoringCenterSet
                .Where(S =>
                    S.Status != (byte)EntityStatus.Deleted
                    && S.Name.ToUpper().Contains(SearchText.ToUpper()))
                .OrderBy(S => S.Id).Skip(PageIndex * PageSize).Take(PageSize).ToList();
        }

        /// <summary>
        /// Get a list of the storing centers in an especific range, that have an special search condition
        /// </summary>
        /// <param name="PageIndex">Page index to return</param>
        /// <param name="PageSize">Size of the page to return</param>
        /// <param name="SortColumnName">Name of the column to sort by</param>
        /// <param name="SortColumnOrder">Order: Asc or Desc</param>
        /// <param name="SearchText">Text to search in the storing centers' id, name, address, phone, contact and company name</param>
        /// <param name="RecordsFound">Total records found by the search criteria </param>
        /// <returns>List of storing centers in the especific range</returns>
        public List<StoringCenter> GetStoringCenters(int PageIndex, int PageSize, string SortColumnName, string SortColumnOrder, string SearchText, out int RecordsFound)
        {
            int SearchId;
            bool success = int.TryParse(SearchText, out SearchId);

            // Entity SQL string. The StoringCenterId clause is added only when SearchText parses
            // as an int, so a numeric search also matches that identifier. The text is wrapped in
            // % for a contains match, and any % or _ typed by the user keeps its LIKE meaning. It
            // is always passed as a parameter. Deleted centers are excluded in every case.
            ObjectQuery<StoringCenter> Query = DB.StoringCenterSet
                .Include("Company")
                .Where((success ? "( it.StoringCenterId = @SearchId or " : "( ")
                    + " it.Name like @SearchText or it.Address like @SearchText or it.Phone like @SearchText or it.Contact like @SearchText or it.Company.Name like @SearchText ) and it.Status != @DeleteStatus",
                new ObjectParameter("SearchId", SearchId),
                new ObjectParameter("SearchText", "%" + SearchText + "%"),
                new ObjectParameter("DeleteStatus", (byte)EntityStatus.Deleted));

            RecordsFound = Query.Count();

            // The sort string is pasted into Entity SQL, so it goes through SafeSortExpression
            // rather than being used raw. The total in RecordsFound is taken before paging.
            return Query.OrderBy(SafeSortExpression(SortColumnName, SortColumnOrder))
                .Skip(PageIndex * PageSize).Take(PageSize).ToList();
        }

        /// <summary>
        /// Get a storing centers entity from the database
        /// </summary>
        /// <param name="Id">Storing center id</param>
        /// <returns>A storing center entity</returns>
        public StoringCenter GetStoringCenter(int Id)
        {
            // All four related entities are loaded, including for deleted centers. The status is
            // not filtered here.
            return DB.StoringCenterSet.Include("Company")
                        .Include("CommissionProfile")
                        .Include("ValuePaymentProfile")
                        .Include("LimitBetTypeProfile")
                    .FirstOrDefault(S => S.Id == Id);
        }

        /// <summary>
        /// Adds a storing center in the database
        /// </summary>
        /// <param name="StoringCenterToAdd">StoringCenter entity to add</param>
        /// <returns>True if the storing center was added, false otherwise</returns>
        /// <exception cref="xVal.ServerSide.RulesException">Will be thrown a validation exception, in case of bad field entries</exception>
        public bool AddStoringCenter(StoringCenter StoringCenterToAdd)
        {
            return AddStoringCenter(StoringCenterToAdd, null);
        }

        /// <summary>
        /// Adds a storing center in the database, specifing the inner navigation properties 
        /// </summary>
        /// <param name="StoringCenterToAdd">Storing center entity to add</param>
        /// <param name="Form">Form with the navigation properties identifiers. Set name the same as the entity type plus Id
        /// Example: CompanyId for Company property</param>
        /// <returns>True if the storing center was added, false otherwise</returns>
        /// <exception cref="xVal.ServerSide.RulesException">Will be thrown a validation exception, in case of bad field entries</exception>
        public bool AddStoringCenter(StoringCenter StoringCenterToAdd, NameValueCollection Form)
        {
            // New centers always start in NotLoggedIn_OrBlocked status, whatever the caller set.
            StoringCenterToAdd.Status = (byte)EntityStatus.NotLoggedIn_OrBlocked;
            StoringCenterToAdd.SetTrackingData();

            // Navigation properties are resolved before validation, so the rules see the linked
            // company and profiles.
            if (Form != null)
                SetNavigationProperties(StoringCenterToAdd, Form);

            if (!ValidateStoringCenter(StoringCenterToAdd))
                return false;

            DB.AddToStoringCenterSet(StoringCenterToAdd);
            DB.SaveChanges();

            return true;
        }

        /// <summary>
        /// Updates an storing center, with the same id in the database
        /// </summary>
        /// <param name="StoringCenterToEdit">Edited storing center entity. It's linked to the old entity in the database because they have the same id</param>
        /// <returns>True if the storing center was edited, false otherwise</returns>
        /// <exception cref="xVal.ServerSide.RulesException">Will be thrown a validation exception, in case of bad field entries</exception>
        public bool UpdateStoringCenter(StoringCenter StoringCenterToEdit)
        {
            return UpdateStoringCenter(StoringCenterToEdit, null);
        }

        /// <summary>
        /// Updates an storing center, with the same id in the database, specifing the inner navigation properties
        /// </summary>
        /// <param name="StoringCenterToEdit">Edited storing center entity. It's linked to the old entity in the database because they have the same id</param>
        /// <param name="Form">Form with the navigation properties identifiers. Set name the same as the entity type plus Id
        /// Example: CompanyId for Company property</param>
        /// <returns>True if the storing center was edited, false otherwise</returns>
        /// <exception cref="xVal.ServerSide.RulesException">Will be thrown a validation exception, in case of bad field entries</exception>
        public bool UpdateStoringCenter(StoringCenter StoringCenterToEdit, NameValueCollection Form)
        {
            // If no center has this Id, Target is null and the next lines throw.
            var Target = GetStoringCenter(StoringCenterToEdit.Id);

            //save the new tracking data
            StoringCenterToEdit.SetTrackingData(Target);
            // Identifier and name are copied from the stored record, so an edit can never change
            // them. This must happen before ApplyPropertyChanges, which copies the edited scalar
            // values onto Target.
            StoringCenterToEdit.StoringCenterId = Target.StoringCenterId;
            StoringCenterToEdit.Name = Target.Name;

            // Navigation properties are set on Target, the tracked entity, because
            // ApplyPropertyChanges copies only scalar properties from the edited object.
            if (Form != null)
                SetNavigationProperties(Target, Form);

            //change from one to another entity
            DB.ApplyPropertyChanges(Target.EntityKey.EntitySetName, StoringCenterToEdit);

            // Target is validated because it now holds the merged values. Its own Id is excluded
            // from the duplicate check.
            if (!ValidateStoringCenter(Target))
                return false;

            DB.SaveChanges();
            return true;
        }

        /// <summary>
        /// Marks a storing center as deleted in the database
        /// </summary>
        /// <param name="Code">Storing center id</param>
        /// <returns>True if the storing center was removed</returns>
        public bool DeleteStoringCenter(int Code)
        {
            // This is a soft delete: the row stays and only its status changes, so lists skip it
            // while the identifier stays taken. A missing Code makes StoringCenter null and
            // throws.
            var StoringCenter = GetStoringCenter(Code);
            
            //save the new tracking data and delete the storing center
            StoringCenter.Status = (byte)EntityStatus.Deleted;
            StoringCenter.SetTrackingData(StoringCenter);

            DB.SaveChanges();

            return true;
        }

        #endregion

        #region Util

        /// <summary>
        /// Sets the navigation properties in a given storing center
        /// </summary>
        protected StoringCenter SetNavigationProperties(StoringCenter Target, NameValueCollection Form)
        {
            // All four form keys are required. int.Parse throws on a missing or non-numeric value
            // before anything is saved.
            Target.Company = CompanyProvider.GetCompany(int.Parse(Form["CompanyId"]));
            Target.CommissionProfile = CommissionProvider.GetCommissionProfile(int.Parse(Form["CommissionProfileId"]));
            Target.ValuePaymentProfile = ValuePaymentProvider.GetValuePaymentProfile(int.Parse(Form["ValuePaymentProfileId"]));
            Target.LimitBetTypeProfile = LimitBetTypeProvider.GetLimitBetTypeProfile(int.Parse(Form["LimitBetTypeProfileId"]));

            return Target;
        }

        /// <summary>
        /// Builds a sort expression that only accepts plain property paths and asc/desc
        /// </summary>
        protected static string SafeSortExpression(string SortColumnName, string SortColumnOrder)
        {
            // Only a plain property path passes, dotted for related entities. Anything else falls
            // back to Id. Example: ("Company.Name", "DESC") gives "it.Company.Name desc";
            // ("Name;x", "up") gives "it.Id asc".
            string Column = SortColumnName != null && Regex.IsMatch(SortColumnName, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$")
                ? SortColumnName
                : "Id";
            // Any order other than a case-insensitive "desc", null included, becomes ascending.
            string Order = string.Equals(SortColumnOrder, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";

            return "it." + Column + " " + Order;
        }

        #endregion
    }
}
