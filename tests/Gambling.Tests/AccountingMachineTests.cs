/*
 * Tests slot machines on the setup's company: NewType first makes a machine type with JackPot
 * false, whose id the machine form takes as MachineType.Id. One test walks create, grid lookup,
 * edit and delete while moving the machine from sportbook A to B; the other posts an invalid
 * machine and reads the messages on the redisplayed form.
 */
using Xunit;
using static Gambling.Tests.AccountingRecargasSetup;

namespace Gambling.Tests
{
    /// <summary>Slot machines per sportbook (Accounting/Machine).</summary>
    public class AccountingMachineTests
    {
        private readonly AccountingRecargasSetup setup = Create();

        private string NewType()
        {
            string name = Site.Unique("Tipo ");
            Ok(setup.Admin.Post("/Accounting/MachineType/Create", Form("machineTypeToCreate.Name", name, "machineTypeToCreate.JackPot", "false")));
            return IdIn(setup.Admin.Ajax("/Accounting/MachineType/GetDynamicMachineTypeData", Grid()), name).ToString();
        }

        [Fact]
        public void MachineIsCreatedListedEditedAndDeleted()
        {
            string type = NewType(), code = Site.Unique("M-"), recoded = Site.Unique("M-");
            Assert.Contains(">" + setup.SportBookAName + "<", setup.Admin.Get("/Accounting/Machine/Create").Body);
            Assert.Contains("GetDynamicMachineData", setup.Admin.Get("/Accounting/Machine").Body);
            // The Detail page is only checked to answer 200.
            Assert.Equal(200, setup.Admin.Get("/Accounting/Machine/Detail").Status);

            Ok(setup.Admin.Post("/Accounting/Machine/Create", Form("machineToCreate.MachineCode", code, "machineToCreate.SportBookId", setup.SportBookA.ToString(),
                "machineToCreate.MachineType.Id", type, "machineToCreate.ValueCoins", "5", "machineToCreate.StartControlNumber", "100")));
            Site.Response grid = setup.Admin.Ajax("/Accounting/Machine/GetDynamicMachineData", Grid());
            int id = IdIn(grid, code);
            // In the grid the machine code is followed by its sportbook's name in the next cell.
            Assert.Contains("\"" + code + "\",\"" + setup.SportBookAName + "\"", grid.Body);

            string edit = setup.Admin.Get("/Accounting/Machine/Edit/" + id).Body;
            Assert.Contains("value=\"" + code + "\"", edit);
            // The edit form's type list marks the saved type as selected.
            Assert.Contains("<option selected=\"selected\" value=\"" + type + "\">", edit);
            // Edit changes code, sportbook, coin value from 5 to 10 and start control number from
            // 100 to 200 in one post.
            Ok(setup.Admin.Post("/Accounting/Machine/Edit/" + id, Form("machineToEdit.MachineCode", recoded, "machineToEdit.SportBookId", setup.SportBookB.ToString(),
                "machineToEdit.MachineType.Id", type, "machineToEdit.ValueCoins", "10", "machineToEdit.StartControlNumber", "200")));
            Assert.Contains("\"" + recoded + "\",\"" + setup.SportBookBName + "\"", setup.Admin.Ajax("/Accounting/Machine/GetDynamicMachineData", Grid()).Body);

            Assert.Equal("True", setup.Admin.Post("/Accounting/Machine/Delete", Form("id", id.ToString())).Body);
            Assert.DoesNotContain(recoded, setup.Admin.Ajax("/Accounting/Machine/GetDynamicMachineData", Grid()).Body);
        }

        [Fact]
        public void MachineNeedsCodeAndKnownType()
        {
            // Code is empty and type id is 0, and StartControlNumber is not posted.
            Site.Response create = setup.Admin.Post("/Accounting/Machine/Create", Form("machineToCreate.MachineCode", "", "machineToCreate.SportBookId",
                setup.SportBookA.ToString(), "machineToCreate.MachineType.Id", "0", "machineToCreate.ValueCoins", "5"));

            Assert.Equal(200, create.Status);
            Assert.Contains("digo es requerido", create.Body);
            Assert.Contains("El tipo de m", create.Body);
            // The refused form still offers sportbook A as a choice.
            Assert.Contains(">" + setup.SportBookAName + "<", create.Body);
        }
    }
}
