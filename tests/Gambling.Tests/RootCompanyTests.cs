/*
 * Checks the company pages through an administrator session. Companies are built with
 * RootData.Company and read back from the JsonSearch grid. One test creates, edits, lists and
 * deletes a company. Another checks the daily sale limit answer. A third shows that invalid forms
 * are refused and nothing is saved.
 */
using System.Collections.Generic;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>Companies (CompanyController): grid, create, edit, delete, list and daily sale limit.</summary>
    public class RootCompanyTests
    {
        [Fact]
        public void CompanyIsCreatedEditedListedAndDeleted()
        {
            // Company posts the create form and finds the new id in the grid by its unique name.
            var data = new RootData(Site.LogOn()).Company();
            Site site = data.Site;
            string renamed = Site.Unique("Empresa");

            Site.Response edit = site.Get("/Company/Edit/" + data.CompanyId);
            // The edit form reuses the create fields with Id set to the record and Status changed
            // from "0" to "1".
            Site.Response saved = site.Post("/Company/Edit/" + data.CompanyId, RootData.With(data.CompanyForm(renamed), "Id", data.CompanyId.ToString(), "Status", "1"));

            Assert.Contains("value=\"" + data.CompanyName + "\"", edit.Body);
            Assert.Equal(302, saved.Status);
            Assert.Contains(renamed, data.Search("Company", renamed));
            // The list answers Text/Value pairs, and the new name must sit next to this company's
            // id.
            Assert.Contains("\"Text\":\"" + renamed + "\",\"Value\":" + data.CompanyId, site.Post("/Company/GetCompanies").Body);

            // Delete answers the literal body "true". After it the grid no longer lists the name.
            Assert.Equal("true", site.Post("/Company/Delete", RootData.Form("id", data.CompanyId.ToString())).Body);
            Assert.DoesNotContain(renamed, data.Search("Company", renamed));
        }

        [Fact]
        public void DailySaleLimitIsReportedForTheFirstCompany()
        {
            // This creates a company so at least one exists. Since which company comes first is
            // not controlled, only the field names are checked below.
            new RootData(Site.LogOn()).Company();

            Site.Response limit = Site.LogOn().Post("/Company/GetDailySaleLimitForCompany");

            Assert.Equal(200, limit.Status);
            foreach (string field in new[] { "\"Company\":", "\"Limit\":", "\"UsedLimit\":", "\"AvailableLimit\":", "\"UsedLimitPercentage\":" })
                Assert.Contains(field, limit.Body);
        }

        [Fact]
        public void CompanyRulesRefuseMissingNameBadPhoneAndBadEmail()
        {
            var data = new RootData(Site.LogOn());
            string name = Site.Unique("Empresa");

            // An empty name, a phone without dashes and a non-address e-mail in one post must show
            // all three messages.
            Site.Response refused = data.Site.Post("/Company/Create", RootData.With(data.CompanyForm(""), "Phone", "12345", "Email", "no-es-correo"));
            // Here only the phone is wrong; the name must still not be saved.
            Site.Response badPhone = data.Site.Post("/Company/Create", RootData.With(data.CompanyForm(name), "Phone", "12345"));

            Assert.Equal(200, refused.Status);
            Assert.Contains("Debes ingresar un nombre", refused.Body);
            Assert.Contains("Introduzca un teléfono válido ej. 809-765-4321.", refused.Body);
            Assert.Contains("Debes ingresar una dirección de correo electronico válida", refused.Body);
            Assert.Contains("Introduzca un teléfono válido", badPhone.Body);
            Assert.DoesNotContain(name, data.Search("Company", name));
        }
    }
}
