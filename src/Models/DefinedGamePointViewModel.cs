/*
 * Holds form data for creating or editing a defined game point: its scalar values, the chosen
 * period and division ids, and a string dictionary of period choices for a picker.
 */
using System.Collections.Generic;

namespace Gambling.Models {
    public class DefinedGamePointViewModel {
        public int Id { get; set; }
        public short BasePrice { get; set; }
        public double BasePoints { get; set; }
        public byte Type { get; set; }
        public Dictionary<string, string> BetTypePeriodList { get; set; }
        /// <summary>
        /// Selected period; the service's add and update methods take this id as a separate
        /// argument.
        /// </summary>
        public int BetTypePeriodId { get; set; }
        public double PointsTotal { get; set; }
        public short PriceUnder { get; set; }
        public short PriceOver { get; set; }
        public byte Status { get; set; }

        public int DivisionId { get; set; }
    }
}
