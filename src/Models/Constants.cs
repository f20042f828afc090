/*
 * Holds the shared codes of a betting and lottery back office: role and report-folder names, the
 * byte or int status enums stored on entities, and builders that turn those codes into Spanish
 * labels. Each Get...s method builds a new Dictionary on every call, keyed by the code's decimal
 * string, such as "2". The Get...Description methods index one of those dictionaries and return an
 * empty string when the code has no entry. An extension method on BetDetail combines a bet type's
 * name with its mode label. StoringCenterEnabledReports is the only value read from outside, from
 * application settings.
 */
using System.Collections.Generic;
using System.Configuration;
using BrineRia.Model;

namespace Gambling.Models
{
    public static class Constants
    {
        /// <summary>
        /// Like every const here, these strings are copied into calling code at compile time, so
        /// changing one takes effect only after those callers are rebuilt; both end in an
        /// underscore.
        /// </summary>
        public const string LineAvailableBetKey = "AvailableBet_";
        public const string LineAvailableBetFieldKey = "Field_";

        /// <summary>
        /// Folder names keep spaces and accented letters, as in the machines folder, so any path or
        /// comparison built from them must keep those characters exactly.
        /// </summary>
        public const string GeneralReportFolder = "Generales";
        public const string SportsReportFolder = "Apuestas Deportivas";
        public const string LotteryReportFolder = "Loteria";
        public const string MachinesReportFolder = "Máquinas Tragamonedas";
        public const string RechargeReportFolder = "Recargas";

        /// <summary>
        /// The sports block has five roles (admin, assistant, salesman, installer, reporter). The
        /// lottery block repeats those and adds partnership, storing center and support. The
        /// recharge block has only admin, reporter, partnership, storing center and support.
        /// </summary>
        public const string SportsAdminRole = "Administrador Deportivas";
        public const string SportsAssistantRole = "Asistente Deportivas";
        public const string SportsSalesmanRole = "Vendedor Deportivas";
        public const string SportsInstallerRole = "Instalador Deportivas";
        public const string SportsReporterRole = "Reportes Deportivas";

        public const string LotteryAdminRole = "Administrador Loterias";
        public const string LotteryAssistantRole = "Asistente Loterias";
        public const string LotterySalesmanRole = "Vendedor Loterias";
        public const string LotteryInstallerRole = "Instalador Loterias";
        public const string LotteryReporterRole = "Reportes Loterias";
        public const string LotteryPartnershipRole = "Consorcio Loterias";
        public const string LotteryStoringCenterRole = "Centro de Acopio Loterias";
        public const string LotterySupportRole = "Soporte Loterias";

        public const string RechargeAdminRole = "Administrador Recargas";
        public const string RechargeReporterRole = "Reportes Recargas";
        public const string RechargePartnershipRole = "Consorcio Recargas";
        public const string RechargeStoringCenterRole = "Centro de Acopio Recargas";
        public const string RechargeSupportRole = "Soporte Recargas";

        /// <summary>
        /// Status byte of a soft-deleted record.
        /// </summary>
        public const byte InactiveRecordStatus = 0;

        /// <summary>
        /// This is read and split once, while the class's static fields are initialized. Entries
        /// are not trimmed, so a setting of "a, b" yields "a" and " b" with a leading space. A
        /// missing key gives null, and Split on null makes the type initializer throw.
        /// </summary>
        public static string[] StoringCenterEnabledReports = ConfigurationManager.AppSettings["Application.StoringCenterEnabledReports"].Split(',');

        /// <summary>
        /// Most status enums here use 0 for a deleted record, the same value as
        /// InactiveRecordStatus, and 1 for active. GameStatus is the exception, with Active at 3.
        /// </summary>
        public enum TeamStatus : byte
        {
            Deleted = 0,
            Active = 1,
        }

        public enum PlayerStatus : byte
        {
            Deleted = 0,
            Active = 1,
        }

        public enum SportStatus : byte
        {
            Deleted = 0,
            Active = 1,
        }

        public enum DivisionStatus : byte
        {
            Deleted = 0,
            Active = 1,
        }

