/*
 * Pairs one Machine with a list of MachineDetail records; the list stays null until assigned.
 */
using System.Collections.Generic;
using System.Web;
using BrineRia.Model;
using System.ComponentModel.DataAnnotations;

namespace Gambling.Models.ViewModels.Accounting
{
    public class MachineDetailViewModel
    {
        public Machine Machine { get; set; }
        public List<MachineDetail> MachineDetails { get; set; }
    }
}
