using System.Collections.Generic;
using BrineRia.Model;
using BrineRia.Model.Security;

namespace Gambling.Models.ViewModels.Lottery
{
    /// <summary>
    /// The users, terminals, sportbooks and storing centers a profile is assigned to.
    /// </summary>
    public class RelatedEntitiesViewModel
    {
        public string ProfileName { get; set; }
        public IEnumerable<UserData> Users { get; set; }
        public IEnumerable<BanTerminal> Terminals { get; set; }
        public IEnumerable<BanSportBook> SportBooks { get; set; }
        public IEnumerable<BanStoringCenter> StoringCenters { get; set; }
    }
}
