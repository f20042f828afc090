/*
 * Holds the fields of one bet template for its edit form, together with option dictionaries for
 * the drop-downs. It also carries LatestInserted, a list of BetTemplate models.
 */
namespace Gambling.ViewModels {
    using System.Collections.Generic;
    using Gambling.Models;

    public class BetTemplateViewModel {
        public int Code { get; set; }
        public int SportNomialCode { get; set; }
        public int BetTypeCode { get; set; }
        /// <summary>
        /// The four counts are shorts, while their matching values are doubles.
        /// </summary>
        public short ForeignMale { get; set; }
        public short ForeignFemale { get; set; }
        public double ForeignValueMale { get; set; }
        public double ForeignValueFemale { get; set; }
        public short LocalMale { get; set; }
        public short LocalFemale { get; set; }
        public double LocalValueMale { get; set; }
        public double LocalValueFemale { get; set; }
        public int SportNomialSportCode { get; set; }

        /// <summary>
        /// Dictionary keys are strings, whereas the selected codes above are ints.
        /// </summary>
        public Dictionary<string, string> BetTypes { get; set; }
        public Dictionary<string, string> SportNomials { get; set; }
        public Dictionary<string, string> SportsList { get; set; }
        public List<BetTemplate> LatestInserted { get; set; }
    }
}
