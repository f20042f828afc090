/*
 * Declares lottery lookup by id, a queryable of all lotteries, and add, update and delete by id,
 * each returning Boolean.
 */
using System;
using System.Linq;
using BrineRia.Model;

namespace BrineRia.Core.Services.Lotto
{
    public interface ILottoService
    {
        Lottery GetLotto(Int32 Id);
        IQueryable<Lottery> GetLotteries();
        Boolean AddLotto(Lottery LottoToAdd);
        Boolean UpdateLotto(Lottery LottoToEdit);
        Boolean DeleteLotto(Int32 Id);
    }
}
