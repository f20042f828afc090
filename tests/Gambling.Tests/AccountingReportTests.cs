/*
 * Drives the accounting report pages over HTTP as different users and checks the HTML each page
 * answers with. Render posts a report name, its folder and a parameter string of "NAME,value"
 * pairs joined by semicolons. The export URLs carry the same string in their query. One test
 * follows a report from the folder list to its parameter page, its HTML render and its PDF and
 * Excel exports. The others log on users built by AccountingRecargasSetup with chosen roles or a
 * storing center, and compare which folders and sportbook names each user may see.
 */
using System;
using Xunit;
using static Gambling.Tests.AccountingRecargasSetup;

namespace Gambling.Tests
{
    /// <summary>
    /// Reports (Accounting/Report): the list by folder, the parameter page, HTML rendering and
    /// export, and the folder and storing center rules.
    /// </summary>
    public class AccountingReportTests
    {
        /// <summary>
        /// Today's month and year as strings, so the parameter strings name the current period.
        /// </summary>
        private static readonly string Month = DateTime.Today.Month.ToString(), Year = DateTime.Today.Year.ToString();

        private static Site.Response Render(Site site, string folder, string report, string parameters)
        {
            return site.Post("/Accounting/Report/RenderReport", Form("reportName", report, "reportFolder", folder, "parameters", parameters));
        }

        [Fact]
        public void ReportIsListedShownRenderedAndExported()
        {
            Site admin = Site.LogOn();
            string list = admin.Get("/Accounting/Report").Body;
            // Each folder must appear as a heading closed by "</h2>"; the failure message carries
            // the whole page.
            foreach (string folder in new[] { "Generales", "Apuestas Deportivas", "Loteria", "quinas Tragamonedas", "Recargas" })
                Assert.True(list.Contains(folder + "</h2>"), folder + " not in " + list);
            Assert.Contains("href=\"/Accounting/Report/Show/Generales/GastosPorCodigo?rendersHtml=True\"", list);

            string detail = admin.Get("/Accounting/Report/Show/Generales/GastosPorCodigo?rendersHtml=True").Body;
            Assert.Contains("<select class=\"parameter\" name=\"MONTH\">", detail);
            Assert.Contains("name=\"OPTIONALSPORTBOOK\"", detail);

            string code = Site.Unique("Gasto ");
            Ok(admin.Post("/Accounting/ExpenseCode/Create", Form("expenseCodeToCreate.Detail", code)));
            // The parameters pick the current month and year. Only the table header is checked, so
            // the result does not depend on which expenses exist.
            Site.Response html = Render(admin, "Generales", "GastosPorCodigo", "MONTH," + Month + ";YEAR," + Year + ";OPTIONALSPORTBOOK,0");
            Assert.Contains("<th>Partidas</th><th>Monto</th>", html.Body);

            Site.Response pdf = admin.Get("/Accounting/Report/Export/Generales/GastosPorCodigo/Pdf?parameters=MONTH," + Month + ";YEAR," + Year + ";OPTIONALSPORTBOOK,0");
            Site.Response excel = admin.Get("/Accounting/Report/Export/Generales/GastosPorCodigo/Excel?parameters=MONTH," + Month + ";YEAR," + Year + ";OPTIONALSPORTBOOK,0");
            // The PDF body must start with the "%PDF" signature. The Excel export is checked as
            // markup holding the same table header as the HTML render.
            Assert.Equal("application/pdf", pdf.ContentType);
            Assert.StartsWith("%PDF", pdf.Body);
            Assert.Equal("application/vnd.ms-excel", excel.ContentType);
            Assert.Contains("<th>Partidas</th>", excel.Body);
        }

        [Fact]
        public void FoldersAreRefusedToRolesThatMayNotSeeThem()
        {
            var setup = new AccountingRecargasSetup();
            // Each user holds only the roles listed: report roles for one line, report roles for
            // both lines, or only the seller role.
            Site lottery = LogOn(setup.User(false, false, "Reportes Loterias"));
            Site bothLines = LogOn(setup.User(false, false, "Reportes Deportivas", "Reportes Loterias"));
            Site seller = LogOn(setup.User(false, false, "Vendedor Loterias"));

            string list = lottery.Get("/Accounting/Report").Body;
            Assert.Contains("<h2>Loteria</h2>", list);
            Assert.DoesNotContain("<h2>Apuestas Deportivas</h2>", list);
            Assert.DoesNotContain("<h2>Generales</h2>", list);
            // A refused folder still answers with a page whose body carries "No tiene permiso",
            // both for the parameter page and for a direct render.
            Assert.Contains("No tiene permiso", lottery.Get("/Accounting/Report/Show/Apuestas Deportivas/VentasDeportivas?rendersHtml=True").Body);
            Assert.Contains("No tiene permiso", lottery.Get("/Accounting/Report/Show/Generales/IngresosGastos?rendersHtml=True").Body);
            Assert.Contains("No tiene permiso", Render(lottery, "Recargas", "RecargasVentas", "MONTH,1;YEAR,2026;OPTIONALSTORINGCENTER,0").Body);
            Assert.Contains("<th>Vendido</th>", Render(lottery, "Loteria", "VentasLoteria", "MONTH,1;YEAR,2026;OPTIONALSTORINGCENTER,0").Body);

            Assert.Contains("<h2>Generales</h2>", bothLines.Get("/Accounting/Report").Body);
            // Holding both report roles opens Generales, which the lottery report role alone does
            // not.
            Assert.Contains("<th>Ingresos</th>", Render(bothLines, "Generales", "IngresosGastos", "MONTH,1;YEAR,2026;OPTIONALSTORINGCENTER,0").Body);
            // A user with no report role is sent to the log-on page instead of being shown the
            // list.
            Assert.Contains("/Account/LogOn", seller.Get("/Accounting/Report").Location);
        }

        [Fact]
        public void StoringCenterUsersSeeOnlyTheirCenter()
        {
            // Two separate setups give two storing centers, each with its own sportbook names.
            AccountingRecargasSetup mine = Create(), other = Create();
            Site center = LogOn(mine.User(true, true, "Reportes Deportivas", "Reportes Loterias"));

            // Both users send the same parameters, so any difference between the two renders comes
            // only from the user's storing center.
            string all = Render(mine.Admin, "Generales", "IngresosGastos", "MONTH,1;YEAR,2026;OPTIONALSTORINGCENTER,0").Body;
            string own = Render(center, "Generales", "IngresosGastos", "MONTH,1;YEAR,2026;OPTIONALSTORINGCENTER,0").Body;

            Assert.Contains(mine.SportBookAName, all);
            Assert.Contains(other.SportBookAName, all);
            Assert.Contains(mine.SportBookAName, own);
            Assert.Contains(mine.SportBookBName, own);
            Assert.DoesNotContain(other.SportBookAName, own);
        }
    }
}
