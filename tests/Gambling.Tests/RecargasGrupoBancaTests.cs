/*
 * Tests sportbook groups inside the setup's storing center as a partnership recharge
 * administrator. GetSportBooksByStoringCenter lists each sportbook as JSON with the id of its
 * group, null when ungrouped. The test reads group membership from that list after create, edit
 * and delete. Validation follows: a name and at least one sportbook are required, and a user set
 * up without a partnership is shown a message instead of the create form.
 */
using Xunit;
using static Gambling.Tests.AccountingRecargasSetup;

namespace Gambling.Tests
{
    /// <summary>Sportbook groups within a storing center (Recargas/GrupoBanca).</summary>
    public class RecargasGrupoBancaTests
    {
        private readonly AccountingRecargasSetup setup = Create();

        [Fact]
        public void GroupIsCreatedListedEditedAndDeleted()
        {
            Site partner = LogOn(setup.User(true, false, "Administrador Recargas"));
            string name = Site.Unique("Grupo "), renamed = Site.Unique("Grupo ");
            Assert.Contains("JsonSearch", partner.Get("/Recargas/GrupoBanca").Body);
            Assert.Contains(">" + setup.CenterName + "<", partner.Get("/Recargas/GrupoBanca/Crear").Body);
            // The prefix is matched as raw JSON text, so the property order Text, Id, DetailId is
            // part of what the test expects.
            string items = "{\"Text\":\"" + setup.SportBookAName + "\",\"Id\":";
            // Before any group exists, sportbook A's Id is null; DetailId carries the sportbook's
            // own id.
            Assert.Contains(items + "null,\"DetailId\":" + setup.SportBookA + "}", partner.Post("/Recargas/GrupoBanca/GetSportBooksByStoringCenter/" + setup.CenterId).Body);

            Assert.Equal("OK", partner.Post("/Recargas/GrupoBanca/Crear", Form("Name", name, "StoringCenterId", setup.CenterId.ToString(), "sportbooks", setup.SportBookA.ToString())).Body);
            int id = IdIn(partner.Ajax("/Recargas/GrupoBanca/JsonSearch", Grid(name, "Name")), name);
            Assert.Contains(items + id + ",\"DetailId\":" + setup.SportBookA + "}", partner.Post("/Recargas/GrupoBanca/GetSportBooksByStoringCenter/" + setup.CenterId).Body);

            string edit = partner.Get("/Recargas/GrupoBanca/Editar/" + id).Body;
            Assert.Contains("value=\"" + setup.SportBookA + "\" checked=\"checked\"", edit);
            Assert.Contains(setup.CenterName, edit);
            // The edit posts only sportbook B, so A leaves the group: the next listing shows A
            // with null and B with the group's id.
            Assert.Equal("OK", partner.Post("/Recargas/GrupoBanca/Editar/" + id, Form("Name", renamed, "sportbooks", setup.SportBookB.ToString())).Body);
            string after = partner.Post("/Recargas/GrupoBanca/GetSportBooksByStoringCenter/" + setup.CenterId).Body;
            Assert.Contains(items + "null,", after);
            Assert.Contains("{\"Text\":\"" + setup.SportBookBName + "\",\"Id\":" + id + ",", after);
            Assert.Contains(renamed, partner.Ajax("/Recargas/GrupoBanca/JsonSearch", Grid(renamed, "Name")).Body);

            Assert.Equal("True", partner.Post("/Recargas/GrupoBanca/JsonDelete", Form("id", id.ToString())).Body);
            Assert.DoesNotContain(renamed, partner.Ajax("/Recargas/GrupoBanca/JsonSearch", Grid(renamed, "Name")).Body);
        }

        [Fact]
        public void GroupNeedsNameSportbooksAndACompany()
        {
            Site partner = LogOn(setup.User(true, false, "Administrador Recargas"));

            Assert.Equal("El nombre es requerido", partner.Post("/Recargas/GrupoBanca/Crear", Form("Name", "", "StoringCenterId", setup.CenterId.ToString(), "sportbooks", setup.SportBookA.ToString())).Body);
            Assert.Equal("Debe especificar una o más bancas", partner.Post("/Recargas/GrupoBanca/Crear", Form("Name", "G", "StoringCenterId", setup.CenterId.ToString())).Body);
            // A user created with false as the first setup.User argument gets 'Consorcio no
            // definido' instead of the form.
            Assert.Contains("Consorcio no definido", LogOn(setup.User(false, false, "Administrador Recargas")).Get("/Recargas/GrupoBanca/Crear").Body);
        }
    }
}
