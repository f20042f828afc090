namespace Gambling.Models
{
    /// <summary>
    /// How a bet or a bet line came out once its game is graded. The values are the stored
    /// status bytes of Constants.BetDetailStatus (Winner 2, Loser 3, Tied 4, Null 5), and Won and
    /// Lost match Constants.BetStatus.Winner and Loser.
    /// </summary>
    public enum GameStatuses
    {
        Won = 2,
        Lost = 3,
        Draw = 4,
        Refunded = 5
    }
}