        /// <summary>
        /// The members after Proposition are aliases, not new codes. Period equals PeriodPoints
        /// (1), Runs equals GameRuns (3), PropositionResult equals Proposition (9), and so on, so
        /// both names store and compare as the same byte.
        /// </summary>
        public enum GameDetailType : byte
        {
            PeriodPoints = 1,
            GameHits = 2,
            GameRuns = 3,
            GameErrors = 4,
            PlayerHitsRunsErrors = 5,
            PlayerPoints = 6,
            GameHomeruns = 7,
            PlayerHomerunsRunsErrors = 8,
            Proposition = 9,
            Period = PeriodPoints,
            Runs = GameRuns,
            PlayerPeriod = PlayerPoints,
            PropositionResult = Proposition,
            Hits = GameHits,
            Errors = GameErrors,
            Homeruns = GameHomeruns
        }

        /// <summary>
        /// How a bet type resolves a tie or a series; stored as one byte on the bet type.
        /// </summary>
        public enum BetTypeMode : byte
        {
            NoSpecialTiedRelevancy = 0,
            TiedRelevancy_Spread_Picked = 1,
            TiedRelevancy_Visitor_Picked = 2,
            Continue_Series_Even = 3,
            Continue_Series_Odd = 4,
            Null_Series = 5
        }

        /// <summary>
        /// Game codes skip 1 and 2: Active is 3 and Closed is 4. GetGameStatuses labels only these
        /// two, so Deleted (0) has no label.
        /// </summary>
        public enum GameStatus : byte
        {
            Deleted = 0,
            Active = 3,
            Closed = 4
        }

        public enum GamePlayerStatus : byte
        {
            Deleted = 0,
            Active = 1,
            Cancelled = 2,
            /// <summary>
            /// Cancel is only another name for Cancelled; both are 2.
            /// </summary>
            Cancel = Cancelled
        }

        public enum SportBookStatus : byte
        {
            Deleted = 0,
            Active = 1,
            Blocked = 2,
        }

        /// <summary>
        /// Voided, Void and Canceled are three names for 0. GetBetStatuses labels 0 once, as
        /// Anulado, and gives New (5) no label, so GetBetStatusDescription(5) returns an empty
        /// string.
        /// </summary>
        public enum BetStatus : byte
        {
            Voided = 0,
            Void = Voided,
            Canceled = Voided,
            Pending = 1,
            Winner = 2,
            Loser = 3,
            Paid = 4,
            /// <summary>
            /// A ticket still being written, not yet sold; grading leaves it alone.
            /// </summary>
            New = 5
        }

        /// <summary>
        /// Detail codes start at 1 and there is no 0 member. An uninitialized BetDetailStatus
        /// value, which is 0, therefore matches no name, unlike BetStatus, where 0 is Voided.
        /// </summary>
        public enum BetDetailStatus : byte
        {
            Pending = 1,
            Winner = 2,
            Loser = 3,
            Tied = 4,
            Null = 5
        }

        public enum BetTypePeriodStatus : byte
        {
            Deleted = 0,
            Active = 1,
        }

        /// <summary>
        /// The members are listed out of numeric order, but each has an explicit value, so moving
        /// lines does not change stored codes. Deleted (0) is left out of GetTerminalStatuses.
        /// </summary>
        public enum TerminalStatus : byte
        {
            Deleted = 0,
            Inactive = 2,
            Active = 1,
            Damaged = 3,
            Repaired = 4,
            WithoutPaper = 5
        }

        public enum GamblerStatus : byte
        {
            Deleted = 0,
            Active = 1,
        }

        /// <summary>
        /// Each descending choice is its ascending partner plus 3: OrderByNumbers 0 pairs with 3,
        /// OrderByQuantity 1 with 4, OrderByTotal 2 with 5.
        /// </summary>
        public enum CensusByNumberSorting : byte {
            OrderByNumbers = 0,
            OrderByQuantity = 1,
            OrderByTotal = 2,
            OrderByNumbersDesc = 3,
            OrderByQuantityDesc = 4,
            OrderByTotalDesc = 5,
        }

