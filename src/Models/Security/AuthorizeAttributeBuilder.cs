using System;
using System.Reflection;

namespace Gambling.Models.Security
{
    public class AuthorizeAttributeBuilder
    {
        /// <summary>
        /// The parameterless constructor of an authorize attribute type that implements
        /// IAuthorizeAttribute. Any other type throws, which the caller takes as not authorized.
        /// </summary>
        public ConstructorInfo Build(Type AttributeType)
        {
            if (!typeof(IAuthorizeAttribute).IsAssignableFrom(AttributeType))
                throw new NotSupportedException(AttributeType.FullName + " does not implement IAuthorizeAttribute");
            ConstructorInfo Constructor = AttributeType.GetConstructor(Type.EmptyTypes);
            if (Constructor == null)
                throw new NotSupportedException(AttributeType.FullName + " has no parameterless constructor");
            return Constructor;
        }
    }
}
