/*
 * Reads ValuePaymentProfile records by Id, or as an IQueryable that callers can filter further.
 */
using System;
using System.Linq;

namespace Gambling.Models
{
    public interface IValuePaymentService
    {
        ValuePaymentProfile GetValuePaymentProfile(Int32 Id);
        IQueryable<ValuePaymentProfile> GetValuePaymentProfiles();
    }
}
