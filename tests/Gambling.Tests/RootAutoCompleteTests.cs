/*
 * Checks the type-ahead actions: each is posted a query in q through Suggest, which requires 200
 * and a JSON array and returns the body. The main test builds a full organisation with
 * RootData.All, so the company, route, sportbook, center and terminal names exist. It also adds
 * one commission, value-payment and limit profile under a single new name, then searches each kind
 * by that name. The remaining actions get only the shape check. A second test shows the actions
 * refuse anonymous sessions.
 */
using Xunit;

namespace Gambling.Tests
{
    /// <summary>Type-ahead suggestions (AutoCompleteController): each answers the matching names as a JSON array.</summary>
    public class RootAutoCompleteTests
    {
        private static string Suggest(Site site, string action, string q)
        {
            Site.Response answer = site.Post("/AutoComplete/" + action, RootData.Form("q", q));
            Assert.Equal(200, answer.Status);
            // Only the opening bracket is checked here; what the array holds is left to the
            // caller.
            Assert.StartsWith("[", answer.Body);
            return answer.Body;
        }

        [Fact]
        public void SuggestionsNameTheMatchingRecords()
        {
            var data = RootData.All(Site.LogOn());
            Site site = data.Site;
            string profile = Site.Unique("Perfil");
            // These create posts are not asserted; the exact one-element answers below show that
            // each profile exists.
            foreach (string kind in new[] { "Commission", "ValuePayment", "LimitBetType" })
                site.Post("/Lottery/" + kind + "/Create", RootData.Form("Profile", profile));

            Assert.Contains("\"" + data.CompanyName + "\"", Suggest(site, "ByCompanyName", data.CompanyName));
            Assert.Contains("setAutocomplete('#SearchText', '/AutoComplete/ByCompanyName')", site.Get("/Company").Body);
            Assert.Contains("\"" + data.RouteName + "\"", Suggest(site, "ByRouteName", data.RouteName));
            Assert.Contains("\"" + data.SportBookName + "\"", Suggest(site, "BySportBook", data.SportBookName));
            Assert.Contains("\"" + data.CenterName + "\"", Suggest(site, "ByStoringCenter", data.CenterName));
            // Terminals are listed zero-padded to 8 digits. A query for 1234567 must answer
            // "01234567".
            Assert.Contains("\"" + data.TerminalNumber.ToString("00000000") + "\"", Suggest(site, "ByTerminal", data.TerminalNumber.ToString()));
            // The prefix "admi" has to match the administrator's user name.
            Assert.Contains("\"admin\"", Suggest(site, "ByUserName", "admi"));
            // The profile name is new, so exactly one profile of each kind matches and the whole
            // array equals a single name.
            Assert.Equal("[\"" + profile + "\"]", Suggest(site, "ByCommissionProfile", profile));
            Assert.Equal("[\"" + profile + "\"]", Suggest(site, "ByValuePaymentProfile", profile));
            Assert.Equal("[\"" + profile + "\"]", Suggest(site, "ByLimitBetTypeProfile", profile));
            // For these actions only the 200 status and the JSON array are checked, using a text
            // no asserted record carries.
            foreach (string action in new[] { "BySport", "BySportAndDivision", "BySportDivisionPeriodAndBetType", "ByPeriod", "ByBetTypeName",
                "ByDivisionName", "ByGamblerName", "ByTeamName", "ByTeamSportAndDivisionName", "ByTeamAliasOrTeamOrSportOrDivisionName",
                "ByTeamOrDivision", "ByPlayerName" })
                Suggest(site, action, "zz-nada");
        }

        [Fact]
        public void SuggestionsNeedASignedInUser()
        {
            // Without a signed-in user the action redirects (302) and sends no suggestions.
            Assert.Equal(302, new Site().Post("/AutoComplete/ByCompanyName", RootData.Form("q", "a")).Status);
        }
    }
}
