/*
 * Declares machine type lookup by id, a composable query over all types, and add, update and
 * delete, each returning a Boolean.
 */
using System;
using System.Linq;
using BrineRia.Model;

namespace BrineRia.Core.Services.Accounting
{
    public interface IMachineTypeService
    {
        MachineType GetMachineType(Int32 Id);
        IQueryable<MachineType> GetMachineTypes();
        Boolean AddMachineType(MachineType MachineTypeToAdd);
        Boolean UpdateMachineType(MachineType MachineTypeToEdit);
        Boolean DeleteMachineType(Int32 Id);
    }
}
