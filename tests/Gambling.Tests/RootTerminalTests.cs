/*
 * Tests terminal pages over HTTP on the full chain of rows from RootData.All, whose terminal has
 * number N, MAC "MAC-N" and serial "SER-N". The number appears in three forms: eight zero-padded
 * digits in the grid, unpadded in the grid search, and as two groups of four in the sportbook
 * lookup.
 */
using Xunit;

namespace Gambling.Tests
{
    /// <summary>Terminals (TerminalController): grid, create with the proposed number, edit, lookups, delete.</summary>
    public class RootTerminalTests
    {
        [Fact]
        public void TerminalIsCreatedEditedLookedUpAndDeleted()
        {
            var data = RootData.All(Site.LogOn());
            Site site = data.Site;
            // For a number of 42 this gives 00000042.
            string number = data.TerminalNumber.ToString("00000000");
            string grid = data.Search("Terminal", data.TerminalNumber.ToString(), "TerminalId");

            // The edit posts model 2 and status 2, which the grid then shows as PC and Inactiva.
            Site.Response saved = site.Post("/Terminal/Edit/" + data.TerminalId, RootData.With(data.TerminalForm(data.TerminalNumber, "MAC-X" + number, "otra-serie"),
                "TerminalModelId", "2", "Status", "2"));

            Assert.Contains("\"" + number + "\",\"MAC-" + data.TerminalNumber + "\",\"SER-" + data.TerminalNumber + "\",\"Genérico\",\"POS\",\"" + data.SportBookName + "\",\"Activa\"", grid);
            Assert.Equal(302, saved.Status);
            // The serial stays as stored; the MAC, the model and the status change.
            Assert.Contains("\"MAC-X" + number + "\",\"SER-" + data.TerminalNumber + "\",\"Genérico\",\"PC\",\"" + data.SportBookName + "\",\"Inactiva\"",
                data.Search("Terminal", data.TerminalNumber.ToString(), "TerminalId"));
            // The custom format "0000 0000" turns 42 into 0000 0042.
            Assert.Equal("[{\"Name\":\"" + data.TerminalNumber.ToString("0000 0000") + "\",\"Value\":\"" + data.TerminalId + "\"}]",
                site.Post("/Terminal/GetTerminalsBySportBook", RootData.Form("sportBookId", data.SportBookId.ToString())).Body);
            // Maker 1 must offer exactly POS (1) and PC (2).
            Assert.Equal("[{\"Name\":\"POS\",\"Value\":1},{\"Name\":\"PC\",\"Value\":2}]", site.Post("/Terminal/FilterModelByMaker", RootData.Form("selected", "1")).Body);

            Assert.Equal("True", site.Post("/Terminal/JsonDelete", RootData.Form("Id", data.TerminalId.ToString())).Body);
            Assert.DoesNotContain(number, data.Search("Terminal", data.TerminalNumber.ToString(), "TerminalId"));
        }

        [Fact]
        public void CreatePageProposesTheNextNumberAndDuplicatesAreRefused()
        {
            var data = RootData.All(Site.LogOn());
            Site site = data.Site;

            Site.Response page = site.Get("/Terminal/Create");
            // Reposts the existing terminal's number, MAC and serial, so all three uniqueness
            // messages are expected together.
            Site.Response refused = site.Post("/Terminal/Create", data.TerminalForm(data.TerminalNumber, "MAC-" + data.TerminalNumber, "SER-" + data.TerminalNumber));
            // A fresh code with an empty MAC and serial must hit the required-field message.
            Site.Response empty = site.Post("/Terminal/Create", data.TerminalForm(RootData.Code(), "", ""));

            // The proposed number is a positive integer with no leading zero.
            Assert.Matches("name=\"TerminalId\" type=\"text\" value=\"[1-9][0-9]*\"", page.Body);
            Assert.Contains("Esta mac ya fue usada", refused.Body);
            Assert.Contains("Este terminal Id ya fue usado", refused.Body);
            Assert.Contains("Esta serial ya fue usado", refused.Body);
            Assert.Contains("Este campo es requerido", empty.Body);
        }
    }
}
