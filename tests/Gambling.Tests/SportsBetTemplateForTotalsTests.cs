/*
 * Runs the game-template checks against the totals controller, sharing Form, Grid, Field and Find
 * from SportsBetTemplateTests and NewLine from SportsFixture. A totals template is one field on
 * the line's totals bet type, carrying a global score and over and under prices. Created templates
 * are found by their division name in the totals grid.
 */
using System.Collections.Generic;
using Xunit;
using static Gambling.Tests.SportsFixture;
using static Gambling.Tests.SportsBetTemplateTests;

namespace Gambling.Tests
{
    /// <summary>
    /// Totals templates (BetTemplateForTotalsController): the same pages as the game templates, keyed
    /// on the sport's default bet type for totals and kept apart from the game templates.
    /// </summary>
    public class SportsBetTemplateForTotalsTests
    {
        private static Dictionary<string, string> TotalsForm(SportsLine line, double total)
        {
            // Both prices are fixed at -110; only the total varies, for example 7.5 on create and
            // 8.5 on edit.
            return Form("SportCode", line.Sport, "DivisionCode", line.Division, Field + "[0].BetTypeId", line.Total,
                Field + "[0].GlobalScore", total, Field + "[0].PriceOver", -110, Field + "[0].PriceUnder", -110);
        }

        private static string NewTotalsTemplate(Site site, SportsLine line, double total)
        {
            Site.Response created = site.Post("/Sports/BetTemplateForTotals/Create", TotalsForm(line, total));
            // Redirects are not followed, so a successful create is known by its Location alone.
            Assert.Equal("/Sports/BetTemplateForTotals", created.Location);
            // The new id is the first id in the totals grid searched by the line's division name.
            return Find(Grid(site, "BetTemplateForTotals", line.DivisionName), "\"id\":(\\d+)");
        }

        [Fact]
        public void CreatedTotalsTemplateIsListedAsTotalsOnly()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);

            Assert.Contains("<h2>Nueva plantilla de totales</h2>", site.Get("/Sports/BetTemplateForTotals/Create").Body);
            string id = NewTotalsTemplate(site, line, 7.5);

            Assert.Contains("{\"id\":" + id + ",\"cell\":[\"" + line.SportName + "\",\"" + line.DivisionName + "\",\"" + line.TotalName + "\",", Grid(site, "BetTemplateForTotals", line.DivisionName));
            // The game-template grid has no row for the same division, so the totals template is
            // kept apart from it.
            Assert.Contains("\"records\":0", Grid(site, "BetTemplate", line.DivisionName));
        }

        [Fact]
        public void FormPiecesUseTheTotalsBetTypes()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);

            string baseField = site.Ajax("/Sports/BetTemplateForTotals/ShowDefaultBetTemplateField", Form("SportCode", line.Sport)).Body;
            // AppliesToTotals true asks for the totals bet types only, so the spread type must be
            // absent.
            string fields = site.Ajax("/Sports/BetTemplateForTotals/ShowBetTemplateFields", Form("SportCode", line.Sport, "AppliesToTotals", true)).Body;

            Assert.Contains("<legend>" + line.TotalName + "</legend>", baseField);
            Assert.Contains("name=\"" + Field + "[0].GlobalScore\"", baseField);
            Assert.Contains("<legend>" + line.TotalName + "</legend>", fields);
            Assert.DoesNotContain(line.SpreadName, fields);
        }

        [Fact]
        public void EditedTotalsTemplateShowsItsNewTotal()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            string id = NewTotalsTemplate(site, line, 7.5);

            // The edit page shows the stored total, 7.5, before the post changes it to 8.5.
            Assert.Contains("name=\"" + Field + "[0].GlobalScore\" size=\"6\" type=\"text\" value=\"7.5\"", site.Get("/Sports/BetTemplateForTotals/Edit/" + id).Body);
            Site.Response edited = site.Post("/Sports/BetTemplateForTotals/Edit/" + id, TotalsForm(line, 8.5));

            Assert.Equal("/Sports/BetTemplateForTotals", edited.Location);
            Assert.Contains("name=\"" + Field + "[0].GlobalScore\" size=\"6\" type=\"text\" value=\"8.5\"", site.Get("/Sports/BetTemplateForTotals/Edit/" + id).Body);
        }
    }
}
