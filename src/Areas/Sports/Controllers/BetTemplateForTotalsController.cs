/*
 * Supplies the totals bet template service, which Unity injects through the Dependency property,
 * as the BetTemplateProvider that the base controller works through.
 */
using System.Web.Mvc;
using Gambling.Handlers;
using Gambling.Models;
using Unity;

namespace Gambling.Areas.Sports.Controllers
{
    [ElmahHandleError]
    public class BetTemplateForTotalsController : BetTemplateControllerBase
    {
        [Dependency]
        public IBetTemplateForTotalsService BetTemplateForTotalsProvider { get; set; }

        public override IBetTemplateService BetTemplateProvider
        {
            get { return BetTemplateForTotalsProvider; }
        }
    }
}
