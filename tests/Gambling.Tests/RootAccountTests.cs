/*
 * Checks log-on, log-off, password change and the role-based home dashboards by driving the site
 * over HTTP. NewUser writes fresh users straight into the membership tables through Procedure, so
 * tests can sign in as new users with chosen roles and leave the administrator untouched. Each
 * test reads the status, Location and Body of each response. The tests rely on one Site instance
 * keeping its signed-in state across requests: after log-off or a failed log-on, /Company answers
 * 302.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>
    /// Log on, log off and change one's own password (AccountController), and the dashboards Home
    /// picks by role.
    /// </summary>
    public class RootAccountTests
    {
        /// <summary>
        /// A new user holding the given roles, stored through the membership procedures the program's
        /// provider calls, with the password hashed as the provider hashes it (SHA1 of salt + UTF-16).
        /// </summary>
        public static string NewUser(string password, params string[] roles)
        {
            // The same name serves as the log-on name and as the start of the stored e-mail.
            string name = Site.Unique("usr");
            // The 16 bytes of a new GUID are the salt, so no two users share one; it is stored in
            // Base64 next to the hash.
            byte[] salt = Guid.NewGuid().ToByteArray();
            // The salt comes first, then the password in UTF-16 little-endian. For "first-pass"
            // (10 characters) the hashed input is 16 + 20 = 36 bytes, and the 20-byte SHA1 digest
            // is stored in Base64. The provider must compute the same digest when the user logs
            // on.
            byte[] hash = SHA1.Create().ComputeHash(salt.Concat(Encoding.Unicode.GetBytes(password)).ToArray());
            using (var connection = new SqlConnection(Site.Database))
            {
                connection.Open();
                // PasswordFormat 1 is the membership "Hashed" format, which matches the digest
                // above. UniqueEmail 0 lets e-mails repeat. The null values reach SQL as DBNull
                // through Procedure.
                Procedure(connection, "dbo.aspnet_Membership_CreateUser", "ApplicationName", "/", "UserName", name,
                    "Password", Convert.ToBase64String(hash), "PasswordSalt", Convert.ToBase64String(salt), "Email", name + "@localhost",
                    "PasswordQuestion", null, "PasswordAnswer", null, "IsApproved", true, "CurrentTimeUtc", DateTime.UtcNow,
                    "CreateDate", DateTime.UtcNow, "UniqueEmail", 0, "PasswordFormat", 1, "UserId", null);
                // With no roles given, as in NewUser("first-pass"), the user gets no role rows at
                // all.
                if (roles.Length > 0)
                {
                    // Both lists are comma-separated: roles "A" and "B" go as "A,B" for the single
                    // user name.
                    Procedure(connection, "dbo.aspnet_UsersInRoles_AddUsersToRoles", "ApplicationName", "/", "UserNames", name,
                        "RoleNames", string.Join(",", roles), "CurrentTimeUtc", DateTime.UtcNow);
                }
            }
            return name;
        }

        /// <summary>
        /// parameters alternate name and value; element i + 1 is read for each even i, so an odd
        /// count throws IndexOutOfRangeException. Each name gets an "@" prefix.
        /// </summary>
        private static void Procedure(SqlConnection connection, string name, params object[] parameters)
        {
            using (var command = new SqlCommand(name, connection) { CommandType = CommandType.StoredProcedure })
            {
                for (int i = 0; i < parameters.Length; i += 2)
                {
                    // AddWithValue treats a null value as not supplied, so nulls are sent as
                    // DBNull.Value.
                    command.Parameters.AddWithValue("@" + parameters[i], parameters[i + 1] ?? DBNull.Value);
                }
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void AdministratorLogsOnAndSeesTheMixedDashboard()
        {
            // With no arguments LogOn signs in the user the dashboard greets as admin.
            Site site = Site.LogOn();

            Site.Response home = site.Get("/");

            Assert.Equal(200, home.Status);
            // Only the text up to "loter" is matched, so the accented rest of the title does not
            // affect the check.
            Assert.Contains("Panel de deportivas y loter", home.Body);
            Assert.Contains("Bienvenido <b>admin</b>", home.Body);
        }

        [Fact]
        public void LogOnRefusesAWrongPasswordAndMissingFields()
        {
            var site = new Site();

            // A wrong password re-renders the form with 200 instead of redirecting.
            Site.Response wrong = site.Post("/Account/LogOn", new Dictionary<string, string>
                { { "userName", Site.AdminUser }, { "password", "wrong-password" }, { "rememberMe", "false" } });
            // Empty user name and password together must produce both required-field messages on
            // the one page.
            Site.Response empty = site.Post("/Account/LogOn", new Dictionary<string, string>
                { { "userName", "" }, { "password", "" }, { "rememberMe", "false" } });

            Assert.Equal(200, wrong.Status);
            Assert.Contains("El usuario ó contraseña provistos son invalidos", wrong.Body);
            Assert.Contains("Debes especificar un usuario.", empty.Body);
            Assert.Contains("Debes especificar una contraseña.", empty.Body);
            // After both failed attempts the session is still anonymous, so the protected page
            // redirects.
            Assert.Equal(302, site.Get("/Company").Status);
        }

        [Fact]
        public void AnonymousRequestForAProtectedPageGoesToLogOnAndBackAfterIt()
        {
            var site = new Site();

            Site.Response page = site.Get("/Company");
            Site.Response logOn = site.Post("/Account/LogOn", new Dictionary<string, string>
            {
                { "userName", Site.AdminUser }, { "password", Site.AdminPassword }, { "rememberMe", "false" }, { "returnUrl", "/Company" }
            });

            Assert.Equal(302, page.Status);
            // The redirect carries the requested path as ReturnUrl, encoded with a lower-case
            // "%2f".
            Assert.Contains("/Account/LogOn?ReturnUrl=%2fCompany", page.Location);
            Assert.Equal(302, logOn.Status);
            // The returnUrl form field sends the user back to the page first asked for.
            Assert.EndsWith("/Company", logOn.Location);
        }

        [Fact]
        public void UserChangesItsPasswordThenLogsOffAndOnWithIt()
        {
            // The user has no roles; the password change still has to work for it.
            string name = NewUser("first-pass");
            Site site = Site.LogOn(name, "first-pass");

            Site.Response changed = site.Post("/Account/ChangePassword", new Dictionary<string, string>
                { { "currentPassword", "first-pass" }, { "newPassword", "second-pass" }, { "confirmPassword", "second-pass" } });
            Site.Response success = site.Get("/Account/ChangePasswordSuccess");
            Site.Response logOff = site.Get("/Account/LogOff");

            // A successful change redirects to the success page and does not render a page.
            Assert.Equal(302, changed.Status);
            Assert.Contains("/Account/ChangePasswordSuccess", changed.Location);
            Assert.Equal(200, success.Status);
            Assert.Equal(302, logOff.Status);
            // After log-off the same session is anonymous again.
            Assert.Equal(302, site.Get("/Company").Status);
            // A fresh session signs in with the new password, so the change was stored.
            Assert.NotNull(Site.LogOn(name, "second-pass"));
        }

        [Fact]
        public void ChangePasswordRefusesAWrongCurrentPasswordAShortOneAndAMismatch()
        {
            string name = NewUser("first-pass");
            Site site = Site.LogOn(name, "first-pass");

            // The current password is wrong while the new pair is valid, so only the
            // current-password check can refuse it.
            Site.Response wrong = site.Post("/Account/ChangePassword", new Dictionary<string, string>
                { { "currentPassword", "not-mine" }, { "newPassword", "second-pass" }, { "confirmPassword", "second-pass" } });
            // "abc" is shorter than 6 characters and differs from "abd", so one post must show
            // both the length and the mismatch message.
            Site.Response invalid = site.Post("/Account/ChangePassword", new Dictionary<string, string>
                { { "currentPassword", "first-pass" }, { "newPassword", "abc" }, { "confirmPassword", "abd" } });

            Assert.Contains("La contraseña actual es incorrecta", wrong.Body);
            Assert.Contains("Debes especificar una contraseña de 6 o más caracteres.", invalid.Body);
            Assert.Contains("no coinciden", invalid.Body);
            // Neither refused post changed the stored password.
            Assert.NotNull(Site.LogOn(name, "first-pass"));
        }

        [Fact]
        public void HomePicksTheDashboardByRole()
        {
            // Each user holds exactly one role. The fourth role has no panel of its own, so its
            // home page shows the fallback text.
            string sports = NewUser("secret-1", "Administrador Deportivas");
            string lottery = NewUser("secret-1", "Administrador Loterias");
            string guest = NewUser("secret-1", "Asistente Loterias");
            string none = NewUser("secret-1", "Asistente Deportivas");

            Assert.Contains("administración de apuestas deportivas.", Site.LogOn(sports, "secret-1").Get("/").Body);
            Assert.Contains("administración de loterías.", Site.LogOn(lottery, "secret-1").Get("/").Body);
            Assert.Contains("puede consultar las loterías", Site.LogOn(guest, "secret-1").Get("/").Body);
            Assert.Contains("Todavía no hay un panel para su perfil", Site.LogOn(none, "secret-1").Get("/").Body);
        }

        [Fact]
        public void NowGivesTheServingDateAndTime()
        {
            // An anonymous session gets the answer as well, with 200 and JSON keys for the serving
            // date and time.
            Site.Response now = new Site().Post("/Home/Now");

            Assert.Equal(200, now.Status);
            Assert.Contains("\"servingDate\"", now.Body);
            Assert.Contains("\"servingTime\"", now.Body);
        }
    }
}
