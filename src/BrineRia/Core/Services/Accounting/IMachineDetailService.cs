/*
 * Exposes machine details only as a queryable that callers can compose further.
 */
using System.Linq;
using BrineRia.Model;

namespace BrineRia.Core.Services.Accounting
{
    public interface IMachineDetailService
    {
        IQueryable<MachineDetail> GetMachineDetails();
    }
}
