using System.Collections.Generic;

namespace Gambling.Models.ViewModels.General
{
    /// <summary>
    /// Quick registration of a sportbook with its terminal and its seller user. The members are
    /// named as in SportBookViewModel, TerminalViewModel and AccountViewModel, which are mapped
    /// from this one by name.
    /// </summary>
    public class RegisterSportbookViewModel
    {
        public int SportBookId { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string Contact { get; set; }
        public string Email { get; set; }
        public byte Status { get; set; }
        public Dictionary<string, string> StatusList { get; set; }
        public int CompanyId { get; set; }
        public Dictionary<string, string> CompanyList { get; set; }
        public int StoringCenterId { get; set; }
        public Dictionary<string, string> StoringCenterList { get; set; }
        public int RouteId { get; set; }
        public Dictionary<string, string> RouteList { get; set; }
        public int TerminalId { get; set; }
        public string Serial { get; set; }
        public int TerminalModelId { get; set; }
        public Dictionary<string, string> TerminalModelList { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
    }
}
