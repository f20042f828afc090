/*
 * Exercises the bet type pages and their JSON lookups through a logged-in site. Each test builds
 * what it needs with fresh random names and codes, so tests do not see each other's rows. Bet
 * types come from the local BetTypeForm or the fixture's NewBetType and are found again by
 * searching the grid by name. NewLine adds a sport with a spread, a totals and a teaser bet type,
 * whose ids and names the lookup tests compare against exact JSON.
 */
using System;
using Xunit;
using static Gambling.Tests.SportsFixture;

namespace Gambling.Tests
{
    /// <summary>
    /// Sports bet types (BetTypeController): the grid, create, edit, delete, the copy to another
    /// period, the daily sales per ticket type and the lookups the line pages use.
    /// </summary>
    public class SportsBetTypeTests
    {
        /// <summary>
        /// Searches the bet type grid by text and returns the raw JSON of the first page of up to
        /// 10 rows, sorted by name ascending; tests match a row's cell text or the records count.
        /// </summary>
        private static string Grid(Site site, string search)
        {
            return site.Ajax("/Sports/BetType/JsonSearch", Form("page", 1, "rows", 10, "sidx", "Name", "sord", "asc", "SearchText", search)).Body;
        }

        /// <summary>
        /// Builds a create or edit form for a team bet type with a random display name and
        /// shortcut. The POS code and display order are parameters, so the rule test can repeat a
        /// code or send 0. It sets UseIndividualSpread but no totals or teaser flag.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> BetTypeForm(string name, string posCode, int period, int displayOrder = 1)
        {
            return Form("Name", name, "DisplayName", Code(6), "Shortcut", Code(5), "POSCode", posCode, "DisplayOrder", displayOrder,
                "Maximum", 1000, "PeriodCode", period, "EntityType", "Team", "CalcBaseScore", 1, "CalcTargetScore", 2, "CalcOperator", 1,
                "UseIndividualSpread", true);
        }

        [Fact]
        public void IndexLoadsTheBetTypeAndDailySalesGrids()
        {
            Site.Response page = Site.LogOn().Get("/Sports/BetType");

            Assert.Contains("/Sports/BetType/JsonSearch", page.Body);
            Assert.Contains("/Sports/BetType/GetTicketTypeDailySalesTotals", page.Body);
        }

        [Fact]
        public void CreatedBetTypeAppearsInTheGridWithItsPeriod()
        {
            Site site = Site.LogOn();
            string name = Site.Unique("bt");

            Assert.Contains("<option value=\"" + SecondHalf + "\">2da Mitad</option>", site.Get("/Sports/BetType/Create").Body);
            Site.Response created = site.Post("/Sports/BetType/Create", BetTypeForm(name, Code(6), SecondHalf));

            Assert.Equal("/Sports/BetType", created.Location);
            Assert.Contains("\"cell\":[\"" + name + "\",\"2da Mitad\",", Grid(site, name));
        }

        [Fact]
        public void EditedBetTypeKeepsItsFlagsAndShowsItsNewNameAndPeriod()
        {
            Site site = Site.LogOn();
            string name;
            // The bet type is created with teasers on, so the edit form should show the Teasers
            // box checked.
            int id = NewBetType(site, Game, false, true, out name);
            string renamed = Site.Unique("bt");

            Site.Response form = site.Get("/Sports/BetType/Edit/" + id);
            var edit = BetTypeForm(renamed, Code(6), FourthQuarter);
            edit["Id"] = id.ToString();
            // Status is read from the edit form's hidden input and sent back with the new values;
            // Find fails the test if that input is missing.
            edit["Status"] = Find(form.Body, "name=\"Status\" type=\"hidden\" value=\"(\\d+)\"");
            Site.Response edited = site.Post("/Sports/BetType/Edit/" + id, edit);

            Assert.Contains("checked=\"checked\" id=\"Teasers\"", form.Body);
            Assert.Equal("/Sports/BetType", edited.Location);
            Assert.Contains("\"cell\":[\"" + renamed + "\",\"4to Cuarto\",", Grid(site, renamed));
        }

        [Fact]
        public void DeletedBetTypesLeaveTheGrid()
        {
            Site site = Site.LogOn();
            string first, second;
            int firstId = NewBetType(site, Game, false, false, out first);
            int secondId = NewBetType(site, Game, false, false, out second);

            // One bet type goes through the Delete action, which redirects, and the other through
            // JsonDelete, which answers True.
            Site.Response deleted = site.Post("/Sports/BetType/Delete/" + firstId);
            string answer = site.Ajax("/Sports/BetType/JsonDelete", Form("Id", secondId)).Body;

            Assert.Equal("/Sports/BetType", deleted.Location);
            Assert.Equal("True", answer);
            Assert.Contains("\"records\":0", Grid(site, first));
            Assert.Contains("\"records\":0", Grid(site, second));
            // Deleting keeps the row, marked deleted.
            Assert.Equal("0", Convert.ToString(LotteryData.Scalar("SELECT Status FROM dbo.BanBetTypes WHERE Id = @p0", secondId)));
        }

