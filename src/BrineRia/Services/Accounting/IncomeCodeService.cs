/*
 * Maintains income codes in the LottoEntities context taken from the service locator. Add and
 * Update run ValidateIncomeCode first, which throws a RulesException when Detail is null or empty.
 * Update writes only Detail and the modification fields onto the stored row and returns false for
 * an unknown Id. Delete sets the status to Deleted, and GetIncomeCodes leaves such codes out.
 */
namespace BrineRia.Services.Accounting
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BrineRia.Core.Services.Accounting;
    using BrineRia.Model;
    using BrineRia.Model.Tracking;
    using CommonServiceLocator;
    using xVal.ServerSide;

    public class IncomeCodeService : IIncomeCodeService
    {
        protected LottoEntities _db;

        public IncomeCodeService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        /// <summary>
        /// The list gathers every failing field before one RulesException is thrown; Detail is the
        /// only field checked.
        /// </summary>
        public void ValidateIncomeCode(IncomeCode IncomeCodeToValidate)
        {
            var errors = new List<ErrorInfo>();
            if (string.IsNullOrEmpty(IncomeCodeToValidate.Detail))
                errors.Add(new ErrorInfo("Detail", "El detalle es requerido"));
            if (errors.Any())
                throw new RulesException(errors);
        }

        public IncomeCode GetIncomeCode(Int32 Id)
        {
            // Soft-deleted codes are still returned here, because the lookup is by Id alone.
            return _db.IncomeCodes.FirstOrDefault(incomeCode => incomeCode.Id == Id);
        }

        public IQueryable<IncomeCode> GetIncomeCodes()
        {
            return _db.IncomeCodes.Where(incomeCode => incomeCode.Status != (byte)Status.Deleted);
        }

        /// <summary>
        /// Inserted as received, with its own status and tracking values; the result is true or an
        /// exception.
        /// </summary>
        public Boolean AddIncomeCode(IncomeCode IncomeCodeToAdd)
        {
            ValidateIncomeCode(IncomeCodeToAdd);
            _db.IncomeCodes.AddObject(IncomeCodeToAdd);
            _db.SaveChanges();
            return true;
        }

        public Boolean UpdateIncomeCode(IncomeCode IncomeCodeToEdit)
        {
            ValidateIncomeCode(IncomeCodeToEdit);
            var original = GetIncomeCode(IncomeCodeToEdit.Id);
            if (original == null)
                return false;
            original.Detail = IncomeCodeToEdit.Detail;
            original.ModifiedBy = IncomeCodeToEdit.ModifiedBy;
            original.ModifiedDate = IncomeCodeToEdit.ModifiedDate;
            _db.SaveChanges();
            return true;
        }

        public Boolean DeleteIncomeCode(Int32 Id)
        {
            var incomeCode = GetIncomeCode(Id);
            if (incomeCode == null)
                return false;
            incomeCode.Status = (byte)Status.Deleted;
            incomeCode.SetTrackingData(incomeCode);
            _db.SaveChanges();
            return true;
        }
    }
}
