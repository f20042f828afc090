/*
 * Tests income lines per sportbook and day the way expenses are tested: each test gets its own
 * company and two sportbooks from Create, NewCode makes an income code whose id feeds the form,
 * and Add posts one line. The first test walks the pages; the second checks in the database that
 * lines share aggregates and that the amount rule holds.
 */
using Xunit;
using static Gambling.Tests.AccountingRecargasSetup;

namespace Gambling.Tests
{
    /// <summary>Incomes per sportbook and day (Accounting/Income): detail lines under one aggregate per sportbook and day.</summary>
    public class AccountingIncomeTests
    {
        private readonly AccountingRecargasSetup setup = Create();

        private string NewCode()
        {
            string detail = Site.Unique("Ingreso ");
            Ok(setup.Admin.Post("/Accounting/IncomeCode/Create", Form("incomeCodeToCreate.Detail", detail)));
            return IdIn(setup.Admin.Ajax("/Accounting/IncomeCode/GetDynamicIncomeCodeData", Grid()), detail).ToString();
        }

        private Site.Response Add(int sportBook, string date, string code, string amount)
        {
            return setup.Admin.Post("/Accounting/Income/Create", Form("incomeToCreate.SportBookId", sportBook.ToString(),
                "incomeToCreate.Date", date, "incomeToCreate.IncomeCode", code, "incomeToCreate.Income.Amount", amount));
        }

        [Fact]
        public void IncomeIsRecordedListedEditedAndDeleted()
        {
            string code = NewCode();
            Assert.Contains(">" + setup.SportBookAName + "<", setup.Admin.Get("/Accounting/Income/Create").Body);
            Assert.Contains("GetDynamicIncomeData", setup.Admin.Get("/Accounting/Income").Body);

            Ok(Add(setup.SportBookA, "2026-06-10", code, "300"));
            Site.Response grid = setup.Admin.Ajax("/Accounting/Income/GetDynamicIncomeData", Grid());
            int id = IdIn(grid, setup.SportBookAName);
            // 300 posted on 2026-06-10 shows as 06/10/2026 and RD$300.00, and the edit form
            // returns the date as 2026-06-10.
            Assert.Contains("\"" + setup.SportBookAName + "\",\"06/10/2026\",\"RD$300.00\"", grid.Body);
            Assert.Contains("value=\"2026-06-10\"", setup.Admin.Get("/Accounting/Income/Edit/" + id).Body);

            // Only date and amount change here; the sportbook stays A.
            Ok(setup.Admin.Post("/Accounting/Income/Edit/" + id, Form("incomeToEdit.SportBookId", setup.SportBookA.ToString(),
                "incomeToEdit.Date", "2026-06-11", "incomeToEdit.IncomeCode", code, "incomeToEdit.Income.Amount", "310")));
            Assert.Contains("\"" + setup.SportBookAName + "\",\"06/11/2026\",\"RD$310.00\"", setup.Admin.Ajax("/Accounting/Income/GetDynamicIncomeData", Grid()).Body);

            Assert.Equal("True", setup.Admin.Post("/Accounting/Income/Delete", Form("id", id.ToString())).Body);
            // After the delete A's name leaves the grid, since this test made no other income for
            // A.
            Assert.DoesNotContain(setup.SportBookAName, setup.Admin.Ajax("/Accounting/Income/GetDynamicIncomeData", Grid()).Body);
        }

        [Fact]
        public void IncomesOfOneDayShareAnAggregateAndAmountIsChecked()
        {
            string code = NewCode();

            Ok(Add(setup.SportBookB, "2026-07-01", code, "10"));
            Ok(Add(setup.SportBookB, "2026-07-01", code, "15"));
            Site.Response zero = Add(setup.SportBookB, "2026-07-02", code, "-1");

            // Lines of 10 and 15 on 2026-07-01 share one aggregate, and the refused -1 line on
            // 2026-07-02 adds none, so the count is 1; unlike the expense count, no Status filter
            // is applied.
            Assert.Equal(1, System.Convert.ToInt32(LotteryData.Scalar("SELECT COUNT(*) FROM dbo.AccAggregateIncomes WHERE SportBookId = @p0", setup.SportBookB)));
            Assert.Contains("El monto debe ser mayor que cero", zero.Body);
        }
    }
}
