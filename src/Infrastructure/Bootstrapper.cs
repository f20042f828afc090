using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Gambling.Unity;
using Unity;

namespace Gambling.Infrastructure
{
    /// <summary>
    /// Start-up: hands controller creation to the container and runs every registered task.
    /// </summary>
    public static class Bootstrapper
    {
        public static void Run()
        {
            ControllerBuilder.Current.SetControllerFactory(new UnityControllerFactory());
            // The code validates in its services (DataAnnotationsValidation, RulesException), as MVC 1's
            // binder expected; MVC 3's binder would also demand [Required] members no form posts.
            ModelValidatorProviders.Providers.Remove(ModelValidatorProviders.Providers.OfType<DataAnnotationsModelValidatorProvider>().First());
            // MVC 1's binder bound an empty text field as "", which the services' rules expect; MVC 3's
            // null would make the entities' non-nullable string setters throw before those rules run.
            ModelMetadataProviders.Current = new EmptyStringMetadataProvider();

            foreach (IBootstrapperTask task in MvcApplication.Container.ResolveAll<IBootstrapperTask>())
            {
                task.Execute();
            }
        }

        private class EmptyStringMetadataProvider : DataAnnotationsModelMetadataProvider
        {
            protected override ModelMetadata CreateMetadata(IEnumerable<Attribute> attributes, Type containerType, Func<object> modelAccessor, Type modelType, string propertyName)
            {
                ModelMetadata metadata = base.CreateMetadata(attributes, containerType, modelAccessor, modelType, propertyName);
                metadata.ConvertEmptyStringToNull = false;
                return metadata;
            }
        }
    }
}
