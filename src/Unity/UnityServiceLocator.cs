namespace Gambling.Unity {
    using System;
    using System.Collections.Generic;
    using CommonServiceLocator;
    using global::Unity;

    /// <summary>
    /// Implemented by the application so the controller factory can reach the one container.
    /// </summary>
    public interface IUnityContainerAccessor {
        IUnityContainer Container { get; }
    }

    /// <summary>
    /// Lets ServiceLocator.Current resolve from the Unity container.
    /// </summary>
    public class UnityServiceLocator : ServiceLocatorImplBase {
        private readonly IUnityContainer Container;

        public UnityServiceLocator(IUnityContainer Container) {
            this.Container = Container;
        }

        protected override object DoGetInstance(Type ServiceType, string Key) {
            return Container.Resolve(ServiceType, Key);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type ServiceType) {
            return Container.ResolveAll(ServiceType);
        }
    }
}
