/*
 * Stores pairs of bet types that cannot share a ticket, each pair once, with a base side and an
 * associated side, and answers queries for either order. Rewriting a bet type's list drops every
 * pair it belongs to on either side, then re-adds the new pairs with it as the base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrineRia.Core.Services.Lotto;
using BrineRia.Model;
using CommonServiceLocator;

namespace BrineRia.Services.Lotto
{
    /// <summary>
    /// Pairs of lottery bet types that cannot be played together on one ticket.
    /// </summary>
    public class IncompatibleBetService : IIncompatibleBetService
    {
        private readonly LottoEntities _db;

        public IncompatibleBetService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        public IQueryable<IncompatibleBetType> GetIncompatibleBetTypes(Int32 BetTypeId)
        {
            return _db.IncompatibleBetTypes.Include("BaseBetType").Include("AssociatedBetType")
                      .Where(Incompatibility => Incompatibility.BaseBetTypeId == BetTypeId || Incompatibility.AssociatedBetTypeId == BetTypeId);
        }

        public Boolean UpdateBetCompatibilities(Int32 BetTypeId, IEnumerable<Int32> IncompatibleBetTypeIds)
        {
            foreach (var Incompatibility in GetIncompatibleBetTypes(BetTypeId).ToList())
                _db.DeleteObject(Incompatibility);

            // Null means no incompatibilities, and its own id and repeated ids are skipped.
            // Example: for bet type 5 holding the pair (3, 5), input [3, 5, 3] deletes (3, 5) and
            // adds (5, 3).
            foreach (var OtherId in (IncompatibleBetTypeIds ?? new Int32[0]).Where(Id => Id != BetTypeId).Distinct())
            {
                _db.AddToIncompatibleBetTypes(new IncompatibleBetType { BaseBetTypeId = BetTypeId, AssociatedBetTypeId = OtherId });
            }

            // The deletions and additions are written in one call. The other ids are not checked
            // against stored bet types.
            _db.SaveChanges();
            return true;
        }

        /// <summary>
        /// True when the two bet types are incompatible, whichever of them is the base one.
        /// </summary>
        public Boolean VerifyIncompatibleBetType(Int32 BetTypeId, Int32 OtherBetTypeId)
        {
            return _db.IncompatibleBetTypes.Any(Incompatibility =>
                (Incompatibility.BaseBetTypeId == BetTypeId && Incompatibility.AssociatedBetTypeId == OtherBetTypeId) ||
                (Incompatibility.BaseBetTypeId == OtherBetTypeId && Incompatibility.AssociatedBetTypeId == BetTypeId));
        }
    }
}
