/*
 * Holds a list of bet types and two SelectList fields that serve as drop-down sources.
 */
namespace Gambling.ViewModels {
    using System.Collections.Generic;
    using Gambling.Models;
    using System.Web.Mvc;

    public class SportViewModel {
        public List<BetType> BetTypes;

        public SelectList GoalTypeId;
        public SelectList DefaultBetTypeId;
    }
}
