namespace Gambling.Models.EntitiesHelpers
{
    public static class BetCompatibilityHelper
    {
        /// <summary>
        /// A compatibility pairs two bet types, stored either way round, so it relates to a bet
        /// type found on either side.
        /// </summary>
        public static bool IsRelatedTo(BetCompatibility Compatibility, int BetTypeId)
        {
            return Compatibility.MasterBetType.Id == BetTypeId || Compatibility.SlaveBetType.Id == BetTypeId;
        }
    }
}
