using System;
using System.Linq;
using BrineRia.Model;

namespace BrineRia.Core.Services.Lotto
{
    public interface IRestrictedNumberService
    {
        RestrictedNumber GetRestrictedNumber(Int32 Id);
        IQueryable<RestrictedNumber> GetRestrictedNumbers();
        /// <summary>
        /// Associations are "storingCenterId,sportBookId,terminalId" triples, 0 meaning all; null
        /// when none were given.
        /// </summary>
        Boolean AddRestrictedNumber(RestrictedNumber RestrictedNumberToAdd, String[] Associations);
        Boolean UpdateRestrictedNumber(RestrictedNumber RestrictedNumberToEdit, String[] Associations);
        Boolean DeleteRestrictedNumber(Int32 Id);
    }
}
