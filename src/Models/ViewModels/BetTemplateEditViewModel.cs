/*
 * Backs the bet template edit form: string-keyed division and sport lists with their chosen codes,
 * template fields grouped by BetTypePeriod, per-period adjustments, and one default field entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using BrineRia.Model;

namespace Gambling.Models.ViewModels
{
    public class BetTemplateEditViewModel
    {
        public int Code { get; set; }
        public Dictionary<string, string> DivisionList { get; set; }
        public int DivisionCode { get; set; }
        public Dictionary<string, string> SportsList { get; set; }
        public int SportCode { get; set; }
        public IEnumerable<IGrouping<BetTypePeriod, BetTemplatesFieldViewModel>> BetTemplatesFields { get; set; }
        public List<TemplatePeriodViewModel> TemplatePeriodViewModels { get; set; }
        public BetTemplatesFieldViewModel DefaultBetTemplatesField { get; set; }
    }
}
