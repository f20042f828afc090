/*
 * Reads and replaces the ticket type limits stored for each sport book through an Entity Framework
 * context. The three reads use compiled queries held in static fields, shared by all instances,
 * that eagerly load the SportBook and TicketType navigations; each call passes in the instance's
 * own context. Writes take strings of the form "minimum,maximum,ticketTypeId" and build one row
 * per string. Each write commits with a single SaveChanges and returns true when any row changed.
 */
using System;
using System.Linq;
using System.Data.Objects;

namespace Gambling.Models
{
    public interface ISportBookTicketTypeService
    {
        IQueryable<SportBookTicketType> GetSportBookTicketTypes();
        IQueryable<SportBookTicketType> GetSportBookTicketTypes(int sportBookId);

        SportBookTicketType GetSportBookTicketType(int id);
        bool AddSportBookTicketType(int sportBookId, string[] values, string userName);
        bool UpdateSportBookTicketType(int sportBookId, string[] values, string userName);
    }

    public class SportBookTicketTypeService : ISportBookTicketTypeService
    {
        /// <summary>
        /// One context per service instance; every query and write goes through it, so entities
        /// loaded by one method are tracked for the next.
        /// </summary>
        private readonly GamblingEntities _db = new GamblingEntities();

        private static readonly Func<GamblingEntities, int, SportBookTicketType> GetSportBookTicketTypeById =
            CompiledQuery.Compile((GamblingEntities context, int id) =>
                                  context.SportBookTicketTypes.Include("SportBook").Include("TicketType")
                                                         .FirstOrDefault(p => p.Id == id));

        /// <summary>
        /// Filters on the related SportBook's Id, so rows of other sport books are excluded.
        /// </summary>
        private static readonly Func<GamblingEntities,int,IQueryable<SportBookTicketType>> GetSportBookTicketTypesBySportBookId =
            CompiledQuery.Compile((GamblingEntities context, int id) =>
                context.SportBookTicketTypes.Include("SportBook").Include("TicketType").Where(p => p.SportBook.Id == id));

        private static readonly Func<GamblingEntities, IQueryable<SportBookTicketType>> GetAllSportBookTicketTypes =
           CompiledQuery.Compile(
               (GamblingEntities context) => context.SportBookTicketTypes
                                         .Include("SportBook").Include("TicketType").AsQueryable());

        #region ISportBookTicketTypeService Members

        public IQueryable<SportBookTicketType> GetSportBookTicketTypes()
        {
            return GetAllSportBookTicketTypes(_db);
        }

        public IQueryable<SportBookTicketType> GetSportBookTicketTypes(int sportBookId)
        {
            return GetSportBookTicketTypesBySportBookId(_db, sportBookId);
        }

        public SportBookTicketType GetSportBookTicketType(int id)
        {
            return GetSportBookTicketTypeById(_db,id);
        }

        public bool AddSportBookTicketType(int sportBookId, string[] values, string userName)
        {
            // Looked up once and shared by every new row; FirstOrDefault gives null when the id is
            // unknown.
            var sportBook = _db.SportBookSet.FirstOrDefault(s => s.Id == sportBookId);

            foreach (var value in values)
            {
                // Example: "10.5,500,3" gives Minimum 10.5, Maximum 500 and ticket type 3. Fields
                // after the third are ignored, fewer than three throw, and the numbers parse with
                // the current culture.
                var items = value.Split(',');
                var minimum = Convert.ToDecimal(items[0]);
                var maximum = Convert.ToDecimal(items[1]);
                var ticketTypeId = Convert.ToInt32(items[2]);

                // Each row starts with Status 1 and the same user and current time in both the
                // created and modified fields; it is only queued until SaveChanges.
                _db.AddToSportBookTicketTypes(new SportBookTicketType
                                                  {
                                                      SportBook = sportBook,
                                                      TicketType = _db.TicketTypes.FirstOrDefault(t=>t.Id == ticketTypeId),
                                                      Minimum = minimum,
                                                      Maximum = maximum,
                                                      Status = 1,
                                                      CreatedBy = userName,
                                                      CreationDate = DateTime.Now,
                                                      ModifiedBy = userName,
                                                      ModifiedDate = DateTime.Now
                                                  });
            }

            // With an empty values array nothing is queued, SaveChanges returns 0 and the result
            // is false.
            return _db.SaveChanges() > 0;
        }

        public bool UpdateSportBookTicketType(int sportBookId, string[] values, string userName)
        {
            var sportBook = _db.SportBookSet.FirstOrDefault(s => s.Id == sportBookId);

            // Every existing row for the sport book is marked for deletion first, so the list in
            // values replaces the stored set rather than merging with it.
            foreach (var item in GetSportBookTicketTypes(sportBookId))
                _db.DeleteObject(item);

            // Null values leaves only the deletions, clearing all limits for the sport book.
            if (values != null)
            {
                foreach (var value in values)
                {
                    var items = value.Split(',');
                    var minimum = Convert.ToDecimal(items[0]);
                    var maximum = Convert.ToDecimal(items[1]);
                    var ticketTypeId = Convert.ToInt32(items[2]);

                    _db.AddToSportBookTicketTypes(new SportBookTicketType
                    {
                        SportBook = sportBook,
                        TicketType = _db.TicketTypes.FirstOrDefault(t => t.Id == ticketTypeId),
                        Minimum = minimum,
                        Maximum = maximum,
                        Status = 1,
                        CreatedBy = userName,
                        CreationDate = DateTime.Now,
                        ModifiedBy = userName,
                        ModifiedDate = DateTime.Now
                    });
                }
            }

            // Deletions and insertions commit in one SaveChanges; the result is true if any row
            // was removed or added.
            return _db.SaveChanges() > 0;
        }

        #endregion
    }
}