        [Fact]
        public void BetTypeRulesRefuseAUsedPosCodeAndAZeroDisplayOrder()
        {
            Site site = Site.LogOn();
            string code = Code(6);
            site.Post("/Sports/BetType/Create", BetTypeForm(Site.Unique("bt"), code, Game));

            // The code comparison ignores case.
            Site.Response repeated = site.Post("/Sports/BetType/Create", BetTypeForm(Site.Unique("bt"), code.ToUpperInvariant(), Game));
            // DisplayOrder 0 falls below the allowed range of 1 to 100.
            Site.Response zero = site.Post("/Sports/BetType/Create", BetTypeForm(Site.Unique("bt"), Code(6), Game, 0));

            // A refused create answers 200 with the form and its message instead of a redirect.
            Assert.Equal(200, repeated.Status);
            Assert.Contains("Este código ya fue usado", repeated.Body);
            Assert.Equal(200, zero.Status);
            Assert.Contains("El valor debe estar en un rango entre 1 y 100", zero.Body);
        }

        [Fact]
        public void CopyToPeriodAddsTheMissingBetTypesAndSkipsTheOnesThere()
        {
            Site site = Site.LogOn();
            string name;
            NewBetType(site, FourthQuarter, false, false, out name);

            string first = site.Ajax("/Sports/BetType/CopyBetTypesToPeriod", Form("PeriodFrom", FourthQuarter, "PeriodTo", ThirdQuarter)).Body;
            // Run a second time, the copy finds the types already in ThirdQuarter and reports how
            // many it skipped.
            string again = site.Ajax("/Sports/BetType/CopyBetTypesToPeriod", Form("PeriodFrom", FourthQuarter, "PeriodTo", ThirdQuarter)).Body;
            // PeriodTo 0 is not a seeded period, and the action answers with its generic error
            // text.
            string nowhere = site.Ajax("/Sports/BetType/CopyBetTypesToPeriod", Form("PeriodFrom", FourthQuarter, "PeriodTo", 0)).Body;

            Assert.Contains("Copiado exitoso", first);
            Assert.Contains("\"cell\":[\"" + name + "\",\"3er Cuarto\",", Grid(site, name));
            Assert.Matches("Copiado exitoso. \\d+ tipos de apuesta fueron ignoradas debido a que ya existian en el periodo.", again);
            Assert.Contains("Error inesperado. Por favor intenta más tarde.", nowhere);
        }

        [Fact]
        public void DailySalesListEachTicketTypeWithWhatIsLeftToSell()
        {
            Site site = Site.LogOn();
            string name = Site.Unique("tt");
            // Creates a ticket type through its own page, with a random id from 1000 up to
            // int.MaxValue and a maximum of 321; nothing is sold on it.
            site.Post("/Sports/TicketType/Create", Form("ticketTypeToCreate.Id", new Random().Next(1000, int.MaxValue), "ticketTypeToCreate.Name", name, "ticketTypeToCreate.Maximum", 321));

            string sales = site.Ajax("/Sports/BetType/GetTicketTypeDailySalesTotals", Form("Page", 1, "Rows", 1000, "Sidx", "Name", "Sord", "desc")).Body;

            // The expected row has the name, then 321.00, 0.00 and 321.00: the maximum, nothing
            // sold, and all 321.00 left. The [^"]* parts let a currency sign come before each
            // amount.
            Assert.Matches("\"cell\":\\[\"" + name + "\",\"[^\"]*321.00\",\"[^\"]*0.00\",\"[^\"]*321.00\"\\]", sales);
        }

        [Fact]
        public void LookupsListTheSportsBetTypesByPeriodAndTotals()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            Func<string, object[], string> ask = (action, form) => site.Ajax("/Sports/BetType/" + action, Form(form)).Body;

