/*
 * Fixes the inherited DBBetTemplateService's template type filter to ForGame and offers it as
 * IBetTemplateForGameService.
 */
using BrineRia.Model;
using CommonServiceLocator;
using System.Data.Objects;
using System.Linq.Expressions;
using BrineRia.Model.Sports.Enumerations;

namespace Gambling.Models
{
    public class DBBetTemplateForGameService : DBBetTemplateService, IBetTemplateForGameService
    {
        /// <summary>
        /// Every call returns the same constant, so this service's filter never changes.
        /// </summary>
        public override BetTemplateType BetTemplateTypeFilter
        {
            get 
            {
                return BetTemplateType.ForGame; 
            }
        }
    }
}
