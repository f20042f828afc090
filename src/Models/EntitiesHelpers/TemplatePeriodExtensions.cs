namespace Gambling.Models.EntitiesHelpers
{
    public static class TemplatePeriodExtensions
    {
        /// <summary>
        /// A new template period for the same bet type period with the same values. Template,
        /// status and tracking data are left for the caller to set.
        /// </summary>
        public static TemplatePeriod DuplicateField(TemplatePeriod Field)
        {
            return new TemplatePeriod
            {
                BetTypePeriod = Field.BetTypePeriod,
                AddToLocalMaleScore = Field.AddToLocalMaleScore,
                AddToLocalFemaleScore = Field.AddToLocalFemaleScore,
                AddToVisitorMaleScore = Field.AddToVisitorMaleScore,
                AddToVisitorFemaleScore = Field.AddToVisitorFemaleScore,
                IsInteger = Field.IsInteger
            };
        }
    }
}
