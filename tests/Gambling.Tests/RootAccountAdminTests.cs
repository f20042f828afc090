/*
 * Drives user administration through AccountController, either as the site from Site.LogOn or as
 * users it creates, and checks pages, JSON grids and whether log-on succeeds. UserForm reads the
 * Create page to build a complete form, including one retention entry for each hidden
 * Retentions[i].BetTypeId it finds. Send turns the comma-joined SelectedRoles into indexed fields
 * before posting, and NewUser combines the two. CanLogOn and Search are the probes the tests use
 * to see a change take effect, while RootData.All supplies the company, storing center, sportbook,
 * terminal and profiles that forms point at.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>User administration (AccountController): search, create, edit and details with roles,
    /// place, profiles and lottery retentions; password reset and change, lock, unlock and delete.</summary>
    public class RootAccountAdminTests
    {
        /// <summary>The Account/Create form for a user with these roles, as the page offers it (one retention per lottery bet type).</summary>
        private static Dictionary<string, string> UserForm(Site site, string user, string password, params string[] roles)
        {
            // The Create page is fetched first because the retention fields depend on which
            // lottery bet types it lists.
            string page = site.Get("/Account/Create").Body;
            // Place fields default to 0 and profiles to empty; tests override them with
            // RootData.With where a place is needed. Roles are joined with commas here and split
            // again by Send.
            var form = RootData.Form("Id", "0", "Status", "0", "UserName", user, "Password", password, "ConfirmPassword", password,
                "TokenPin", "1234", "ConfirmTokenPin", "1234", "Name", "Nombre " + user, "Email", user + "@example.com", "ForceOTP", "false",
                "CompanyId", "0", "StoringCenterId", "0", "SportBookId", "0", "TerminalId", "0", "ForeignSaler", "false", "MaximumSales", "100",
                "LottoMaximum", "50", "LottoHoldbackPercentage", "0", "CommissionProfileId", "", "ValuePaymentProfileId", "", "LimitBetTypeProfileId", "",
                "SelectedRoles", string.Join(",", roles));
            // Each match gives the row index and the bet type id, e.g. a hidden
            // Retentions[0].BetTypeId of 5 yields Retentions[0].Id 0, BetTypeId 5 and Percentage
            // 0. If the page lists no lottery bet types, no retention fields are added.
            foreach (Match retention in Regex.Matches(page, "name=\"Retentions\\[(\\d+)\\]\\.BetTypeId\" type=\"hidden\" value=\"(\\d+)\""))
            {
                string i = retention.Groups[1].Value;
                form["Retentions[" + i + "].Id"] = "0";
                form["Retentions[" + i + "].BetTypeId"] = retention.Groups[2].Value;
                form["Retentions[" + i + "].Percentage"] = "0";
            }
            return form;
        }

        /// <summary>Posts a form whose SelectedRoles holds several comma-separated roles as repeated fields.</summary>
        private static Site.Response Send(Site site, string path, Dictionary<string, string> form)
        {
            // SelectedRoles is removed and re-added as SelectedRoles[0], SelectedRoles[1] and so
            // on, the indexed form MVC binds to a list.
            var fields = form.Where(p => p.Key != "SelectedRoles").ToDictionary(p => p.Key, p => p.Value);
            string roles = form.ContainsKey("SelectedRoles") ? form["SelectedRoles"] : "";
            int n = 0;
            // Empty pieces are skipped, so an empty role string posts no role field, and "Vendedor
            // Loterias,Asistente Loterias" gives two fields indexed 0 and 1.
            foreach (string role in roles.Split(',').Where(r => r != ""))
                fields["SelectedRoles[" + n++ + "]"] = role;
            return site.Post(path, fields);
        }

        /// <summary>
        /// Creates a user through the given administrator's site, asserting the 302 that Create
        /// answers on success, and returns the generated name.
        /// </summary>
        public static string NewUser(Site admin, string password, params string[] roles)
        {
            string user = Site.Unique("usr");
            Assert.Equal(302, Send(admin, "/Account/Create", UserForm(admin, user, password, roles)).Status);
            return user;
        }

        /// <summary>
        /// Uses a new Site apart from the administrator's, and counts only a 302 from LogOn as
        /// success.
        /// </summary>
        private static bool CanLogOn(string user, string password)
        {
            return new Site().Post("/Account/LogOn", RootData.Form("userName", user, "password", password, "rememberMe", "false", "returnUrl", "")).Status == 302;
        }

        /// <summary>
        /// Returns the raw JSON of the first 20 grid rows that match the text.
        /// </summary>
        private static string Search(Site site, string text)
        {
            return site.Ajax("/Account/JsonSearch", RootData.Form("page", "1", "rows", "20", "SearchText", text)).Body;
        }

        [Fact]
        public void UsersAreFoundByNameAndBySportBookCode()
        {
            var data = RootData.All(Site.LogOn());
            string user = Site.Unique("usr");
            Assert.Equal(302, Send(data.Site, "/Account/Create", RootData.With(UserForm(data.Site, user, "clave-1", "Vendedor Loterias"),
                "CompanyId", data.CompanyId.ToString(), "StoringCenterId", data.CenterId.ToString(), "SportBookId", data.SportBookId.ToString(),
                "TerminalId", data.TerminalId.ToString())).Status);
            // Expected start of the user's row: terminal number 42 would be written 00000042, the
            // sportbook as code - name, then the center name and two flags, approved True and
            // locked out False, as the lock test below shows by flipping them.
            string row = "{\"id\":\"" + user + "\",\"cell\":[\"" + user + "\",\"" + data.TerminalNumber.ToString("00000000") + "\",\"" +
                data.SportBookCode + " - " + data.SportBookName + "\",\"" + data.CenterName + "\",\"True\",\"False\"";

            Assert.Contains(row, Search(data.Site, user));
            Assert.Contains(row, Search(data.Site, data.SportBookCode.ToString()));
            // An empty search text returns no rows at all.
            Assert.Contains("\"rows\":[]", Search(data.Site, ""));
        }

        [Fact]
        public void UserIsCreatedWithRolesPlaceProfilesAndRetentionsThenEdited()
        {
            var data = RootData.All(Site.LogOn());
            Site site = data.Site;
            // Lottery bet types share their table with the sports ones, whose pages need a period a
            // lottery type lacks; so the retentions are those of the lottery types already there, if any.
            string user = Site.Unique("usr");
            var form = UserForm(site, user, "clave-1", "Vendedor Loterias", "Asistente Loterias");
            // retains is false when the page offered no lottery bet type, and every retention
            // check below is then skipped.
            bool retains = form.ContainsKey("Retentions[0].Percentage");
            if (retains) form["Retentions[0].Percentage"] = "7";
            form = RootData.With(form, "CompanyId", data.CompanyId.ToString(), "StoringCenterId", data.CenterId.ToString(), "SportBookId", data.SportBookId.ToString(),
                "TerminalId", data.TerminalId.ToString(), "CommissionProfileId", data.CommissionId.ToString(), "LimitBetTypeProfileId", data.LimitId.ToString());

            Assert.Equal(302, Send(site, "/Account/Create", form).Status);
            // The Edit page is read back and matched on its rendered HTML, so the attribute order
            // in these strings matters.
            string edit = site.Get("/Account/Edit/" + user).Body;
            Assert.Contains("value=\"Asistente Loterias\" checked=\"checked\"", edit);
            Assert.Contains("value=\"Vendedor Loterias\" checked=\"checked\"", edit);
            Assert.Contains("selected=\"selected\" value=\"" + data.TerminalId + "\"", edit);
            Assert.Contains("selected=\"selected\" value=\"" + data.CommissionId + "\"", edit);
            if (retains) Assert.Contains("name=\"Retentions[0].Percentage\" type=\"text\" value=\"7\"", edit);

            // The edit form is rebuilt with the Id scraped from the hidden field, TerminalId 0, no
            // commission profile, a value payment profile added, and the roles replaced by
            // Reportes Loterias alone.
            var changed = RootData.Form("Id", Regex.Match(edit, "name=\"Id\" type=\"hidden\" value=\"(\\d+)\"").Groups[1].Value, "Status", "1",
                "UserName", user, "Name", "Otro nombre", "Email", "otro@example.com", "ForceOTP", "false", "CompanyId", data.CompanyId.ToString(),
                "StoringCenterId", data.CenterId.ToString(), "SportBookId", data.SportBookId.ToString(), "TerminalId", "0", "ForeignSaler", "false",
                "MaximumSales", "150", "LottoMaximum", "50", "LottoHoldbackPercentage", "0", "CommissionProfileId", "", "ValuePaymentProfileId", data.ValuePaymentId.ToString(),
                "LimitBetTypeProfileId", data.LimitId.ToString(), "SelectedRoles", "Reportes Loterias");
            // The saved retention Id, BetTypeId and Percentage are copied from the edit page so
            // the post carries the existing retention rows back.
            foreach (Match field in Regex.Matches(edit, "name=\"(Retentions\\[\\d+\\]\\.(?:Id|BetTypeId|Percentage))\" type=\"(?:hidden|text)\" value=\"(\\d+)\""))
                changed[field.Groups[1].Value] = field.Groups[2].Value;
            if (retains) changed["Retentions[0].Percentage"] = "9";

            Assert.Equal(302, Send(site, "/Account/Edit/" + user, changed).Status);
            string after = site.Get("/Account/Edit/" + user).Body;
            Assert.Contains("value=\"otro@example.com\"", after);
            // TerminalId 0 renders as the Ninguna option here and as Ninguno in the grid's
            // terminal column.
            Assert.Contains("selected=\"selected\" value=\"0\">Ninguna</option>", after);
            Assert.Contains("selected=\"selected\" value=\"" + data.ValuePaymentId + "\"", after);
            if (retains) Assert.Contains("name=\"Retentions[0].Percentage\" type=\"text\" value=\"9\"", after);
            Assert.Contains("<td>Reportes Loterias</td>", site.Get("/Account/Details/" + user).Body);
            Assert.Contains("\"" + user + "\",\"Ninguno\",\"" + data.SportBookCode + " - ", Search(site, user));
        }

        [Fact]
        public void AnAdministratorGrantsOnlyTheRolesOfItsOwnLine()
        {
            Site admin = Site.LogOn();
            // A sports administrator asks for roles outside its line, and creation still answers
            // 302.
            string sports = NewUser(admin, "clave-1", "Administrador Deportivas");
            string assistant = NewUser(admin, "clave-1", "Asistente Deportivas");
            Site sportsAdmin = Site.LogOn(sports, "clave-1");

            string page = sportsAdmin.Get("/Account/Create").Body;
            string user = Site.Unique("usr");
            Site.Response created = Send(sportsAdmin, "/Account/Create", UserForm(sportsAdmin, user, "clave-1", "Vendedor Deportivas", "Administrador Loterias", "Administrador Recargas"));

            // Its Create page offers only its own line's roles, and the details below show that
            // the lottery and recharge roles were dropped.
            Assert.Contains("value=\"Vendedor Deportivas\"", page);
            Assert.DoesNotContain("value=\"Administrador Loterias\"", page);
            Assert.Equal(302, created.Status);
            Assert.Contains("<td>Vendedor Deportivas</td>", admin.Get("/Account/Details/" + user).Body);
            // Asistente Deportivas is redirected away from the user list instead of seeing it.
            Assert.Equal(302, Site.LogOn(assistant, "clave-1").Get("/Account").Status);
        }

        [Fact]
        public void RegistrationRulesRefuseBadInput()
        {
            Site site = Site.LogOn();
            string user = Site.Unique("usr");

            // Password abc with ConfirmPassword abd, and ConfirmTokenPin 9999 against TokenPin
            // 1234, break three rules at once; the page answers 200 with all three messages.
            Site.Response refused = Send(site, "/Account/Create", RootData.With(UserForm(site, user, "abc", "Vendedor Loterias"),
                "ConfirmPassword", "abd", "ConfirmTokenPin", "9999"));
            Site.Response noName = Send(site, "/Account/Create", RootData.With(UserForm(site, user, "clave-1", "Vendedor Loterias"), "Name", ""));
            // admin is an existing user name, so Create must refuse it as a duplicate.
            Site.Response duplicate = Send(site, "/Account/Create", UserForm(site, "admin", "clave-1", "Vendedor Loterias"));

            Assert.Equal(200, refused.Status);
            Assert.Contains("La contraseña de autorización no coincide.", refused.Body);
            Assert.Contains("Debes especificar una contraseña de 6 o más caracteres.", refused.Body);
            Assert.Contains("La nueva contraseña y la contraseña de confirmación no coinciden", refused.Body);
            Assert.Contains("Este campo es requerido", noName.Body);
            Assert.Contains("Este usuario ya existe", duplicate.Body);
            // None of the refused attempts created the user.
            Assert.Contains("\"rows\":[]", Search(site, user));
        }

        [Fact]
        public void PasswordsAreResetAndChangedByTheAdministrator()
        {
            Site admin = Site.LogOn();
            string user = NewUser(admin, "clave-1", "Vendedor Loterias");

            // ResetPassword answers the new password as a JSON string, so the quotes are trimmed
            // and backslash escapes undone before it is tried.
            string reset = Regex.Unescape(admin.Post("/Account/ResetPassword", RootData.Form("Username", user)).Body.Trim('"'));
            Assert.True(CanLogOn(user, reset), "reset password " + reset);
            // The reset replaces the old password, so clave-1 stops working.
            Assert.False(CanLogOn(user, "clave-1"));

            Site.Response changed = admin.Post("/Account/ChangeUserPassword", RootData.Form("UserName", user, "NewPassword", "nueva-2", "ConfirmPassword", "nueva-2"));
            Site.Response refused = admin.Post("/Account/ChangeUserPassword", RootData.Form("UserName", user, "NewPassword", "abc", "ConfirmPassword", "abd"));
            // The provider trims a new password, so this one is too short and the old one stays.
            Site.Response tooShort = admin.Post("/Account/ChangeUserPassword", RootData.Form("UserName", user, "NewPassword", "abc   ", "ConfirmPassword", "abc   "));

            Assert.Contains("La contraseña fue actualizada con exito", changed.Body);
            Assert.True(CanLogOn(user, "nueva-2"));
            // Refused changes answer JSON with Status 1, and nueva-2 still works after both of
            // them.
            Assert.Contains("\"Status\":1", refused.Body);
            Assert.Contains("\"Status\":1", tooShort.Body);
            Assert.Contains("Debes especificar una contraseña de 6 o más caracteres.", refused.Body);
            Assert.Contains("La nueva contraseña y la contraseña de confirmación no coinciden", refused.Body);
            Assert.True(CanLogOn(user, "nueva-2"));
        }

        [Fact]
        public void UsersAreDisabledEnabledUnlockedAndDeleted()
        {
            Site admin = Site.LogOn();
            string user = NewUser(admin, "clave-1", "Vendedor Loterias");

            // IsApproved false disables the user; the grid's approved flag then reads False.
            Assert.Equal("true", admin.Post("/Account/JsonSetUserLock", RootData.Form("Username", user, "IsApproved", "false")).Body);
            Assert.False(CanLogOn(user, "clave-1"));
            Assert.Contains("\"False\",\"False\"", Search(admin, user));
            Assert.Equal("true", admin.Post("/Account/JsonSetUserLock", RootData.Form("Username", user, "IsApproved", "true")).Body);
            Assert.True(CanLogOn(user, "clave-1"));

            // Five wrong passwords lock the account, after which even the right one is refused and
            // both flags read True until the password lock is removed.
            for (int i = 0; i < 5; i++) CanLogOn(user, "mala-clave");
            Assert.False(CanLogOn(user, "clave-1"));
            Assert.Contains("\"True\",\"True\"", Search(admin, user));
            Assert.Equal("true", admin.Post("/Account/JsonRemoveUserPasswordLock", RootData.Form("Username", user)).Body);
            Assert.True(CanLogOn(user, "clave-1"));

            // JsonDelete answers True with a capital letter, unlike the lock actions; afterwards
            // the user cannot log on, is not found, and Details shows the generic error page.
            Assert.Equal("True", admin.Post("/Account/JsonDelete", RootData.Form("Id", user)).Body);
            Assert.False(CanLogOn(user, "clave-1"));
            Assert.Contains("\"rows\":[]", Search(admin, user));
            Assert.Contains("Se produjo un error al procesar su solicitud.", admin.Get("/Account/Details/" + user).Body);
        }
    }
}
