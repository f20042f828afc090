/*
 * Maps a GamePublicationStatus to its Spanish display label.
 */
using static Gambling.Models.Constants;

namespace Gambling.Helpers
{
    public static class GameStatusHelper
    {
        public static string ParseStatus(GamePublicationStatus status)
        {
            switch (status)
            {
                case GamePublicationStatus.Private:
                    return "Privado";
                case GamePublicationStatus.Public:
                    return "Público";
                // Any value other than Public, including an undefined cast value, shows as
                // Privado, the same as Private.
                default:
                    return "Privado";
            }
        }
    }
}
