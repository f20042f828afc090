/*
 * Declares no members of its own beyond those inherited from IBetTemplateService.
 */
namespace Gambling.Models
{
    public interface IBetTemplateForTotalsService : IBetTemplateService
    {
    }
}
