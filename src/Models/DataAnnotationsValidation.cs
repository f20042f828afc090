/*
 * Collects data-annotation validation failures for any object. The attributes come from the
 * metadata buddy class named by MetadataTypeAttribute when the type declares one, otherwise from
 * the type itself.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Gambling.Models
{
    internal static class DataAnnotationsValidation
    {
        public static System.Collections.Generic.IEnumerable<xVal.ServerSide.ErrorInfo> GetErrors(object instance)
        {
            var metadata = instance.GetType().GetCustomAttributes(typeof(MetadataTypeAttribute), true).OfType<MetadataTypeAttribute>().FirstOrDefault();
            var modelTypeProperties = TypeDescriptor.GetProperties(metadata == null ? instance.GetType() : metadata.MetadataClassType).Cast<PropertyDescriptor>();
            var actualModelProperties = TypeDescriptor.GetProperties(instance.GetType()).Cast<PropertyDescriptor>();

            // Joining by name skips buddy properties that the real type lacks. Each attribute is
            // checked against the real property's value, and the query is lazy, running only when
            // it is enumerated.
            return from buddyProp in modelTypeProperties
                   join modelProp in actualModelProperties on buddyProp.Name equals modelProp.Name
                   from attribute in buddyProp.Attributes.OfType<ValidationAttribute>()
                   where !attribute.IsValid(modelProp.GetValue(instance))
                   select new xVal.ServerSide.ErrorInfo(buddyProp.Name,
                                    attribute.FormatErrorMessage(string.Empty),
                                    instance);
        }
    }
}
