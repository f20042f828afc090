using Xunit;

namespace Gambling.Tests
{
    /// <summary>The accounting chart page (Accounting/Chart/Chart) and the chart data it loads.</summary>
    public class AccountingChartTests
    {
        [Fact]
        public void AdministratorOfBothLinesSeesBothCharts()
        {
            Site admin = Site.LogOn();

            string page = admin.Get("/Accounting/Chart/Chart").Body;
            Site.Response data = admin.Get("/Chart/GetSportBookIncomesExpenses?StartDate=2026-01-01&EndDate=2026-12-31");

            Assert.Contains("id=\"SportBookIncomesExpenses\"", page);
            Assert.Contains("id=\"PlayedAmountByBetType\"", page);
            Assert.Contains("\"label\":\"Gastos\"", data.Body);
        }

        [Fact]
        public void SportsAdministratorSeesOnlyTheSportbookChart()
        {
            var setup = new AccountingRecargasSetup();
            Site sports = AccountingRecargasSetup.LogOn(setup.User(false, false, "Administrador Deportivas"));

            string page = sports.Get("/Accounting/Chart/Chart").Body;

            Assert.Contains("id=\"SportBookIncomesExpenses\"", page);
            Assert.DoesNotContain("id=\"PlayedAmountByBetType\"", page);
        }
    }
}
