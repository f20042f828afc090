/*
 * Wraps forms sign-in, with an optional persistent cookie, and sign-out.
 */
using System;
using System.Web.Security;

namespace Gambling.Models
{
    public interface IFormsAuthentication
    {
        void SignIn(String userName, Boolean createPersistentCookie);
        void SignOut();
    }
}
