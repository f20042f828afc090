/*
 * Manages ticket types through an Entity Framework context, with deletion done by setting a
 * Deleted status rather than removing the row. Listing returns only Active types while lookup by
 * id returns a type of any status, and both eagerly load GameBets. Adds and updates run
 * DataAnnotations validation first, and a failure throws RulesException carrying the errors. The
 * bool results are therefore false only when SaveChanges affects no rows.
 */
using System;
using System.Linq;
using System.Data.Objects;

using BrineRia.Model.Common;
using BrineRia.Model.Tracking;

using xVal.ServerSide;
using BrineRia.Model.Validation;
using BrineRia.Core;
using System.Linq.Expressions;

namespace Gambling.Models
{
    public interface ITicketTypeService
    {
        IQueryable<TicketType> GetTicketTypes();
        TicketType GetTicketType(int id);
        bool AddTicketType(TicketType ticketTypeToAdd);
        bool UpdateTicketType(TicketType ticketTypeToEdit);
        bool DeleteTicketType(int id);
    }

    public class TicketTypeService : ITicketTypeService
    {
        private readonly GamblingEntities _db;

        private static readonly Func<GamblingEntities, int, TicketType> GetTicketTypeById =
            CompiledQuery.Compile((GamblingEntities context, int id) =>
                                  context.TicketTypes
                                    .Include("GameBets")
                                    .FirstOrDefault(ticketType => ticketType.Id == id));

        private static readonly Func<GamblingEntities, IQueryable<TicketType>> GetAllTicketTypes =
            CompiledQuery.Compile((GamblingEntities context) => context.TicketTypes
                                    .Include("GameBets")
                                    .Where(ticketType => (int)ticketType.Status == (int)EntityStatus.Active)
                                    .AsQueryable());

        public TicketTypeService()
            : this(new GamblingEntities())
        {
        }

        /// <summary>
        /// A supplied context is used as is, letting services that share it see the same tracked
        /// entities.
        /// </summary>
        public TicketTypeService(GamblingEntities _db)
        {
            this._db = _db;
        }

        #region ITicketTypeService Members

        public IQueryable<TicketType> GetTicketTypes()
        {
            return GetAllTicketTypes(_db);
        }

        public TicketType GetTicketType(int id)
        {
            return GetTicketTypeById(_db, id);
        }

        public bool AddTicketType(TicketType ticketTypeToAdd)
        {
            var result = false;

            // Runs before validation, so the checks see the entity as SetTrackingData leaves it.
            ticketTypeToAdd.SetTrackingData();

            // Both checks throw instead of returning false, so the row is added only when both
            // pass; ValidatePlays also rejects an Id that is already stored.
            if(Validate(ticketTypeToAdd) && this.ValidatePlays(ticketTypeToAdd))
            {
                _db.AddToTicketTypes(ticketTypeToAdd);
                result = _db.SaveChanges() > 0;
            }
            
            return result;
        }

        public bool UpdateTicketType(TicketType ticketTypeToEdit)
        {
            var result = false;

            if (Validate(ticketTypeToEdit))
            {
                // Loading the stored entity attaches it to the context; ApplyPropertyChanges then
                // copies the edited scalar values onto it by key, and SaveChanges writes the
                // differences.
                var original = GetTicketType(ticketTypeToEdit.Id);
                ticketTypeToEdit.SetTrackingData(original);
                _db.ApplyPropertyChanges(original.EntityKey.EntitySetName, ticketTypeToEdit);
                result = _db.SaveChanges() > 0;
            }

            return result;
        }

        public bool DeleteTicketType(int id)
        {
            var result = false;

            var original = GetTicketType(id);

            // clone is the same object as original, so the status and tracking changes are made
            // directly on the tracked entity.
            var clone = original;

            // After saving, GetTicketTypes leaves this type out, while GetTicketType(id) still
            // returns it.
            clone.Status = (int)EntityStatus.Deleted;

            clone.SetTrackingData(clone);

            _db.ApplyPropertyChanges(original.EntityKey.EntitySetName, clone);

            result = _db.SaveChanges() > 0;

            return result;
        }
        #endregion

        static bool Validate(TicketType ticketTypeToValidate)
        {
            var errors = DataAnnotationsValidation.GetErrors(ticketTypeToValidate).ToList();

            if (errors.Any())
                throw new RulesException(errors);

            return true;
        }

        public bool ValidatePlays(TicketType ticketTypeToValidate)
        {
            var errors = DataAnnotationsValidation.GetErrors(ticketTypeToValidate).ToList();

            // Any stored ticket type with this Id, whatever its status, adds an error keyed on Id
            // alongside the annotation errors.
            if (GetTicketType(ticketTypeToValidate.Id) != null)
               errors.Add(new ErrorInfo("Id","Ya existe un tipo de ticket para esta cantidad de jugadas."));
            
            if (errors.Any())
                throw new RulesException(errors);

            return true;
        }
    }
}
