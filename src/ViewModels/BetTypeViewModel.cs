/*
 * Holds one bet type for its edit form: names and codes, the individual and global flags, and the
 * calculation settings. These come with option dictionaries for each drop-down. Proposition player
 * types are multi-select.
 */
namespace Gambling.ViewModels {
    using System.Collections.Generic;
    using BrineRia.Model;
    using Gambling.Models;

    public class BetTypeViewModel {
        /// <summary>
        /// Nullable, so a bet type can have no parent.
        /// </summary>
        public int? ParentBetTypeId { get; set; }

        public Dictionary<string, string> BetTypesList { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string Shortcut { get; set; }

        public string POSCode { get; set; }

        public bool UseIndividualScore { get; set; }

        public bool UseIndividualSpread { get; set; }

        public bool UseIndividualPrice { get; set; }

        public bool UseIndividualPriceOver { get; set; }

        public bool UseIndividualPriceUnder { get; set; }

        public bool UseGlobalScore { get; set; }

        public bool UseGlobalPriceOver { get; set; }

        public bool UseGlobalPriceUnder { get; set; }

        public Enumerations.EntityType EntityType { get; set; }

        public decimal Maximum { get; set; }
        public bool Teasers { get; set; }

        public bool AppliesToTotals { get; set; }

        public bool BoughtPoints { get; set; }

        public int PeriodCode { get; set; }
        

        #region Calculation

        /// <summary>
        /// The calculation lists use string keys, but the selections they feed are an int
        /// (CalcBaseScore) and bytes (CalcTargetScore, CalcOperator), so a chosen key must parse to
        /// a value that fits its property.
        /// </summary>
        public Dictionary<string, string> PeriodsList { get; set; }

        public int CalcBaseScore { get; set; }

        public Dictionary<string, string> BaseScoreList { get; set; }

        public bool CalcBaseScoreBetModifier { get; set; }

        public bool CalcBaseScoreOverScore { get; set; }

        /// <summary>
        /// A byte, so only 0 to 255 fit here; the same limit applies to CalcOperator, Status and
        /// DisplayOrder.
        /// </summary>
        public byte CalcTargetScore { get; set; }

        public Dictionary<string, string> TargetScoreList { get; set; }

        public bool CalcTargetScoreBetModifier { get; set; }

        public bool CalcTargetScoreOverScore { get; set; }

        public byte CalcOperator { get; set; }

        public Dictionary<string, string> BetTypeOperatorList { get; set; }

        public Dictionary<string, string> ParentBetTypeList { get; set; }

        public bool CalcVoidOnTied { get; set; }

        public byte Status { get; set; }

        public bool IsStandard { get; set; }

        public bool UsePropositionPrice { get; set; }

        #endregion

        #region Proposition

        /// <summary>
        /// Unlike the other lists, this one is keyed by int. SelectedPlayerTypes holds any number
        /// of those keys, which allows several choices at once.
        /// </summary>
        public Dictionary<int, string> PlayerTypesList { get; set; }
        public List<int> SelectedPlayerTypes { get; set; }

        #endregion

        public byte DisplayOrder { get; set; }
    }
}
