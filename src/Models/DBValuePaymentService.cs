/*
 * Reads value payment profiles from the Entity Framework context resolved through the service
 * locator, using queries compiled once and shared by all instances.
 */
using System;
using System.Linq;
using BrineRia.Model;
using System.Data.Objects;
using CommonServiceLocator;

namespace Gambling.Models
{
    public class DBValuePaymentService : IValuePaymentService
    {
        private readonly GamblingEntities _db;

        public DBValuePaymentService()
        {
            _db = ServiceLocator.Current.GetInstance<GamblingEntities>();
        }

        /// <summary>
        /// First throws when no profile has the given Id rather than returning null.
        /// </summary>
        private static readonly Func<GamblingEntities, int, ValuePaymentProfile> GetValuePaymentProfileById = CompiledQuery.Compile<GamblingEntities, int, ValuePaymentProfile>((Context, Id) => Context.ValuePaymentProfiles.First(Profile => Profile.Id == Id));
        public ValuePaymentProfile GetValuePaymentProfile(int Id)
        {
            return GetValuePaymentProfileById(_db, Id);
        }

        /// <summary>
        /// Profiles with Status 0 are excluded; any other value is kept.
        /// </summary>
        private static readonly Func<GamblingEntities, IQueryable<ValuePaymentProfile>> GetAllProfiles = CompiledQuery.Compile<GamblingEntities, IQueryable<ValuePaymentProfile>>(Context =>
                                                                Context.ValuePaymentProfiles.Where(Profile => Profile.Status != 0));
        public IQueryable<ValuePaymentProfile> GetValuePaymentProfiles()
        {
            return GetAllProfiles(_db);
        }
    }
}
