using System;

namespace BrineRia.Model
{
    public enum PayBetResult
    {
        Ok = 0,
        TerminalNoExistente,
        TerminalNoCoincideBancaTerminal,
        TerminalNoCoincideConsorcioTerminal,
        UsuarioNoExiste,
        TerminalNoHabilitada,
        TicketYaFuePagado,
        TicketNoEsGanador,
        TicketEsMuyAntiguo,
        ErrorInterno,
        TicketNoExiste,
        NotAuthorized
    }

    public enum VoidBetResult
    {
        Ok = 0,
        TicketNoExiste,
        TicketNoPendiente,
        ConditionararJugadaNoSePuedeAnular,
        NotAuthorized
    }

    /// <summary>
    /// Outcome of paying a lottery ticket, with the ticket it refers to.
    /// </summary>
    public class ComposedPayBetResult
    {
        public int BetId { get; set; }
        public PayBetResult Result { get; set; }
    }

    /// <summary>
    /// Outcome of voiding a lottery ticket, with the ticket it refers to.
    /// </summary>
    public class ComposedVoidBetResult
    {
        public int BetId { get; set; }
        public VoidBetResult Result { get; set; }
    }

    /// <summary>
    /// Search of lottery bet details by played number (LottoBet/NumberBets); empty fields do not
    /// filter.
    /// </summary>
    public class GetBetsParameters
    {
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string Numbers { get; set; }
        public int? LotteryId { get; set; }
        public int? BetTypeId { get; set; }
    }
}
