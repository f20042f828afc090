namespace Gambling.Models.EntitiesHelpers
{
    public static class BetTemplateFieldHelper
    {
        /// <summary>
        /// A new field with the same values. Bet type, template, status and tracking data are
        /// left for the caller to set.
        /// </summary>
        public static BetTemplatesField DuplicateField(BetTemplatesField Field)
        {
            return new BetTemplatesField
            {
                LocalMale = Field.LocalMale,
                LocalFemale = Field.LocalFemale,
                ForeignMale = Field.ForeignMale,
                ForeignFemale = Field.ForeignFemale,
                LocalValueMale = Field.LocalValueMale,
                LocalValueFemale = Field.LocalValueFemale,
                ForeignValueMale = Field.ForeignValueMale,
                ForeignValueFemale = Field.ForeignValueFemale,
                LocalMaleScore = Field.LocalMaleScore,
                LocalFemaleScore = Field.LocalFemaleScore,
                VisitorMaleScore = Field.VisitorMaleScore,
                VisitorFemaleScore = Field.VisitorFemaleScore,
                LocalOverMale = Field.LocalOverMale,
                LocalOverFemale = Field.LocalOverFemale,
                VisitorOverMale = Field.VisitorOverMale,
                VisitorOverFemale = Field.VisitorOverFemale,
                LocalUnderMale = Field.LocalUnderMale,
                LocalUnderFemale = Field.LocalUnderFemale,
                VisitorUnderMale = Field.VisitorUnderMale,
                VisitorUnderFemale = Field.VisitorUnderFemale,
                GlobalScore = Field.GlobalScore,
                PriceOver = Field.PriceOver,
                PriceUnder = Field.PriceUnder,
                PropositionPrice = Field.PropositionPrice
            };
        }

        /// <summary>
        /// Templates are keyed on their default field: two default fields are the same when the
        /// values that define the base line (the favourite's price, spread and score, the total
        /// and its prices, the proposition price) are equal. A null field equals nothing.
        /// </summary>
        public static bool EqualsAsDefaultField(this BetTemplatesField Field, BetTemplatesField Other)
        {
            if (Field == null || Other == null)
                return false;
            return Field.LocalMale == Other.LocalMale
                && Field.LocalValueMale == Other.LocalValueMale
                && Field.LocalMaleScore == Other.LocalMaleScore
                && Field.LocalOverMale == Other.LocalOverMale
                && Field.LocalUnderMale == Other.LocalUnderMale
                && Field.GlobalScore == Other.GlobalScore
                && Field.PriceOver == Other.PriceOver
                && Field.PriceUnder == Other.PriceUnder
                && Field.PropositionPrice == Other.PropositionPrice;
        }
    }
}
