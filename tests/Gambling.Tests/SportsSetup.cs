using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>
    /// What the Sports tests build on. Bet types, sports, divisions, teams, players and games are made
    /// through the program's own pages, sportbooks and terminals through the root pages (RootData);
    /// goal types and bet type periods are seeded; player types and tickets (which come from
    /// terminals) have no page that creates them and go straight into the database.
    /// </summary>
    public static class SportsSetup
    {
        public class Reference
        {
            public int Winner, Spread, Total, PlayerWinner, PlayerType;
        }

        private static Reference reference;

        private static readonly Random random = new Random();

        public static Dictionary<string, string> Form(params object[] pairs) => SportsFixture.Form(pairs);

        /// <summary>
        /// The bet types the tests grade, made through BetType/Create on the seeded full-game period
        /// ("Juego", which takes the extra period): the team winner (base team score against the
        /// opponent's, ties are ties), the spread (the line's over score added to the base), a game
        /// total and a player winner, taken by a player type (no page makes one) of the tests' own.
        /// </summary>
        public static Reference References()
        {
            if (reference != null) return reference;
            var r = new Reference();
            Site site = Site.LogOn();
            string name;
            r.Winner = SportsFixture.NewBetType(site, SportsFixture.Game, false, false, out name, "UseIndividualPrice", "CalcOperator", 3);
            r.Spread = SportsFixture.NewBetType(site, SportsFixture.Game, false, false, out name, "UseIndividualPrice,CalcBaseScoreOverScore", "CalcOperator", 2);
            r.Total = SportsFixture.NewBetType(site, SportsFixture.Game, true, false, out name, "UseIndividualPrice", "CalcBaseScore", 5, "CalcTargetScore", 15);
            r.PlayerType = LotteryData.Insert("INSERT INTO BanPlayerTypes (Type, Status, CreationDate, CreatedBy, ModifiedDate, ModifiedBy) VALUES (@p0, 1, GETDATE(), 'admin', GETDATE(), 'admin')",
                Site.Unique("Lanzador"));
            r.PlayerWinner = SportsFixture.NewBetType(site, SportsFixture.Game, false, false, out name, "UseIndividualPrice", "CalcOperator", 3, "EntityType", "Player",
                "SelectedPlayerTypes", r.PlayerType);
            return reference = r;
        }

        /// <summary>
        /// A new sport (Sport/Create) with the reference bet types, or the fields given, and a range of
        /// 20 board codes no other sport holds (a range an earlier run took is tried again elsewhere);
        /// returns its id.
        /// </summary>
        public static int NewSport(Site site, string name = null, int periods = 2, params object[] fields)
        {
            name = name ?? Site.Unique("Dep");
            for (int attempt = 1; ; attempt++)
            {
                int start = random.Next(0, 99981);
                var form = SportForm(name, start, start + 19, periods);
                foreach (var field in Form(fields)) form[field.Key] = field.Value;
                Site.Response response = site.Post("/Sports/Sport/Create", form);
                if (response.Status == 302) return Id("SELECT Id FROM dbo.BanSports WHERE Name = @p0", name);
                Assert.True(attempt < 10, "Sport/Create: " + Errors(response));
            }
        }

        public static Dictionary<string, string> SportForm(string name, int start, int final, int periods = 2)
        {
            var r = References();
            return Form("Name", name, "Maximum", 1000, "Periods", periods, "StartCode", start, "FinalCode", final, "SubstituteForPicking", 0,
                "AllowsTeasers", false, "CalcPointsFromTable", false, "GoalTypeId", 1, "DefaultBetTypeId", r.Winner,
                "DefaultBetTypeForTotalsId", r.Total, "EnabledBetTypes[0]", r.Winner, "EnabledBetTypes[1]", r.Spread, "EnabledBetTypes[2]", r.Total);
        }

        /// <summary>A new division of the sport (Division/Create); returns its id.</summary>
        public static int NewDivision(Site site, int sport, string name = null)
        {
            name = name ?? Site.Unique("Div");
            Site.Response response = site.Post("/Sports/Division/Create", DivisionForm(sport, name));
            Assert.True(response.Status == 302, "Division/Create: " + Errors(response));
            return Id("SELECT Id FROM dbo.BanDivision WHERE Name = @p0", name);
        }

        public static Dictionary<string, string> DivisionForm(int sport, string name, string shortName = "DV")
        {
            return Form("SportId", sport, "Name", name, "ShortName", shortName, "MonthStartSeason", 3, "MonthEndSeason", 10, "MinimumScore", 1,
                "TopScore", 30, "MinBoughtPoints", 0, "MaxBoughtPoints", 3, "DefaultPicking", -110, "LogoURL", "");
        }

        /// <summary>A new team with its first alias (Team/Create); returns the alias id.</summary>
        public static int NewTeam(Site site, int sport, int division, string name = null)
        {
            name = name ?? Site.Unique("Eq");
            Site.Response response = site.Post("/Sports/Team/Create", Form("Team.Name", name, "Team.LogoURL", "", "Team.SportId", sport,
                "Team.DivisionId", division, "TeamAlias.PrintName", name.ToUpper(), "TeamAlias.DisplayName", name.Substring(name.Length - 8)));
            Assert.True(response.Status == 302, "Team/Create: " + Errors(response));
            return Id("SELECT a.Id FROM dbo.BanTeamsAlias a JOIN dbo.BanTeams t ON t.Id = a.TeamId WHERE t.Name = @p0", name);
        }

        public static int AliasCode(int alias) => Convert.ToInt32(LotteryData.Scalar("SELECT Code FROM dbo.BanTeamsAlias WHERE Id = @p0", alias));

        public static int TeamOf(int alias) => Convert.ToInt32(LotteryData.Scalar("SELECT TeamId FROM dbo.BanTeamsAlias WHERE Id = @p0", alias));

        public class GameSetup
        {
            public int Sport, Division, Visitor, Local, VisitorCode, LocalCode, Game;
        }

        /// <summary>
        /// A sport, a division, two teams and a game between them (Game/Create) with the winner line
        /// at -120/+110 and the total at 8.5, today at 11:55 PM unless another date is given.
        /// </summary>
        public static GameSetup NewGame(Site site, DateTime? date = null)
        {
            var r = References();
            var g = new GameSetup();
            g.Sport = NewSport(site);
            g.Division = NewDivision(site, g.Sport);
            g.Visitor = NewTeam(site, g.Sport, g.Division);
            g.Local = NewTeam(site, g.Sport, g.Division);
            g.VisitorCode = AliasCode(g.Visitor);
            g.LocalCode = AliasCode(g.Local);
            var form = Form("Sport", g.Sport, "DivisionCode", g.Division, "TeamCodeAId", g.Visitor, "TeamCodeBId", g.Local,
                "StartDate", (date ?? DateTime.Now).ToString("MM/dd/yyyy"), "Hours", 11, "Minutes", 55, "Meridian", "PM", "PublicationStatus", 1);
            Line(form, 0, r.Winner, "Visitor", "-120", "Local", "110");
            Line(form, 1, r.Total, "Score", "8.5", "PriceOver", "-110", "PriceUnder", "-110");
            Line(form, 2, r.Spread, "SpreadVisitor", "-1.5", "SpreadLocal", "1.5", "Visitor", "-110", "Local", "-110");
            Site.Response response = site.Post("/Sports/Game/Create", form);
            Assert.Equal(302, response.Status);
            g.Game = Id("SELECT MAX(Id) FROM dbo.BanGames WHERE TeamAsAId = @p0", g.Visitor);
            return g;
        }

        public static void Line(Dictionary<string, string> form, int index, int betType, params string[] values)
        {
            string p = "betTemplateViewModels[" + index + "].";
            form[p + "Index"] = index.ToString();
            form[p + "BetTypeId"] = betType.ToString();
            form[p + "IsActive"] = "true";
            for (int i = 0; i < values.Length; i += 2) form[p + values[i]] = values[i + 1];
        }

        /// <summary>
        /// A sportbook and a terminal of its own (RootData), for the tickets below (neither is a Sports job).
        /// </summary>
        public static int NewTerminal(out string sportBookName)
        {
            RootData data = RootData.All(Site.LogOn());
            sportBookName = data.SportBookName;
            return data.TerminalId;
        }

        /// <summary>
        /// A pending ticket of 10.00 from the terminal with one pending detail per (bet type, entity
        /// code, line) on the game, the line being both its over score and its points; returns the ticket id.
        /// </summary>
        public static int NewTicket(int terminal, int game, params object[] details)
        {
            int bet = LotteryData.Insert(@"INSERT INTO BanGamesBets (Time, BetAmmount, PayAmmount, Status, Date, CreationDate, CreatedBy, ModifiedDate, ModifiedBy,
                BetDetailsHash, SecurityCode, IsTeaser, TeaserPick, AuditNumber, IsOffLine, TerminalId, SportBookId)
                VALUES (@p1, 10, 0, 1, @p2, GETDATE(), 'admin', GETDATE(), 'admin', @p3, '1', 0, 0, 1, 0, @p0,
                (SELECT SportBookId FROM dbo.BanTerminals WHERE Id = @p0))", terminal, DateTime.Now.TimeOfDay, DateTime.Today, new byte[] { 0 });
            for (int i = 0; i < details.Length; i += 3)
            {
                LotteryData.Insert(@"INSERT INTO BanGamesBetsDetails (Amount, EntityId, Mode, OverScore, Points, PaymentFactor, Status, BetTypeId, GameBetId, GameId)
                    VALUES (10, @p0, 0, @p1, @p1, 1, 1, @p2, @p3, @p4)", details[i + 1], details[i + 2], details[i], bet, game);
            }
            return bet;
        }

        public static int[] DetailStatuses(int bet)
        {
            using (var connection = new SqlConnection(Site.Database))
            using (var command = new SqlCommand("SELECT Status FROM dbo.BanGamesBetsDetails WHERE GameBetId = @b ORDER BY Id", connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("@b", bet);
                var statuses = new List<int>();
                using (var reader = command.ExecuteReader())
                    while (reader.Read()) statuses.Add(Convert.ToInt32(reader[0]));
                return statuses.ToArray();
            }
        }

        public static int Id(string sql, object name) => Convert.ToInt32(LotteryData.Scalar(sql, name));

        /// <summary>The validation summary of a page, or its status when it has none.</summary>
        public static string Errors(Site.Response response)
        {
            var summary = Regex.Match(response.Body, "validation-summary-errors.*?</ul>", RegexOptions.Singleline);
            return summary.Success ? System.Net.WebUtility.HtmlDecode(Regex.Replace(summary.Value, "<[^>]+>", " ")) : response.Status + " " + Regex.Match(response.Body, "exceptionMessage\">(.*?)</h2>", RegexOptions.Singleline).Groups[1].Value;
        }

        /// <summary>Grid JSON of a JsonSearch action for a search text.</summary>
        public static string Search(Site site, string path, string text, string sort = "Id", string order = "asc")
        {
            return site.Ajax(path, Form("page", 1, "rows", 50, "sidx", sort, "sord", order, "SearchText", text, "_search", "false")).Body;
        }
    }
}
