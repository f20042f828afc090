/*
 * Exercises expense codes through their pages as the default logon: a create, grid lookup, edit
 * and delete cycle, the required-detail check, and refusal of a non-administrator. Rows are found
 * in the jqGrid JSON by their unique detail text, and every create and edit is expected to answer
 * with a redirect.
 */
using Xunit;
using static Gambling.Tests.AccountingRecargasSetup;

namespace Gambling.Tests
{
    /// <summary>Expense codes (Accounting/ExpenseCode).</summary>
    public class AccountingExpenseCodeTests
    {
        private readonly Site admin = Site.LogOn();

        [Fact]
        public void CodeIsCreatedListedEditedAndDeleted()
        {
            string detail = Site.Unique("Luz "), renamed = Site.Unique("Agua ");
            Assert.Contains("GetDynamicExpenseCodeData", admin.Get("/Accounting/ExpenseCode").Body);

            Ok(admin.Post("/Accounting/ExpenseCode/Create", Form("expenseCodeToCreate.Detail", detail)));
            // IdIn matches the detail as a whole quoted cell, so the unique name picks this row
            // among the other codes in the grid.
            int id = IdIn(admin.Ajax("/Accounting/ExpenseCode/GetDynamicExpenseCodeData", Grid()), detail);
            Assert.Contains("value=\"" + detail + "\"", admin.Get("/Accounting/ExpenseCode/Edit/" + id).Body);

            Ok(admin.Post("/Accounting/ExpenseCode/Edit/" + id, Form("expenseCodeToEdit.Detail", renamed)));
            Assert.Contains("value=\"" + renamed + "\"", admin.Get("/Accounting/ExpenseCode/Edit/" + id).Body);

            Assert.Equal("True", admin.Post("/Accounting/ExpenseCode/Delete", Form("id", id.ToString())).Body);
            Assert.DoesNotContain(renamed, admin.Ajax("/Accounting/ExpenseCode/GetDynamicExpenseCodeData", Grid()).Body);
            // Id 0 matches no code, and Delete then answers False.
            Assert.Equal("False", admin.Post("/Accounting/ExpenseCode/Delete", Form("id", "0")).Body);
        }

        [Fact]
        public void CodeWithoutDetailIsRefused()
        {
            Site.Response create = admin.Post("/Accounting/ExpenseCode/Create", Form("expenseCodeToCreate.Detail", ""));

            // A refused create redisplays the form with status 200 instead of redirecting.
            Assert.Equal(200, create.Status);
            Assert.Contains("El detalle es requerido", create.Body);
        }

        [Fact]
        public void OnlyAdministratorsReachTheCodes()
        {
            // Build is not run, so no company, center or sportbooks are created; only the user is
            // added through Admin.
            var setup = new AccountingRecargasSetup { CompanyId = 0 };
            Site assistant = LogOn(setup.User(false, false, "Asistente Deportivas"));

            Site.Response refused = assistant.Get("/Accounting/ExpenseCode");

            Assert.Equal(302, refused.Status);
            Assert.Contains("/Account/LogOn", refused.Location);
        }
    }
}
