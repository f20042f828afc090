/*
 * Declares surplus lookup by id, a queryable of all surpluses, and add, update and delete
 * operations that return Boolean.
 */
using System;
using System.Linq;
using BrineRia.Model;

namespace BrineRia.Core.Services.Lotto
{
    public interface ISurplusService
    {
        Surplus GetSurplus(Int32 Id);
        IQueryable<Surplus> GetSurpluses();
        Boolean AddSurplus(Surplus SurplusToAdd);
        Boolean UpdateSurplus(Surplus SurplusToEdit);
        Boolean DeleteSurplus(Int32 Id);
    }
}
