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

        private static Dictionary<string, string> Balances(int id, decimal claro)
        {
            return Form("balances[0].RecargaId", id.ToString(), "balances[0].Claro", claro.ToString(System.Globalization.CultureInfo.InvariantCulture),
                "balances[0].Orange", "0", "balances[0].Viva", "0", "balances[0].Tricom", "0");
        }

        [Fact]
        public void PendingProviderBalanceGoesToThePartnership()
        {
            Site partner = LogOn(setup.User(true, false, "Administrador Recargas"));
            Scalar("UPDATE dbo.TopUpProviderBalances SET Balance = Balance + 500 WHERE UserName = 'recargas' AND ProductId = 1");
            decimal pending = System.Convert.ToDecimal(Scalar("SELECT Balance FROM dbo.TopUpProviderBalances WHERE UserName = 'recargas' AND ProductId = 1"));

            string index = partner.Get("/Recargas/Recarga").Body;
            Assert.Contains("Balance pendiente en el proveedor", index);
            Assert.Contains(pending.ToString("#,##0.00", System.Globalization.CultureInfo.InvariantCulture), index);

            Assert.EndsWith("/Recargas/Recarga", partner.Post("/Recargas/Recarga/IncluirBalancePendiente").Location);
            Assert.Equal(pending, setup.Claro(partner, setup.CompanyName, "Consorcio"));
            Assert.Equal(0m, System.Convert.ToDecimal(Scalar("SELECT Balance FROM dbo.TopUpProviderBalances WHERE UserName = 'recargas' AND ProductId = 1")));
        }

        [Fact]
        public void BalanceMovesDownTheHierarchyAndNoMoreThanHeld()
        {
            Site partner = LogOn(setup.User(true, false, "Administrador Recargas"));
            setup.Fund(partner, 1000);
            decimal partnership = setup.Claro(partner, setup.CompanyName, "Consorcio");
            Assert.True(partnership >= 1000);
            Assert.Contains("value=\"" + setup.CenterId + "\"", partner.Get("/Recargas/Recarga/TransferirBalanceCentroAcopio").Body);

            Assert.Equal("OK", partner.Post("/Recargas/Recarga/TransferirBalanceCentroAcopio", Balances(setup.CenterId, 100)).Body);
            partner.Post("/Recargas/Recarga/TransferirBalanceCentroAcopio", Balances(setup.CenterId, partnership * 2));
            Assert.Equal(100m, setup.Claro(partner, setup.CenterName, "Centro de Acopio"));
            Assert.Equal(partnership - 100, setup.Claro(partner, setup.CompanyName, "Consorcio"));

            Assert.Contains("TransferirBalanceBancas/" + setup.CenterId, partner.Get("/Recargas/Recarga").Body);
            Assert.Contains(setup.SportBookAName, partner.Get("/Recargas/Recarga/TransferirBalanceBancas/" + setup.CenterId).Body);
            Assert.Equal("OK", partner.Post("/Recargas/Recarga/TransferirBalanceBanca/" + setup.CenterId, Balances(setup.SportBookA, 30)).Body);
            partner.Post("/Recargas/Recarga/TransferirBalanceBanca/" + setup.CenterId, Balances(setup.SportBookB, 71));
            Assert.Equal(30m, setup.Claro(partner, setup.SportBookAName, "Banca"));
            Assert.Equal(0m, setup.Claro(partner, setup.SportBookBName, "Banca"));

            string group = Site.Unique("Grupo ");
            Assert.Equal("OK", partner.Post("/Recargas/GrupoBanca/Crear", Form("Name", group, "StoringCenterId", setup.CenterId.ToString(), "sportbooks", setup.SportBookB.ToString())).Body);
            int groupId = IdIn(partner.Ajax("/Recargas/GrupoBanca/JsonSearch", Grid(group, "Name")), group);
            Assert.Contains(group, partner.Get("/Recargas/Recarga/TransferirBalanceGrupoBancas/" + setup.CenterId).Body);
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
            Site center = LogOn(setup.User(true, true, "Reportes Recargas"));

            string own = center.Get("/Recargas/Recarga").Body;
            Assert.Contains("Balance de recargas del centro de acopio " + setup.CenterName, own);
            Assert.Contains("60.00", own);
            Assert.Contains(setup.SportBookBName, center.Get("/Recargas/Recarga/TransferirBalanceBanca").Body);
            Assert.Equal("OK", center.Post("/Recargas/Recarga/TransferirBalanceBanca/0", Balances(setup.SportBookB, 15)).Body);
            Assert.Equal(15m, setup.Claro(partner, setup.SportBookBName, "Banca"));

            Assert.Contains("Centro de acopio no definido", LogOn(setup.User(true, false, "Reportes Recargas")).Get("/Recargas/Recarga").Body);
            Assert.Contains("Consorcio no definido", LogOn(setup.User(false, false, "Administrador Recargas")).Get("/Recargas/Recarga").Body);
            Assert.Contains("/Account/LogOn", LogOn(setup.User(true, true, "Reportes Recargas")).Get("/Recargas/Recarga/TransferirBalanceCentroAcopio").Location);
        }

        [Fact]
        public void VoidNeedsTheAdministratorsPinAndAKnownRecharge()
        {
            string name = setup.User(true, false, "Administrador Recargas"), other = setup.User(true, false, "Reportes Recargas");
            Site partner = LogOn(name);
            Assert.Contains("AnularRecarga", partner.Get("/Recargas/Recarga/Anular").Body);

            Assert.Equal("{\"Error\":1}", partner.Post("/Recargas/Recarga/GetRecarga/999999").Body);
            Assert.Equal("\"El usuario no existe\"", partner.Post("/Recargas/Recarga/AnularRecarga", Form("id", "999999", "adminUser", "x" + other, "authPassword", "4321")).Body);
            Assert.Equal("\"Usuario administrativo invalido\"", partner.Post("/Recargas/Recarga/AnularRecarga", Form("id", "999999", "adminUser", other, "authPassword", "4321")).Body);
            Assert.Equal("\"Usuario administrativo invalido\"", partner.Post("/Recargas/Recarga/AnularRecarga", Form("id", "999999", "adminUser", name, "authPassword", "1111")).Body);
            Assert.Equal("\"Recarga no encontrada!\"", partner.Post("/Recargas/Recarga/AnularRecarga", Form("id", "999999", "adminUser", name, "authPassword", "4321")).Body);
        }

        [Fact]
        public void SalesAreListedAndReported()
        {
            Site admin = setup.Admin;

            Assert.Contains("JsonSales", admin.Get("/Recargas/Recarga/Ventas").Body);
            Assert.Contains("\"records\":", admin.Ajax("/Recargas/Recarga/JsonSales", Grid("", "CreationDate")).Body);
            Site.Response report = admin.Get("/Recargas/Recarga/ReporteRecargasVentas");
            Assert.EndsWith("/Accounting/Report/Show/Recargas/RecargasVentas?rendersHtml=True", report.Location);
            Assert.Contains("OPTIONALSTORINGCENTER", admin.Get("/Accounting/Report/Show/Recargas/RecargasVentas?rendersHtml=True").Body);
        }
    }
}
