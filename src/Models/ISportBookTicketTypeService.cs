/*
 * Manages ticket types per sportsbook: query all or by sportsbook, fetch one, and delete. Add and
 * update take a sportsbook id, a string array of values and the acting user's name.
 */
using System;
using System.Linq;
using BrineRia.Core;
using System.Data.Linq;
using BrineRia.Model;
using System.Linq.Expressions;
using BrineRia.Core.Services;

namespace Gambling.Models
{
    public interface ISportBookTicketTypeService
    {
        IQueryable<SportBookTicketType> GetSportBookTicketTypes();

        IQueryable<SportBookTicketType> GetSportBookTicketTypes(int sportBookId);

        SportBookTicketType GetSportBookTicketType(int id);

        /// <summary>
        /// Add and update take a raw string array of values, and each returns a Boolean.
        /// </summary>
        Boolean AddSportBookTicketType(int sportBookId, string[] values, string userName);

        Boolean UpdateSportBookTicketType(int sportBookId, string[] values, string userName);

        Boolean DeleteSportBookTicketType(int id);
    }
}
