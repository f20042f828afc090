/*
 * Decides for views whether the current user may reach a named controller action, and caches each
 * answer in HttpRuntime.Cache under a key built from area, controller, action, the user's roles,
 * authentication flag and user name. On a cache miss it takes route data from the current request
 * and finds the controller type by name, inside a namespace derived from the Area route value. It
 * then collects AuthorizeAttribute instances from the controller class and from every public
 * method that answers to the action name, and each one must pass through IAuthorizeAttribute.
 * Separate static checks grant report folders by role keywords in the path and decide which report
 * parameters may be shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Security.Principal;
using System.Web.Security;
using Gambling.Reports;
using BrineRia.Model;
using BrineRia.Core.Services;
using CommonServiceLocator;
using Gambling.Helpers;

namespace Gambling.Models.Security
{
    public static class AuthorizationHelper
    {
        public static bool IsAccessibleToUser(this HtmlHelper Helper, HttpContext Context, String ActionName, String ControllerName, Object RouteValues)
        {
            // A null RouteValues becomes an empty anonymous object, so the reflection in the key
            // and namespace builders finds no properties instead of throwing; Area then stays null
            // and the root Controllers namespace is used.
            RouteValues = RouteValues ?? new { };
            string key = GetAuthorizationRequestKey(ActionName, ControllerName, RouteValues);
            // The key includes roles and user name, so two users with different names or roles
            // never share one cached answer; IsAccessibleToUserBase is handed to GetOrStore as a
            // lambda for that key.
            return System.Web.HttpRuntime.Cache.GetOrStore(key, () => (IsAccessibleToUserBase(Helper, Context, ActionName, ControllerName, RouteValues)));
        }

        /// <summary>
        /// Returns false when the current request matches no route. Returns true when the
        /// controller is not found, is not a ControllerBase, or carries no AuthorizeAttribute.
        /// Otherwise every collected attribute must authorize the request.
        /// </summary>
        private static bool IsAccessibleToUserBase(this HtmlHelper Helper, HttpContext Context, String ActionName, String ControllerName, Object RouteValues)
        {
            HttpContextBase HttpContext = new HttpContextWrapper(Context);
            RouteData RD = RouteTable.Routes.GetRouteData(HttpContext);
            RequestContext RC = null;
            if (RD != null)
                RC = new RequestContext(HttpContext, RD);
            IController Controller;
            ControllerBase BaseController;

            if (RC != null)
            {
                string ControllerNamespace = BuildControllerNamespace(RouteValues);
                // When no type matches, GetController returns null, and null fails the
                // ControllerBase test below, so the method reaches return true without checking
                // any attribute.
                Controller = GetController(ControllerName, ControllerNamespace);

                if (Controller is ControllerBase)
                {
                    BaseController = (ControllerBase)Controller;

                    AuthorizationContext AuthContext = new AuthorizationContext(new ControllerContext(RC, BaseController));

                    // The action name is the ActionNameAttribute's Name when present, otherwise
                    // the method name, compared ignoring case. For example, a method Save marked
                    // [ActionName("Store")] matches "store" but not "Save", and GET and POST
                    // overloads of one action both match.
                    var mi = Controller.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                                .Where(MethodInfo => string.Equals(ActionName, (MethodInfo.GetCustomAttributes(typeof(ActionNameAttribute), true).FirstOrDefault() as ActionNameAttribute) == null ? MethodInfo.Name : (MethodInfo.GetCustomAttributes(typeof(ActionNameAttribute), true).FirstOrDefault() as ActionNameAttribute).Name, StringComparison.OrdinalIgnoreCase));

                    // Class-level attributes, including inherited ones, come before the
                    // method-level ones in the sequence.
                    IEnumerable<AuthorizeAttribute> Attributes = Controller.GetType().GetCustomAttributes(typeof(AuthorizeAttribute), true).Cast<AuthorizeAttribute>().Union(mi.SelectMany(MethodInfo => MethodInfo.GetCustomAttributes(typeof(AuthorizeAttribute), true).Cast<AuthorizeAttribute>()));

                    // The first attribute that fails returns false; an empty sequence leaves
                    // nothing to deny.
                    foreach (AuthorizeAttribute Attribute in Attributes)
                    {
                        try
                        {
                            Type type = Attribute.GetType();
                            AuthorizeAttributeBuilder builder = new AuthorizeAttributeBuilder();
                            IAuthorizeAttribute iAttribute;
                            // A subclass is recreated from its concrete type through
                            // AuthorizeAttributeBuilder and cast to IAuthorizeAttribute; a type
                            // that does not implement it throws InvalidCastException, which the
                            // catch turns into a denial.
                            if (type != typeof(AuthorizeAttribute))
                            {
                                iAttribute = (IAuthorizeAttribute)builder.Build(type).Invoke(null);
                            }
                            else
                            {
                                // A plain AuthorizeAttribute cannot run its protected
                                // AuthorizeCore from here, so InternalAuthorize wraps it and
                                // exposes that check through IsAuthorized.
                                iAttribute = new InternalAuthorize(Attribute);

                            }
                            // For a subclass built from its type alone, these assignments are the
                            // only source of the order, roles and users it will check.
                            iAttribute.Order = Attribute.Order;
                            iAttribute.Roles = Attribute.Roles;
                            iAttribute.Users = Attribute.Users;
                            if (!iAttribute.IsAuthorized(AuthContext.HttpContext))
                                return false;

                        }
                        catch {
                            // Any exception while building or evaluating an attribute denies
                            // access.
                            return false;
                        }                        
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds Area;Controller;Action;roles;authenticated;name, for example
        /// "Admin;Games;Edit;Editor,Viewer;True;user1"; a missing Area gives an empty first
        /// segment.
        /// </summary>
        private static string GetAuthorizationRequestKey(String ActionName, String ControllerName, Object RouteValues)
        {
            String Area = null;
            PropertyInfo[] Properties = RouteValues.GetType().GetProperties();

            // Property names are matched ignoring case and the last match wins; a non-string Area
            // value becomes null through the as cast.
            foreach (PropertyInfo P in Properties)
                if (P.Name.Equals("Area", StringComparison.OrdinalIgnoreCase))
                    Area = P.GetValue(RouteValues, default(Object[])) as String;

            // With no argument, Roles.GetRolesForUser asks the configured role provider for the
            // current user's roles, so a change in the user's roles yields a new key and a fresh
            // check.
            string roles = string.Join(",", Roles.GetRolesForUser());

            IPrincipal CurrentUser = HttpContext.Current != null ? HttpContext.Current.User : null;
            bool IsAuthenticated = CurrentUser != null && CurrentUser.Identity != null && CurrentUser.Identity.IsAuthenticated;
            string UserName = IsAuthenticated ? CurrentUser.Identity.Name : string.Empty;

            return string.Format("{0};{1};{2};{3};{4};{5}", Area ?? string.Empty, ControllerName, ActionName, roles, IsAuthenticated, UserName);
        }


        /// <summary>
        /// Scans the executing assembly for a type named ControllerName plus "controller", ignoring
        /// case, in exactly the given namespace; for example "games" with "Gambling.Controllers"
        /// finds GamesController there. The first match is created with its parameterless
        /// constructor, and a non-ControllerBase type gives null.
        /// </summary>
        private static ControllerBase GetController(string ControllerName, string Namespace)
        {
            IEnumerable<Type> Controllers = Assembly.GetExecutingAssembly().GetTypes()
                .Where(CurrentType => CurrentType.Name.ToLower().Equals(ControllerName.ToLower() + "controller") && CurrentType.Namespace == Namespace);

            if (Controllers.Count() <= 0)
                return null;

            return Activator.CreateInstance(Controllers.First()) as ControllerBase;
        }

        private static string BuildControllerNamespace(Object RouteValues)
        {
            // Keeps the text before the first comma or dot of the assembly's full name, so a name
            // starting "Gambling.Web, Version=" gives "Gambling".
            String RootNameSpace = Assembly.GetExecutingAssembly().FullName.Split(new[] { ',', '.' }).First();
            String Area = null;
            PropertyInfo[] Properties = RouteValues.GetType().GetProperties();

            foreach (PropertyInfo P in Properties)
                if (P.Name.Equals("Area", StringComparison.OrdinalIgnoreCase))
                    Area = P.GetValue(RouteValues, default(Object[])) as String;

            // Null, empty or "root" in any case maps to Root.Controllers; for example Area "Admin"
            // gives Gambling.Areas.Admin.Controllers.
            if (string.IsNullOrEmpty(Area) || Area.Equals("root", StringComparison.OrdinalIgnoreCase))
                return RootNameSpace + ".Controllers";
            else
                return RootNameSpace + ".Areas." + Area + ".Controllers";
        }

        /// <summary>
        /// Each keyword is a case-sensitive substring test checked in turn; the first keyword whose
        /// roles the principal holds returns true, and a path that satisfies none returns false.
        /// </summary>
        public static bool ValidateReportPathAuthorization(String ReportPath)
        {
            IPrincipal Principal = ServiceLocator.Current.GetInstance<IMembershipService>().CurrentPrincipal;

            // "Generales" needs both administrator roles or both report roles; a path that fails
            // here can still pass a later keyword.
            if (ReportPath.Contains("Generales"))
            {
                if ((Principal.IsInRole("Administrador Deportivas") && Principal.IsInRole("Administrador Loterias")) || (Principal.IsInRole("Reportes Deportivas") && Principal.IsInRole("Reportes Loterias")))
                    return true;
            }

            if (ReportPath.Contains("Apuestas Deportivas"))
            {
                if (Principal.IsInRole("Administrador Deportivas") || Principal.IsInRole("Reportes Deportivas"))
                    return true;
            }

            // "Máquinas Tragamonedas" is granted to the same roles as "Apuestas Deportivas".
            if (ReportPath.Contains("Máquinas Tragamonedas"))
            {
                if (Principal.IsInRole("Administrador Deportivas") || Principal.IsInRole("Reportes Deportivas"))
                    return true;
            }

            if (ReportPath.Contains("Loteria"))
            {
                if (Principal.IsInRole("Administrador Loterias") || Principal.IsInRole("Reportes Loterias"))
                    return true;
            }

            if (ReportPath.Contains("Recargas"))
            {
                if (Principal.IsInRole("Administrador Recargas") || Principal.IsInRole("Reportes Recargas"))
                    return true;
            }

            return false;
        }

        public static bool ValidateReportAuthorization(String FolderName, String ReportName)
        {
            return true;
        }

        /// <summary>
        /// OptionalStoringCenterEmail is refused whatever its type, and any other non-integer
        /// parameter is allowed. An integer parameter passes only if its name is listed below, and
        /// any other integer name returns false.
        /// </summary>
        public static bool ValidateParameterAuthorization(ReportParameter Parameter)
        {
            if (Parameter.Name.ToUpper() == ("OptionalStoringCenterEmail").ToUpper())
                return false;
            if (Parameter.Type != ParameterTypeEnum.Integer)
                return true;
            IMembershipService MembershipService = ServiceLocator.Current.GetInstance<IMembershipService>();
            MembershipUser MembershipUser = MembershipService.GetUser(MembershipService.CurrentUser.UserName, MembershipService.CurrentPrincipal).User;

            // The name is upper-cased so, for example, "Month" matches "MONTH" and returns true.
            switch (Parameter.Name.ToUpper())
            {
                case ("MONTH"):
                case ("YEAR"):
                case ("LOTTO"):
                case ("OPTIONALLOTTO"):
                case ("MACHINETYPE"):
                case ("LOTTOBETTYPE"):
                case ("OPTIONALLOTTOBETTYPE"):
                case ("SPORTBOOK"):
                case ("OPTIONALSPORTBOOK"):
                case ("OPTIONALTICKETSTATUS"):
                case ("SORTINGTYPE"):
                case ("OPTIONALSTORINGCENTER"):
                    return true;
                // Allowed only with an administrator role; otherwise break leads to return false.
                case ("OPTIONALCOMPANYSURPLUS"):
                    if (MembershipService.CurrentPrincipal.IsInRole("Administrador Deportivas") || MembershipService.CurrentPrincipal.IsInRole("Administrador Loterias"))
                        return true;
                    break;
            }


            return false;
        }
    }
}
