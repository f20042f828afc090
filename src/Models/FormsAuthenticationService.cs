using System.Web;
using System.Web.Security;

namespace Gambling.Models {
    /// <summary>
    /// Wrap ASP.NET Forms Authentication
    /// </summary>
    public class FormsAuthenticationService : IFormsAuthentication {

        /// <summary>
        /// Sign in a user
        /// </summary>
        /// <param name="userName">The username</param>
        /// <param name="createPersistentCookie">long live cookie paramter</param>
        public void SignIn(string userName, bool createPersistentCookie) {
            // A persistent cookie survives browser restarts; otherwise it lasts only for the
            // browser session.
            FormsAuthentication.SetAuthCookie(userName, createPersistentCookie);
        }

        /// <summary>
        /// Sign out a user
        /// </summary>
        public void SignOut() {
            // Removes the forms authentication ticket cookie; the user is still signed in for the
            // rest of the current request.
            FormsAuthentication.SignOut();
        }
    }
}
