/*
 * Covers the recharge balance pages along the hierarchy from partnership to storing center to
 * sportbook or sportbook group. Users with different roles and places are logged on through
 * setup.User. Amounts are posted with Balances and checked with setup.Claro, which reads a named
 * account's balance for a given place type. Some tests write straight to the provider and sales
 * tables with LotteryData.Scalar to create states the pages only read, such as a pending provider
 * balance or a sale made at a terminal. One test changes the provider account's password hash and
 * restores it in finally, because that row serves the other tests too.
 */
using System.Collections.Generic;
using Xunit;
using static Gambling.Tests.AccountingRecargasSetup;

namespace Gambling.Tests
{
    /// <summary>
    /// The recharge balance pages (Recargas/Recarga): the partnership and storing center dashboards,
    /// the provider's pending balance, transfers down the hierarchy, voids and sales.
    /// </summary>
    public class RecargasRecargaTests
    {
        private readonly AccountingRecargasSetup setup = Create();

        /// <summary>
        /// Builds the transfer form for one target account. Only the first product amount is
        /// nonzero, and it is formatted with the invariant culture so the decimal separator is a
        /// dot (100.5 posts as "100.5").
        /// </summary>
        private static Dictionary<string, string> Balances(int id, decimal claro)
        {
            return Form("balances[0].RecargaId", id.ToString(), "balances[0].Claro", claro.ToString(System.Globalization.CultureInfo.InvariantCulture),
                "balances[0].Orange", "0", "balances[0].Viva", "0", "balances[0].Tricom", "0");
        }

        [Fact]
        public void PendingProviderBalanceGoesToThePartnership()
        {
            Site partner = LogOn(setup.User(true, false, "Administrador Recargas"));
            // Adds 500 to the pending balance of product 1, then reads the total back, since the
            // row may already hold an amount.
            LotteryData.Scalar("UPDATE dbo.TopUpProviderBalances SET Balance = Balance + 500 WHERE UserName = 'recargas' AND ProductId = 1");
            decimal pending = System.Convert.ToDecimal(LotteryData.Scalar("SELECT Balance FROM dbo.TopUpProviderBalances WHERE UserName = 'recargas' AND ProductId = 1"));

            string index = partner.Get("/Recargas/Recarga").Body;
            Assert.Contains("Balance pendiente en el proveedor", index);
            // The dashboard shows the pending total with group separators and two decimals, e.g.
            // 1500 as "1,500.00".
            Assert.Contains(pending.ToString("#,##0.00", System.Globalization.CultureInfo.InvariantCulture), index);
            Assert.Contains("<tr><td>Comisión (%)</td><td>" + LotteryData.Scalar("SELECT CommissionPercent FROM dbo.TopUpProviderBalances WHERE UserName = 'recargas' AND ProductId = 1") + "</td>", index);

            Assert.EndsWith("/Recargas/Recarga", partner.Post("/Recargas/Recarga/IncluirBalancePendiente").Location);
            // Equality rather than an increase: the partnership of this fresh setup starts empty,
            // so it ends holding exactly the whole pending amount.
            Assert.Equal(pending, setup.Claro(partner, setup.CompanyName, "Consorcio"));
            Assert.Equal(0m, System.Convert.ToDecimal(LotteryData.Scalar("SELECT Balance FROM dbo.TopUpProviderBalances WHERE UserName = 'recargas' AND ProductId = 1")));
        }

