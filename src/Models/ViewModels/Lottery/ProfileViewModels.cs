/*
 * View models for commission, value payment and bet type limit profiles. Each kind has a create
 * model that holds only the new profile's name and an edit model that pairs the profile's name
 * with its list of detail DTOs; a last model gives one user's retention percentage for one bet
 * type.
 */
using System.Collections.Generic;
using BrineRia.Model.Lotto;

namespace Gambling.Models.ViewModels.Lottery
{
    public class CommissionProfileCreateViewModel
    {
        /// <summary>
        /// The create models call the name Profile and the edit models call it ProfileName, so
        /// model binding by name fills only the one that matches what the form posts.
        /// </summary>
        public string Profile { get; set; }
    }

    public class CommissionEditViewModel
    {
        public string ProfileName { get; set; }
        public List<LotteryCommissionDetailDTO> Details { get; set; }
    }

    public class ValuePaymentProfileCreateViewModel
    {
        public string Profile { get; set; }
    }

    public class ValuePaymentEditViewModel
    {
        public string ProfileName { get; set; }
        public List<ValuePaymentProfileDetailDTO> Details { get; set; }
    }

    public class LimitBetTypeProfileCreateViewModel
    {
        public string Profile { get; set; }
    }

    public class LimitBetTypeEditViewModel
    {
        public string ProfileName { get; set; }
        public List<LimitBetTypeProfileDetailDTO> Details { get; set; }
    }

    /// <summary>
    /// The share a user retains of the sales of one lottery bet type.
    /// </summary>
    public class UserBetTypeRetentionViewModel
    {
        public int Id { get; set; }
        public int BetTypeId { get; set; }
        public string BetTypeName { get; set; }
        public decimal Percentage { get; set; }
    }
}
