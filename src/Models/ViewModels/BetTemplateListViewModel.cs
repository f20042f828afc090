/*
 * One row of the template list, with code, sport and default bet type names, and converted bet
 * types and default prices as strings.
 */
using System.Web;

namespace Gambling.Models.ViewModels
{
    public class BetTemplateListViewModel
    {
        public int Code { get; set; }
        public string SportName { get; set; }
        public string DefaultBetTypeName { get; set; }
        public string ConvertsBetTypes { get; set; }
        public string DefaultBetPrices { get; set; }
    }
}
