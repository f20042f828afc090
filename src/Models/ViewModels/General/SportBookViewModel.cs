/*
 * Backs the sportbook form with contact details, limits and a status byte. Each selectable
 * reference (status, commission profile, value payment profile, company, storing center, route)
 * pairs an id with a string-keyed list. Maximum and LottoMaximum are decimal and LottoExchangeUnit
 * is double.
 */
using System;
using System.Collections.Generic;
using System.Web;
using BrineRia.Model;

namespace Gambling.Models.ViewModels.General
{
    public class SportBookViewModel
    {
        /// <summary>
        /// Status is a byte while StatusList is keyed by strings, so the selected key must parse
        /// into 0 to 255.
        /// </summary>
        public Byte Status { get; set; }
        public Dictionary<string, string> StatusList { get; set; }
        public int SportBookId { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string Contact { get; set; }
        public string Email { get; set; }
        public int CommissionProfileId { get; set; }
        public Dictionary<string, string> CommissionProfileList { get; set; }
        public int ValuePaymentProfileId { get; set; }
        public Dictionary<string, string> ValuePaymentProfileList { get; set; }
        public decimal Maximum { get; set; }
        public decimal LottoMaximum { get; set; }
        public int CompanyId { get; set; }
        public Dictionary<string, string> CompanyList { get; set; }
        public int StoringCenterId { get; set; }
        public Dictionary<string, string> StoringCenterList { get; set; }
        public int RouteId { get; set; }
        public Dictionary<string, string> RouteList { get; set; }
        public double LottoExchangeUnit { get; set; }
    }
}
