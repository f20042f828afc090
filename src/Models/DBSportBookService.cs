/*
 * Reads and writes sport book records through one Entity Framework object context taken from the
 * service locator, with helper services for the related companies, routes, storing centers, ticket
 * types and profiles. Reads skip rows with Status 0, which is the value DeleteSportBook writes
 * instead of removing the row. Writes follow one path: set tracking data, attach navigation
 * properties from a form or view model, validate, then call SaveChanges. All methods share the
 * same context, so an entity loaded by one method stays tracked and is saved by any later
 * SaveChanges. The class also sums ticket-type maximums per company and copies ticket limits from
 * one sport book to others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using System.Data;
using System.Data.Objects;
using System.Text.RegularExpressions;
using CommonServiceLocator;
using Gambling.Models.Grid;
using BrineRia.Core.Service;
using Gambling.Extensions;
using Gambling.Models.ViewModels.General;
using System.Collections.Specialized;
using BrineRia.Model.Tracking;
using xVal.ServerSide;
using BrineRia.Model;

namespace Gambling.Models {
    public class DBSportBookService : ISportBookService {
        #region ivars 
        /// <summary>
        /// Shared object context for every query and save in the class. Entities returned by
        /// GetSportBook stay attached to it, which is what lets Update, Delete and Copy change them
        /// and persist them with a single SaveChanges.
        /// </summary>
        protected GamblingEntities DB;
        /// <summary>
        /// The lookup services fill navigation properties in SetNavigationProperties.
        /// TicketTypeProvider is used only to list every ticket type in GetTicketTotalsByCompany.
        /// </summary>
        protected ICompanyService CompanyProvider;
        protected ITicketTypeService TicketTypeProvider;
        protected IRouteService RouteProvider;
        protected IStoringCenterService StoringCenterProvider;
        protected ICommissionService CommissionProvider;
        protected IValuePaymentService ValuePaymentProvider;
        protected ILimitBetTypeService LimitBetTypeProvider;
        #endregion
        #region Pre-Compiled Queries

        /// <summary>
        /// Compiled once and held in a static field, then run against whatever context is passed
        /// in. Results are ordered by Name and exclude Status 0 rows.
        /// </summary>
        static readonly Func <GamblingEntities, int, IQueryable<SportBook>> GetSportBooksByCompanyId =
            CompiledQuery.Compile<GamblingEntities, int, IQueryable<SportBook>>(
                (Context, Id) => 
                    Context.SportBookSet
                    .AsQueryable()
                    .OrderBy((SportBook) => SportBook.Name)
                    .Where((SportBook) => SportBook.Company.Id == Id && SportBook.Status != 0));
                    
        static readonly Func <GamblingEntities, int, IQueryable<SportBook>> GetSportBooksByStoringCenterId =
            CompiledQuery.Compile<GamblingEntities, int, IQueryable<SportBook>>(
                (Context, Id) => 
                    Context.SportBookSet
                    .AsQueryable()
                    .OrderBy((SportBook) => SportBook.Name)
                    .Where((SportBook) => SportBook.StoringCenter.Id == Id && SportBook.Status != 0));

        /// <summary>
        /// Matches the storing center email by exact equality, not by a partial match.
        /// </summary>
        static readonly Func <GamblingEntities, string, IQueryable<SportBook>> _GetSportBooksByStoringCenterEmail =
            CompiledQuery.Compile<GamblingEntities, string, IQueryable<SportBook>>(
                (Context, email) =>
                    Context.SportBookSet
                    .AsQueryable()
                    .OrderBy((SportBook) => SportBook.Name)
                    .Where((SportBook) => SportBook.StoringCenter.Email == email && SportBook.Status != 0));
        #endregion

        #region Constructor
        /// <summary>
        /// Every dependency is resolved here, so ServiceLocator.Current must be configured before
        /// the first instance is created.
        /// </summary>
        public DBSportBookService() {
            DB = ServiceLocator.Current.GetInstance<GamblingEntities>();
            CompanyProvider = ServiceLocator.Current.GetInstance<ICompanyService>();
            RouteProvider = ServiceLocator.Current.GetInstance<IRouteService>();
            TicketTypeProvider = ServiceLocator.Current.GetInstance<ITicketTypeService>();
            StoringCenterProvider = ServiceLocator.Current.GetInstance<IStoringCenterService>();
            CommissionProvider = ServiceLocator.Current.GetInstance<ICommissionService>();
            ValuePaymentProvider = ServiceLocator.Current.GetInstance<IValuePaymentService>();
            LimitBetTypeProvider = ServiceLocator.Current.GetInstance<ILimitBetTypeService>();
        }
        #endregion
        #region Implementation of ISportBookService
        /// <summary>
        /// AutoMapper copies the scalar fields, and the related entities are then looked up from
        /// the view model's ids. A map from SportBookViewModel to SportBook must be registered, or
        /// the mapping fails.
        /// </summary>
        public SportBook Map(SportBookViewModel ViewModel) {
            var SportBook = Mapper.Map<SportBookViewModel, SportBook>(ViewModel);
            SetNavigationProperties(SportBook, ViewModel);
            SportBook.SetTrackingData();
            return SportBook;
        }
        /// <summary>
        /// Sums Maximum per ticket type across the company's ticket limits, optionally leaving one
        /// sport book out (-1 leaves none out). It then adds a zero total for each ticket type that
        /// has no limits. Example: books A (100) and B (50) for ticket type 3, with B ignored, give
        /// type 3 a total of 100.
        /// </summary>
        public IEnumerable<TicketTypeLimitTotal> GetTicketTotalsByCompany(int CompanyId, int IgnoreMerchantId) {
            var TotalsByTicketLimit = DB.SportBookTicketTypes.Where((TicketLimit) => TicketLimit.SportBook.Company.Id == CompanyId);
            if (IgnoreMerchantId != -1) {
                TotalsByTicketLimit = TotalsByTicketLimit.Where((TicketLimit) => TicketLimit.SportBook.Id != IgnoreMerchantId);                
            }
            var GroupedByTicketLimitCollection = TotalsByTicketLimit.GroupBy((TicketLimit) => TicketLimit.TicketType.Id);
            List <TicketTypeLimitTotal> AllTicketCompanyTotal = new List<TicketTypeLimitTotal>();
            decimal TotalMaximum;

            foreach (var GroupedByTicketLimit in GroupedByTicketLimitCollection) {
                TotalMaximum = GroupedByTicketLimit.Sum((TicketLimit) => TicketLimit.Maximum);
                TicketTypeLimitTotal CompanyTotal = new TicketTypeLimitTotal() {
                    CompanyId = CompanyId,
                    MaximumTotal = TotalMaximum,
                    TicketTypeId = GroupedByTicketLimit.Key
                };
                AllTicketCompanyTotal.Add(CompanyTotal);
            }
            // The grouping is still a query, so enumerating it here runs it against the database a
            // second time, this time keeping only the keys.
            var TicketTypeIdsWithTotal = GroupedByTicketLimitCollection.Select(Group => Group.Key).ToList();
            // ToList loads the ticket types into memory, so the Contains check runs in memory
            // against the id list.
            var NotFoundTicketTypeInGroup = from TicketType InTicketType in TicketTypeProvider.GetTicketTypes().ToList()
                                            where !TicketTypeIdsWithTotal.Contains(InTicketType.Id)
                                            select InTicketType;
            foreach (var TicketType in NotFoundTicketTypeInGroup) {
                TicketTypeLimitTotal CompanyTotal = new TicketTypeLimitTotal() {
                    CompanyId = CompanyId,
                    MaximumTotal = 0,
                    TicketTypeId = TicketType.Id
                };
                AllTicketCompanyTotal.Add(CompanyTotal);            
            }
            return AllTicketCompanyTotal;
        }
        /// <summary>
        /// Gathers data-annotation errors and adds one for a duplicate SportBookId. On any error it
        /// throws RulesException, so callers get true or an exception, never false.
        /// </summary>
        public bool ValidateSportBook(SportBook SportBookToValidate) {
            List<ErrorInfo> Errors = DataAnnotationsValidation.GetErrors(SportBookToValidate).ToList();
            if (this.EntityExists(SportBookToValidate)) {
                Errors.Add(new ErrorInfo("SportBookId", "Esta banca ya existe"));
            }
            if (Errors.Any()) {
                throw new RulesException(Errors);
            }
            return true;
        }
        public List<SportBook> GetSportBooks() {
            // The filter runs in the database, but the sort by Name runs in memory after the first
            // ToList.
            return DB.SportBookSet.Where((SportBook) => SportBook.Status != 0).ToList().OrderBy((SportBook) => SportBook.Name).ToList();
        }
        public List<SportBook> GetSportBooksByCompany(int CompanyId) {
            return GetSportBooksByCompanyId(DB, CompanyId).ToList();
        }
        public List<SportBook> GetSportBooksByStoringCenter(int StoringCenterId) {
            return GetSportBooksByStoringCenterId(DB, StoringCenterId).ToList();
        }
        public List<SportBook> GetSportBooksByStoringCenterEmail(string email) {
            return _GetSportBooksByStoringCenterEmail(DB, email).ToList();
        }
        /// <summary>
        /// Paged search: builds an Entity SQL filter over several text columns and returns one
        /// sorted page. RecordsFound receives the match count before paging.
        /// </summary>
        public List<SportBook> GetSportBooks
                (int PageIndex,
                 int PageSize,
                 string SortColumnName,
                 string SortColumnOrder,
                 string SearchText,
                 out int RecordsFound) {

            int SportBookId;
            // When SearchText parses as an integer, an exact SportBookId match is added to the OR
            // group. SearchId is always passed and is 0 when the text is not a number.
            bool isValidNumber = (int.TryParse(SearchText, out SportBookId));
            ObjectQuery<SportBook> RawQuery = DB.SportBookSet.Include("StoringCenter").Where(
                            (isValidNumber
                                ? "( it.SportBookId = @SearchId or "
                                : "( ") +
                            "it.Name like @SearchText " +
                            "or it.Address like @SearchText " +
                            "or it.StoringCenter.Name like @SearchText " +
                            "or it.Email like @SearchText ) and it.Status != @DeletedStatus",
                             new ObjectParameter("SearchId", SportBookId), 
                             new ObjectParameter("SearchText", "%" + SearchText + "%"),
                             new ObjectParameter("DeletedStatus", (byte)0)
            );
            // Counted before Skip and Take, so this is the total number of matches, not the page
            // size.
            RecordsFound = RawQuery.Count();
            // The column name is pasted into the ORDER BY text. Only identifier-like names, with
            // dots allowed for paths, are kept; anything else falls back to Name. The direction is
            // reduced to asc or desc.
            if (string.IsNullOrEmpty(SortColumnName) || !Regex.IsMatch(SortColumnName, @"^[A-Za-z_][A-Za-z0-9_\.]*$")) {
                SortColumnName = "Name";
            }
            SortColumnOrder = string.Equals(SortColumnOrder, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
            // PageIndex starts at zero. Example: PageIndex 2 with PageSize 10 skips 20 rows and
            // returns rows 21–30.
            return RawQuery.OrderBy("it." + SortColumnName + " " + SortColumnOrder).
                            Skip(PageIndex * PageSize).Take(PageSize).ToList();
        }
        /// <summary>
        /// Eager-loads every related entity used by updates and copies. It returns null when no row
        /// has this Id, and it does not filter on Status.
        /// </summary>
        public SportBook GetSportBook(int Id) {
            return DB.SportBookSet.
                    Include("Company").
                    Include("StoringCenter").
                    Include("CommissionProfile").
                    Include("ValuePaymentProfile").
                    Include("LimitBetTypeProfile").
                    Include("Route").
                    Include("TicketsLimits.TicketType").
                    Where((S) => S.Id == Id).FirstOrDefault();
        }
        public List<SportBook> GetSportBooks(List<int> SportBooksIds) {
            // LinqExtensions.BuildContainsExpression builds the Id filter from SportBooksIds.
            // Ticket limits and their types are eager-loaded for
            // CopyTicketTypeLimitsAmongSportBooks.
            return DB.SportBookSet.Include("TicketsLimits.TicketType").Where(LinqExtensions.BuildContainsExpression<SportBook, int>((SportBook) => SportBook.Id, SportBooksIds)).ToList();        
        }

        public bool AddSportBook(SportBook SportBookToAdd, NameValueCollection Form) {
            // The status comes from the StatusId form field and must parse as a byte.
            SportBookToAdd.Status = byte.Parse(Form["StatusId"]);
            SportBookToAdd.SetTrackingData();
            if (Form != null) {
                SetNavigationProperties(SportBookToAdd, Form);
            }
            if (!ValidateSportBook(SportBookToAdd)) {
                return false;
            }
            DB.AddToSportBookSet(SportBookToAdd);
            // Returns true only when SaveChanges reports at least one written row.
            return DB.SaveChanges() > 0 ? true : false;
        }
        /// <summary>
        /// Form-free overload: navigation properties must already be set on the entity. A
        /// RulesException from validation propagates before anything is added.
        /// </summary>
        public SportBook AddSportBook(SportBook SportBook) {
            SportBook.SetTrackingData();
            ValidateSportBook(SportBook);
            DB.AddToSportBookSet(SportBook);
            DB.SaveChanges();
            return SportBook;
        }
        /// <summary>
        /// Loads the tracked entity and copies the incoming scalar values onto it. Validation and
        /// saving act on the tracked copy.
        /// </summary>
        public bool UpdateSportBook(SportBook SportbookToUpdate, NameValueCollection Form) {
            SportbookToUpdate.Status = byte.Parse(Form["StatusId"]);
            SportBook Target = GetSportBook(SportbookToUpdate.Id);
            // Takes tracking data from the stored row.
            SportbookToUpdate.SetTrackingData(Target); 
            // The stored SportBookId is kept, so an update can never change it, and the duplicate
            // check compares the stored value.
            SportbookToUpdate.SportBookId = Target.SportBookId;
            if (Form != null) {
                SetNavigationProperties(Target, Form);
            }
            // ApplyPropertyChanges copies the detached object's scalar values onto the tracked
            // Target in the named entity set. That is why the status and SportBookId adjustments
            // above must happen before this call.
            DB.ApplyPropertyChanges(Target.EntityKey.EntitySetName, SportbookToUpdate);
            if (!ValidateSportBook(Target)) {
                return false;
            }
            return DB.SaveChanges() > 0 ? true : false;
        }
        /// <summary>
        /// Soft delete: Status 0 hides the row from the listing queries. Any exception, including a
        /// missing Id leaving SportBook null, returns false.
        /// </summary>
        public bool DeleteSportBook(int Id) {
            try {
                SportBook SportBook = GetSportBook(Id);
                SportBook.SetTrackingData(SportBook);
                SportBook.Status = 0;
                DB.SaveChanges();
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// For each target except the source, updates the limit with the same ticket type or adds a
        /// duplicate of the source limit. Example: source has types 1 and 2, target has only 1;
        /// type 1 is overwritten and type 2 is added. A single SaveChanges at the end persists all
        /// targets, and any exception returns Unexpected.
        /// </summary>
        public CopyEntitiesResult CopyTicketTypeLimitsAmongSportBooks(int SourceSportBookId, List<int> TargetSportBookIds) {
            CopyEntitiesResult res;
            try {
                SportBook SourceSportBook = GetSportBook(SourceSportBookId);
                List<SportBook> SportBookList = GetSportBooks(TargetSportBookIds).Where((Sportbook) => Sportbook.Id != SourceSportBook.Id).ToList();
                foreach (SportBook TargetSportBook in SportBookList) {
                    foreach (var CurrentTicketLimit in SourceSportBook.TicketsLimits) {
                        SportBookTicketType TargetTicketLimit = 
                            TargetSportBook.TicketsLimits
                                .Where((TicketLimit) => TicketLimit.TicketType.Id == CurrentTicketLimit.TicketType.Id)
                                .FirstOrDefault();
                        if (TargetTicketLimit != null) {
                            SportBookTicketTypeExtensions.CopyValues(CurrentTicketLimit, TargetTicketLimit);
                            TargetTicketLimit.SetTrackingData(TargetTicketLimit);
                        } else {
                            SportBookTicketType NewTicketLimit = CurrentTicketLimit.Duplicate();
                            NewTicketLimit.SportBook = TargetSportBook;
                            NewTicketLimit.SetTrackingData();
                            TargetSportBook.TicketsLimits.Add(NewTicketLimit);
                        }
                    }
                }
                DB.SaveChanges();
                res = new CopyEntitiesResult() { ReturnCode = CopyEntitiesErrors.Sucessful };
            } catch (Exception) {
                res = new CopyEntitiesResult() { ReturnCode = CopyEntitiesErrors.Unexpected};
            }
            return res;
        }

       /// <summary>
       /// True when another row with a non-zero Status and a different Id has the same SportBookId.
       /// </summary>
       public bool EntityExists(SportBook SportBookToValidate) {
            var DuplicateSportBook = DB.SportBookSet.Where(
                (Sportbook) => Sportbook.Status != 0 &&
                Sportbook.Id != SportBookToValidate.Id && 
                Sportbook.SportBookId == SportBookToValidate.SportBookId).FirstOrDefault();
           if (DuplicateSportBook != null) {
                return true;
           }
           return false;
        }
        /// <summary>
        /// Returns an IQueryable, so filters a caller adds are still translated into SQL.
        /// </summary>
        static readonly Func<GamblingEntities, IQueryable<SportBookDailySalesTotal>> GetAllSportBookDailySalesTotals =
            CompiledQuery.Compile<GamblingEntities, IQueryable<SportBookDailySalesTotal>>(
                Context => Context.SportBookDailySalesTotalSet.AsQueryable()
            );
        public IQueryable<SportBookDailySalesTotal> GetSportBookDailySalesTotals() {
            return GetAllSportBookDailySalesTotals(DB);
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// CompanyId, RouteId and StoringCenterId are required, and int.Parse throws when any of
        /// them is missing or not numeric. A profile id that is absent or does not parse leaves
        /// that profile null.
        /// </summary>
        protected SportBook SetNavigationProperties(SportBook Target, NameValueCollection Form) {
            Target.Company = CompanyProvider.GetCompany(int.Parse(Form["CompanyId"]));
            Target.Route = RouteProvider.GetRoute(int.Parse(Form["RouteId"]));
            Target.StoringCenter = StoringCenterProvider.GetStoringCenter(int.Parse(Form["StoringCenterId"]));
            int CommissionProfileId;
            Target.CommissionProfile = int.TryParse(Form["CommissionProfileId"], out CommissionProfileId) ? CommissionProvider.GetCommissionProfile(CommissionProfileId) : null;
            int ValuePaymentProfileId;
            Target.ValuePaymentProfile = int.TryParse(Form["ValuePaymentProfileId"], out ValuePaymentProfileId) ? ValuePaymentProvider.GetValuePaymentProfile(ValuePaymentProfileId) : null;
            int LimitBetTypeProfileId;
            Target.LimitBetTypeProfile = int.TryParse(Form["LimitBetTypeProfileId"], out LimitBetTypeProfileId) ? LimitBetTypeProvider.GetLimitBetTypeProfile(LimitBetTypeProfileId) : null;
            return Target;
        }
        /// <summary>
        /// A profile id of 0 means no profile. LimitBetTypeProfile is not set here and keeps
        /// whatever value the mapping gave it.
        /// </summary>
        protected SportBook SetNavigationProperties(SportBook Target, SportBookViewModel Model) {
            Target.Company = CompanyProvider.GetCompany(Model.CompanyId);
            Target.Route = RouteProvider.GetRoute(Model.RouteId);
            Target.StoringCenter = StoringCenterProvider.GetStoringCenter(Model.StoringCenterId);
            Target.CommissionProfile = (Model.CommissionProfileId != 0 ? CommissionProvider.GetCommissionProfile(Model.CommissionProfileId) : null);
            Target.ValuePaymentProfile = (Model.ValuePaymentProfileId != 0 ? ValuePaymentProvider.GetValuePaymentProfile(Model.ValuePaymentProfileId) : null);
            return Target;
        }
        #endregion
    }
}
