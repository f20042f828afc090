/*
 * Maintains machine types. Add and Update first run ValidateMachineType, which throws a
 * RulesException when Name is null or empty. Update then copies Name, JackPot and the modification
 * fields onto the stored row, returning false if no row has that Id. Delete marks the type
 * Deleted; GetMachineTypes hides such types, while GetMachineType by Id still finds them.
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

    public class MachineTypeService : IMachineTypeService
    {
        protected LottoEntities _db;

        public MachineTypeService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        public void ValidateMachineType(MachineType MachineTypeToValidate)
        {
            var errors = new List<ErrorInfo>();
            if (string.IsNullOrEmpty(MachineTypeToValidate.Name))
                errors.Add(new ErrorInfo("Name", "El nombre es requerido"));
            if (errors.Any())
                throw new RulesException(errors);
        }

        public MachineType GetMachineType(Int32 Id)
        {
            return _db.MachineTypes.FirstOrDefault(machineType => machineType.Id == Id);
        }

        public IQueryable<MachineType> GetMachineTypes()
        {
            // MachineService accepts a machine type only when it meets this same rule: the type
            // exists and is not deleted.
            return _db.MachineTypes.Where(machineType => machineType.Status != (byte)Status.Deleted);
        }

        public Boolean AddMachineType(MachineType MachineTypeToAdd)
        {
            ValidateMachineType(MachineTypeToAdd);
            _db.MachineTypes.AddObject(MachineTypeToAdd);
            _db.SaveChanges();
            return true;
        }

        public Boolean UpdateMachineType(MachineType MachineTypeToEdit)
        {
            ValidateMachineType(MachineTypeToEdit);
            var original = GetMachineType(MachineTypeToEdit.Id);
            if (original == null)
                return false;
            original.Name = MachineTypeToEdit.Name;
            original.JackPot = MachineTypeToEdit.JackPot;
            original.ModifiedBy = MachineTypeToEdit.ModifiedBy;
            original.ModifiedDate = MachineTypeToEdit.ModifiedDate;
            _db.SaveChanges();
            return true;
        }

        /// <summary>
        /// Nothing here touches machines. Machines using a deleted type keep their MachineTypeId
        /// until their next update, when ValidateMachine rejects the deleted type.
        /// </summary>
        public Boolean DeleteMachineType(Int32 Id)
        {
            var machineType = GetMachineType(Id);
            if (machineType == null)
                return false;
            machineType.Status = (byte)Status.Deleted;
            machineType.SetTrackingData(machineType);
            _db.SaveChanges();
            return true;
        }
    }
}
