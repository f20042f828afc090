/*
 * Carries one user account between the account controllers and views. It holds login data, role
 * choices, sales limits and ids for the company, sport book, storing center, terminal and
 * profiles, each beside a string-to-string dictionary of options. The class does no checks of its
 * own. Nothing here compares Password with ConfirmPassword or TokenPin with ConfirmTokenPin.
 */
namespace Gambling.ViewModels {
    using System;
    using System.Web.Security;
    using Gambling.Models.ViewModels.Lottery;
    using System.Collections.Generic;

    public class AccountViewModel {
        /// <summary>
        /// Retentions starts as an empty list, so callers can add to it without a null check. Every
        /// other list, array and dictionary stays null until it is set.
        /// </summary>
        public AccountViewModel() {
            Retentions = new List<UserBetTypeRetentionViewModel>();
        }

        public string UserName { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
        public string TokenPin { get; set; }
        public string ConfirmTokenPin { get; set; }
        public int PasswordLength { get; set; }
        public bool IsOnline { get; set; }
        public bool ForceOTP { get; set; }
        /// <summary>
        /// DateTime properties that are never set read as DateTime.MinValue.
        /// </summary>
        public DateTime LastActivityDate { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastLoginDate { get; set; }

        /// <summary>
        /// AvalaibleRoles holds every role offered and SelectedRoles the chosen subset; nothing
        /// here checks that one is contained in the other.
        /// </summary>
        public String[] AvalaibleRoles { get; set; }
        public String[] SelectedRoles { get; set; }

        public string Name { get; set; }
        public byte Status { get; set; }
        public bool ForeignSaler { get; set; }
        public decimal MaximumSales { get; set; }
        public decimal LottoMaximum { get; set; }

        /// <summary>
        /// Each id and each dictionary is a separate property, and nothing in this class checks
        /// that an id is among its list's keys.
        /// </summary>
        public int CompanyId { get; set; }
        public Dictionary<string, string> CompaniesList { get; set; }

        public int SportBookId { get; set; }
        public Dictionary<string, string> StoringCenterList { get; set; }

        public int StoringCenterId { get; set; }
        public Dictionary<string, string> SportBooksList { get; set; }

        public int TerminalId { get; set; }
        public Dictionary<string, string> TerminalsList { get; set; }

        public int Id { get; set; }

        /// <summary>
        /// The profile ids are nullable, so they can hold no selection, while the plain int ids
        /// above default to 0.
        /// </summary>
        public int? CommissionProfileId { get; set; }
        public Dictionary<string, string> CommissionProfileList { get; set; }

        public int? ValuePaymentProfileId { get; set; }
        public Dictionary<string, string> ValuePaymentProfileList { get; set; }

        public int? LimitBetTypeProfileId { get; set; }
        public Dictionary<string, string> LimitBetTypeProfileList { get; set; }

        public double LottoHoldbackPercentage { get; set; }

        public List<UserBetTypeRetentionViewModel> Retentions { get; set; }
    }
}
