using System;

namespace Gambling.Models.ViewModels.Sports
{
    /// <summary>
    /// The values of one available bet of a game line as the inline editor posts them; Id names
    /// the bet and is not mapped.
    /// </summary>
    public class GameAvailableBetInlineEditViewModel
    {
        public int Id { get; set; }
        public Int16 PriceLocal { get; set; }
        public Int16 PriceVisitor { get; set; }
        public double SpreadLocal { get; set; }
        public double SpreadVisitor { get; set; }
        public double? Score { get; set; }
        public double ScoreLocal { get; set; }
        public double ScoreVisitor { get; set; }
        public Int16 PriceOver { get; set; }
        public Int16 PriceUnder { get; set; }
        public Int16 PriceLocalOver { get; set; }
        public Int16 PriceLocalUnder { get; set; }
        public Int16 PriceVisitorOver { get; set; }
        public Int16 PriceVisitorUnder { get; set; }
        public Int16? PropositionPrice { get; set; }
    }
}
