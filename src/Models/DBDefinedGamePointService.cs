/*
 * Reads, adds, updates and soft-deletes DefinedGamePoint rows through an Entity Framework context.
 * Reads use precompiled queries that hide rows whose status is ToDelete. The constructor gets the
 * context and the bet type period service from the service locator, and every method shares them.
 * Adds attach the period and division before validation, and updates copy the edited values onto
 * the loaded entity before validation. Validation either throws RulesException with every error
 * found or returns true.
 */
using System;
using System.Linq;
using System.Data.Objects;
using Gambling.Models;
using CommonServiceLocator;
using BrineRia.Model.Tracking;

namespace Gambling.Models {
    public class DBDefinedGamePointService : IDefinedGamePointService {

        /// <summary>
        /// Shared by the compiled queries, the division lookup, the duplicate check and every
        /// SaveChanges, so all entities belong to one context.
        /// </summary>
        protected GamblingEntities _db;
        protected IBetTypePeriodService betTypePeriodProvider;
        /// <summary>
        /// Loads one point by id with its period, division and the division's sport eagerly. It
        /// yields null when no row matches or the row is marked ToDelete.
        /// </summary>
        private static Func<GamblingEntities, int, DefinedGamePoint> GetDefinedGamePointByID =
            CompiledQuery.Compile<GamblingEntities, int, DefinedGamePoint>
            ((Context, Id) => Context.DefinedGamePointSet.Include("BetTypePeriod").Include("Division").Include("Division.Sport").FirstOrDefault(Point => Point.Id == Id && Point.Status != (byte)GamblingEntitiesStatuses.ToDelete));

        /// <summary>
        /// Every point not marked ToDelete, with its period and division loaded.
        /// </summary>
        private static Func<GamblingEntities, IQueryable<DefinedGamePoint>> GetAllDefinedGamePoints =
            CompiledQuery.Compile<GamblingEntities, IQueryable<DefinedGamePoint>>
            ((context) => context.DefinedGamePointSet.Include("BetTypePeriod").Include("Division").Where(Point => Point.Status != (byte)GamblingEntitiesStatuses.ToDelete).AsQueryable());

        /// <summary>
        /// Newest first by descending Id. For example, howMany 5 returns the five highest ids among
        /// rows not marked ToDelete.
        /// </summary>
        private static Func<GamblingEntities, int, IQueryable<DefinedGamePoint>> GetTopRecentDefinedGamePoints =
            CompiledQuery.Compile<GamblingEntities, int, IQueryable<DefinedGamePoint>>
            ((context, howMany) => context.DefinedGamePointSet.Include("BetTypePeriod").Where(Point => Point.Status != (byte)GamblingEntitiesStatuses.ToDelete)
              .OrderByDescending(Point => Point.Id).Take(howMany).AsQueryable());

