/*
 * Runs the same cycle as the expense codes, for income codes: create, find by unique detail in the
 * grid, edit, delete, and refusal of an empty detail.
 */
using Xunit;
using static Gambling.Tests.AccountingRecargasSetup;

namespace Gambling.Tests
{
    /// <summary>Income codes (Accounting/IncomeCode).</summary>
    public class AccountingIncomeCodeTests
    {
        private readonly Site admin = Site.LogOn();

        [Fact]
        public void CodeIsCreatedListedEditedAndDeleted()
        {
            string detail = Site.Unique("Alquiler "), renamed = Site.Unique("Comisiones ");
            Assert.Contains("GetDynamicIncomeCodeData", admin.Get("/Accounting/IncomeCode").Body);

            Ok(admin.Post("/Accounting/IncomeCode/Create", Form("incomeCodeToCreate.Detail", detail)));
            // The grid is requested sorted by Id descending with up to 1000 rows, and IdIn picks
            // the row whose cell equals the detail.
            int id = IdIn(admin.Ajax("/Accounting/IncomeCode/GetDynamicIncomeCodeData", Grid()), detail);
            Assert.Contains("value=\"" + detail + "\"", admin.Get("/Accounting/IncomeCode/Edit/" + id).Body);

            Ok(admin.Post("/Accounting/IncomeCode/Edit/" + id, Form("incomeCodeToEdit.Detail", renamed)));
            Assert.Contains("value=\"" + renamed + "\"", admin.Get("/Accounting/IncomeCode/Edit/" + id).Body);

            Assert.Equal("True", admin.Post("/Accounting/IncomeCode/Delete", Form("id", id.ToString())).Body);
            Assert.DoesNotContain(renamed, admin.Ajax("/Accounting/IncomeCode/GetDynamicIncomeCodeData", Grid()).Body);
            // Id 0 matches no code, so Delete answers False.
            Assert.Equal("False", admin.Post("/Accounting/IncomeCode/Delete", Form("id", "0")).Body);
        }

        [Fact]
        public void CodeWithoutDetailIsRefused()
        {
            Site.Response create = admin.Post("/Accounting/IncomeCode/Create", Form("incomeCodeToCreate.Detail", ""));

            // A refused create answers 200 with the form and its message instead of a redirect.
            Assert.Equal(200, create.Status);
            Assert.Contains("El detalle es requerido", create.Body);
        }
    }
}
