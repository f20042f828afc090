/*
 * Checks machine types through their pages as the default logon: a create, grid, edit and delete
 * cycle that also follows the JackPot flag, and refusal of an empty name.
 */
using Xunit;
using static Gambling.Tests.AccountingRecargasSetup;

namespace Gambling.Tests
{
    /// <summary>Slot machine types (Accounting/MachineType).</summary>
    public class AccountingMachineTypeTests
    {
        private readonly Site admin = Site.LogOn();

        [Fact]
        public void TypeIsCreatedListedEditedAndDeleted()
        {
            string name = Site.Unique("Tipo "), renamed = Site.Unique("Tipo ");
            Assert.Contains("GetDynamicMachineTypeData", admin.Get("/Accounting/MachineType").Body);

            Ok(admin.Post("/Accounting/MachineType/Create", Form("machineTypeToCreate.Name", name, "machineTypeToCreate.JackPot", "true")));
            // The grid is read twice: once as text for the assertion below and once for IdIn.
            string grid = admin.Ajax("/Accounting/MachineType/GetDynamicMachineTypeData", Grid()).Body;
            int id = IdIn(admin.Ajax("/Accounting/MachineType/GetDynamicMachineTypeData", Grid()), name);
            // JackPot posted as true shows as True in the cell after the name.
            Assert.Contains("\"" + name + "\",\"True\"", grid);

            Ok(admin.Post("/Accounting/MachineType/Edit/" + id, Form("machineTypeToEdit.Name", renamed, "machineTypeToEdit.JackPot", "false")));
            // Renaming with JackPot false shows as False next to the new name.
            Assert.Contains("\"" + renamed + "\",\"False\"", admin.Ajax("/Accounting/MachineType/GetDynamicMachineTypeData", Grid()).Body);
            Assert.Contains("value=\"" + renamed + "\"", admin.Get("/Accounting/MachineType/Edit/" + id).Body);

            Assert.Equal("True", admin.Post("/Accounting/MachineType/Delete", Form("id", id.ToString())).Body);
            Assert.DoesNotContain(renamed, admin.Ajax("/Accounting/MachineType/GetDynamicMachineTypeData", Grid()).Body);
        }

        [Fact]
        public void TypeWithoutNameIsRefused()
        {
            Site.Response create = admin.Post("/Accounting/MachineType/Create", Form("machineTypeToCreate.Name", "", "machineTypeToCreate.JackPot", "false"));

            Assert.Equal(200, create.Status);
            // An empty name keeps the create form on status 200 with its message.
            Assert.Contains("El nombre es requerido", create.Body);
        }
    }
}