        [Fact]
        public void NothingIsTakenWhenTheProviderRefusesTheCredentials()
        {
            Site partner = LogOn(setup.User(true, false, "Administrador Recargas"));
            LotteryData.Scalar("UPDATE dbo.TopUpProviderBalances SET Balance = Balance + 100 WHERE UserName = 'recargas' AND ProductId = 1");
            // The hash is saved first so the finally block can put it back even if an assertion
            // fails.
            string hash = (string)LotteryData.Scalar("SELECT PasswordHash FROM dbo.TopUpProviderAccounts WHERE UserName = 'recargas'");
            // The provider changes the account's password: the program's RechargeUser/RechargePassword no longer match.
            LotteryData.Scalar("UPDATE dbo.TopUpProviderAccounts SET PasswordHash = 'otra' WHERE UserName = 'recargas'");
            try
            {
                // With the credentials refused, the dashboard shows a pending amount of 0.00 even
                // though the row holds at least 100.
                Assert.Contains("<td>Monto</td><td>0.00</td>", partner.Get("/Recargas/Recarga").Body);
                Assert.EndsWith("/Recargas/Recarga", partner.Post("/Recargas/Recarga/IncluirBalancePendiente").Location);
                Assert.Equal(0m, setup.Claro(partner, setup.CompanyName, "Consorcio"));
            }
            finally
            {
                LotteryData.Scalar("UPDATE dbo.TopUpProviderAccounts SET PasswordHash = @p0 WHERE UserName = 'recargas'", hash);
            }
            // After restoring, the row still holds at least the 100 added above, so nothing was
            // taken while the credentials failed.
            Assert.True(System.Convert.ToDecimal(LotteryData.Scalar("SELECT Balance FROM dbo.TopUpProviderBalances WHERE UserName = 'recargas' AND ProductId = 1")) >= 100);
        }

        [Fact]
        public void BalanceMovesDownTheHierarchyAndNoMoreThanHeld()
        {
            Site partner = LogOn(setup.User(true, false, "Administrador Recargas"));
            setup.Fund(partner, 1000);
            decimal partnership = setup.Claro(partner, setup.CompanyName, "Consorcio");
            // The check allows more than the 1000 passed to Fund, so it uses >= rather than
            // equality.
            Assert.True(partnership >= 1000);
            Assert.Contains("value=\"" + setup.CenterId + "\"", partner.Get("/Recargas/Recarga/TransferirBalanceCentroAcopio").Body);

            Assert.Equal("OK", partner.Post("/Recargas/Recarga/TransferirBalanceCentroAcopio", Balances(setup.CenterId, 100)).Body);
            // Twice the partnership's balance is more than it holds; the response isn't checked,
            // but the balances below show nothing moved.
            partner.Post("/Recargas/Recarga/TransferirBalanceCentroAcopio", Balances(setup.CenterId, partnership * 2));
            Assert.Equal(100m, setup.Claro(partner, setup.CenterName, "Centro de Acopio"));
            Assert.Equal(partnership - 100, setup.Claro(partner, setup.CompanyName, "Consorcio"));

            Assert.Contains("TransferirBalanceBancas/" + setup.CenterId, partner.Get("/Recargas/Recarga").Body);
            Assert.Contains(setup.SportBookAName, partner.Get("/Recargas/Recarga/TransferirBalanceBancas/" + setup.CenterId).Body);
            Assert.Equal("OK", partner.Post("/Recargas/Recarga/TransferirBalanceBanca/" + setup.CenterId, Balances(setup.SportBookA, 30)).Body);
            // 71 is more than the 70 the center has left after giving 30 to A, so B stays at 0.
            partner.Post("/Recargas/Recarga/TransferirBalanceBanca/" + setup.CenterId, Balances(setup.SportBookB, 71));
            Assert.Equal(30m, setup.Claro(partner, setup.SportBookAName, "Banca"));
            Assert.Equal(0m, setup.Claro(partner, setup.SportBookBName, "Banca"));

            string group = Site.Unique("Grupo ");
            Assert.Equal("OK", partner.Post("/Recargas/GrupoBanca/Crear", Form("Name", group, "StoringCenterId", setup.CenterId.ToString(), "sportbooks", setup.SportBookB.ToString())).Body);
            int groupId = IdIn(partner.Ajax("/Recargas/GrupoBanca/JsonSearch", Grid(group, "Name")), group);
            Assert.Contains(group, partner.Get("/Recargas/Recarga/TransferirBalanceGrupoBancas/" + setup.CenterId).Body);
            // Moving 20 to the group leaves the center with 100 - 30 - 20 = 50.
            Assert.Equal("OK", partner.Post("/Recargas/Recarga/TransferirBalanceGrupoBanca/" + setup.CenterId, Balances(groupId, 20)).Body);
            Assert.Equal(20m, setup.Claro(partner, group, "Grupo de Bancas"));
            Assert.Equal(50m, setup.Claro(partner, setup.CenterName, "Centro de Acopio"));
            // A group holding an account can't be deleted.
            Assert.Equal("False", partner.Post("/Recargas/GrupoBanca/JsonDelete", Form("id", groupId.ToString())).Body);
        }

