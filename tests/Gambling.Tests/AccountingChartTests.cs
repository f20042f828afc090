/*
 * Checks which charts the accounting chart page renders for each role by looking for the element
 * ids of its two charts in the page HTML: the default logon gets both, while a user holding only
 * the sports administrator role gets just the sportbook one.
 */
using Xunit;

namespace Gambling.Tests
{
    /// <summary>The accounting chart page (Accounting/Chart/Chart).</summary>
    public class AccountingChartTests
    {
        [Fact]
        public void AdministratorOfBothLinesSeesBothCharts()
        {
            Site admin = Site.LogOn();

            string page = admin.Get("/Accounting/Chart/Chart").Body;

            Assert.Contains("id=\"SportBookIncomesExpenses\"", page);
            Assert.Contains("id=\"PlayedAmountByBetType\"", page);
        }

        [Fact]
        public void SportsAdministratorSeesOnlyTheSportbookChart()
        {
            // Create is not called, so no company, center or sportbooks are built; only the Admin
            // logon is needed to add the user.
            var setup = new AccountingRecargasSetup();
            Site sports = AccountingRecargasSetup.LogOn(setup.User(false, false, "Administrador Deportivas"));

            string page = sports.Get("/Accounting/Chart/Chart").Body;

            Assert.Contains("id=\"SportBookIncomesExpenses\"", page);
            Assert.DoesNotContain("id=\"PlayedAmountByBetType\"", page);
        }
    }
}
