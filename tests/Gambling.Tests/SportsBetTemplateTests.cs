/*
 * Tests game line templates over HTTP on lines built by NewLine from SportsFixture. Templates are
 * posted as indexed model-binding fields: Field[i] for bet-type values and Period[i] for
 * per-period points, with entry 0 as the base line on the sport's spread type. TemplateForm builds
 * that base entry and overlays extra pairs; NewTemplate posts it and reads the new id back from
 * the grid searched by division name. Grid and TemplateForm are public so the totals tests reuse
 * them.
 */
using System.Collections.Generic;
using Xunit;
using static Gambling.Tests.SportsFixture;

namespace Gambling.Tests
{
    /// <summary>
    /// Game line templates (BetTemplateController and its base, BetTemplateControllerBase): per league,
    /// a base line (the sport's default bet type) and the values of the other bet types and periods
    /// derived from it.
    /// </summary>
    public class SportsBetTemplateTests
    {
        /// <summary>
        /// List prefixes for the posted fields, so Field + "[0].LocalMale" names the base entry's
        /// local price.
        /// </summary>
        public const string Field = "templatesFieldViewModels", Period = "templatePeriodViewModels";

        public static string Grid(Site site, string controller, string search)
        {
            // Page 1 of up to 20 rows sorted by sport name and filtered by the search text;
            // controller picks the game or totals grid.
            return site.Ajax("/Sports/" + controller + "/JsonSearch", Form("page", 1, "rows", 20, "sidx", "BetTemplate.Sport.Name", "sord", "asc", "SearchText", search)).Body;
        }

        /// <summary>
        /// The base field (entry 0) of a game template with the given favourite's price, plus the
        /// pairs given (names without the list prefix are taken as they are).
        /// </summary>
        public static Dictionary<string, string> TemplateForm(SportsLine line, int division, int localMale, params object[] more)
        {
            // Entry 0 defaults to LocalFemale 100 and both local values 1.5; only the favourite's
            // price, localMale, is chosen by the caller.
            var form = Form("SportCode", line.Sport, "DivisionCode", division, Field + "[0].BetTypeId", line.Spread,
                Field + "[0].LocalMale", localMale, Field + "[0].LocalFemale", 100, Field + "[0].LocalValueMale", 1.5, Field + "[0].LocalValueFemale", 1.5);
            // Later pairs replace earlier ones with the same key, so passing Field +
            // "[0].LocalMale" here would override localMale, while new keys such as Field +
            // "[1].BetTypeId" add entries.
            foreach (var pair in Form(more))
            {
                form[pair.Key] = pair.Value;
            }
            return form;
        }

        private static string NewTemplate(Site site, SportsLine line, int division, int localMale, params object[] more)
        {
            Site.Response created = site.Post("/Sports/BetTemplate/Create", TemplateForm(line, division, localMale, more));
            Assert.Equal("/Sports/BetTemplate", created.Location);
            // The division chosen picks which name to search: the line's own division or its other
            // one.
            return Find(Grid(site, "BetTemplate", division == line.Division ? line.DivisionName : line.OtherDivisionName), "\"id\":(\\d+)");
        }

        [Fact]
        public void IndexOffersTheSportsAndLoadsTheTemplateGrid()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);

            string page = site.Get("/Sports/BetTemplate").Body;

