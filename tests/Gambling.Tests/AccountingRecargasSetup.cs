using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>
    /// What the Accounting and Recargas tests stand on, made through the program's own pages as the
    /// administrator: a company with its storing center (active) and two sportbooks, and users of the
    /// program tied to them.
    /// </summary>
    public class AccountingRecargasSetup
    {
        public readonly Site Admin = Site.LogOn();
        public string CompanyName, CenterName;
        public int CompanyId, CenterId, SportBookA, SportBookB;
        public string SportBookAName, SportBookBName;

        /// <summary>A company, its active storing center and two sportbooks in it.</summary>
        public static AccountingRecargasSetup Create()
        {
            var setup = new AccountingRecargasSetup();
            setup.Build();
            return setup;
        }

        private void Build()
        {
            CompanyName = Site.Unique("Consorcio ");
            Ok(Admin.Post("/Company/Create", Form("Name", CompanyName, "Rnc", "101", "Address", "Calle 1", "Phone", "809-555-0000",
                "Email", "consorcio@example.com", "Manager", "Gerente", "Ceo", "Presidente", "Maximum", "1000", "Percentage", "1",
                "Surplus", "1", "LottoMaximum", "1000", "LogoURL", "")));
            CompanyId = IdIn(Admin.Ajax("/Company/JsonSearch", Grid(CompanyName)));

            RootData profiles = new RootData(Admin).Profiles();
            string commission = profiles.CommissionId.ToString(), payment = profiles.ValuePaymentId.ToString(), limits = profiles.LimitId.ToString();

            CenterName = Site.Unique("Centro ");
            var center = Form("StoringCenterId", Code(), "Name", CenterName, "Address", "Calle 2", "Phone", "809-555-0001", "Contact", "Juan",
                "Email", "centro@example.com", "OpenTime_Hours", "08", "OpenTime_Minutes", "00", "OpenTime_Meridian", "AM",
                "CloseTime_Hours", "10", "CloseTime_Minutes", "00", "CloseTime_Meridian", "PM", "CompanyId", CompanyId.ToString(),
                "CommissionProfileId", commission, "ValuePaymentProfileId", payment, "LimitBetTypeProfileId", limits);
            Ok(Admin.Post("/StoringCenter/Create", center));
            CenterId = IdIn(Admin.Ajax("/StoringCenter/JsonSearch", Grid(CenterName)));
            // A new storing center starts blocked until it is enabled.
            center["Id"] = CenterId.ToString();
            center["Status"] = "1";
            Ok(Admin.Post("/StoringCenter/Edit/" + CenterId, center));

            string route = Site.Unique("Ruta ");
            Admin.Post("/Route/Create", Form("Name", route, "Person1", "Pedro", "Person2", "Pablo", "CompanyId", CompanyId.ToString()));
            string routeId = Regex.Match(Admin.Ajax("/Route/JsonSearch", Grid(route)).Body, "\"id\":(\\d+)").Groups[1].Value;

            SportBookAName = Site.Unique("Banca ");
            SportBookBName = Site.Unique("Banca ");
            SportBookA = SportBook(SportBookAName, routeId, commission, payment, limits);
            SportBookB = SportBook(SportBookBName, routeId, commission, payment, limits);
        }

        private int SportBook(string name, string routeId, string commission, string payment, string limits)
        {
            var form = Form("SportBookId", Code(), "Name", name, "Address", "Calle 3", "Phone", "809-555-0002",
                "Contact", "Ana", "Email", "banca@example.com", "StatusId", "1", "CompanyId", CompanyId.ToString(), "StoringCenterId", CenterId.ToString(),
                "RouteId", routeId, "CommissionProfileId", commission, "ValuePaymentProfileId", payment, "LimitBetTypeProfileId", limits,
                "Maximum", "1000", "LottoMaximum", "1000", "SportPercent", "1", "LottoPercent", "1", "ProfitPercent", "1",
                "LottoExchangeUnit", "1", "TicketTypes", "");
            // A saved sportbook shows the empty form again.
            Site.Response created = Admin.Post("/SportBook/Create", form);
            Site.Response grid = Admin.Ajax("/SportBook/JsonSearch", Grid(name));
            Assert.True(grid.Body.Contains(name), "SportBook/Create " + created.Status + ": " +
                Regex.Match(created.Body, "validation-summary-errors.*?</ul>|<h2 class=.exceptionMessage.>.*?</h2>", RegexOptions.Singleline).Value);
            return IdIn(grid);
        }

        /// <summary>
        /// A user of the program (Account/Create) with the roles given, tied to this company and, when
        /// asked, to its storing center; PIN 4321. Returns the user name; the password is "secreto123".
        /// </summary>
        public string User(bool withCompany, bool withCenter, params string[] roles)
        {
            string name = Site.Unique("usr");
            var form = Form("Id", "0", "UserName", name, "Password", "secreto123", "ConfirmPassword", "secreto123", "TokenPin", "4321",
                "ConfirmTokenPin", "4321", "Name", "Usuario de prueba", "Email", name + "@example.com", "ForceOTP", "false",
                "CompanyId", withCompany ? CompanyId.ToString() : "0", "StoringCenterId", withCenter ? CenterId.ToString() : "0",
                "SportBookId", "0", "TerminalId", "0", "ForeignSaler", "false", "MaximumSales", "0", "LottoMaximum", "0",
                "LottoHoldbackPercentage", "0", "CommissionProfileId", "", "ValuePaymentProfileId", "", "LimitBetTypeProfileId", "");
            for (int i = 0; i < roles.Length; i++)
                form["SelectedRoles[" + i + "]"] = roles[i];
            Site.Response created = Admin.Post("/Account/Create", form);
            Assert.True(created.Status == 302, "Account/Create failed: " + created.Body);
            return name;
        }

        /// <summary>
        /// Puts Claro balance at the top-up provider (what buying it there does) and has the company's
        /// recharge administrator include the provider's pending balance.
        /// </summary>
        public void Fund(Site rechargeAdmin, decimal claro)
        {
            LotteryData.Scalar("UPDATE dbo.TopUpProviderBalances SET Balance = Balance + @p0 WHERE UserName = 'recargas' AND ProductId = 1", claro);
            Site.Response included = rechargeAdmin.Post("/Recargas/Recarga/IncluirBalancePendiente");
            Assert.EndsWith("/Recargas/Recarga", included.Location);
        }

        /// <summary>The Claro balance of the holder's recharge account (Cuenta grid), 0 when it has none.</summary>
        public decimal Claro(Site site, string holder, string type)
        {
            string grid = site.Ajax("/Recargas/Cuenta/JsonSearch", Grid(holder, "RechargeAccountId")).Body;
            Match row = Regex.Match(grid, "\\[\"\\d+\",\"" + Regex.Escape(holder) + "\",\"" + type + "\",\"\\d+\",\"Claro\",\"([\\d,.]+)\"");
            return row.Success ? decimal.Parse(row.Groups[1].Value, CultureInfo.InvariantCulture) : 0m;
        }

        public static Site LogOn(string user)
        {
            return Site.LogOn(user, "secreto123");
        }

        public static Dictionary<string, string> Form(params string[] pairs)
        {
            var form = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2)
                form[pairs[i]] = pairs[i + 1];
            return form;
        }

        /// <summary>A jqGrid request for the first page, large enough to hold what the tests look for.</summary>
        public static Dictionary<string, string> Grid(string searchText = "", string sidx = "Id", string sord = "desc")
        {
            return Form("page", "1", "rows", "1000", "sidx", sidx, "sord", sord, "SearchText", searchText, "_search", "false");
        }

        /// <summary>The id of the one grid row whose cells show the text.</summary>
        public static int IdIn(Site.Response grid, string text = null)
        {
            Assert.Equal(200, grid.Status);
            string pattern = "\\{\"id\":\"?(\\d+)\"?,\"cell\":\\[[^\\]]*" + (text == null ? "" : Regex.Escape("\"" + text + "\""));
            Match row = Regex.Match(grid.Body, pattern);
            Assert.True(row.Success, "No grid row " + text + " in " + grid.Body);
            return int.Parse(row.Groups[1].Value);
        }

        public static void Ok(Site.Response response)
        {
            Assert.True(response.Status == 302, "Expected a redirect, got " + response.Status + ": " +
                Regex.Match(response.Body, "validation-summary-errors.*?</ul>|exceptionMessage.*?</h2>", RegexOptions.Singleline).Value);
        }

        private static readonly System.Random Codes = new System.Random();

        /// <summary>A storing center or sportbook code (they are unique).</summary>
        private static string Code()
        {
            return Codes.Next(100000, 999999).ToString(CultureInfo.InvariantCulture);
        }
    }
}
