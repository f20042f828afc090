/*
 * Holds the form row used for commission editing, plus view models for the recharge summary and
 * balance transfer screens. ComisionRow is what the controller's Crear and Editar posts bind each
 * product row into. The other classes are shaped for display. Their CreateSample, GetBalanceOrigen
 * and GetCentrosAcopio methods return fixed literal values rather than reading any data.
 */
using System.Collections.Generic;
using System.Web.Mvc;

namespace Gambling.Areas.Recargas.Models
{
    /// <summary>
    /// Id is the product id as a byte, matching the (byte)RechargeProducts values the controller
    /// uses. The controller copies the five doubles into a detail's User, Terminal, SportBook,
    /// StoringCenter and UserOverUtility commissions, in that order. A field absent from the post
    /// binds to 0.
    /// </summary>
    public class ComisionRow
    {
        public byte Id { get; set; }
        public double User { get; set; }
        public double Terminal { get; set; }
        public double Banca { get; set; }
        public double Centro { get; set; }
        public double Utilidad { get; set; }
    }

    public class SumarioRecargaModel
    {
        public BalanceRecarga BalancePendiente { get; set;}

        public BalanceRecarga BalanceConsorcio { get; set; }

        public List<BalanceRecarga> BalanceCentrosAcopio { get; set; }

        public List<BalanceRecarga> BalanceBancas { get; set; }

        /// <summary>
        /// Builds the model from constants. Tricom is never set, so it stays 0 in every row, and
        /// each list holds a single entry.
        /// </summary>
        public static SumarioRecargaModel CreateSample()
        {
            var model = new SumarioRecargaModel();
            model.BalancePendiente = new BalanceRecarga
            {
                Nombre = "Pendiente",
                Claro = 50000,
                Orange = 10000,
                Viva = 60000
            };
            model.BalanceConsorcio = new BalanceRecarga
            {
                Nombre = "Actual",
                Claro = 50000,
                Orange = 10000,
                Viva = 60000
            };
            model.BalanceCentrosAcopio = new List<BalanceRecarga>();
            model.BalanceCentrosAcopio.Add(new BalanceRecarga
            {
                Nombre = "Centro de Acopio 1",
                Claro = 5000,
                Orange = 10000,
                Viva = 6000
            });
            model.BalanceBancas = new List<BalanceRecarga>();
            model.BalanceBancas.Add(new BalanceRecarga
            {
                Nombre = "Centro de Acopio 1 / Banca 1",
                Claro = 500,
                Orange = 100,
                Viva = 600
            });
            return model;
        }
    }

    /// <summary>
    /// The constructor requires the consorcio id, so this class has no parameterless constructor.
    /// The product amounts start at 0 and are set separately.
    /// </summary>
    public class TransferirBalanceCentroAcopioModel
    {
        public int ConsorcioId { get; set; }

        public decimal Claro { get; set; }

        public decimal Orange { get; set; }

        public decimal Viva { get; set; }

        public decimal Tricom { get; set; }

        public TransferirBalanceCentroAcopioModel(int consorcioId)
        {
            ConsorcioId = consorcioId;
        }

        /// <summary>
        /// Returns a new object on each call with constant figures and Tricom left at 0. The result
        /// does not depend on ConsorcioId.
        /// </summary>
        public BalanceRecarga GetBalanceOrigen()
        {
            return new BalanceRecarga
            {
                Nombre = "Actual",
                Claro = 50000,
                Orange = 10000,
                Viva = 60000
            };
        }

        /// <summary>
        /// Always a one-item list whose Value is the string "1". A select list built from it posts
        /// that string back.
        /// </summary>
        public List<SelectListItem> GetCentrosAcopio()
        {
            return new List<SelectListItem>
            {
                new SelectListItem { Text = "Centro 1", Value = "1" }
            };
        }
    }

    public class TransferirBalanceModel
    {
        public int CentroId { get; set; }
        public BalanceRecarga BalanceOrigen { get; set; }
        public List<BalanceRecarga> BalanceActual { get; set; }

        /// <summary>
        /// CentroId is fixed at 1, and BalanceOrigen holds constants. The six targets have
        /// RecargaId 1 to 6. ManejaBalance is true only for ids 2 and 4, and Tricom is left at 0
        /// everywhere.
        /// </summary>
        public static TransferirBalanceModel CreateSample()
        {
            var model = new TransferirBalanceModel { CentroId = 1 };
            model.BalanceOrigen = new BalanceRecarga
            {
                RecargaId = 0,
                Nombre = "Origen",
                Claro = 50000,
                Orange = 0,
                Viva = 60000
            };
            model.BalanceActual = new List<BalanceRecarga>();
            model.BalanceActual.Add(new BalanceRecarga
            {
                RecargaId = 1,
                Nombre = "Target 1",
                Claro = 0,
                Orange = 0,
                Viva = 0,
                ManejaBalance = false
            });
            model.BalanceActual.Add(new BalanceRecarga
            {
                RecargaId = 2,
                Nombre = "Target 2",
                Claro = 0,
                Orange = 0,
                Viva = 1000,
                ManejaBalance = true
            });
            model.BalanceActual.Add(new BalanceRecarga
            {
                RecargaId = 3,
                Nombre = "Target 3",
                Claro = 0,
                Orange = 0,
                Viva = 0,
                ManejaBalance = false
            });
            model.BalanceActual.Add(new BalanceRecarga
            {
                RecargaId = 4,
                Nombre = "Target 4",
                Claro = 1000,
                Orange = 0,
                Viva = 20000,
                ManejaBalance = true
            });
            model.BalanceActual.Add(new BalanceRecarga
            {
                RecargaId = 5,
                Nombre = "Target 5",
                Claro = 0,
                Orange = 0,
                Viva = 1000,
                ManejaBalance = false
            });
            model.BalanceActual.Add(new BalanceRecarga
            {
                RecargaId = 6,
                Nombre = "Target 6",
                Claro = 0,
                Orange = 0,
                Viva = 0,
                ManejaBalance = false
            });
            return model;
        }
    }

    public class BalanceProducto
    {
        public int Id { get; set; }
        public string Nombre { get; set; }
        public decimal Disponible { get; set; }
        public decimal Pendiente { get; set; }
    }

    /// <summary>
    /// One row per owner, with one decimal column per product. ManejaBalance defaults to false when
    /// the creator does not set it.
    /// </summary>
    public class BalanceRecarga
    {
        public int RecargaId { get; set; }
        public string Nombre { get; set; }
        public decimal Claro { get; set; }
        public decimal Orange { get; set; }
        public decimal Viva { get; set; }
        public decimal Tricom { get; set; }
        public bool ManejaBalance { get; set; }
    }
}
