using System.Web;

namespace Gambling.Models.Security
{
    /// <summary>
    /// An authorize attribute whose check can be run outside MVC's filter pipeline, to find out
    /// whether a link's action is open to the current user.
    /// </summary>
    public interface IAuthorizeAttribute
    {
        int Order { get; set; }
        string Roles { get; set; }
        string Users { get; set; }
        bool IsAuthorized(HttpContextBase httpContext);
    }
}
