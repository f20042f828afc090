namespace BrineRia.Core.Services.Accounting
{
    /// <summary>
    /// Aggregate payments group the ticket payments of one sportbook on one date. Only
    /// registered in the container; no caller uses a member.
    /// </summary>
    public interface IAggregatePaymentService
    {
    }
}
