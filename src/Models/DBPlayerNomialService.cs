/*
 * Reads player nomial rows from a database context fetched once through the service locator, and
 * returns either all rows or the first row whose Male or Female value equals a given number.
 */
using System.Collections.Generic;

using System.Linq;
using System.Web;

using CommonServiceLocator;

namespace Gambling.Models
{
    public class DBPlayerNomialService : IPlayerNomialService
    {
        protected GamblingEntities _db;

        public DBPlayerNomialService()
        {
            _db = ServiceLocator.Current.GetInstance<GamblingEntities>();
        }

        public List<PlayerNomial> GetPlayerNomials()
        {
            return _db.PlayerNomialSet.ToList();
        }

        public PlayerNomial GetPlayerNomialByNomial(int Nomial)
        {
            // Returns null when nothing matches; when several rows match, no ordering decides
            // which one is returned.
            return _db.PlayerNomialSet.Where(P=>P.Male == Nomial || P.Female == Nomial).FirstOrDefault();
        }
    }
}
