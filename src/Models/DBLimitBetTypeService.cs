/*
 * Reads LimitBetTypeProfile rows from a GamblingEntities context taken from the service locator
 * when each instance is built. Both reads go through queries compiled once in the static
 * constructor and shared by all instances.
 */
using System;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using BrineRia.Model;
using CommonServiceLocator;

namespace Gambling.Models
{
	public class DBLimitBetTypeService : ILimitBetTypeService
	{
		private readonly GamblingEntities _db;
		private static readonly Func<GamblingEntities, int, LimitBetTypeProfile> GetLimitBetTypeProfileById;
		private static readonly Func<GamblingEntities, IQueryable<LimitBetTypeProfile>> GetAllProfiles;

		public DBLimitBetTypeService()
		{
			this._db = ServiceLocator.Current.GetInstance<GamblingEntities>();
		}

		/// <summary>
		/// First throws if no profile has this Id, rather than returning null.
		/// </summary>
		public LimitBetTypeProfile GetLimitBetTypeProfile(int Id)
		{
			return GetLimitBetTypeProfileById(this._db, Id);
		}

        /// <summary>
        /// The returned query is deferred and runs against _db only when enumerated.
        /// </summary>
        public IQueryable<LimitBetTypeProfile> GetLimitBetTypeProfiles()
        {
            return GetAllProfiles(this._db);
        }

        static DBLimitBetTypeService()
		{
			GetLimitBetTypeProfileById = CompiledQuery.Compile<GamblingEntities, int, LimitBetTypeProfile>(
				(Context, Id) => Context.LimitBetTypeProfiles.First(Profile => Profile.Id.Equals(Id)));

            GetAllProfiles = CompiledQuery.Compile<GamblingEntities, IQueryable<LimitBetTypeProfile>>(
                Context => Context.LimitBetTypeProfiles.Where(Profile => (int)Profile.Status != 0));
		}
	}
}
