/*
 * Plain data holder for a company's name, contact and management details, money limits, a
 * percentage, a logo URL and a byte status, with no logic of its own.
 */
using System.Web;
using Gambling.Models;
using System.ComponentModel.DataAnnotations;

namespace Gambling.ViewModels
{
    public class CompanyViewModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Rnc { get; set; }
        public string Manager { get; set; }
        public string Ceo { get; set; }
        public decimal Maximum { get; set; }
        public double Percentage { get; set; }
        public string LogoURL { get; set; }
        public decimal Surplus { get; set; }
        public decimal LottoMaximum { get; set; }
        public byte Status { get; set; }

        /// <summary>
        /// Nothing is set here, so the strings start null and the numeric fields start at zero.
        /// </summary>
        public CompanyViewModel()
        {            
        }
    }
}
