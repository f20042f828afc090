using System.Collections.Generic;
using System.Linq;
using BrineRia.Model;
using BrineRia.Model.Lotto.Extensions;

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

        /// <summary>
        /// Lottery bet statuses by Spanish name; the voided status only when IncludeVoided.
        /// </summary>
        public static Dictionary<string, int> GetBetItemStatus(bool IncludeVoided)
        {
            return LottoExtensions.BetItemStatusNames
                .Where(Status => IncludeVoided || Status.Key != EBetItemStatus.Void)
                .ToDictionary(Status => Status.Value, Status => (int)Status.Key);
        }

        /// <summary>
        /// Additional informations of lottery tickets by Spanish name.
        /// </summary>
        public static Dictionary<string, int> GetLotteryBetAdditionalInfos()
        {
            return LottoExtensions.BetAdditionalInfoNames.ToDictionary(Info => Info.Value, Info => Info.Key);
        }
    }
}
