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

            foreach (IBootstrapperTask task in MvcApplication.Container.ResolveAll<IBootstrapperTask>())
            {
                task.Execute();
            }
        }
    }
}
