/*
 * Checks the one-form registration, which creates a sportbook, its terminal and a seller account
 * in one post. Each test first builds a company, profiles, center and route with RootData and then
 * posts Registration. The success test then finds each created record through the grids, the
 * account details page and a log-on. The refusal test shows that an invalid post creates none of
 * them.
 */
using System.Collections.Generic;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>One-form registration of a sportbook with its terminal and seller (QuickController).</summary>
    public class RootQuickTests
    {
        /// <summary>
        /// The code serves as both the sportbook code and the terminal number, and the serial is
        /// "QS-" plus the code. Password and confirmation match.
        /// </summary>
        private static Dictionary<string, string> Registration(RootData data, int code, string name, string user)
        {
            return RootData.Form("SportBookId", code.ToString(), "Name", name, "Address", "Calle 4", "Phone", "809-555-4000", "Contact", "Eva",
                "Email", "rapida@example.com", "Maximum", "800", "LottoMaximum", "300", "Status", "1", "CompanyId", data.CompanyId.ToString(),
                "StoringCenterId", data.CenterId.ToString(), "RouteId", data.RouteId.ToString(), "TerminalId", code.ToString(), "TerminalModelId", "1",
                "Serial", "QS-" + code, "UserName", user, "Password", "vende-1", "ConfirmPassword", "vende-1");
        }

        [Fact]
        public void RegistrationCreatesTheSportBookItsTerminalAndASellerWhoCanLogOn()
        {
            var data = new RootData(Site.LogOn()).Company().Profiles().Center().Route();
            int code = RootData.Code();
            string name = Site.Unique("Banca"), user = Site.Unique("vende");

            Site.Response page = data.Site.Get("/Quick/RegisterSportbook");
            Site.Response done = data.Site.Post("/Quick/RegisterSportbook", Registration(data, code, name, user));

            // The registration page lists the new company.
            Assert.Contains(data.CompanyName, page.Body);
            Assert.Contains("Banca: " + name + " creada exitosamente", done.Body);
            Assert.Contains("\"" + code + "\",\"" + name + "\"", data.Search("SportBook", name));
            // A terminal row holds the zero-padded number, then the plain number, then the serial.
            Assert.Contains("\"" + code.ToString("00000000") + "\",\"" + code + "\",\"QS-" + code + "\"", data.Search("Terminal", code.ToString(), "TerminalId"));
            // An account row holds the user, the padded terminal number, "code - name" of the
            // sportbook and the center name.
            Assert.Contains("\"" + user + "\",\"" + code.ToString("00000000") + "\",\"" + code + " - " + name + "\",\"" + data.CenterName + "\"",
                data.Site.Ajax("/Account/JsonSearch", RootData.Form("page", "1", "rows", "20", "SearchText", user)).Body);
            // The seller gets the role shown as "Vendedor Loterias".
            Assert.Contains("<td>Vendedor Loterias</td>", data.Site.Get("/Account/Details/" + user).Body);
            Assert.NotNull(Site.LogOn(user, "vende-1"));
        }

        [Fact]
        public void AnIncompleteRegistrationIsRefusedAndCreatesNothing()
        {
            var data = new RootData(Site.LogOn()).Company().Profiles().Center().Route();
            int code = RootData.Code();
            string name = Site.Unique("Banca");

            // An empty user name, an empty serial and a mismatched confirmation each produce their
            // own message in the one answer.
            Site.Response refused = data.Site.Post("/Quick/RegisterSportbook",
                RootData.With(Registration(data, code, name, ""), "Serial", "", "ConfirmPassword", "otra-1"));

            Assert.Equal(200, refused.Status);
            Assert.Contains("Este campo es requerido", refused.Body);
            Assert.Contains("Debes especificar un usuario.", refused.Body);
            Assert.Contains("La nueva contraseña y la contraseña de confirmación no coinciden", refused.Body);
            Assert.DoesNotContain("creada exitosamente", refused.Body);
            // Neither the sportbook nor its terminal was created by the refused post.
            Assert.DoesNotContain(name, data.Search("SportBook", name));
            Assert.DoesNotContain("QS-" + code, data.Search("Terminal", code.ToString(), "TerminalId"));
        }
    }
}
