using System.Collections.Generic;
using System.Linq;
using BrineRia.Model.Sports.Enumerations;
using Gambling.Extensions;

namespace Gambling.Models.EntitiesHelpers
{
    public static class BetTemplateExtensions
    {
        /// <summary>
        /// The template's field for the sport's default bet type of this template type, or null.
        /// BetTemplateFields.BetType and the sport's default bet types must be loaded.
        /// </summary>
        public static BetTemplatesField GetDefaultBetTemplateField(this BetTemplate Template, BetTemplateType Type)
        {
            int DefaultBetTypeId = Template.Sport.GetDefaultBetType(Type).Id;
            return Template.BetTemplateFields.FirstOrDefault(Field => Field.BetType.Id == DefaultBetTypeId);
        }

        /// <summary>
        /// The favourite's price of the default field as text, empty when the template has no
        /// default field.
        /// </summary>
        public static string GetDefaultBetMale(this BetTemplate Template, BetTemplateType Type)
        {
            var Field = Template.GetDefaultBetTemplateField(Type);
            return Field == null ? string.Empty : Field.LocalMale.ToString();
        }

        /// <summary>
        /// True when one of Templates has a default field equal to this template's.
        /// </summary>
        public static bool BetTemplateExists(this BetTemplate Template, IEnumerable<BetTemplate> Templates, BetTemplateType Type)
        {
            var DefaultField = Template.GetDefaultBetTemplateField(Type);
            return Templates.Any(Other => Other.GetDefaultBetTemplateField(Type).EqualsAsDefaultField(DefaultField));
        }
    }
}
