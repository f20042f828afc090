/*
 * Resolves the bets of one game, given its id, and returns nothing.
 */
using System.Linq.Expressions;
using System.Data.Entity;

using BrineRia.Model;
using BrineRia.Model.Lines;
using BrineRia.Model.Sports.Enumerations;

namespace Gambling.Models
{
    public interface IGameBetResolveService
    {
        void ResolveGameBets(int GameId);
    }
}
