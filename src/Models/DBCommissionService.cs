/*
 * Reads commission profiles through two compiled LINQ to Entities queries held in static fields.
 * Each query is translated once and reused with the context that the constructor takes from the
 * service locator.
 */
using System.Linq;
using CommonServiceLocator;
using System.Data.Objects;

namespace Gambling.Models
{
    public class DBCommissionService : ICommissionService
    {
        private readonly GamblingEntities _db;

        /// <summary>
        /// First throws when no profile has the Id. No Status filter applies here, so profiles with
        /// Status 0 are still returned.
        /// </summary>
        private static readonly System.Func<GamblingEntities, int, CommissionProfile>  
            GetCommissionProfileById = CompiledQuery.Compile<GamblingEntities, int, CommissionProfile>(
            (GamblingEntities Context, int Id) => Context.CommissionProfiles.First(Profile => Profile.Id.Equals(Id)));

        /// <summary>
        /// Returns only the profiles whose Status is not 0.
        /// </summary>
        private static readonly System.Func<GamblingEntities, IQueryable<CommissionProfile>>
            GetAllProfiles = CompiledQuery.Compile<GamblingEntities, IQueryable<CommissionProfile>>(
            (GamblingEntities Context) => from Profile in Context.CommissionProfiles
                where Profile.Status != 0
                select Profile);

        public DBCommissionService()
        {
            _db = ServiceLocator.Current.GetInstance<GamblingEntities>();
        }

        public CommissionProfile GetCommissionProfile(int Id)
        {
            return GetCommissionProfileById(_db, Id);
        }

        public IQueryable<CommissionProfile> GetCommissionProfiles()
        {
            return GetAllProfiles(_db);
        }
    }
}