        public enum GameScoreType : byte
        {
            EntityTotalScore = 1, //Puntaje total del jugador/equipo
            EntityOppositeTotalScore = 2, //Puntaje total del jugador/equipo contrario
            TotalHitsRunsErrorsSum = 3, //Suma de hits + carreras + errores del equipo
            OppositeTotalHitsRunsErrorsSum = 4, //Suma de hits + carreras + errores del equipo contrario
            GameTotalScore = 5, //Puntaje total del juego
            TeamPeriodScore = 6, //Puntaje del equipo en una seccion determinada del juego
            OppositeTeamPeriodScore = 7, //Puntaje del equipo contrario en una seccion determinada del juego
            Zero = 8, //Cero
            TotalHomerunsRunsErrorsSum = 9, //Suma de homeruns + carreras + errores del equipo
            OppositeTotalHomerunsRunsErrorsSum = 10, //Suma de homeruns + carreras + errores del equipo contrario
            FirstToScore = 11, //Primero en anotar
            OppositeFirstToScore = 12, //Primero en anotar por el equipo contrario
            LastToScore = 13, //Ultimo en anotar
            OppositeLastToScore = 14, //Ultimo en anotar por el equipo contrario
            PredictedScore = 15, //Carreraje pronosticado
            PropositionScore = 16, //Propositions
            PropositionWinner = 17, //Equipo ganador de la propositions
            PropositionLoser = 18, //Equipo perdedor de la propositions
        }

        /// <summary>
        /// The keys are the mode bytes as decimal strings, "0" to "2". These are the keys that
        /// GetSportsBetDetailBetTypeDescription looks up with Source.Mode.ToString().
        /// </summary>
        public static Dictionary<string, string> GetSportsBetDetailModes()
        {
            Dictionary<string, string> items = new Dictionary<string, string>();

            items.Add(((byte)SportsBetDetailMode.Normal).ToString(), "Normal");
            items.Add(((byte)SportsBetDetailMode.LessThan).ToString(), "A mas de");
            items.Add(((byte)SportsBetDetailMode.GreaterThan).ToString(), "A menos de");

            return items;
        }

        /// <summary>
        /// Extension method on BetDetail. Normal mode (0) returns only the bet type's name. Any
        /// other mode appends " - " and that mode's label, so a bet type named X with Mode 1 gives
        /// "X - A mas de". There is no catch here, so a Mode with no dictionary entry makes the
        /// indexer throw, and so does a null BetType.
        /// </summary>
        public static string GetSportsBetDetailBetTypeDescription(this BetDetail Source)
        {
            if (Source.Mode == (byte)Constants.SportsBetDetailMode.Normal) return Source.BetType.Name;
            else return Source.BetType.Name + " - " + GetSportsBetDetailModes()[Source.Mode.ToString()];
        }

