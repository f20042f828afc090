/*
 * Provides route data access over an Entity Framework context, with soft deletion: routes are
 * marked Deleted instead of being removed, and every listing query filters them out. Read methods
 * return lists, some paged and searched, while add and update set status or tracking data,
 * optionally attach the company named in posted form values, validate through data annotations and
 * then save. All methods share one context resolved from the service locator, so entities loaded
 * by GetRoute stay tracked and later SaveChanges calls persist edits made to them.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using BrineRia.Model;
using CommonServiceLocator;
using System.Data.Objects;
using BrineRia.Model.Tracking;
using AutoMapper;
using xVal.ServerSide;


namespace Gambling.Models
{
    public class DBRouteService : IRouteService
    {
        private readonly GamblingEntities _db;
        protected ICompanyService CompanyProvider;
        /// <summary>
        /// Both dependencies come from the service locator, which must be configured before this
        /// class is constructed.
        /// </summary>
        public DBRouteService()
        {
            this._db = ServiceLocator.Current.GetInstance<GamblingEntities>();
            this.CompanyProvider = ServiceLocator.Current.GetInstance<ICompanyService>();

        }


        #region IRouteService Members

        /// <summary>
        /// Either returns true or throws RulesException with every data annotation error, so
        /// callers see failures as exceptions.
        /// </summary>
        public bool ValidateRoute(Route routeToValidate)
        {
            var errors = DataAnnotationsValidation.GetErrors(routeToValidate).ToList();

            if (errors.Any()) 
            {
                throw new RulesException(errors);
            }

            return true;
        }

        public List<Route> GetRoutes()
        {
            return this._db.RouteSet.Where(route => route.Status != (int?)(byte)Status.Deleted).ToList();
        }

        public List<Route> GetRoutes(int companyId)
        {
            return _db.RouteSet.Where(route => 
                route.Company.Id == companyId
                && route.Status != (int?)(byte)Status.Deleted
                ).ToList();
        }

        /// <summary>
        /// recordsFound counts all non-deleted routes in a separate query from the page. With
        /// pageIndex 2 and pageSize 10, Skip(20) returns the 21st to 30th routes ordered by Id.
        /// </summary>
        public List<Route> GetRoutes(int pageIndex, int pageSize, out int recordsFound)
        {
            recordsFound = _db.RouteSet.Where(route => route.Status != (int?)(byte)Status.Deleted).Count();

            IQueryable<Route> routes = this._db.RouteSet.Include("Company").Include("SportBooks").Select(route => route);

            return routes.Where(route => route.Status != (int?)(byte)Status.Deleted)
                         .OrderBy(route => route.Id)
                         .Skip(pageIndex * pageSize)
                         .Take(pageSize).ToList();

        }

        public List<Route> GetRoutes(int pageIndex, int pageSize, out int recordsFound, string searchText)
        {
            // Uppercasing both sides makes the match case-insensitive, and the count uses the same
            // filter as the page so totals agree.
            recordsFound = _db.RouteSet.Where(route => 
                route.Name.ToUpper().Contains(searchText.ToUpper()) 
                && route.Status != (int?)(byte)Status.Deleted
                ).Count();

            var routes = this._db.RouteSet.Include("Company").Include("SportBooks");

            return routes.Where(route => 
                route.Name.ToUpper().Contains(searchText.ToUpper()) 
                && route.Status != (int?)(byte)Status.Deleted
                )
                .OrderBy(route => route.Id)
                .Skip(pageIndex * pageSize)
                .Take(pageSize).ToList();
        }

        public List<Route> GetRoutes(int pageIndex, int pageSize, string sortColumnName, string sortColumnOrder, string searchText, out int recordsFound)
        {
            // The sort column is concatenated into Entity SQL, so only letters, digits,
            // underscores and dots are accepted, otherwise Id is used. Any order other than "desc"
            // in any case becomes ASC.
            if (string.IsNullOrEmpty(sortColumnName) || !sortColumnName.All(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.'))
            {
                sortColumnName = "Id";
            }
            sortColumnOrder = string.Equals(sortColumnOrder, "desc", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";

            // Searches Name, Person1 and Person2 with LIKE, so "abc" becomes the parameter
            // "%abc%".
            recordsFound = _db.RouteSet.Include("Company").Where("( it.Name like @SearchText or it.Person1 like @SearchText or it.Person2 like @SearchText ) and it.Status != @DeletedStatus", new ObjectParameter("SearchText", "%" + searchText + "%"), new ObjectParameter("DeletedStatus", (byte)Status.Deleted)).Select(c => c).Count();

           return  _db.RouteSet.Include("Company").Where("( it.Name like @SearchText or it.Person1 like @SearchText or it.Person2 like @SearchText ) and it.Status != @DeletedStatus", new ObjectParameter("SearchText", "%" + searchText + "%"), new ObjectParameter("DeletedStatus", (byte)Status.Deleted)).OrderBy("it." + sortColumnName + " " + sortColumnOrder).Skip(pageIndex * pageSize).Take(pageSize).Select(c => c).ToList();
        }

        /// <summary>
        /// Returns null when no route has the id, and loads Company and SportBooks with it.
        /// </summary>
        public Route GetRoute(int code)
        {

            return _db.RouteSet.Include("Company").Include("SportBooks").Where(route => route.Id == code).FirstOrDefault();
        }

        public bool AddRoute(Route routeToAdd)
        {
            return AddRoute(routeToAdd, null);
        }

        public bool AddRoute(Route routeToAdd, NameValueCollection form)
        {

            // New routes always start Active, and tracking data is set before validation runs.
            routeToAdd.Status = (byte)Status.Active;
            
            routeToAdd.SetTrackingData();

            if (form != null)
            {
                // Throws if the form's CompanyId value is missing or not an integer.
                SetNavigationProperties(routeToAdd, form);
            }
 
            if (!ValidateRoute(routeToAdd))
            {
                return false;
            }

            _db.AddToRouteSet(routeToAdd);
            _db.SaveChanges();
            return true;
        }

        public bool UpdateRoute(Route routeToEdit)
        {
            return UpdateRoute(routeToEdit, null);
        }

        public bool UpdateRoute(Route routeToEdit, NameValueCollection form)
        {
            // Looks up the stored route first. If none has this id, foundRoute is null and the
            // next line throws.
            var foundRoute = GetRoute(routeToEdit.Id);
            routeToEdit.SetTrackingData(foundRoute);

            if (form != null)
            {
                // The company goes onto the tracked stored entity, not onto routeToEdit.
                SetNavigationProperties(foundRoute, form);
            }
            
            if (!ValidateRoute(routeToEdit))
            {
                return false;
            }
             
            // Copies routeToEdit's scalar values onto the tracked entity in the set named by its
            // key, so only that entity is saved.
            _db.ApplyPropertyChanges(foundRoute.EntityKey.EntitySetName, routeToEdit);
            _db.SaveChanges();
            return true;
        }

        /// <summary>
        /// Soft delete that sets the Deleted status and saves. Any exception, including a missing
        /// route, returns false.
        /// </summary>
        public bool DeleteRoute(int id)
        {
            try
            {
                var foundRoute = GetRoute(id);
                foundRoute.SetTrackingData(foundRoute);
                foundRoute.Status = (byte)Status.Deleted;
                
                _db.SaveChanges();
                return true;
            }
            catch
            { 
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Returns the same instance it was given, after setting its company.
        /// </summary>
        protected Route SetNavigationProperties(Route target, NameValueCollection form)
        {

            target.Company = CompanyProvider.GetCompany(int.Parse(form["CompanyId"]));
            return target;
        }
    }

} 
