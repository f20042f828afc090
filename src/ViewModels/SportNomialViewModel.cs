/*
 * Holds 16-bit Male and Female values, sport, division and item codes, key/value lists of
 * divisions and sports, and a LatestInserted list of SportNomial items.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Gambling.Models;

namespace Gambling.ViewModels
{
    public class SportNomialViewModel
    {
        public Int16 Male { get; set; }
        public Int16 Female { get; set; }
        public int SportCode { get; set; }
        public int DivisionCode { get; set; }
        public int Code { get; set; }
        public Dictionary<string, string> Divisions { get; set; }
        public Dictionary<string, string> Sports { get; set; }
        public List<SportNomial> LatestInserted { get; set; }

        /// <summary>
        /// Nothing is set here, so Divisions, Sports and LatestInserted stay null until assigned.
        /// </summary>
        public SportNomialViewModel()
        {

        }
    }
}
