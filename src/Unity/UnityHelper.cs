namespace Gambling.Unity {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;
    using global::Unity;
    using global::Unity.Lifetime;
    using System.Runtime.Remoting.Messaging;
    using System.Web.SessionState;

    /// <summary>
    /// Resolves controllers through the Unity container of the application instance, so their
    /// dependencies are injected.
    /// </summary>
    public class UnityControllerFactory : IControllerFactory {
        public IController CreateController(RequestContext RequestContext, string ControllerName) {
            // Uses only the first namespace token of the route. A route without a namespaces token
            // throws here.
            string ControllerNamespace = ((string[])RequestContext.RouteData.DataTokens["namespaces"])[0];
            IUnityContainerAccessor Accessor = RequestContext.HttpContext.ApplicationInstance as IUnityContainerAccessor;
            // The name match ignores case, but the namespace must match exactly. All types of the
            // executing assembly are scanned on every request.
            IEnumerable<Type> ParameterTypes = Assembly.GetExecutingAssembly().GetTypes().Where(Type => Type.Name.ToLower().Equals(ControllerName.ToLower() + "controller") && Type.Namespace == ControllerNamespace);
            if(ParameterTypes.Count<Type>() > 0) {
                // Throws if the application instance does not implement IUnityContainerAccessor.
                return Accessor.Container.Resolve(ParameterTypes.First<Type>()) as IController;
            } else {
                // Null when no type matches.
                return null;
            }
        }

        public void ReleaseController(IController Controller) {
            Controller = null;
        }

        public SessionStateBehavior GetControllerSessionBehavior(RequestContext RequestContext, string ControllerName) {
            return SessionStateBehavior.Default;
        }
    }

    /// <summary>
    /// Keeps one instance per HTTP request in HttpContext.Items. Outside a request it keeps it in
    /// the CallContext.
    /// </summary>
    public class SingletonPerCallLifeTimeManager : LifetimeManager, ITypeLifetimeManager {
        string Key = "SingletonPerCallContext";

        public override object GetValue(ILifetimeContainer Container = null) {
            // A request keeps its instances in its own items: pool threads carry CallContext data from one
            // request into the next under Mono, and a context must not outlive its request.
            return (HttpContext.Current != null ? HttpContext.Current.Items[this.Key] : CallContext.GetData(this.Key)) ?? NoValue;
        }

        public override void SetValue(object NewValue, ILifetimeContainer Container = null) {
            // The type is added to the key once, so the key stays the same from one request to the next.
            if (this.Key.IndexOf(';') < 0) this.Key = this.Key + ";" + NewValue.GetType().FullName;
            if (HttpContext.Current != null) HttpContext.Current.Items[this.Key] = NewValue; else CallContext.SetData(this.Key, NewValue);
        }

        public override void RemoveValue(ILifetimeContainer Container = null) {
        }

        /// <summary>
        /// A new manager starts with the bare key and takes the type suffix on its first SetValue.
        /// </summary>
        protected override LifetimeManager OnCreateLifetimeManager() {
            return new SingletonPerCallLifeTimeManager();
        }
    }
}
