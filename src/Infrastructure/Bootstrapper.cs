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

            foreach (IBootstrapperTask task in MvcApplication.Container.ResolveAll<IBootstrapperTask>())
            {
                task.Execute();
            }
        }
    }
}
