using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>
    /// A sport of its own for a sports test, made through the program's pages: a spread bet type
    /// (game period), a totals bet type and a teaser bet type, the sport (default bet types, enabled
    /// bet types, points from the period table) and two leagues.
    /// </summary>
    public class SportsLine
    {
        public int Spread, Total, Teaser, Sport, Division, OtherDivision;
        public string SportName, DivisionName, OtherDivisionName, SpreadName, TotalName;
    }

    public static class SportsFixture
    {
        // Seeded bet type periods (db/91-sports-seed.sql).
        public const int Game = 1, FirstHalf = 2, SecondHalf = 3, ThirdQuarter = 6, FourthQuarter = 7;

        public static Dictionary<string, string> Form(params object[] pairs)
        {
            var form = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                form[(string)pairs[i]] = Convert.ToString(pairs[i + 1], System.Globalization.CultureInfo.InvariantCulture);
            }
            return form;
        }

        public static string Code(int length)
        {
            return Guid.NewGuid().ToString("N").Substring(0, length);
        }

        /// <summary>
        /// The first capture of pattern in text, failing the test when it is not there.
        /// </summary>
        public static string Find(string text, string pattern)
        {
            Match match = Regex.Match(text, pattern);
            Assert.True(match.Success, "Not found: " + pattern + " in " + text);
            return match.Groups[1].Value;
        }

        /// <summary>
        /// A new bet type (team, unless the fields given say otherwise); returns its id. Its name is
        /// returned through name.
        /// </summary>
        public static int NewBetType(Site site, int period, bool totals, bool teasers, out string name, string flags = "UseIndividualPrice,UseIndividualSpread", params object[] fields)
        {
            name = Site.Unique("bt");
            var form = Form("Name", name, "DisplayName", Code(6), "Shortcut", Code(5), "POSCode", Code(6), "DisplayOrder", 1,
                "Maximum", 1000, "PeriodCode", period, "ParentBetTypeId", "", "EntityType", "Team", "AppliesToTotals", totals,
                "Teasers", teasers, "CalcBaseScore", 1, "CalcTargetScore", 2, "CalcOperator", 1);
            foreach (string flag in flags.Split(','))
            {
                form[flag] = "true";
            }
            foreach (var field in Form(fields)) form[field.Key] = field.Value;
            Site.Response created = site.Post("/Sports/BetType/Create", form);
            Assert.True(created.Status == 302, "Bet type not created: " + created.Body);
            string grid = site.Ajax("/Sports/BetType/JsonSearch", Form("page", 1, "rows", 10, "sidx", "Name", "sord", "asc", "SearchText", name)).Body;
            return int.Parse(Find(grid, "\"id\":(\\d+)"));
        }

        public static SportsLine NewLine(Site site, bool pointsFromTable = true)
        {
            var line = new SportsLine();
            string name;
            line.Spread = NewBetType(site, Game, false, false, out line.SpreadName);
            line.Total = NewBetType(site, Game, true, false, out line.TotalName, "UseGlobalScore,UseGlobalPriceOver,UseGlobalPriceUnder");
            line.Teaser = NewBetType(site, FirstHalf, false, true, out name, "UseIndividualSpread");
            line.Sport = SportsSetup.NewSport(site, line.SportName = Site.Unique("dep"), 4, "CalcPointsFromTable", pointsFromTable, "DefaultBetTypeId", line.Spread,
                "DefaultBetTypeForTotalsId", line.Total, "EnabledBetTypes[0]", line.Spread, "EnabledBetTypes[1]", line.Total, "EnabledBetTypes[2]", line.Teaser);
            line.Division = SportsSetup.NewDivision(site, line.Sport, line.DivisionName = Site.Unique("liga"));
            line.OtherDivision = SportsSetup.NewDivision(site, line.Sport, line.OtherDivisionName = Site.Unique("liga"));
            return line;
        }
    }
}
