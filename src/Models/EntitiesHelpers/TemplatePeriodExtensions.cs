namespace Gambling.Models.EntitiesHelpers
{
    public static class TemplatePeriodExtensions
    {
        /// <summary>
        /// A new template period for the same bet type period with the same values. Template,
        /// status and tracking data are left for the caller to set.
        /// </summary>
        public static TemplatePeriod DuplicateField(TemplatePeriod Period)
        {
            return new TemplatePeriod
            {
                BetTypePeriod = Period.BetTypePeriod,
                AddToLocalMaleScore = Period.AddToLocalMaleScore,
                AddToLocalFemaleScore = Period.AddToLocalFemaleScore,
                AddToVisitorMaleScore = Period.AddToVisitorMaleScore,
                AddToVisitorFemaleScore = Period.AddToVisitorFemaleScore,
                IsInteger = Period.IsInteger
            };
        }
    }
}
