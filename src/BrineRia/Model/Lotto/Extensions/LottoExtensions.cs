using System;
using System.Collections.Generic;

namespace BrineRia.Model.Lotto.Extensions
{
    public static class LottoExtensions
    {
        /// <summary>
        /// Spanish names of the lottery bet statuses, by status value.
        /// </summary>
        public static readonly IDictionary<EBetItemStatus, string> BetItemStatusNames = new Dictionary<EBetItemStatus, string>
        {
            { EBetItemStatus.Pending, "Pendiente" },
            { EBetItemStatus.Winner, "Ganador" },
            { EBetItemStatus.Loser, "Perdedor" },
            { EBetItemStatus.Void, "Anulado" },
            { EBetItemStatus.Paid, "Pagado" }
        };

        /// <summary>
        /// Spanish names of the additional information a lottery ticket carries, by
        /// Bet.AdditionalInfoId; 0 means none.
        /// </summary>
        public static readonly IDictionary<int, string> BetAdditionalInfoNames = new Dictionary<int, string>
        {
            { 0, "Ninguna" }
        };

        public static string StatusToString(this Bet Source)
        {
            return StatusName(Source.Status);
        }

        public static string StatusToString(this BetDetail Source)
        {
            return Source.Status.HasValue ? StatusName(Source.Status.Value) : string.Empty;
        }

        public static string AdditionalInfoToString(this Bet Source)
        {
            string Name;
            return BetAdditionalInfoNames.TryGetValue(Source.AdditionalInfoId, out Name) ? Name : Source.AdditionalInfoId.ToString();
        }

        /// <summary>
        /// "Abierta" while today's close time of the lottery has not passed, "Cerrada" after it,
        /// and "No juega hoy" when the lottery has no draw today.
        /// </summary>
        public static string GetCloseStatus(this Lottery Source)
        {
            TimeSpan? CloseTime = GetCloseTime(Source, DateTime.Now.DayOfWeek);
            if (!CloseTime.HasValue)
                return "No juega hoy";
            return DateTime.Now.TimeOfDay < CloseTime.Value ? "Abierta" : "Cerrada";
        }

        public static TimeSpan? GetCloseTime(this Lottery Source, DayOfWeek Day)
        {
            switch (Day)
            {
                case DayOfWeek.Monday: return Source.CloseTimeMon;
                case DayOfWeek.Tuesday: return Source.CloseTimeTue;
                case DayOfWeek.Wednesday: return Source.CloseTimeWed;
                case DayOfWeek.Thursday: return Source.CloseTimeThu;
                case DayOfWeek.Friday: return Source.CloseTimeFri;
                case DayOfWeek.Saturday: return Source.CloseTimeSat;
                default: return Source.CloseTimeSun;
            }
        }

        private static string StatusName(int Status)
        {
            string Name;
            return BetItemStatusNames.TryGetValue((EBetItemStatus)Status, out Name) ? Name : Status.ToString();
        }
    }
}