        public DBDefinedGamePointService() {
            _db = ServiceLocator.Current.GetInstance<GamblingEntities>();
            betTypePeriodProvider = ServiceLocator.Current.GetInstance<IBetTypePeriodService>();
        }
        /// <summary>
        /// Gathers the data annotation errors from the metadata class, adds one more when
        /// EntityExists finds a duplicate, then throws RulesException carrying all of them; it
        /// returns true only when the list is empty.
        /// </summary>
        private bool ValidateDefinedGamePoint(DefinedGamePoint definedGamePoint) {
            var errors = DataAnnotationsValidation.GetErrors(definedGamePoint).ToList();

            if (EntityExists(definedGamePoint))
                errors.Add(new xVal.ServerSide.ErrorInfo("Model", "Este total por periodo ya existe"));

            if (errors.Any() == true)
                throw new xVal.ServerSide.RulesException(errors);

            return true;
        }
        public IQueryable<DefinedGamePoint> GetDefinedGamePoints() {
            return GetAllDefinedGamePoints(_db);
        }
        public IQueryable<DefinedGamePoint> GetRecentDefinedGamePoints(int howMany) {
            return GetTopRecentDefinedGamePoints(_db, howMany);
        }
        public DefinedGamePoint GetDefinedGamePoint(int id) {
            return GetDefinedGamePointByID(_db, id);
        }
        public Boolean AddDefinedGamePoint(DefinedGamePoint definedGamePointToAdd, int periodId, int divisionId) {
            // This must run before validation because EntityExists reads BetTypePeriod.Id.
            SetNavigationProperties(definedGamePointToAdd, periodId, divisionId);
            if (ValidateDefinedGamePoint(definedGamePointToAdd)) {
                // New rows always start Active.
                definedGamePointToAdd.Status = (byte)GamblingEntitiesStatuses.Active;
                definedGamePointToAdd.SetTrackingData();
                _db.AddToDefinedGamePointSet(definedGamePointToAdd);
                _db.SaveChanges();
                return true;
            }
            return false;
        }
        public Boolean UpdateDefinedGamePoint(DefinedGamePoint definedGamePointToEdit, int periodId) {

            // This is the tracked copy from this context; the scalar values of the edited object
            // are copied onto it.
            DefinedGamePoint definedGamePointDB = GetDefinedGamePoint(definedGamePointToEdit.Id);

            // Only the period is reassigned here; the stored division stays as it was.
            SetNavigationProperties(definedGamePointDB, periodId);

            definedGamePointToEdit.SetTrackingData(definedGamePointDB);

            // ApplyPropertyChanges copies the edited object's scalar values onto the tracked
            // entity with the same key in the named entity set, so validation sees the edited
            // values.
            _db.ApplyPropertyChanges(definedGamePointDB.EntityKey.EntitySetName, definedGamePointToEdit);
            if (!ValidateDefinedGamePoint(definedGamePointDB))
                return false;

            _db.SaveChanges();
            return true;
        }
        /// <summary>
        /// Soft delete: the row stays in the table but the compiled queries no longer return it.
        /// Any exception gives false, including an id that finds no row, since dereferencing the
        /// null result throws.
        /// </summary>
        public Boolean DeleteDefinedGamePoint(int id) {
            try {
                var definedGamePointToDelete = GetDefinedGamePoint(id);
                definedGamePointToDelete.SetTrackingData(definedGamePointToDelete);
                definedGamePointToDelete.Status = (byte)GamblingEntitiesStatuses.ToDelete;
                _db.ApplyPropertyChanges(definedGamePointToDelete.EntityKey.EntitySetName, definedGamePointToDelete);
                _db.SaveChanges();
                return true;

            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Looks up the period by id through the injected service and assigns it to the navigation
        /// property.
        /// </summary>
        private void SetNavigationProperties(DefinedGamePoint definedGamePoint, int periodId) {
            definedGamePoint.BetTypePeriod = betTypePeriodProvider.GetBetTypePeriod(periodId);
        }
        private void SetNavigationProperties(DefinedGamePoint definedGamePoint, int periodId, int divisionId) {
            SetNavigationProperties(definedGamePoint, periodId);
            // FirstOrDefault leaves Division null when no division has that id.
            definedGamePoint.Division = _db.DivisionSet.Where(c => c.Id == divisionId).FirstOrDefault();
        }

        /// <summary>
        /// True when some other row (different Id) has the same period, base points, base price and
        /// type. Division and status are not compared, so rows marked ToDelete also count. Example:
        /// period 3, points 8.5, price -110, type 1 matching stored row 12 gives true.
        /// </summary>
        public Boolean EntityExists(DefinedGamePoint definedGamePointToValidate) {

            if (_db.DefinedGamePointSet.Where(definedGamePoint => definedGamePoint.Id != definedGamePointToValidate.Id
                && definedGamePoint.BetTypePeriod.Id == definedGamePointToValidate.BetTypePeriod.Id
                && definedGamePoint.BasePoints == definedGamePointToValidate.BasePoints
                && definedGamePoint.BasePrice == definedGamePointToValidate.BasePrice
                && definedGamePoint.Type == definedGamePointToValidate.Type).Any())
                return true;
            return false;
        }
    }
}
