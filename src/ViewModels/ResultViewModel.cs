/*
 * Pairs a Lottery with a list of Result entries.
 */
using System.Collections.Generic;
using BrineRia.Model;

namespace Gambling.ViewModels
{
    public class ResultViewModel
    {
        public Lottery Lottery { get; set; }
        public List<Result> Results { get; set; }
    }
}
