/*
 * Lists machine details not marked Deleted, each with its Machine eager-loaded. The query is
 * returned unexecuted, so callers can filter, sort or page it in the database.
 */
namespace BrineRia.Services.Accounting
{
    using System.Linq;
    using BrineRia.Core.Services.Accounting;
    using BrineRia.Model;
    using BrineRia.Model.Tracking;
    using CommonServiceLocator;

    public class MachineDetailService : IMachineDetailService
    {
        protected LottoEntities _db;

        public MachineDetailService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        public IQueryable<MachineDetail> GetMachineDetails()
        {
            return _db.MachineDetails.Include("Machine").Where(detail => detail.Status != (byte)Status.Deleted);
        }
    }
}
