/*
 * Adapts a plain AuthorizeAttribute to IAuthorizeAttribute so AuthorizationHelper can run its role
 * and user check outside the MVC filter pipeline: the constructor copies Order, Roles and Users,
 * and IsAuthorized calls the protected AuthorizeCore.
 */
using System.Web;
using System.Web.Mvc;
using Gambling.Helpers;

namespace Gambling.Models.Security
{
    public class InternalAuthorize : AuthorizeAttribute,IAuthorizeAttribute
    {
        public InternalAuthorize(AuthorizeAttribute attribute)
        {
            this.Order = attribute.Order;
            this.Roles = attribute.Roles;
            this.Users = attribute.Users;
        }

        public bool IsAuthorized(HttpContextBase httpContext)
        {
            return this.AuthorizeCore(httpContext);
        }

        /// <summary>
        /// These explicit interface properties read and write the base attribute's values, so a
        /// setting made through either view shows in the other.
        /// </summary>
        int IAuthorizeAttribute.Order
        {
            get
            {
                return base.Order;
            }
            set
            {
                base.Order = value;
            }
        }

        string IAuthorizeAttribute.Roles
        {
            get
            {
                return base.Roles;
            }
            set
            {
                base.Roles = value;
            }
        }

        string IAuthorizeAttribute.Users
        {
            get
            {
                return base.Users;
            }
            set
            {
                base.Users = value;
            }
        }
    }
}
