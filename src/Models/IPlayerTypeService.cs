/*
 * Reads player types by code, as a full list, or as a query limited to given ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using BrineRia.Model;

namespace Gambling.Models
{
    public interface IPlayerTypeService
    {
        PlayerType GetPlayerType(Int32 Code);
        List<PlayerType> GetPlayerTypes();
        IQueryable<PlayerType> GetPlayerTypes(IEnumerable<int> ids);
    }
}
