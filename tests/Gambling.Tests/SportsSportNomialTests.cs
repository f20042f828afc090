/*
 * Tests the sport nomial pages on a sport and divisions made through SportsSetup. Form posts one
 * male and female price pair for a division. Nomial finds the row with nonzero Status for a
 * division and male price. The tests cover create, listing, edit, details, the lookups, delete,
 * the range and copy jobs, and the price rules.
 */
using System.Collections.Generic;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>
    /// Sport nomials (SportNomialController): the male/female line pairs of a division; create,
    /// edit, details, delete, the range and copy jobs and the lookups, and their rules.
    /// </summary>
    public class SportsSportNomialTests
    {
        private static Dictionary<string, string> Form(int sport, int division, int male, int female)
        {
            return SportsSetup.Form("SportCode", sport, "DivisionCode", division, "Male", male, "Female", female);
        }

        private static int Nomial(int division, int male)
        {
            return SportsSetup.Id("SELECT Id FROM dbo.BanSportsNomials WHERE DivisionId = @p0 AND Male = " + male + " AND Status <> 0", division);
        }

        [Fact]
        public void CreatedNomialIsListedAndEdited()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            int division = SportsSetup.NewDivision(site, sport);
            Assert.Equal(200, site.Get("/Sports/SportNomial/Index").Status);
            Assert.Equal(200, site.Get("/Sports/SportNomial/Create").Status);
            // The create response body lists the new pair as "-120 / 110".
            Assert.Contains("<li>-120 / 110</li>", site.Post("/Sports/SportNomial/Create", Form(sport, division, -120, 110)).Body);
            int nomial = Nomial(division, -120);
            // Sorting by Id descending puts the newest nomial among the first 50 rows.
            Assert.Contains("\"id\":" + nomial + ",", SportsSetup.Search(site, "/Sports/SportNomial/JsonSearch", "", "Id", "desc"));

            Assert.Equal(302, site.Post("/Sports/SportNomial/Edit/" + nomial, Form(sport, division, -125, 115)).Status);
            Assert.Contains("Macho: -125 Hembra: 115", site.Get("/Sports/SportNomial/Details/" + nomial).Body);
            // The lookup lists the male price as Name and the id as Value. After JsonDelete the
            // sport's list is an empty array.
            Assert.Contains("{\"Name\":\"-125\",\"Value\":" + nomial + "}", site.Ajax("/Sports/SportNomial/GetNomialsBySport?SportCode=" + sport).Body);

            Assert.Equal("True", site.Post("/Sports/SportNomial/JsonDelete", SportsSetup.Form("Id", nomial)).Body);
            Assert.Equal("[]", site.Ajax("/Sports/SportNomial/GetNomialsBySport?SportCode=" + sport).Body);
        }

        [Fact]
        public void RangeCopyAndCounterpartLookup()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            int division = SportsSetup.NewDivision(site, sport);
            int other = SportsSetup.NewDivision(site, sport);

            // Males -150, -160, -170 get females 140, 150, 160.
            Assert.Equal("true", site.Post("/Sports/SportNomial/AddNomialsByRange", SportsSetup.Form("Min", "150",
                "Max", "170", "IncrementMale", "10", "IncrementFemale", "10", "StartingFemale", "140", "SportCode", sport, "DivisionCode", division)).Body);
            string lookup = "/Sports/SportNomial/GetNomialValue?SportCode=" + sport + "&DivisionCode=" + division + "&BaseNomial=";
            // The lookup works both ways: a male price returns its female, a female price returns
            // its male, and an unknown price returns 0.
            Assert.Equal("150", site.Ajax(lookup + "-160").Body);
            Assert.Equal("-170", site.Ajax(lookup + "160").Body);
            Assert.Equal("0", site.Ajax(lookup + "-999").Body);
            string divisionName = (string)LotteryData.Scalar("SELECT Name FROM dbo.BanDivision WHERE Id = @p0", division);
            Assert.Contains("\"" + divisionName + "\"", site.Ajax("/Sports/SportNomial/AutoComplete?q=" + divisionName).Body);

            // Copies within the same sport to the second division. Three active rows there means
            // every range row was copied.
            site.Post("/Sports/SportNomial/CopyNomialsToSport", SportsSetup.Form("SportCodeA", sport, "SportCodeB", sport,
                "DivisionA", division, "DivisionB", other));
            Assert.Equal(3, (int)LotteryData.Scalar("SELECT COUNT(*) FROM dbo.BanSportsNomials WHERE DivisionId = @p0 AND Status <> 0", other));
        }

        [Fact]
        public void UsedAndOutOfRangePricesAreRefused()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            int division = SportsSetup.NewDivision(site, sport);
            site.Post("/Sports/SportNomial/Create", Form(sport, division, -120, 110));

            // Repeating the exact pair trips both used-price messages at once.
            string errors = SportsSetup.Errors(site.Post("/Sports/SportNomial/Create", Form(sport, division, -120, 110)));
            Assert.Contains("El precio del macho ya fue usado", errors);
            Assert.Contains("El precio de la hembra ya fue usado", errors);
            // A male price of -50 is refused as out of range. The count of 1 below confirms that
            // neither refused post stored a row.
            Assert.Contains("El precio debe estar entre", SportsSetup.Errors(site.Post("/Sports/SportNomial/Create", Form(sport, division, -50, 120))));
            Assert.Equal(1, (int)LotteryData.Scalar("SELECT COUNT(*) FROM dbo.BanSportsNomials WHERE DivisionId = @p0", division));
        }
    }
}
