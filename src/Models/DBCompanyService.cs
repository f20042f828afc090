namespace Gambling.Models {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.ServiceModel.Web;
    using System.Text.RegularExpressions;
    using CommonServiceLocator;
    using xVal.ServerSide;
    using MvcContrib.FluentHtml;
    using BrineRia.Model.Tracking;
    
    public class DBCompanyService : ICompanyService {

        #region Properties

        protected GamblingEntities _db;

        #endregion Properties

        #region Constructors

        
        public DBCompanyService () {         
            _db = CommonServiceLocator.ServiceLocator.Current.GetInstance<GamblingEntities>();
        }    

        #endregion Constructors

        #region Methods
        


        #region Validation
        /// <summary>
        /// Throws RulesException carrying every data-annotation error, so a false return never
        /// comes from here. Callers that branch on the result only ever see true.
        /// </summary>
        public Boolean ValidateCompany(Company Company) {
            var errors = DataAnnotationsValidation.GetErrors(Company);
            if (errors.Any())
                throw new RulesException(errors);
            return true;
        }
        #endregion Validation

        #region Retrieval
        
        /// <summary>
        /// Method that retrieves all the Companys
        /// </summary>
        /// <returns>
        /// A <see cref="List{Company}" />
        /// </returns>
        public List<Company> GetCompanies() {
            // Soft-deleted companies stay in the table with Status = Deleted and are filtered out
            // of every list.
            return _db.CompanySet
                        .Where(Company => Company.Status != (byte)Status.Deleted)
                        .ToList();
        }

        /// <summary>
        /// Method that retrieves some Companys based on certain criteria.
        /// </summary>
        /// <param name="PageIndex">The page index.</param>
        /// <param name="PageSize">Size of the page.</param>
        /// <param name="RecordsFound">Found Records</param>
        /// <returns>
        /// A <see cref="List{Company}" />
        /// </returns>
        public List<Company> GetCompanies(Int32 PageIndex, int PageSize, string SortColumnName, string SortColumnOrder, string SearchText, out int RecordsFound) {
            // The search text is passed as a parameter inside %...% wildcards, so it matches
            // anywhere in the name. An empty string matches every non-deleted company.
            var SearchQuery =
                _db.CompanySet
                    .Where("it.Name like @SearchText and it.Status != @DeleteStatus",
                            new System.Data.Objects.ObjectParameter("SearchText", "%" + SearchText + "%"),
                            new System.Data.Objects.ObjectParameter("DeleteStatus", (byte)Status.Deleted)
                    );
            // The total is counted before paging, so RecordsFound is the full number of matches
            // and not the size of the returned page.
            RecordsFound = SearchQuery.Count();
            // Column and direction are spliced into Entity SQL text, so both first go through the
            // whitelist helpers. PageIndex is zero-based: PageIndex 2 with PageSize 10 skips 20
            // rows and returns rows 21 to 30.
            return SearchQuery
                                .OrderBy("it." + SafeSortColumn(SortColumnName) + " " + SafeSortOrder(SortColumnOrder))
                                .Skip(PageIndex * PageSize)
                                .Take(PageSize)
                                .ToList();
        }

        /// <summary>
        /// Method that retrieves some Companys based on certain criteria.
        /// </summary>
        /// <param name="PageIndex">The page index.</param>
        /// <param name="PageSize">Size of the page.</param>
        /// <param name="RecordsFound">Found Records</param>
        /// <returns>
        /// A <see cref="List{Company}" />
        /// </returns>
        public List<Company> GetCompanies(Int32 PageIndex, int PageSize, out int RecordsFound) {
            // The count and the page are two separate queries over the same filter. Ordering by Id
            // keeps Skip/Take pages stable between requests.
            RecordsFound = _db.CompanySet.Where(C => C.Status != (byte)Status.Deleted).Count();
            return _db.CompanySet
                                .OrderBy(C => C.Id)
                                .Where(C => C.Status != (byte)Status.Deleted)
                                .Skip(PageIndex*PageSize)
                                .Take(PageSize)
                                .ToList();
        }

        /// <summary>
        /// Method that retrieves some Companys based on certain criteria.
        /// </summary>
        /// <param name="PageIndex">The page index.</param>
        /// <param name="PageSize">Size of the page.</param>
        /// <param name="RecordsFound">Found Records</param>
        /// <returns>
        /// A <see cref="List{Company}" />
        /// </returns>
        public List<Company> GetCompanies(Int32 PageIndex, int PageSize, out int RecordsFound, string SearchText) {
            // Both sides are upper-cased, so the match ignores case. The filter is repeated in
            // both queries so the count matches the paged set.
            RecordsFound = _db.CompanySet.Where(C => C.Name.ToUpper().Contains(SearchText.ToUpper()))
                                .Where(C => C.Status != (byte)Status.Deleted)
                                .Count();
            return _db.CompanySet.Where(C => C.Name.ToUpper().Contains(SearchText.ToUpper()))
                                .OrderBy(C => C.Id)
                                .Where(C => C.Status != (byte)Status.Deleted)
                                .Skip(PageIndex * PageSize)
                                .Take(PageSize)
                                .ToList();
        }

        /// <summary>
        /// Method that retrieves an Company based on given parameters
        /// </summary>
        /// <param name="Code">The Company's code .</param>
        /// <returns>
        /// A <see cref="Company" />
        /// </returns>
        public Company GetCompany(int Code) {
            // Returns null when no company has this Id. Deleted companies are still returned here.
            return _db.CompanySet.Where(C => C.Id == Code).FirstOrDefault<Company>();
        }

        #endregion Retrieval

        #region CRUD
        
        /// <summary>
        /// Method that Adds an Company
        /// </summary>
        /// <param name="CompanyToAdd">The Company to add.</param>
        /// <returns>
        /// A <see cref="System.Boolean" />
        /// </returns>
        public Boolean AddCompany(Company CompanyToAdd) {
            // Status is forced to Active before validation, so whatever the caller set is ignored
            // and validation sees the stored value.
            CompanyToAdd.SetTrackingData();
            CompanyToAdd.Status = (byte)Status.Active;
            if (ValidateCompany(CompanyToAdd)) {
                _db.AddToCompanySet(CompanyToAdd);
                return (_db.SaveChanges() > 0);
            } else {
                return false;
            }
        }

        /// <summary>
        /// Method that updates an Company
        /// </summary>
        /// <param name="CompanyToEdit">The Company to edit.</param>
        /// <returns>
        /// A <see cref="System.Boolean" />
        /// </returns>
        public Boolean UpdateCompany(Company CompanyToEdit) {
            if (ValidateCompany(CompanyToEdit)) {
                // Tracking data is taken from the stored row before ApplyPropertyChanges copies
                // the edited scalar values onto that tracked entity.
                var FoundCompany = GetCompany(CompanyToEdit.Id);
                CompanyToEdit.SetTrackingData(FoundCompany);
                _db.ApplyPropertyChanges(FoundCompany.EntityKey.EntitySetName, CompanyToEdit);
                return (_db.SaveChanges() > 0);
            }
            else
                return false;
        }

        /// <summary>
        /// Method that Logically Deletes an Company
        /// </summary>
        /// <param name="Code">The code of the Company to delete.</param>
        /// <returns>
        /// A <see cref="System.Boolean" />
        /// </returns>
        public Boolean DeleteCompany(Int32 Code) {
            // Any failure returns false. This includes an unknown code, where GetCompany returns
            // null and the property access throws.
            try {
                var CompanyToDelete = GetCompany(Code);
                CompanyToDelete.SetTrackingData(CompanyToDelete);
                CompanyToDelete.Status = (byte)Status.Deleted;
                // This is only a status change; the row is never removed.
                _db.SaveChanges();
                return true;
            } catch {
                return false;
            }
        }
        #endregion CRUD

        #region Helpers

        /// <summary>
        /// Only dotted identifiers such as Name or Sport.Name pass through. Anything else falls
        /// back to Id, so no other text reaches the Entity SQL ORDER BY.
        /// </summary>
        private static string SafeSortColumn(string SortColumnName) {
            if (SortColumnName != null && Regex.IsMatch(SortColumnName, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$"))
                return SortColumnName;
            return "Id";
        }

        /// <summary>
        /// Accepts asc or desc in any case and with surrounding spaces. Anything else becomes
        /// empty, which leaves Entity SQL on its default ascending order.
        /// </summary>
        private static string SafeSortOrder(string SortColumnOrder) {
            if (SortColumnOrder != null) {
                var Order = SortColumnOrder.Trim().ToUpperInvariant();
                if (Order == "ASC" || Order == "DESC")
                    return Order;
            }
            return "";
        }

        #endregion Helpers

        #endregion Methods

        #region Limits

        /// <summary>
        /// Answers the daily sale limit for a given company
        /// </summary>
        /// <param name="CompanyId">The company id</param>
        /// <param name="Date">The date</param>
        public SaleLimit GetDailySaleLimitForCompany(int CompanyId, DateTime Date) {
            Company FoundCompany = GetCompany(CompanyId);
            IQueryable<Bet> Bets = _db.BetSet
                                     .Where(B => B.Terminal.Company.Id.Equals(FoundCompany.Id) && B.Date.Equals(Date));

            // Count is checked first because Sum over an empty set comes back from the store as
            // null, which cannot become a decimal. No bets means a used amount of 0.
            decimal SaleAmount = Bets.Count() > 0 ? Bets.Sum(B => B.BetAmmount) : 0;

            // Example: 250 sold against a Maximum of 1000 gives UsedLimitPercentage 25. A Maximum
            // of 0 gives a UsedLimitPercentage of 0. Bets match only on an
            // exactly equal Date value, time part included.
            return new SaleLimit() {
                Limit = FoundCompany.Maximum,
                UsedLimit = SaleAmount,
                UsedLimitPercentage = FoundCompany.Maximum == 0 ? 0 : (Double)(SaleAmount / FoundCompany.Maximum) * 100
            };
        }

        #endregion
    }
}
