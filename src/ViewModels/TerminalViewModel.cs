/*
 * Carries one terminal between its controllers and views. It holds the device's MAC address and
 * serial number, its status, and sales limits. It also holds ids for maker, model, company, sport
 * book, storing center and profiles, each beside a string-to-string dictionary of options.
 */
namespace Gambling.ViewModels {
    using System.Collections.Generic;

    public class TerminalViewModel {
        public string Mac { get; set; }
        public int TerminalId { get; set; }
        public string Serial { get; set; }

        /// <summary>
        /// List keys are strings, while the selected ids are ints, so a chosen key must parse to an
        /// int.
        /// </summary>
        public Dictionary<string, string> TerminalMakerList { get; set; }
        public int TerminalMakerId { get; set; }

        public Dictionary<string, string> TerminalModelList { get; set; }
        public int TerminalModelId { get; set; }

        public byte Status { get; set; }

        public Dictionary<string, string> CompanyList { get; set; }
        public int CompanyId { get; set; }

        public Dictionary<string, string> SportBookList { get; set; }
        public int SportBookId { get; set; }

        public Dictionary<string, string> StoringCenterList { get; set; }
        public int StoringCenterId { get; set; }

        public Dictionary<string, string> CommissionProfileList { get; set; }
        /// <summary>
        /// The profile ids are nullable, so a terminal can have no profile of each kind; the other
        /// ids default to 0.
        /// </summary>
        public int? CommissionProfileId { get; set; }

        public Dictionary<string, string> ValuePaymentProfileList { get; set; }
        public int? ValuePaymentProfileId { get; set; }

        public Dictionary<string, string> LimitBetTypeProfileList { get; set; }
        public int? LimitBetTypeProfileId { get; set; }

        public Dictionary<string, string> TerminalStatusList { get; set; }
        public decimal Maximum { get; set; }

        /// <summary>
        /// LottoMaximumOffLine is a limit kept separate from LottoMaximum, and nothing here relates
        /// the two.
        /// </summary>
        public decimal LottoMaximum { get; set; }
        public decimal LottoMaximumOffLine { get; set; }

        /// <summary>
        /// The flags default to false when they are not set.
        /// </summary>
        public bool UseDetailedReport { get; set; }
        public bool ShowReceiptLogo { get; set; }
        public bool IsIndependent { get; set; }
    }
}
