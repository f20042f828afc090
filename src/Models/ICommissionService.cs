/*
 * Reads commission profiles, one by id or as a query over the profiles.
 */
using System.Linq;
using BrineRia.Core.Services;
using BrineRia.Model;

namespace Gambling.Models
{
    public interface ICommissionService
    {
        CommissionProfile GetCommissionProfile(int Id);
        IQueryable<CommissionProfile> GetCommissionProfiles();
    }
}
