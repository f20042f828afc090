using System.Collections.Generic;
using System.Linq;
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
        /// The lottery bet statuses as Spanish name and status value, for a filter list. With
        /// IncludeAll the list starts with "Todos" and an empty value, which filters nothing.
        /// </summary>
        public static Dictionary<string, string> GetBetItemStatus(bool IncludeAll)
        {
            var Statuses = new Dictionary<string, string>();
            if (IncludeAll)
                Statuses.Add("Todos", string.Empty);
            foreach (var Status in LottoExtensions.BetItemStatusNames.OrderBy(Pair => (int)Pair.Key))
                Statuses.Add(Status.Value, ((int)Status.Key).ToString());
            return Statuses;
        }

        /// <summary>
        /// The additional information a lottery ticket can carry, as Spanish name and id.
        /// </summary>
        public static Dictionary<string, string> GetLotteryBetAdditionalInfos()
        {
            return LottoExtensions.BetAdditionalInfoNames.OrderBy(Pair => Pair.Key)
                .ToDictionary(Pair => Pair.Value, Pair => Pair.Key.ToString());
        }
    }
}
