namespace BrineRia.Services.Accounting
{
    using BrineRia.Core.Services.Accounting;
    using BrineRia.Model;
    using CommonServiceLocator;

    /// <summary>
    /// Aggregate payments (one per sportbook and day) hold the ticket payments; the interface has
    /// no members yet, since nothing calls one.
    /// </summary>
    public class AggregatePaymentService : IAggregatePaymentService
    {
        protected LottoEntities _db;

        public AggregatePaymentService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }
    }
}
