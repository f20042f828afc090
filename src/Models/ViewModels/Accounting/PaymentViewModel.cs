/*
 * Bundles a PaymentDetail with its sportbook id and date, without a code field; the empty
 * constructor serves model binding and the other sets all three properties.
 */
using System;
using System.Web;
using BrineRia.Model;
using System.ComponentModel.DataAnnotations;

namespace Gambling.Models.ViewModels.Accounting
{
    public class PaymentViewModel
    {
        [Required(ErrorMessage = "Este campo es requerido")]
        public int SportBookId { get; set; }
        public DateTime Date { get; set; }
        public PaymentDetail Payment { get; set; }        

        public PaymentViewModel() { }
        public PaymentViewModel(int sportBookId, DateTime date, PaymentDetail paymentDetail) 
        {
            SportBookId = sportBookId; Date = date; Payment = paymentDetail; 
        }
    }
}
