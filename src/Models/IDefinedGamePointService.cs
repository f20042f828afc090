/*
 * Manages defined game points as queries or single lookups. Adding needs both a period id and a
 * division id, while updating takes only the period.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using BrineRia.Model;

namespace Gambling.Models
{
    public interface IDefinedGamePointService
    {
        DefinedGamePoint GetDefinedGamePoint(Int32 id);
        IQueryable<DefinedGamePoint> GetDefinedGamePoints();
        /// <summary>
        /// howMany sets how many recent entries the query returns.
        /// </summary>
        IQueryable<DefinedGamePoint> GetRecentDefinedGamePoints(Int32 howMany);

        Boolean AddDefinedGamePoint(DefinedGamePoint definedGamePointToAdd, Int32 periodId, Int32 divisionId);
        Boolean UpdateDefinedGamePoint(DefinedGamePoint definedGamePointToEdit, Int32 periodId);
        Boolean DeleteDefinedGamePoint(Int32 id);
    }
}