        /// <summary>
        /// Turns the int into its decimal string and indexes a freshly built dictionary. The bare
        /// catch swallows every failure, including KeyNotFoundException for codes such as 5 or -1,
        /// and returns an empty string instead.
        /// </summary>
        public static string GetBetStatusDescription(int statusCode)
        {
            try
            {
                return GetBetStatuses()[statusCode.ToString()];
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Labels five of the six bet codes. New is omitted, and the aliases Void and Canceled need
        /// no entries, since they share Voided's key "0". Adding either of them as well would
        /// repeat that key and make Add throw.
        /// </summary>
        public static Dictionary<string, string> GetBetStatuses()
        {
            Dictionary<string, string> items = new Dictionary<string, string>();

            items.Add(((byte)BetStatus.Pending).ToString(), "Pendiente");
            items.Add(((byte)BetStatus.Winner).ToString(), "Ganador");
            items.Add(((byte)BetStatus.Loser).ToString(), "Perdedor");
            items.Add(((byte)BetStatus.Voided).ToString(), "Anulado");
            items.Add(((byte)BetStatus.Paid).ToString(), "Pagado");

            return items;
        }

        /// <summary>
        /// All six sorting codes are labeled, keys "0" to "5", each ascending label followed by its
        /// descending form.
        /// </summary>
        public static Dictionary<string, string> GetCensusByNumberSortings()
        {
            Dictionary<string, string> items = new Dictionary<string, string>();

            items.Add(((byte)CensusByNumberSorting.OrderByNumbers).ToString(), "Numeros");
            items.Add(((byte)CensusByNumberSorting.OrderByQuantity).ToString(), "Cantidad");
            items.Add(((byte)CensusByNumberSorting.OrderByTotal).ToString(), "Total");
            items.Add(((byte)CensusByNumberSorting.OrderByNumbersDesc).ToString(), "Numeros descendente");
            items.Add(((byte)CensusByNumberSorting.OrderByQuantityDesc).ToString(), "Cantidad descendente");
            items.Add(((byte)CensusByNumberSorting.OrderByTotalDesc).ToString(), "Total descendente");

            return items;
        }

        /// <summary>
        /// Follows the same lookup as GetBetStatusDescription. Deleted (0) has no entry in
        /// GetTerminalStatuses, so it returns an empty string, as does any code above 5.
        /// </summary>
        public static string GetTerminalStatusDescription(int statusCode)
        {
            try
            {
                return GetTerminalStatuses()[statusCode.ToString()];
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Entries are added Active first, then Inactive, but the keys are still the byte values
        /// "1" and "2", so lookups do not depend on that order.
        /// </summary>
        public static Dictionary<string, string> GetTerminalStatuses()
        {
            Dictionary<string, string> items = new Dictionary<string, string>();

            items.Add(((byte)TerminalStatus.Active).ToString(), "Activa");
            items.Add(((byte)TerminalStatus.Inactive).ToString(), "Inactiva");
            items.Add(((byte)TerminalStatus.Damaged).ToString(), "Dañada");
            items.Add(((byte)TerminalStatus.Repaired).ToString(), "Reparada");
            items.Add(((byte)TerminalStatus.WithoutPaper).ToString(), "Sin Papel");

            return items;
        }

        public static Dictionary<string, string> GetGameStatuses()
        {
            Dictionary<string, string> items = new Dictionary<string, string>();

            items.Add(((byte)GameStatus.Active).ToString(), "Activo");
            items.Add(((byte)GameStatus.Closed).ToString(), "Cerrado");

            return items;
        }

        /// <summary>
        /// Returns an empty string for Deleted (0), which GetSportBookStatuses omits, and for any
        /// code other than 1 or 2.
        /// </summary>
        public static string GetSportBookStatusDescription(int statusCode)
        {
            try
            {
                return GetSportBookStatuses()[statusCode.ToString()];
            }
            catch
            {
                return string.Empty;
            }
        }

        public static Dictionary<string, string> GetSportBookStatuses()
        {
            Dictionary<string, string> items = new Dictionary<string, string>();

            items.Add(((byte)SportBookStatus.Active).ToString(), "Activa");
            items.Add(((byte)SportBookStatus.Blocked).ToString(), "Bloqueada");

            return items;
        }

        /// <summary>
        /// Covers all eight operator codes, 1 to 8. BetTypeOperator has no 0 member, so "0" is
        /// never a key.
        /// </summary>
        public static Dictionary<string, string> GetBetTypeOperators()
        {
            Dictionary<string, string> items = new Dictionary<string, string>();

            items.Add(((byte)BetTypeOperator.Greater).ToString(), "Mayor");
            items.Add(((byte)BetTypeOperator.GreaterOrEquals).ToString(), "Mayor o igual");
            items.Add(((byte)BetTypeOperator.GreaterOrEqualsWithTied).ToString(), "Mayor o igual - Empate");
            items.Add(((byte)BetTypeOperator.Less).ToString(), "Menor");
            items.Add(((byte)BetTypeOperator.LessOrEquals).ToString(), "Menor o igual");
            items.Add(((byte)BetTypeOperator.LessOrEqualsWithTied).ToString(), "Menor o igual - Empate");
            items.Add(((byte)BetTypeOperator.Equal).ToString(), "Igual");
            items.Add(((byte)BetTypeOperator.OverUnderDependingOnMode).ToString(), "Mayor ó menor dependiendo del modificador (+/-)");

            return items;
        }

        /// <summary>
        /// The general list includes EntityOppositeTotalScore, the four other Opposite score types
        /// and Zero. It leaves out TeamPeriodScore, OppositeTeamPeriodScore, PropositionScore,
        /// PropositionWinner and PropositionLoser.
        /// </summary>
        public static Dictionary<string, string> GetGameScoreTypes()
        {
            Dictionary<string, string> items = new Dictionary<string, string>();

            items.Add(((byte)GameScoreType.EntityTotalScore).ToString(), "Puntaje del equipo/jugador");
            items.Add(((byte)GameScoreType.EntityOppositeTotalScore).ToString(), "Puntaje del equipo/jugador contrario");
            items.Add(((byte)GameScoreType.GameTotalScore).ToString(), "Puntaje combinado del juego");
            items.Add(((byte)GameScoreType.PredictedScore).ToString(), "Carreraje pronosticado");
            items.Add(((byte)GameScoreType.FirstToScore).ToString(), "Primero en anotar");
            items.Add(((byte)GameScoreType.OppositeFirstToScore).ToString(), "Contrario es primero en anotar");
            items.Add(((byte)GameScoreType.LastToScore).ToString(), "Último en anotar");
            items.Add(((byte)GameScoreType.OppositeLastToScore).ToString(), "Contrario es último en anotar");
            items.Add(((byte)GameScoreType.TotalHitsRunsErrorsSum).ToString(), "Suma de Hits, Carreras y Errores del equipo");
            items.Add(((byte)GameScoreType.OppositeTotalHitsRunsErrorsSum).ToString(), "Suma de Hits, Carreras y Errores del equipo contrario");
            items.Add(((byte)GameScoreType.TotalHomerunsRunsErrorsSum).ToString(), "Suma de Home runs, Carreras y Errores del equipo");
            items.Add(((byte)GameScoreType.OppositeTotalHomerunsRunsErrorsSum).ToString(), "Suma de Home runs, Carreras y Errores del equipo contrario");
            items.Add(((byte)GameScoreType.Zero).ToString(), "Cero");

            return items;
        }

        /// <summary>
        /// These are choices for the side being bet on: own-side score types plus PropositionScore.
        /// No Opposite value and no Zero appear here.
        /// </summary>
        public static Dictionary<string, string> GetGameScoreTypesForBetted()
        {
            Dictionary<string, string> items = new Dictionary<string, string>();

            items.Add(((byte)GameScoreType.EntityTotalScore).ToString(), "Puntaje del equipo/jugador");
            items.Add(((byte)GameScoreType.GameTotalScore).ToString(), "Puntaje combinado del juego");
            items.Add(((byte)GameScoreType.PredictedScore).ToString(), "Carreraje pronosticado");
            items.Add(((byte)GameScoreType.FirstToScore).ToString(), "Primero en anotar");
            items.Add(((byte)GameScoreType.LastToScore).ToString(), "Último en anotar");
            items.Add(((byte)GameScoreType.TotalHitsRunsErrorsSum).ToString(), "Suma de Hits, Carreras y Errores del equipo");
            items.Add(((byte)GameScoreType.TotalHomerunsRunsErrorsSum).ToString(), "Suma de Home runs, Carreras y Errores del equipo");
            items.Add(((byte)GameScoreType.PropositionScore).ToString(), "Resultado Proposition");

            return items;
        }

        /// <summary>
        /// Mirrors GetGameScoreTypesForBetted with the opposite counterpart of each own-side entry,
        /// shares GameTotalScore and PredictedScore with it, puts PropositionWinner and
        /// PropositionLoser in place of PropositionScore, and adds Zero.
        /// </summary>
        public static Dictionary<string, string> GetGameScoreTypesForOpponent()
        {
            Dictionary<string, string> items = new Dictionary<string, string>();

            items.Add(((byte)GameScoreType.EntityOppositeTotalScore).ToString(), "Puntaje del equipo/jugador contrario");
            items.Add(((byte)GameScoreType.GameTotalScore).ToString(), "Puntaje combinado del juego");
            items.Add(((byte)GameScoreType.PredictedScore).ToString(), "Carreraje pronosticado");
            items.Add(((byte)GameScoreType.OppositeFirstToScore).ToString(), "Contrario es primero en anotar");
            items.Add(((byte)GameScoreType.OppositeLastToScore).ToString(), "Contrario es último en anotar");
            items.Add(((byte)GameScoreType.OppositeTotalHitsRunsErrorsSum).ToString(), "Suma de Hits, Carreras y Errores del equipo contrario");
            items.Add(((byte)GameScoreType.OppositeTotalHomerunsRunsErrorsSum).ToString(), "Suma de Home runs, Carreras y Errores del equipo contrario");
            items.Add(((byte)GameScoreType.PropositionWinner).ToString(), "Proposition ganadora");
            items.Add(((byte)GameScoreType.PropositionLoser).ToString(), "Proposition perdedora");
            items.Add(((byte)GameScoreType.Zero).ToString(), "Cero");

            return items;
        }

        /// <summary>
        /// PointsDirection is int-backed, so the keys come from int casts. Its values 1 to 3 give
        /// the same strings a byte would, which lets GetPointDirectionDescription look them up with
        /// a byte id.
        /// </summary>
        public static Dictionary<string, string> GetPointDirections()
        {
            Dictionary<string, string> items = new Dictionary<string, string>();

            items.Add(((int)PointsDirection.Over).ToString(), "Over");
            items.Add(((int)PointsDirection.Under).ToString(), "Under");
            items.Add(((int)PointsDirection.Flat).ToString(), "Flat");

            return items;
        }

        /// <summary>
        /// An id of 0 or anything above 3 has no entry, so the catch returns an empty string.
        /// </summary>
        public static string GetPointDirectionDescription(byte id)
        {
            try
            {
                return GetPointDirections()[id.ToString()];
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Fixed byte ids for three recharge products, 1 to 3.
        /// </summary>
        public const byte RechargeProudctClaro = 1;
        public const byte RechargeProductOrange = 2;
        public const byte RechargeProductViva = 3;
        /// <summary>
        /// These three are static fields, not consts. They are read at run time, and an assignment
        /// anywhere changes them for every later reader. The player code bounds below are 6001 and
        /// 9999.
        /// </summary>
        public static string DefaultTeamImgUrl = "/Content/images/no-image.jpg";
        public static int PlayerCodeFloorLimit = 6001;
        public static int PlayerCodeTopLimit = 9999;

        /// <summary>
        /// GamePublicationStatus and PointsDirection are backed by int, unlike the byte-backed
        /// enums around them.
        /// </summary>
        public enum GamePublicationStatus : int
        {
            Private = 0,
            Public = 1
        }

        public enum SetupTeaserStatus : byte
        {
            Deleted = 0,
            Active = 1
        }

        public enum PointsDirection : int
        {
            Over = 1,
            Under = 2,
            Flat = 3,
        }

        public enum BetTypeOperator : byte
        {
            Greater = 1,
            GreaterOrEquals = 2,
            GreaterOrEqualsWithTied = 3,
            Less = 4,
            LessOrEquals = 5,
            LessOrEqualsWithTied = 6,
            Equal = 7,
            OverUnderDependingOnMode = 8,
        }

        /// <summary>
        /// Mode bytes 0 to 2 on a bet detail. GetSportsBetDetailBetTypeDescription treats 0 as
        /// plain and adds a label for 1 and 2.
        /// </summary>
        public enum SportsBetDetailMode : byte
        {
            Normal = 0,
            LessThan = 1,
            GreaterThan = 2
        }

        /// <summary>
        /// BoughtPointGameStatus, BoughtPointTotalStatus, DefinedGamePointStatus and
        /// TeamAliasStatus all follow the 0 deleted, 1 active pattern.
        /// </summary>
        public enum BoughtPointGameStatus : byte
        {
            Deleted = 0,
            Active = 1
        }

        public enum BoughtPointTotalStatus : byte
        {
            Deleted = 0,
            Active = 1
        }

        public enum DefinedGamePointStatus : byte
        {
            Deleted = 0,
            Active = 1
        }

        public enum TeamAliasStatus : byte
        {
            Deleted = 0,
            Active = 1
        }
    }
}
