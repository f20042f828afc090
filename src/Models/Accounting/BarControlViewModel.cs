/*
 * Plain data holder carrying an identifier, title, percentage and label for one bar.
 */
using System.Web;

namespace Gambling.Models.Accounting
{
    public class BarControlViewModel
    {
        public string ControlId;
        public string Title;
        public double Percentage;
        public string Label;
    }
}
