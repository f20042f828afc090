/*
 * Holds the base sport and bet type being edited, a bet type code, and lists of compatibility
 * records and bet types for the edit form.
 */
using System.Collections.Generic;
using System.Web;
using BrineRia.Model;

namespace Gambling.Models.ViewModels
{
    public class BetCompatibilityEditModel
    {
        public Sport BaseSport { get; set; }
        public BetType BaseBetType { get; set; }
        public int BetTypeCode { get; set; }
        
        public List<BetCompatibility> BetCompatibilities { get; set; }
        public List<BetType> BetTypes { get; set; }
    }
}