            Assert.Contains("<option value=\"" + line.Sport + "\">" + line.SportName + "</option>", page);
            Assert.Contains("/Sports/BetTemplate/JsonSearch", page);
        }

        [Fact]
        public void CreatedTemplateAppearsInTheGridWithItsBaseLine()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);

            Assert.Contains("<option value=\"" + line.Sport + "\">" + line.SportName + "</option>", site.Get("/Sports/BetTemplate/Create").Body);
            // It also holds a field for the sport's totals bet type, and is still listed once.
            string id = NewTemplate(site, line, line.Division, -110, Field + "[1].BetTypeId", line.Total, Field + "[1].LocalValueMale", 7);

            string grid = Grid(site, "BetTemplate", line.DivisionName);
            // The row shows sport, division, base bet type and the base price -110.
            Assert.Contains("{\"id\":" + id + ",\"cell\":[\"" + line.SportName + "\",\"" + line.DivisionName + "\",\"" + line.SpreadName + "\",\"-110\"]}", grid);
            // The id matches exactly once, so the extra field does not add a row.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(grid, "\"id\":" + id + ","));
        }

        [Fact]
        public void CreateFormShowsTheBaseFieldTheOtherTeamBetTypesAndTwoEntriesPerPeriod()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            // A second line built with false, whose period request is expected to return no table.
            SportsLine flat = NewLine(site, false);

            string baseField = site.Ajax("/Sports/BetTemplate/ShowDefaultBetTemplateField", Form("SportCode", line.Sport)).Body;
            string fields = site.Ajax("/Sports/BetTemplate/ShowBetTemplateFields", Form("SportCode", line.Sport, "AppliesToTotals", false)).Body;
            string periods = site.Ajax("/Sports/BetTemplate/ShowTemplatePeriod", Form("SportId", line.Sport)).Body;
            string noPeriods = site.Ajax("/Sports/BetTemplate/ShowTemplatePeriod", Form("SportId", flat.Sport)).Body;

            Assert.Contains("<legend>" + line.SpreadName + "</legend>", baseField);
            Assert.Contains("name=\"" + Field + "[0].BetTypeId\" type=\"hidden\" value=\"" + line.Spread + "\"", baseField);
            // The game fields start with the spread type under the Juego heading, while the totals
            // type is left out.
            Assert.Matches("<h3>Juego</h3>\\s*<fieldset>\\s*<legend>" + line.SpreadName, fields);
            Assert.Matches("<h3>1ra Mitad</h3>\\s*<fieldset>\\s*<legend>bt", fields);
            Assert.DoesNotContain(line.TotalName, fields);
            // Each period gets two entries, integer (value True) then non-integer (value False),
            // with Juego before 1ra Mitad.
            Assert.Matches("(?s)Juego.*value=\"True\".*Entera.*Juego.*value=\"False\".*No entera.*1ra Mitad.*Entera.*1ra Mitad.*No entera", periods);
            // Splitting on <tr> gives one more piece than there are tags, so a result of 4 needs
            // exactly five <tr> tags.
            Assert.Equal(4, periods.Split(new[] { "<tr>" }, System.StringSplitOptions.None).Length - 2);
            Assert.DoesNotContain("<table>", noPeriods);
        }

        [Fact]
        public void EditShowsTheBaseFieldWithTheVisitorCopiedFromTheLocalAndPeriodsIntegerFirst()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            // ForeignMale 999 is posted but not expected back: the edit page shows the visitor's
            // price as -110, copied from LocalMale. The two Juego periods are posted non-integer
            // first (1.5) and integer second (0.5), yet on the edit page entry 0 shows 0.5 and
            // entry 1 shows 1.5, so integer periods come first.
            string id = NewTemplate(site, line, line.Division, -110, Field + "[0].ForeignMale", 999,
                Period + "[0].BetTypePeriodId", Game, Period + "[0].IsInteger", false, Period + "[0].AddToLocalMaleScore", 1.5,
                Period + "[1].BetTypePeriodId", Game, Period + "[1].IsInteger", true, Period + "[1].AddToLocalMaleScore", 0.5);

            string page = site.Get("/Sports/BetTemplate/Edit/" + id).Body;

            Assert.Contains("name=\"" + Field + "[0].ForeignMale\" size=\"6\" type=\"text\" value=\"-110\"", page);
            Assert.Contains("name=\"" + Field + "[0].ForeignValueMale\" size=\"6\" type=\"text\" value=\"1.5\"", page);
            Assert.Contains("name=\"" + Period + "[0].AddToLocalMaleScore\" size=\"6\" type=\"text\" value=\"0.5\"", page);
            Assert.Contains("name=\"" + Period + "[1].AddToLocalMaleScore\" size=\"6\" type=\"text\" value=\"1.5\"", page);
        }

        [Fact]
        public void EditedTemplateKeepsTheNewFieldAndPeriodValues()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            string id = NewTemplate(site, line, line.Division, -110, Field + "[1].BetTypeId", line.Teaser, Field + "[1].LocalValueMale", 7,
                Period + "[0].BetTypePeriodId", Game, Period + "[0].IsInteger", true, Period + "[0].AddToLocalMaleScore", 0.5);

            // The edit moves the base price to -125, the teaser value from 7 to 8 and the period
            // points from 0.5 to 0.25.
            Site.Response edited = site.Post("/Sports/BetTemplate/Edit/" + id, TemplateForm(line, line.Division, -125,
                Field + "[1].BetTypeId", line.Teaser, Field + "[1].LocalValueMale", 8,
                Period + "[0].BetTypePeriodId", Game, Period + "[0].IsInteger", true, Period + "[0].AddToLocalMaleScore", 0.25));
            string page = site.Get("/Sports/BetTemplate/Edit/" + id).Body;

            Assert.Equal("/Sports/BetTemplate", edited.Location);
            Assert.Contains("\"" + line.SpreadName + "\",\"-125\"]", Grid(site, "BetTemplate", line.DivisionName));
            Assert.Contains("name=\"" + Field + "[1].LocalValueMale\" size=\"6\" type=\"text\" value=\"8\"", page);
            Assert.Contains("name=\"" + Period + "[0].AddToLocalMaleScore\" size=\"6\" type=\"text\" value=\"0.25\"", page);
        }

        [Fact]
        public void DeletedTemplateLeavesTheGrid()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            string id = NewTemplate(site, line, line.Division, -110);

            Assert.Equal("True", site.Ajax("/Sports/BetTemplate/JsonDelete", Form("Id", id)).Body);
            Assert.Contains("\"records\":0", Grid(site, "BetTemplate", line.DivisionName));
        }

        [Fact]
        public void QuickSaveUpdatesTheTemplateWithTheSameBaseLineAndAddsOtherwise()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            NewTemplate(site, line, line.Division, -110);
            // Posts a base entry on the spread type with the given local prices and value 1.5.
            System.Func<int, double, string> quickSave = (male, female) => site.Ajax("/Sports/BetTemplate/QuickSaveBetTemplate", Form("SportId", line.Sport,
                "DivisionId", line.Division, Field + "[0].BetTypeId", line.Spread, Field + "[0].LocalMale", male, Field + "[0].LocalFemale", female,
                Field + "[0].LocalValueMale", 1.5)).Body;

            // LocalMale -110 matches the template made above, so that template is updated even
            // though LocalFemale is now 105 instead of 100.
            string same = quickSave(-110, 105);
            // A new base price, -150, matches no template, so a second one is added.
            string other = quickSave(-150, 130);
            // A form with no fields answers false.
            string empty = site.Ajax("/Sports/BetTemplate/QuickSaveBetTemplate", Form("SportId", line.Sport, "DivisionId", line.Division)).Body;

            Assert.Equal("true", same);
            Assert.Equal("true", other);
            Assert.Equal("false", empty);
            string grid = Grid(site, "BetTemplate", line.DivisionName);
            // Two records: the updated -110 template and the new -150 one.
            Assert.Contains("\"records\":2", grid);
            Assert.Contains("\"-150\"]", grid);
        }

        [Fact]
        public void FieldDetailGridLeadsToTheQuickFieldEditor()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            NewTemplate(site, line, line.Division, -110);

            // Lists the field rows of templates for this bet type, sport and division.
            string details = site.Ajax("/Sports/BetTemplate/AdvancedGetBetTemplateDetails", Form("Page", 1, "Rows", 20, "Sidx", "BetTemplateDetail.Id", "Sord", "asc",
                "BetTypeCode", line.Spread, "SportCode", line.Sport, "DivisionCode", line.Division)).Body;
            // Takes the row id from the base field whose later cells are 0, 1.5, 0 and -110.
            string fieldId = Find(details, "\"cell\":\\[\"(\\d+)\",\"0\",\"1.5\",\"0\",\"-110\"");
            string editor = site.Ajax("/Sports/BetTemplate/ShowQuickBetTemplateField", Form("id", fieldId)).Body;
            // Saves the field with base price -130, which the template grid then shows.
            string saved = site.Ajax("/Sports/BetTemplate/QuickSaveBetTemplateField", Form("fieldId", fieldId, Field + "[0].BetTypeId", line.Spread,
                Field + "[0].LocalMale", -130, Field + "[0].LocalValueMale", 2.5)).Body;

            Assert.Contains("type=\"text\" value=\"-110\"", editor);
            Assert.Equal("true", saved);
            Assert.Contains("\"" + line.SpreadName + "\",\"-130\"]", Grid(site, "BetTemplate", line.DivisionName));
        }

        [Fact]
        public void FieldShownForAGameLineComesFromTheLeaguesTemplateWithTheSameBaseLine()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            NewTemplate(site, line, line.Division, -110, Field + "[1].BetTypeId", line.Teaser, Field + "[1].LocalValueMale", 7);
            // Asks for the teaser field of a game line with the given local price and all other
            // values zero.
            System.Func<int, string> show = male => site.Ajax("/Sports/BetTemplate/ShowBetTemplateField", Form("BetTypeId", line.Teaser, "DivisionId", line.Division,
                "LocalMale", male, "LocalValueMale", 1.5, "LocalMaleScore", 0, "LocalOverMale", 0, "LocalUnderMale", 0, "GlobalScore", 0,
                "PriceOver", 0, "PriceUnder", 0, "PropositionPrice", 0)).Body;

            string matching = show(-110);
            string other = show(-115);

            // A local price of -110 matches the template's base line, so its stored teaser value 7
            // is filled in; -115 matches none and gets 0.
            Assert.Contains("name=\"" + Field + "[1].LocalValueMale\" size=\"6\" type=\"text\" value=\"7\"", matching);
            Assert.Contains("name=\"" + Field + "[1].LocalValueMale\" size=\"6\" type=\"text\" value=\"0\"", other);
        }

        [Fact]
        public void CopyToLeagueSkipsTemplatesThereAndRefusesSportsWithAnotherBaseBetType()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            SportsLine other = NewLine(site);
            NewTemplate(site, line, line.Division, -110);
            System.Func<int, string> copy = to => site.Ajax("/Sports/BetTemplate/CopyBetTemplatesToDivision", Form("DivisionFrom", line.Division, "DivisionTo", to)).Body;

            // Copying to the other division adds the template; copying again skips it as already
            // there, and the message reports the count 1.
            string first = copy(line.OtherDivision);
            string again = copy(line.OtherDivision);
            // The division of a separately built line is refused with the shared-base-bet-type
            // message.
            string otherSport = copy(other.Division);

            Assert.Equal("{\"Message\":\"Copiado exitoso!\"}", first);
            Assert.Equal("{\"Message\":\"Copiado exitoso. 1 plantillas fueron ignoradas debido a que ya existian en la liga.\"}", again);
            Assert.Equal("{\"Message\":\"Copiado fallido. Solo puedes copiar plantillas entre deportes que compartan la misma apuesta base.\"}", otherSport);
            // The copy keeps the -110 base price in the other division.
            Assert.Contains("\"" + line.OtherDivisionName + "\",\"" + line.SpreadName + "\",\"-110\"]", Grid(site, "BetTemplate", line.OtherDivisionName));
        }

        [Fact]
        public void SportsAssistantSeesTheFormPiecesButNotTheTemplates()
        {
            Site admin = Site.LogOn();
            SportsLine line = NewLine(admin);
            string assistant = RootAccountTests.NewUser("secret1", "Asistente Deportivas");
            Site site = Site.LogOn(assistant, "secret1");

            // The template page redirects this user to the log-on page, while the period form
            // piece below is still served.
            Assert.StartsWith("/Account/LogOn", site.Get("/Sports/BetTemplate").Location);
            Assert.Contains("<h3>Puntos por periodo</h3>", site.Ajax("/Sports/BetTemplate/ShowTemplatePeriod", Form("SportId", line.Sport)).Body);
        }
    }
}
