/*
 * Declares machine lookup by id, a queryable of all machines, and add, update and delete
 * operations that return Boolean.
 */
using System;
using System.Linq;
using BrineRia.Model;

namespace BrineRia.Core.Services.Accounting
{
    public interface IMachineService
    {
        Machine GetMachine(Int32 Id);
        IQueryable<Machine> GetMachines();
        Boolean AddMachine(Machine MachineToAdd);
        Boolean UpdateMachine(Machine MachineToEdit);
        Boolean DeleteMachine(Int32 Id);
    }
}
