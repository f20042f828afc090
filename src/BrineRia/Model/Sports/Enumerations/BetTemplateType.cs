namespace BrineRia.Model.Sports.Enumerations
{
    /// <summary>
    /// Kind of bet template, stored as BetTemplate.BetTemplateTypeId. Every kind is either a
    /// period (handicap) template or a period-totals template; the other names are aliases used
    /// by the template services and controllers.
    /// </summary>
    public enum BetTemplateType : byte
    {
        Period = 1,
        PeriodTotals = 2,
        Local = Period,
        ForGame = Period,
        Handicaps = Period,
        Total = PeriodTotals,
        Totals = PeriodTotals
    }

    /// <summary>
    /// Score types (Constants.GameScoreType) that need the box score of runs, hits and errors.
    /// </summary>
    public enum BooksArbitreType : byte
    {
        HitsAndErrors = 3,
        Runs = 9
    }
}
