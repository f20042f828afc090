/*
 * Reads player types through an Entity Framework context taken from the service locator. The field
 * initializer creates a context that the constructor replaces at once. Lookup by a single id uses
 * First and throws when the id is missing. The id-list overload returns a deferred query, limited
 * to those ids and to active types.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using BrineRia.Model;
using System.Web.UI.WebControls;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

using Unity;
using CommonServiceLocator;

using Gambling.Models.Grid;

namespace Gambling.Models
{
    public class DBPlayerTypeService : IPlayerTypeService
    {
        protected GamblingEntities _db = new GamblingEntities();

        public DBPlayerTypeService()
        {
            _db = ServiceLocator.Current.GetInstance<GamblingEntities>();
        }
        public PlayerType GetPlayerType(int Id)
        {
            return _db.PlayerTypeSet.First(P => P.Id == Id);
        }

        public List<PlayerType> GetPlayerTypes()
        {
            return _db.PlayerTypeSet.ToList();
        }

        public IQueryable<PlayerType> GetPlayerTypes(IEnumerable<int> ids)
        {

            return _db.PlayerTypeSet.Where(LinqExtensions.BuildContainsExpression<PlayerType, int>(type => type.Id, ids))
                                    .Where(type => type.Status != Constants.InactiveRecordStatus);
        }
    }
}
