namespace BrineRia.Model
{
    // Statuses are stored as one byte; 0 marks a deleted row.

    /// <summary>
    /// Status of a lottery bet and of its details (same values as Constants.BetStatus).
    /// </summary>
    public enum EBetItemStatus : byte
    {
        Void = 0,
        Pending = 1,
        Winner = 2,
        Loser = 3,
        Paid = 4
    }

    public enum ESurplusStatus : byte
    {
        Deleted = 0,
        Open = 1
    }

    public enum StatusCommon : byte
    {
        Deleted = 0,
        Active = 1
    }

    public enum StatusSportBook : byte
    {
        Deleted = 0,
        Active = 1
    }

    public enum StatusStoringCenter : byte
    {
        Deleted = 0,
        Active = 1
    }

    public enum RechargeSportBookGroupStatuses : byte
    {
        Deleted = 0,
        Enabled = 1
    }

    public enum RechargeUserStatuses : byte
    {
        Deleted = 0,
        Enabled = 1
    }
}
