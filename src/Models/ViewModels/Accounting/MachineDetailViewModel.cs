using System.Collections.Generic;
using System.Web;
using BrineRia.Model;
using Gambling.Infrastructure.Localization;
using System.ComponentModel.DataAnnotations;

namespace Gambling.Models.ViewModels.Accounting
{
    public class MachineDetailViewModel
    {
        public Machine Machine { get; set; }
        public List<MachineDetail> MachineDetails { get; set; }
    }
}
