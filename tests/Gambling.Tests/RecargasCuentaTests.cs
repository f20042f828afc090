/*
 * Checks the recharge account pages as a partnership user the setup creates with the
 * 'Administrador Recargas' role. The balance test funds the partnership, moves 80 to the storing
 * center and 30 of that to sportbook A. It then looks up both accounts' ids in the JSON grid by
 * name. CambiarBalance is tried with an unknown user, a wrong PIN and a user of another role
 * before any real move, so the balance must still be 30 after those refusals. The second test
 * shows the account pages save profile edits that read back the same way as on the commission
 * pages.
 */
using Xunit;
using static Gambling.Tests.AccountingRecargasSetup;

namespace Gambling.Tests
{
    /// <summary>Recharge accounts (Recargas/Cuenta): the grid, reverting a balance with the administrator's PIN, deleting.</summary>
    public class RecargasCuentaTests
    {
        private readonly AccountingRecargasSetup setup = Create();

        [Fact]
        public void BalanceIsRevertedWithThePinAndEmptyAccountsDeleted()
        {
            string name = setup.User(true, false, "Administrador Recargas"), reports = setup.User(true, false, "Reportes Recargas");
            Site partner = LogOn(name);
            setup.Fund(partner, 100);
            partner.Post("/Recargas/Recarga/TransferirBalanceCentroAcopio", Form("balances[0].RecargaId", setup.CenterId.ToString(), "balances[0].Claro", "80"));
            partner.Post("/Recargas/Recarga/TransferirBalanceBanca/" + setup.CenterId, Form("balances[0].RecargaId", setup.SportBookA.ToString(), "balances[0].Claro", "30"));
            Assert.Contains("JsonSearch", partner.Get("/Recargas/Cuenta").Body);
            int account = IdIn(partner.Ajax("/Recargas/Cuenta/JsonSearch", Grid(setup.SportBookAName, "RechargeAccountId")), setup.SportBookAName);
            int center = IdIn(partner.Ajax("/Recargas/Cuenta/JsonSearch", Grid(setup.CenterName, "RechargeAccountId")), setup.CenterName);

            // Prefixing 'x' to the real name gives a user name that doesn't exist; 4321 is the PIN
            // the later calls show is accepted for name.
            Assert.Equal("El usuario no existe", partner.Post("/Recargas/Cuenta/CambiarBalance", Form("id", account.ToString(), "adminUser", "x" + name, "authPassword", "4321", "option", "1")).Body);
            Assert.Equal("Usuario administrativo invalido", partner.Post("/Recargas/Cuenta/CambiarBalance", Form("id", account.ToString(), "adminUser", name, "authPassword", "0000", "option", "1")).Body);
            // Even with 4321, the 'Reportes Recargas' user is refused as an administrative user.
            Assert.Equal("Usuario administrativo invalido", partner.Post("/Recargas/Cuenta/CambiarBalance", Form("id", account.ToString(), "adminUser", reports, "authPassword", "4321", "option", "1")).Body);
            Assert.Equal(30m, setup.Claro(partner, setup.SportBookAName, "Banca"));
            // Deleting fails while the account still holds 30; the same delete succeeds at the
            // end, after the balance is moved out.
            Assert.Equal("False", partner.Post("/Recargas/Cuenta/JsonDelete", Form("id", account.ToString())).Body);

            // Option 1 returns a sportbook's balance to its storing center, option 2 to the partnership.
            Assert.Equal("OK", partner.Post("/Recargas/Cuenta/CambiarBalance", Form("id", account.ToString(), "adminUser", name, "authPassword", "4321", "option", "1")).Body);
            // After option 1 the sportbook holds 0 and the center is back to 80: the 50 it kept
            // plus the 30 returned.
            Assert.Equal(0m, setup.Claro(partner, setup.SportBookAName, "Banca"));
            Assert.Equal(80m, setup.Claro(partner, setup.CenterName, "Centro de Acopio"));
            // The partnership balance is read before option 2 so the check adds the center's 80 to
            // whatever the partnership already held.
            decimal partnership = setup.Claro(partner, setup.CompanyName, "Consorcio");
            Assert.Equal("OK", partner.Post("/Recargas/Cuenta/CambiarBalance", Form("id", center.ToString(), "adminUser", name, "authPassword", "4321", "option", "2")).Body);
            Assert.Equal(partnership + 80, setup.Claro(partner, setup.CompanyName, "Consorcio"));

            Assert.Equal("True", partner.Post("/Recargas/Cuenta/JsonDelete", Form("id", account.ToString())).Body);
            Assert.DoesNotContain(setup.SportBookAName, partner.Ajax("/Recargas/Cuenta/JsonSearch", Grid(setup.SportBookAName, "RechargeAccountId")).Body);
        }

        [Fact]
        public void ProfileIsEditedFromTheAccountsPages()
        {
            string name = Site.Unique("Perfil "), renamed = Site.Unique("Perfil ");
            Assert.Equal("OK", setup.Admin.Post("/Recargas/Comision/Crear", Form("Profile", name, "Comisiones[0].Id", "1", "Comisiones[0].User", "1")).Body);
            int id = IdIn(setup.Admin.Ajax("/Recargas/Comision/JsonSearch", Grid(name, "Profile")), name);

            // The edit form's action points back to Recargas/Cuenta, so saving from this page
            // stays under the account routes.
            Assert.Contains("action=\"/Recargas/Cuenta/Editar/" + id + "\"", setup.Admin.Get("/Recargas/Cuenta/Editar/" + id).Body);
            Assert.Equal("OK", setup.Admin.Post("/Recargas/Cuenta/Editar/" + id, Form("Profile", renamed, "Comisiones[0].Id", "1", "Comisiones[0].User", "2")).Body);
            // An empty name is refused with the same message the commission create page gives.
            Assert.Equal("El nombre es requerido", setup.Admin.Post("/Recargas/Cuenta/Editar/" + id, Form("Profile", "", "Comisiones[0].Id", "1")).Body);

            string edit = setup.Admin.Get("/Recargas/Cuenta/Editar/" + id).Body;
            Assert.Contains("value=\"" + renamed + "\"", edit);
            Assert.Contains("name=\"Comisiones[0].User\" value=\"2\"", edit);
        }
    }
}
