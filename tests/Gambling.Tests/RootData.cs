/*
 * Builds test data through the site's own create pages, chained as Company, Profiles, Center,
 * Route, SportBook and Terminal. Each step stores its name and id in the public fields, and later
 * forms read them. So a form built before its step sends "0" or an old id, and the order in All
 * matters. Create actions are not asked for the new id; instead each step finds the row in the
 * JsonSearch grid by its unique name or number with Search and RowId. The three profiles are made
 * once per test run and kept in a static cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>
    /// Builds, through the program's own root pages, the organisation a root job needs: a company,
    /// its storing center, a route, a sportbook and a terminal (and the lottery profiles they take).
    /// </summary>
    public class RootData
    {
        public readonly Site Site;
        /// <summary>
        /// These fields hold the last value each builder step set. They stay null until their step
        /// runs.
        /// </summary>
        public string CompanyName, CenterName, RouteName, SportBookName;
        /// <summary>
        /// These ids are 0 until their step runs.
        /// </summary>
        public int CompanyId, CenterId, CenterCode, RouteId, SportBookId, SportBookCode, TerminalId, TerminalNumber;
        public int CommissionId, ValuePaymentId, LimitId;

        /// <summary>
        /// Shared by every caller and locked in Code, because Random is not thread-safe and test
        /// classes may run in parallel.
        /// </summary>
        private static readonly Random Random = new Random();

        public RootData(Site site)
        {
            Site = site;
        }

        /// <summary>A number no other run used (sportbook, storing center and terminal codes).</summary>
        public static int Code()
        {
            // Gives 1000000 to 99999998, since the upper bound is excluded. That is at most 8
            // digits, matching the "00000000" padding terminals are listed with.
            lock (Random) return Random.Next(1000000, 99999999);
        }

        /// <summary>The value of the option named text in the select named select.</summary>
        public static int Option(string html, string select, string text)
        {
            // Singleline lets ".*?" cross line breaks, and the lazy match stops at the first
            // </select> after the named one.
            string list = Regex.Match(html, "<select[^>]*name=\"" + Regex.Escape(select) + "\".*?</select>", RegexOptions.Singleline).Value;
            // The option text must equal text exactly (escaped), and its value must be numeric:
            // <option value="7">text</option> gives 7.
            Match option = Regex.Match(list, "<option[^>]*value=\"(\\d+)\"[^>]*>" + Regex.Escape(text) + "</option>");
            Assert.True(option.Success, "No option " + text + " in " + select);
            return int.Parse(option.Groups[1].Value);
        }

        /// <summary>The grid rows a JsonSearch action answers for the search text.</summary>
        public string Search(string controller, string text, string sort = "Name")
        {
            // Asks for the first page of up to 50 rows, sorted ascending by sort. Rows beyond 50
            // are not seen.
            Site.Response grid = Site.Ajax("/" + controller + "/JsonSearch", new Dictionary<string, string>
                { { "page", "1" }, { "rows", "50" }, { "sidx", sort }, { "sord", "asc" }, { "SearchText", text } });
            Assert.Equal(200, grid.Status);
            return grid.Body;
        }

        /// <summary>The id of the grid row whose cells include text.</summary>
        public int RowId(string grid, string text)
        {
            // The text must be a whole quoted cell of a single row: [^\]]* keeps the match inside
            // that row's cell array, and group 1 is the row's id.
            Match row = Regex.Match(grid, "\\{\"id\":(\\d+),\"cell\":\\[[^\\]]*\"" + Regex.Escape(text) + "\"");
            Assert.True(row.Success, "No row " + text + " in " + grid);
            return int.Parse(row.Groups[1].Value);
        }

        public static Dictionary<string, string> Form(params string[] pairs)
        {
            var form = new Dictionary<string, string>();
            // A later pair with the same key overwrites an earlier one. An odd count throws,
            // because pairs[i + 1] is read.
            for (int i = 0; i < pairs.Length; i += 2) form[pairs[i]] = pairs[i + 1];
            return form;
        }

        public static Dictionary<string, string> With(Dictionary<string, string> form, params string[] pairs)
        {
            // Works on a copy, so the base form stays unchanged for other uses. The pairs override
            // or add keys.
            var copy = new Dictionary<string, string>(form);
            for (int i = 0; i < pairs.Length; i += 2) copy[pairs[i]] = pairs[i + 1];
            return copy;
        }

        public Dictionary<string, string> CompanyForm(string name)
        {
            // Status "0" and Id "0" are what create takes; the edit test overrides both.
            return Form("Id", "0", "Status", "0", "Name", name, "Rnc", "101-12345-6", "Address", "Calle El Conde 5", "Phone", "809-555-1234",
                "Email", "empresa@example.com", "Manager", "Juan", "Ceo", "Pedro", "Maximum", "5000", "Percentage", "0", "Surplus", "0",
                "LottoMaximum", "2000", "LogoURL", "");
        }

        public RootData Company()
        {
            CompanyName = Site.Unique("Empresa");
            Assert.Equal(302, Site.Post("/Company/Create", CompanyForm(CompanyName)).Status);
            CompanyId = RowId(Search("Company", CompanyName), CompanyName);
            return this;
        }

        /// <summary>
        /// Static, so the ids are shared by every RootData for the whole test run.
        /// </summary>
        private static int[] profiles;

        /// <summary>
        /// A commission, a value-payment and a limit profile (the lottery area's own create actions),
        /// made once: nothing here changes them, and making them is slow (a row per lottery and play type).
        /// </summary>
        public RootData Profiles()
        {
            // Only the first call creates the profiles; later calls just copy the cached ids into
            // the fields.
            if (profiles == null)
            {
                string name = Site.Unique("Perfil");
                foreach (string profile in new[] { "Commission", "ValuePayment", "LimitBetType" })
                    Assert.Equal(302, Site.Post("/Lottery/" + profile + "/Create", Form("Profile", name)).Status);
                // The storing-center create page lists the profiles in its selects, so each id is
                // read there by the profile's name.
                string page = Site.Get("/StoringCenter/Create").Body;
                profiles = new[] { Option(page, "CommissionProfileId", name), Option(page, "ValuePaymentProfileId", name), Option(page, "LimitBetTypeProfileId", name) };
            }
            CommissionId = profiles[0];
            ValuePaymentId = profiles[1];
            LimitId = profiles[2];
            return this;
        }

        public Dictionary<string, string> CenterForm(int code, string name)
        {
            // Opening and closing times are each posted as hours, minutes and AM/PM, e.g. 08:00 AM
            // and 06:30 PM.
            return Form("StoringCenterId", code.ToString(), "Name", name, "Address", "Av. Duarte 10", "Phone", "809-555-2000", "Contact", "Ana",
                "Email", "centro@example.com", "OpenTime_Hours", "08", "OpenTime_Minutes", "00", "OpenTime_Meridian", "AM",
                "CloseTime_Hours", "06", "CloseTime_Minutes", "30", "CloseTime_Meridian", "PM", "CompanyId", CompanyId.ToString(),
                "CommissionProfileId", CommissionId.ToString(), "ValuePaymentProfileId", ValuePaymentId.ToString(), "LimitBetTypeProfileId", LimitId.ToString());
        }

        public RootData Center()
        {
            CenterCode = Code();
            CenterName = Site.Unique("Centro");
            Assert.Equal(302, Site.Post("/StoringCenter/Create", CenterForm(CenterCode, CenterName)).Status);
            CenterId = RowId(Search("StoringCenter", CenterName), CenterName);
            return this;
        }

        public RootData Route()
        {
            RouteName = Site.Unique("Ruta");
            // A route create answers 200, not the 302 the other create actions give.
            Assert.Equal(200, Site.Post("/Route/Create", Form("Name", RouteName, "Person1", "Luis", "Person2", "Rosa", "CompanyId", CompanyId.ToString())).Status);
            RouteId = RowId(Search("Route", RouteName), RouteName);
            return this;
        }

        public Dictionary<string, string> SportBookForm(int code, string name, string ticketLimits = "")
        {
            // The value-payment profile is left empty. ticketLimits goes into TicketTypes
            // unchanged.
            return Form("SportBookId", code.ToString(), "Name", name, "Address", "Calle 3", "Phone", "809-555-3000", "Contact", "Rosa",
                "Email", "banca@example.com", "StatusId", "1", "CompanyId", CompanyId.ToString(), "StoringCenterId", CenterId.ToString(),
                "RouteId", RouteId.ToString(), "CommissionProfileId", CommissionId.ToString(), "ValuePaymentProfileId", "",
                "LimitBetTypeProfileId", LimitId.ToString(), "Maximum", "1000", "LottoMaximum", "500", "SportPercent", "5", "LottoPercent", "10",
                "ProfitPercent", "2", "LottoExchangeUnit", "1", "TicketTypes", ticketLimits);
        }

        public RootData SportBook(string ticketLimits = "")
        {
            SportBookCode = Code();
            SportBookName = Site.Unique("Banca");
            Site.Response created = Site.Post("/SportBook/Create", SportBookForm(SportBookCode, SportBookName, ticketLimits));
            // Success here is 200 without a validation summary. On failure the assert message
            // shows the validation list or the exception text.
            Assert.True(created.Status == 200 && !created.Body.Contains("validation-summary-errors"), created.Status + " " + Regex.Match(created.Body, "validation-summary-errors.*?</ul>|Application Exception.*?stack trace", RegexOptions.Singleline).Value);
            SportBookId = RowId(Search("SportBook", SportBookName), SportBookName);
            return this;
        }

        public Dictionary<string, string> TerminalForm(int number, string mac, string serial)
        {
            return Form("TerminalId", number.ToString(), "Mac", mac, "Serial", serial, "TerminalMakerId", "1", "TerminalModelId", "1", "Status", "1",
                "CompanyId", CompanyId.ToString(), "StoringCenterId", CenterId.ToString(), "SportBookId", SportBookId.ToString(),
                "CommissionProfileId", "", "ValuePaymentProfileId", "", "LimitBetTypeProfileId", "", "Maximum", "100", "LottoMaximum", "50",
                "LottoMaximumOffLine", "10", "UseDetailedReport", "false", "ShowReceiptLogo", "false", "IsIndependent", "false");
        }

        public RootData Terminal()
        {
            TerminalNumber = Code();
            // The MAC and serial come from the number, so each terminal's are new too.
            Assert.Equal(302, Site.Post("/Terminal/Create", TerminalForm(TerminalNumber, "MAC-" + TerminalNumber, "SER-" + TerminalNumber)).Status);
            // The grid is searched and sorted by TerminalId, and the row is matched by the 8-digit
            // form: 1234567 becomes "01234567".
            TerminalId = RowId(Search("Terminal", TerminalNumber.ToString(), "TerminalId"), TerminalNumber.ToString("00000000"));
            return this;
        }

        /// <summary>Company, profiles, storing center, route, sportbook and terminal.</summary>
        public static RootData All(Site site)
        {
            // Each step needs the ids of the ones before it: the center needs the company and
            // profiles, the sportbook the center and route, and the terminal the sportbook.
            return new RootData(site).Company().Profiles().Center().Route().SportBook().Terminal();
        }
    }
}