            string bySport = ask("GetBetTypesBySport", new object[] { "SportCode", line.Sport });
            string totals = ask("GetBetTypesWithPeriodAppendedBySport", new object[] { "SportCode", line.Sport, "AppliesToTotals", true });
            // The teaser type is in FirstHalf and the total applies to totals, so the Game period
            // without totals leaves only the spread.
            string gameLines = ask("FilterGameTypesByPeriodAndSport", new object[] { "selected", Game, "SportId", line.Sport, "AppliestoTotals", false });
            // The sport's enabled bet types use Game (1) and FirstHalf (2), and exactly those two
            // periods are listed.
            string periods = ask("GetBetTypePeriodsBySport", new object[] { "selected", line.Sport });
            // The name is sent in upper case, so a match shows the name search ignores case.
            string byName = ask("GetBetTypes", new object[] { "q", line.SpreadName.ToUpperInvariant(), "BetTypeCodes", "" });
            // Because the spread's id is listed in BetTypeCodes (with a trailing comma), it is
            // left out even though its name matches.
            string excluded = ask("GetBetTypes", new object[] { "q", line.SpreadName, "BetTypeCodes", line.Spread + "," });

            Assert.Contains("{\"Name\":\"" + line.SpreadName + "\",\"Id\":" + line.Spread + "}", bySport);
            Assert.Contains("{\"Name\":\"" + line.TotalName + "\",\"Id\":" + line.Total + "}", bySport);
            // Only the totals bet type qualifies, and " - " plus the period label is appended to
            // its name.
            Assert.Equal("[{\"Name\":\"" + line.TotalName + " - Juego\",\"Id\":" + line.Total + "}]", totals);
            Assert.Equal("[{\"Name\":\"" + line.SpreadName + "\",\"Id\":" + line.Spread + "}]", gameLines);
            Assert.Equal("[{\"Name\":\"Juego\",\"Id\":1},{\"Name\":\"1ra Mitad\",\"Id\":2}]", periods);
            Assert.Equal("[{\"Name\":\"" + line.SpreadName + "\",\"Id\":" + line.Spread + "}]", byName);
            Assert.Equal("[]", excluded);
        }

        [Fact]
        public void LookupsGiveTheDefaultBetTypeOfEachTemplateTypeAndTheBetTypeFlags()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);

            // Template type 1 gives the sport's DefaultBetTypeId (the spread) and type 2 its
            // DefaultBetTypeForTotalsId (the total).
            string game = site.Ajax("/Sports/BetType/GetDefaultBetTypeForSport", Form("SportCode", line.Sport, "BetTemplateType", 1)).Body;
            string totals = site.Ajax("/Sports/BetType/GetDefaultBetTypeForSport", Form("SportCode", line.Sport, "BetTemplateType", 2)).Body;
            // An unknown template type 9 answers an empty bet type, with Id 0 and an empty name,
            // rather than an error.
            string unknown = site.Ajax("/Sports/BetType/GetDefaultBetTypeForSport", Form("SportCode", line.Sport, "BetTemplateType", 9)).Body;
            // The spread was made with the individual price and spread flags and the total with
            // the global score and price flags; HasScore is expected to be true for the first and
            // false for the second.
            string spreadHasScore = site.Ajax("/Sports/BetType/HasScore", Form("BetTypeCode", line.Spread)).Body;
            string totalHasScore = site.Ajax("/Sports/BetType/HasScore", Form("BetTypeCode", line.Total)).Body;
            string info = site.Ajax("/Sports/BetType/GetBetTypeInfo", Form("betTypeId", line.Total)).Body;

            Assert.Equal("{\"Id\":" + line.Spread + ",\"Name\":\"" + line.SpreadName + "\"}", game);
            Assert.Equal("{\"Id\":" + line.Total + ",\"Name\":\"" + line.TotalName + "\"}", totals);
            Assert.Equal("{\"Id\":0,\"Name\":\"\"}", unknown);
            Assert.Equal("true", spreadHasScore);
            Assert.Equal("false", totalHasScore);
            // The total's info reflects the flags it was created with: UseGlobalScore on and
            // UseIndividualSpread off.
            Assert.Contains("\"UseGlobalScore\":true", info);
            Assert.Contains("\"UseIndividualSpread\":false", info);
        }

        [Fact]
        public void SportsAssistantUsesTheLookupsButCannotCreateBetTypes()
        {
            string assistant = RootAccountTests.NewUser("secret1", "Asistente Deportivas");
            Site site = Site.LogOn(assistant, "secret1");

            // Create sends this role to the log-on page, while the lookup below still answers a
            // JSON list.
            Assert.StartsWith("/Account/LogOn", site.Get("/Sports/BetType/Create").Location);
            Assert.StartsWith("[{\"Name\":", site.Ajax("/Sports/BetType/GetAvailableBetTypes", Form("SportCode", 0, "SportNomialCode", 0)).Body);
        }
    }
}
