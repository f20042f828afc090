namespace Gambling.Models.ViewModels.General
{
    /// <summary>
    /// The application settings form; mapped to and from BrineRia.Model.Settings by name.
    /// </summary>
    public class SettingsViewModel
    {
        public int Id { get; set; }
        public string CompanyName { get; set; }
        public int TicketExpirationDays { get; set; }
    }
}
