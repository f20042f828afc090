/*
 * Fixes the inherited DBBetTemplateService's template type filter to Total and offers it as
 * IBetTemplateForTotalsService.
 */
using BrineRia.Model;
using CommonServiceLocator;
using BrineRia.Model.Sports.Enumerations;

namespace Gambling.Models
{
    public class DBBetTemplateForTotalsService : DBBetTemplateService, IBetTemplateForTotalsService
    {
        /// <summary>
        /// Every call returns Total, so the filter never changes.
        /// </summary>
        public override BetTemplateType BetTemplateTypeFilter
        {
            get 
            { 
                return BetTemplateType.Total; 
            }
        }
    }
}
