/*
 * Visits each machine reading page and action once as the default logon, checking markers in the
 * HTML and the redirect targets.
 */
using Xunit;
using static Gambling.Tests.AccountingRecargasSetup;

namespace Gambling.Tests
{
    /// <summary>
    /// Machine readings (Accounting/MachineDetail): the controller is a stub that stores nothing, so
    /// its pages answer and its actions go back to the list.
    /// </summary>
    public class AccountingMachineDetailTests
    {
        [Fact]
        public void ReadingPagesAnswerAndActionsReturnToTheList()
        {
            Site admin = Site.LogOn();
            Assert.Contains("GetDynamicMachineData", admin.Get("/Accounting/MachineDetail").Body);
            Assert.Contains("machineDetailToCreate.CoinsIn", admin.Get("/Accounting/MachineDetail/Create").Body);
            // The id given in the query string reappears in the form's action path as /Edit/7.
            Assert.Contains("action=\"/Accounting/MachineDetail/Edit/7\"", admin.Get("/Accounting/MachineDetail/Edit?id=7").Body);

            Site.Response created = admin.Post("/Accounting/MachineDetail/Create", Form("machineDetailToCreate.MachineId", "1",
                "machineDetailToCreate.Date", "2026-12-01", "machineDetailToCreate.CoinsIn", "10", "machineDetailToCreate.CoinsOut", "5"));
            // Only CoinsIn is posted, and the redirect is still expected.
            Site.Response edited = admin.Post("/Accounting/MachineDetail/Edit/7", Form("machineDetailToEdit.CoinsIn", "12"));

            // Both posts are judged by the Location header rather than by Ok, which checks the
            // status alone.
            Assert.EndsWith("/Accounting/MachineDetail", created.Location);
            Assert.EndsWith("/Accounting/MachineDetail", edited.Location);
            Assert.Equal("True", admin.Post("/Accounting/MachineDetail/Delete", Form("id", "7")).Body);
            // Sorted by Date, the grid comes back with an empty rows array.
            Assert.Contains("\"rows\":[]", admin.Ajax("/Accounting/MachineDetail/GetDynamicMachineData", Grid(sidx: "Date")).Body);
        }
    }
}
