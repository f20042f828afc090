/*
 * Carries a gambler's personal details, betting totals and a birth date split into day, month and
 * year. The constructor fills three key/value lists to choose those parts from. Each key is the
 * number as text. The months list shows the current culture's month names.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using Gambling.Models;
using BrineRia.Model.Extensions;
using System.Globalization;
using BrineRia.Model;

namespace Gambling.ViewModels
{
    public class GamblerViewModel
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string DocumentId { get; set; }
        public decimal TotalBets { get; set; }
        public decimal TotalPayments { get; set; }
        public byte Status { get; set; }
        public int BirthDay { get; set; }
        public int BirthMonth { get; set; }
        public int BirthYear { get; set; }

        public Dictionary<string, string> DaysList { get; set; }
        public Dictionary<string, string> MonthsList { get; set; }
        public Dictionary<string, string> YearsList { get; set; }

        public GamblerViewModel()
        {
            this.DaysList = new Dictionary<string, string>();
            this.MonthsList = new Dictionary<string, string>();
            this.YearsList = new Dictionary<string, string>();

            // Days 1 to 31 are offered whatever the month, so day 31 can be paired with month 2.
            for (int i = 1; i <= 31; i++)
            {
                this.DaysList.Add(i.ToString(), i.ToString());
            }

            for (int i = 1; i <= 12; i++)
            {
                // In an English culture, GetMonthName(1) gives "January" under key "1".
                this.MonthsList.Add(i.ToString(), DateTimeFormatInfo.CurrentInfo.GetMonthName(i));
            }

            // DateTime.Now is read on each pass. If the current year is Y, keys run from Y-100 to
            // Y, which gives 101 entries.
            for (int i = DateTime.Now.Year - 100; i <= DateTime.Now.Year; i++)
            {
                this.YearsList.Add(i.ToString(), i.ToString());
            }
        }
    }
}
