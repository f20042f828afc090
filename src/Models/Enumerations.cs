namespace Gambling.Models
{
    public static class Enumerations
    {
        /// <summary>
        /// What a bet type is placed on: a team or a player.
        /// </summary>
        public enum EntityType
        {
            Team,
            Player
        }
    }
}