        [Fact]
        public void EachUserSeesTheDashboardOfTheirPlace()
        {
            Site partner = LogOn(setup.User(true, false, "Administrador Recargas"));
            setup.Fund(partner, 100);
            partner.Post("/Recargas/Recarga/TransferirBalanceCentroAcopio", Balances(setup.CenterId, 60));
            // The assertions below show that setup.User(true, true, ...) gives a user tied to the
            // storing center, whose dashboard shows that center's own balance of 60.
            Site center = LogOn(setup.User(true, true, "Reportes Recargas"));

            string own = center.Get("/Recargas/Recarga").Body;
            Assert.Contains("Balance de recargas del centro de acopio " + setup.CenterName, own);
            Assert.Contains("60.00", own);
            Assert.Contains(setup.SportBookBName, center.Get("/Recargas/Recarga/TransferirBalanceBanca").Body);
            // The route carries 0, yet 15 reaches sportbook B, taken from the center of the
            // logged-on user.
            Assert.Equal("OK", center.Post("/Recargas/Recarga/TransferirBalanceBanca/0", Balances(setup.SportBookB, 15)).Body);
            Assert.Equal(15m, setup.Claro(partner, setup.SportBookBName, "Banca"));

            // A user without a center, one without a partnership, and a center user opening the
            // partnership transfer page get a message or a redirect to log on.
            Assert.Contains("Centro de acopio no definido", LogOn(setup.User(true, false, "Reportes Recargas")).Get("/Recargas/Recarga").Body);
            Assert.Contains("Consorcio no definido", LogOn(setup.User(false, false, "Administrador Recargas")).Get("/Recargas/Recarga").Body);
            Assert.Contains("/Account/LogOn", LogOn(setup.User(true, true, "Reportes Recargas")).Get("/Recargas/Recarga/TransferirBalanceCentroAcopio").Location);
        }

