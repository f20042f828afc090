/*
 * Drives the expense pages as the setup's administrator and checks both the pages and the rows
 * behind them. Each test gets its own company and two sportbooks, because xUnit builds a new
 * instance per test and the field runs Create, so counts per sportbook start at zero. NewCode
 * supplies a fresh expense code, Add posts one line, and Aggregates reads the database directly to
 * count aggregates per sportbook.
 */
using Xunit;
using static Gambling.Tests.AccountingRecargasSetup;

namespace Gambling.Tests
{
    /// <summary>Expenses per sportbook and day (Accounting/Expense): detail lines under one aggregate per sportbook and day.</summary>
    public class AccountingExpenseTests
    {
        private readonly AccountingRecargasSetup setup = Create();

        private string NewCode()
        {
            string detail = Site.Unique("Gasto ");
            Ok(setup.Admin.Post("/Accounting/ExpenseCode/Create", Form("expenseCodeToCreate.Detail", detail)));
            // The code's id, as text, is what the expense form's ExpenseCode field takes.
            return IdIn(setup.Admin.Ajax("/Accounting/ExpenseCode/GetDynamicExpenseCodeData", Grid()), detail).ToString();
        }

        private Site.Response Add(int sportBook, string date, string code, string amount)
        {
            return setup.Admin.Post("/Accounting/Expense/Create", Form("expenseToCreate.SportBookId", sportBook.ToString(),
                "expenseToCreate.Date", date, "expenseToCreate.ExpenseCode", code, "expenseToCreate.Expense.Amount", amount));
        }

        private static int Aggregates(int sportBook)
        {
            // Aggregates with Status 0 are left out of the count.
            return System.Convert.ToInt32(LotteryData.Scalar("SELECT COUNT(*) FROM dbo.AccAggregateExpenses WHERE SportBookId = @p0 AND Status <> 0", sportBook));
        }

        [Fact]
        public void ExpenseIsRecordedListedEditedAndDeleted()
        {
            string code = NewCode();
            string page = setup.Admin.Get("/Accounting/Expense/Create").Body;
            Assert.Contains(">" + setup.SportBookAName + "<", page);
            Assert.Contains("GetDynamicExpenseData", setup.Admin.Get("/Accounting/Expense").Body);

            Ok(Add(setup.SportBookA, "2026-03-10", code, "125.50"));
            Site.Response grid = setup.Admin.Ajax("/Accounting/Expense/GetDynamicExpenseData", Grid());
            int id = IdIn(grid, setup.SportBookAName);
            // Posted as 2026-03-10 and 125.50, the line shows in the grid as 03/10/2026 and
            // RD$125.50 beside the sportbook name; the later 90 shows as RD$90.00.
            Assert.Contains("\"" + setup.SportBookAName + "\",\"03/10/2026\",\"RD$125.50\"", grid.Body);

            string edit = setup.Admin.Get("/Accounting/Expense/Edit/" + id).Body;
            // The edit form gives the date back in the posted yyyy-MM-dd form.
            Assert.Contains("value=\"2026-03-10\"", edit);
            Assert.Contains("value=\"125.50\"", edit);
            Ok(setup.Admin.Post("/Accounting/Expense/Edit/" + id, Form("expenseToEdit.SportBookId", setup.SportBookB.ToString(),
                "expenseToEdit.Date", "2026-03-11", "expenseToEdit.ExpenseCode", code, "expenseToEdit.Expense.Amount", "90")));
            Assert.Contains("\"" + setup.SportBookBName + "\",\"03/11/2026\",\"RD$90.00\"", setup.Admin.Ajax("/Accounting/Expense/GetDynamicExpenseData", Grid()).Body);

            Assert.Equal("True", setup.Admin.Post("/Accounting/Expense/Delete", Form("id", id.ToString())).Body);
            // Sportbook B's name leaves the grid once its only line is deleted.
            Assert.DoesNotContain(setup.SportBookBName, setup.Admin.Ajax("/Accounting/Expense/GetDynamicExpenseData", Grid()).Body);
        }

        [Fact]
        public void OneAggregatePerSportbookAndDay()
        {
            string code = NewCode();

            Ok(Add(setup.SportBookA, "2026-04-01", code, "10"));
            Ok(Add(setup.SportBookA, "2026-04-01", code, "20"));
            // Two lines of 10 and 20 on the same sportbook and day share one aggregate; the join
            // below sums them to 30.
            Assert.Equal(1, Aggregates(setup.SportBookA));
            Assert.Equal(30m, System.Convert.ToDecimal(LotteryData.Scalar("SELECT SUM(d.Amount) FROM dbo.AccExpenseDetails d JOIN dbo.AccAggregateExpenses a ON a.Id = d.AggregateExpenseId WHERE a.SportBookId = @p0", setup.SportBookA)));

            Ok(Add(setup.SportBookA, "2026-04-02", code, "5"));
            // A line on 2026-04-02 opens a second aggregate for sportbook A.
            Assert.Equal(2, Aggregates(setup.SportBookA));

            // A line moved to another sportbook goes under that sportbook's aggregate for the day.
            int id = IdIn(setup.Admin.Ajax("/Accounting/Expense/GetDynamicExpenseData", Grid()), setup.SportBookAName);
            // The id came from the first row showing A in Id-descending order; posting it with
            // sportbook B and 2026-04-01 is expected to give B its first aggregate.
            Ok(setup.Admin.Post("/Accounting/Expense/Edit/" + id, Form("expenseToEdit.SportBookId", setup.SportBookB.ToString(),
                "expenseToEdit.Date", "2026-04-01", "expenseToEdit.ExpenseCode", code, "expenseToEdit.Expense.Amount", "5")));
            Assert.Equal(1, Aggregates(setup.SportBookB));
        }

        [Fact]
        public void UnparsableDateStoresNothing()
        {
            // The response is not checked; only the database and grid afterwards are.
            Add(setup.SportBookA, "no es fecha", NewCode(), "10");

            Assert.Equal(0, Aggregates(setup.SportBookA));
            // The grid still answers 200 after the refused date.
            Assert.Equal(200, setup.Admin.Ajax("/Accounting/Expense/GetDynamicExpenseData", Grid()).Status);
        }

        [Fact]
        public void AmountAndCodeAreChecked()
        {
            string code = NewCode();
            // The code is deleted before use, so the later line refers to a code that no longer
            // exists.
            Assert.Equal("True", setup.Admin.Post("/Accounting/ExpenseCode/Delete", Form("id", code)).Body);

            Site.Response zero = Add(setup.SportBookA, "2026-05-01", NewCode(), "0");
            Site.Response deletedCode = Add(setup.SportBookA, "2026-05-01", code, "10");

            Assert.Contains("El monto debe ser mayor que cero", zero.Body);
            Assert.Contains("digo del gasto es requerido", deletedCode.Body);
            // Neither refused line left an aggregate for sportbook A.
            Assert.Equal(0, Aggregates(setup.SportBookA));
        }
    }
}
