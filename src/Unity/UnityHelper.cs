namespace Gambling.Unity {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;
    using Microsoft.Practices.Unity;
    using System.Runtime.Remoting.Messaging;

    public class UnityControllerFactory : IControllerFactory {
        public IController CreateController(RequestContext RequestContext, string ControllerName) {
            string ControllerNamespace = ((string[])RequestContext.RouteData.DataTokens["namespaces"])[0];
            IUnityContainerAccessor Accessor = RequestContext.HttpContext.ApplicationInstance as IUnityContainerAccessor;
            IEnumerable<Type> ParameterTypes = Assembly.GetExecutingAssembly().GetTypes().Where(Type => Type.Name.ToLower().Equals(ControllerName.ToLower() + "controller") && Type.Namespace == ControllerNamespace);
            if(ParameterTypes.Count<Type>() > 0) {
                return Accessor.Container.Resolve(ParameterTypes.First<Type>()) as IController;
            } else {
                return null;
            }
        }

        public void ReleaseController(IController Controller) {
            Controller = null;
        }
    }

    public class SingletonPerCallLifeTimeManager : LifetimeManager {
        string Key = "SingletonPerCallContext";

        public override object GetValue() {
            return CallContext.GetData(this.Key);
        }

        public override void SetValue(object NewValue) {
            this.Key = this.Key + ";" + NewValue.GetType().FullName;
            CallContext.SetData(this.Key, NewValue);
        }

        public override void RemoveValue() {
        }
    }
}
