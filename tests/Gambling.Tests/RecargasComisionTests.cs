/*
 * Exercises the recharge commission profile pages as the setup's administrator. A profile is
 * created through the form, found again by name in the JSON grid, then edited, assigned to
 * sportbooks and a storing center, and deleted. NewProfile posts four commission rows with fixed
 * rates and returns the id the grid search reports. ProfileOf reads which profile the database
 * links to a sportbook. Profile names are made unique, so grid searches by name find only the rows
 * of the current test.
 */
using Xunit;
using static Gambling.Tests.AccountingRecargasSetup;

namespace Gambling.Tests
{
    /// <summary>Recharge commission profiles per product and their assignment (Recargas/Comision).</summary>
    public class RecargasComisionTests
    {
        private readonly AccountingRecargasSetup setup = Create();

        private int NewProfile(string name)
        {
            var form = Form("Profile", name);
            // Rows are indexed 0 to 3, matching the create page, which the test checks renders
            // Comisiones[3].Utilidad; row i gets Id i + 1, so 1 to 4.
            for (int i = 0; i < 4; i++)
            {
                form["Comisiones[" + i + "].Id"] = (i + 1).ToString();
                form["Comisiones[" + i + "].User"] = "1.5";
                form["Comisiones[" + i + "].Terminal"] = "0.5";
                form["Comisiones[" + i + "].Banca"] = "1";
                form["Comisiones[" + i + "].Centro"] = "0.25";
                form["Comisiones[" + i + "].Utilidad"] = "0";
            }
            // Create answers with the plain text OK rather than an id, so the id is recovered from
            // the grid search by the unique name.
            Assert.Equal("OK", setup.Admin.Post("/Recargas/Comision/Crear", form).Body);
            return IdIn(setup.Admin.Ajax("/Recargas/Comision/JsonSearch", Grid(name, "Profile")), name);
        }

        private static int ProfileOf(int sportBook)
        {
            return System.Convert.ToInt32(LotteryData.Scalar("SELECT RechargeCommissionProfileId FROM dbo.RechargeBanSportBookCommissionProfiles WHERE BanSportBookId = @p0", sportBook));
        }

        [Fact]
        public void ProfileIsCreatedListedEditedAssignedAndDeleted()
        {
            string name = Site.Unique("Perfil "), renamed = Site.Unique("Perfil ");
            Assert.Contains("Comisiones[3].Utilidad", setup.Admin.Get("/Recargas/Comision/Crear").Body);
            Assert.Contains("JsonSearch", setup.Admin.Get("/Recargas/Comision").Body);

            int id = NewProfile(name);
            // The edit page shows the 1.5 user rate saved by NewProfile, so the rows were stored
            // and are read back.
            Assert.Contains("value=\"1.5\"", setup.Admin.Get("/Recargas/Comision/Editar/" + id).Body);

            // Only row 0 is posted on edit, and the assertions below check just that row and the
            // new name.
            Assert.Equal("OK", setup.Admin.Post("/Recargas/Comision/Editar/" + id, Form("Profile", renamed, "Comisiones[0].Id", "1",
                "Comisiones[0].User", "3", "Comisiones[0].Terminal", "0", "Comisiones[0].Banca", "0", "Comisiones[0].Centro", "0", "Comisiones[0].Utilidad", "2")).Body);
            string edit = setup.Admin.Get("/Recargas/Comision/Editar/" + id).Body;
            Assert.Contains("value=\"" + renamed + "\"", edit);
            Assert.Contains("name=\"Comisiones[0].User\" value=\"3\"", edit);

            Assert.Contains(renamed, setup.Admin.Get("/Recargas/Comision/Asignar/" + id).Body);
            // banca takes a comma-separated list of sportbook ids and centro a single storing
            // center id, both assigned in one post.
            Assert.Equal("OK", setup.Admin.Post("/Recargas/Comision/Asignar/" + id, Form("banca", setup.SportBookA + "," + setup.SportBookB, "centro", setup.CenterId.ToString())).Body);
            Assert.Equal(id, ProfileOf(setup.SportBookA));
            Assert.Equal(id, System.Convert.ToInt32(LotteryData.Scalar("SELECT RechargeCommissionProfileId FROM dbo.RechargeBanStoringCenterCommissionProfiles WHERE BanStoringCenterId = @p0", setup.CenterId)));

            Assert.Equal("True", setup.Admin.Post("/Recargas/Comision/JsonDelete", Form("id", id.ToString())).Body);
            Assert.DoesNotContain(renamed, setup.Admin.Ajax("/Recargas/Comision/JsonSearch", Grid(renamed, "Profile")).Body);
        }

        [Fact]
        public void ProfileNeedsANameAndASportbookHasOneProfile()
        {
            Assert.Equal("El nombre es requerido", setup.Admin.Post("/Recargas/Comision/Crear", Form("Profile", "", "Comisiones[0].Id", "1")).Body);

            int first = NewProfile(Site.Unique("Perfil ")), second = NewProfile(Site.Unique("Perfil "));
            // This first assignment isn't asserted; it only sets the profile that the second
            // assignment must replace.
            setup.Admin.Post("/Recargas/Comision/Asignar/" + first, Form("banca", setup.SportBookA.ToString()));
            // The account page edits and assigns profiles the same way.
            Assert.Equal("OK", setup.Admin.Post("/Recargas/Cuenta/Asignar/" + second, Form("banca", setup.SportBookA.ToString())).Body);

            Assert.Equal(second, ProfileOf(setup.SportBookA));
            // A count of 1 shows the reassignment replaced the sportbook's link instead of adding
            // a second row.
            Assert.Equal(1, System.Convert.ToInt32(LotteryData.Scalar("SELECT COUNT(*) FROM dbo.RechargeBanSportBookCommissionProfiles WHERE BanSportBookId = @p0", setup.SportBookA)));
        }
    }
}
