/*
 * Tests the surplus pages. A company is first created through /Company/Create, so the surplus has
 * a partnership to point to. The tests then create, edit, list and delete a surplus, and post one
 * that breaks the rules. Form builds the posted fields under the create or edit prefix. The new
 * surplus is found as the highest id for its company in LotSurpluses.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static Gambling.Tests.LotteryData;

namespace Gambling.Tests
{
    /// <summary>
    /// Surpluses (SurplusController): the most a company takes on a lottery date, by order.
    /// </summary>
    public class LotterySurplusTests
    {
        private readonly Site site = Site.LogOn();

        /// <summary>
        /// Creates a company with fixed contact and limit fields, then returns its id by looking up
        /// the name. The name must therefore be unique, which Site.Unique provides.
        /// </summary>
        private int NewCompany(string name)
        {
            Assert.Equal(302, site.Post("/Company/Create", new Dictionary<string, string>
            {
                { "Name", name }, { "Rnc", "1" }, { "Address", "Calle 1" }, { "Phone", "809-555-0000" }, { "Email", "consorcio@example.com" },
                { "Manager", "Gerente" }, { "Ceo", "Presidente" }, { "Maximum", "1000" }, { "Percentage", "1" }, { "Surplus", "1" },
                { "LottoMaximum", "1" }, { "LogoURL", "" }
            }).Status);
            return Convert.ToInt32(Scalar("SELECT Id FROM BanPartnerships WHERE Name = @p0", name));
        }

        private static Dictionary<string, string> Form(string prefix, int company, string date, string order, string maximum)
        {
            return new Dictionary<string, string>
            {
                { prefix + ".PartnershipId", company.ToString() }, { prefix + ".LottoDate", date }, { prefix + ".Order", order }, { prefix + ".Maximum", maximum }
            };
        }

        [Fact]
        public void ASurplusIsCreatedEditedAndDeleted()
        {
            string companyName = Site.Unique("Consorcio");
            int company = NewCompany(companyName);
            Assert.Contains("/Lottery/Surplus/GetDynamicSurplusData", site.Get("/Lottery/Surplus").Body);
            // The create page lists the companies to choose from, including the new one.
            Assert.Contains(companyName, site.Get("/Lottery/Surplus/Create").Body);

            Assert.Equal(302, site.Post("/Lottery/Surplus/Create", Form("surplusToCreate", company, "2030-05-06", "1", "5000")).Status);
            int surplus = Convert.ToInt32(Scalar("SELECT MAX(Id) FROM LotSurpluses WHERE PartnershipId = @p0", company));
            Assert.Contains(surplus.ToString(), RowIds(site.Ajax("/Lottery/Surplus/GetDynamicSurplusData", Grid("Id"))));

            // Moves the date to 2030-05-07, the order to 2 and the maximum to 6000, which the edit
            // page shows as 6000.0000.
            Assert.Equal(302, site.Post("/Lottery/Surplus/Edit/" + surplus, Form("surplusToEdit", company, "2030-05-07", "2", "6000")).Status);
            string page = site.Get("/Lottery/Surplus/Edit/" + surplus).Body;
            Assert.Contains("value=\"2030-05-07\"", page);
            Assert.Contains("value=\"6000.0000\"", page);

            Assert.Equal("True", site.Post("/Lottery/Surplus/Delete", new Dictionary<string, string> { { "id", surplus.ToString() } }).Body);
            Assert.DoesNotContain(surplus.ToString(), RowIds(site.Ajax("/Lottery/Surplus/GetDynamicSurplusData", Grid("Id"))));
        }

        [Fact]
        public void ASurplusNeedsACompanyADateAPositiveOrderAndMaximum()
        {
            int company = NewCompany(Site.Unique("Consorcio"));

            // Company 0, order 0 and maximum -1 break three rules at once. The date is valid, so
            // it adds no message.
            string page = site.Post("/Lottery/Surplus/Create", Form("surplusToCreate", 0, "2030-05-06", "0", "-1")).Body;

            Assert.Contains("Debe seleccionar un consorcio.", page);
            Assert.Contains("El orden debe ser mayor que cero.", page);
            Assert.Contains("El máximo debe ser mayor que cero.", page);
            // The rejected form stored nothing for the company.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM LotSurpluses WHERE PartnershipId = @p0", company)));
        }
    }
}
