/*
 * Copies the five settings of a SportBookTicketType (IsActive, Maximum, Minimum, Status and
 * TicketType), either into a new instance or onto an existing one.
 */
using Gambling.Models;

namespace Gambling.Extensions
{
    public static class SportBookTicketTypeExtensions
    {

        /// <summary>
        /// Any other members of the new object keep their defaults. Only these five values carry
        /// over.
        /// </summary>
        public static SportBookTicketType Duplicate(
            this SportBookTicketType source)
        {
            return new SportBookTicketType
                {
                    IsActive = source.IsActive,
                    Maximum = source.Maximum,
                    Minimum = source.Minimum,
                    Status = source.Status,
                    TicketType = source.TicketType
                };
        }

        /// <summary>
        /// Overwrites only these five members on target and returns that same target object, so
        /// calls can be chained. Target must not be null.
        /// </summary>
        public static SportBookTicketType CopyValues(
            this SportBookTicketType source,
            SportBookTicketType target)
        {
            target.IsActive = source.IsActive;
            target.Maximum = source.Maximum;
            target.Minimum = source.Minimum;
            target.Status = source.Status;
            target.TicketType = source.TicketType;

            return target;
        }
    }
}
