/*
 * Maintains machines, each belonging to a sportbook and a machine type. The type id may arrive
 * either as the MachineType object's Id or as MachineTypeId; MachineTypeIdOf picks one, and
 * validation, Add and Update all use it. ValidateMachine throws a RulesException naming a missing
 * code, a missing sportbook, or a type that does not exist or is deleted. Delete marks the machine
 * Deleted, which GetMachines then hides.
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

    public class MachineService : IMachineService
    {
        protected LottoEntities _db;

        public MachineService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        public void ValidateMachine(Machine MachineToValidate)
        {
            var machineTypeId = MachineTypeIdOf(MachineToValidate);
            var errors = new List<ErrorInfo>();
            if (string.IsNullOrEmpty(MachineToValidate.MachineCode))
                errors.Add(new ErrorInfo("MachineCode", "El código es requerido"));
            // Zero or a negative id counts as no sportbook; the id is not checked against stored
            // sportbooks.
            if (MachineToValidate.SportBookId <= 0)
                errors.Add(new ErrorInfo("SportBookId", "La banca es requerida"));
            if (!_db.MachineTypes.Any(machineType => machineType.Id == machineTypeId && machineType.Status != (byte)Status.Deleted))
                errors.Add(new ErrorInfo("MachineType.Id", "El tipo de máquina es requerido"));
            if (errors.Any())
                throw new RulesException(errors);
        }

        public Machine GetMachine(Int32 Id)
        {
            // Not filtered by status, so a deleted machine is still returned by Id.
            return _db.Machines.Include("MachineType").FirstOrDefault(machine => machine.Id == Id);
        }

        public IQueryable<Machine> GetMachines()
        {
            return _db.Machines.Include("MachineType").Where(machine => machine.Status != (byte)Status.Deleted);
        }

        public Boolean AddMachine(Machine MachineToAdd)
        {
            ValidateMachine(MachineToAdd);
            // The form binds the machine type as MachineType.Id: the id goes to MachineTypeId and
            // the bound, detached machine type is dropped, so that saving does not insert it.
            var machineTypeId = MachineTypeIdOf(MachineToAdd);
            MachineToAdd.MachineType = null;
            MachineToAdd.MachineTypeId = machineTypeId;
            _db.Machines.AddObject(MachineToAdd);
            _db.SaveChanges();
            return true;
        }

        /// <summary>
        /// Copies the code, sportbook, coin value, start control number, type and modification
        /// fields; Status and creation fields keep their stored values.
        /// </summary>
        public Boolean UpdateMachine(Machine MachineToEdit)
        {
            ValidateMachine(MachineToEdit);
            var original = GetMachine(MachineToEdit.Id);
            if (original == null)
                return false;
            original.MachineCode = MachineToEdit.MachineCode;
            original.SportBookId = MachineToEdit.SportBookId;
            original.ValueCoins = MachineToEdit.ValueCoins;
            original.StartControlNumber = MachineToEdit.StartControlNumber;
            original.MachineTypeId = MachineTypeIdOf(MachineToEdit);
            original.ModifiedBy = MachineToEdit.ModifiedBy;
            original.ModifiedDate = MachineToEdit.ModifiedDate;
            _db.SaveChanges();
            return true;
        }

        /// <summary>
        /// The bound MachineType object wins over the foreign key. A MachineType with Id 4 and a
        /// MachineTypeId of 0 yields 4; with no object, MachineTypeId is used as is.
        /// </summary>
        private static Int32 MachineTypeIdOf(Machine Machine)
        {
            return Machine.MachineType != null ? Machine.MachineType.Id : Machine.MachineTypeId;
        }

        /// <summary>
        /// Returns false for an unknown Id; otherwise the row stays and only its status changes.
        /// </summary>
        public Boolean DeleteMachine(Int32 Id)
        {
            var machine = GetMachine(Id);
            if (machine == null)
                return false;
            machine.Status = (byte)Status.Deleted;
            machine.SetTrackingData(machine);
            _db.SaveChanges();
            return true;
        }
    }
}