        [Fact]
        public void VoidNeedsTheAdministratorsPinAndGivesTheAmountBack()
        {
            string name = setup.User(true, false, "Administrador Recargas"), other = setup.User(true, false, "Reportes Recargas");
            Site partner = LogOn(name);
            setup.Fund(partner, 100);
            partner.Post("/Recargas/Recarga/TransferirBalanceCentroAcopio", Balances(setup.CenterId, 100));
            partner.Post("/Recargas/Recarga/TransferirBalanceBanca/" + setup.CenterId, Balances(setup.SportBookA, 50));
            int account = IdIn(partner.Ajax("/Recargas/Cuenta/JsonSearch", Grid(setup.SportBookAName, "RechargeAccountId")), setup.SportBookAName);

            // A terminal of the sportbook sells a recharge through the provider (outside this program).
            string mac = Site.Unique("MAC");
            // Random.Next excludes its upper bound, so the terminal code is a six-digit number
            // from 100000 to 999998.
            int code = new System.Random().Next(100000, 999999);
            string page = setup.Admin.Get("/Terminal/Create").Body;
            // Returns the value of the first option in the named select of the create page, so the
            // terminal gets a maker and model that exist.
            System.Func<string, string> first = list => System.Text.RegularExpressions.Regex.Match(page, "name=\"" + list + "\"><option value=\"(\\d+)\"").Groups[1].Value;
            Ok(setup.Admin.Post("/Terminal/Create", Form("TerminalId", code.ToString(), "Mac", mac, "Serial", mac, "TerminalMakerId", first("TerminalMakerId"), "TerminalModelId", first("TerminalModelId"),
                "Status", "1", "CompanyId", setup.CompanyId.ToString(), "StoringCenterId", setup.CenterId.ToString(), "SportBookId", setup.SportBookA.ToString(),
                "Maximum", "100", "LottoMaximum", "100", "LottoMaximumOffLine", "100", "UseDetailedReport", "false", "ShowReceiptLogo", "false", "IsIndependent", "false")));
            int terminal = IdIn(setup.Admin.Ajax("/Terminal/JsonSearch", Grid(mac)));
            // Inserts a sale of 20 for product 1 from this terminal, charged to sportbook A's
            // account, and returns its id via SCOPE_IDENTITY; the provider row below links it to
            // the terminal code.
            int recharge = System.Convert.ToInt32(LotteryData.Scalar("INSERT INTO [dbo].[Recharges] ([PhoneNumber], [ProductId], [RechargeAmount], [Date], [Time], [TerminalId], [RechargeAccountId], [Status], [CreationDate], [CreatedBy], [ModifiedDate], [ModifiedBy]) " +
                "VALUES ('8095551234', 1, 20, GETDATE(), '10:00', @p0, @p1, 1, GETDATE(), 'terminal', GETDATE(), 'terminal'); SELECT CAST(SCOPE_IDENTITY() AS int)", terminal, account));
            LotteryData.Scalar("INSERT INTO [dbo].[TopUpProviderRecharges] ([RechargeId], [UserName], [TerminalId], [ProductId], [PhoneNumber], [Amount]) VALUES (@p0, 'recargas', @p1, 1, '8095551234', 20)", recharge, code);

            Assert.Contains("AnularRecarga", partner.Get("/Recargas/Recarga/Anular").Body);
            Assert.Contains("\"PhoneNumber\":\"8095551234\",\"Product\":\"Claro\",\"Amount\":\"20.00\"", partner.Post("/Recargas/Recarga/GetRecarga/" + recharge).Body);
            Assert.Equal("{\"Error\":1}", partner.Post("/Recargas/Recarga/GetRecarga/0").Body);
            Assert.Equal("\"El usuario no existe\"", Void(partner, recharge, "x" + other, "4321"));
            Assert.Equal("\"Usuario administrativo invalido\"", Void(partner, recharge, other, "4321"));
            Assert.Equal("\"Usuario administrativo invalido\"", Void(partner, recharge, name, "1111"));
            Assert.Equal("\"Recarga no encontrada!\"", Void(partner, 0, name, "4321"));
            // Inserting the sale didn't lower the balance, and the refused voids don't change it
            // either, so it stays at 50.
            Assert.Equal(50m, setup.Claro(partner, setup.SportBookAName, "Banca"));

            Assert.Equal("\"Recarga anulada\"", Void(partner, recharge, name, "4321"));
            // The void gives the 20 back, 50 + 20 = 70, and a second void of the same sale is
            // refused.
            Assert.Equal(70m, setup.Claro(partner, setup.SportBookAName, "Banca"));
            Assert.Equal("\"La recarga no pudo ser anulada\"", Void(partner, recharge, name, "4321"));
        }

        /// <summary>
        /// The responses are JSON strings, which is why the expected texts in the void test keep
        /// their quotes.
        /// </summary>
        private static string Void(Site site, int id, string adminUser, string pin)
        {
            return site.Post("/Recargas/Recarga/AnularRecarga", Form("id", id.ToString(), "adminUser", adminUser, "authPassword", pin)).Body;
        }

        [Fact]
        public void SalesAreListedAndReported()
        {
            Site admin = setup.Admin;

            Assert.Contains("JsonSales", admin.Get("/Recargas/Recarga/Ventas").Body);
            Assert.Contains("\"records\":", admin.Ajax("/Recargas/Recarga/JsonSales", Grid("", "CreationDate")).Body);
            Site.Response report = admin.Get("/Recargas/Recarga/ReporteRecargasVentas");
            // The report action redirects to the accounting report viewer with rendersHtml=True.
            Assert.EndsWith("/Accounting/Report/Show/Recargas/RecargasVentas?rendersHtml=True", report.Location);
            Assert.Contains("OPTIONALSTORINGCENTER", admin.Get("/Accounting/Report/Show/Recargas/RecargasVentas?rendersHtml=True").Body);
        }
    }
}
