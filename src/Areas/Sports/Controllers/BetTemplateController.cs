/*
 * Sports-area controller that reuses the base bet-template behavior, supplying a Unity-injected
 * game-specific service as its template provider.
 */
using Gambling.Handlers;
using Gambling.Models;
using Unity;

namespace Gambling.Areas.Sports.Controllers
{
    [ElmahHandleError]
    public class BetTemplateController : BetTemplateControllerBase
    {
        [Dependency]
        public IBetTemplateForGameService BetTemplateForGameProvider { get; set; }
        /// <summary>
        /// Returns the injected property, so it stays null until Unity sets it.
        /// </summary>
        public override IBetTemplateService BetTemplateProvider { get { return BetTemplateForGameProvider; } }
    }
}
