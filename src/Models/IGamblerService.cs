/*
 * Manages gamblers: plain, paged, searched and sorted lists, lookup by code, and add, update and
 * delete calls that report success as a Boolean.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq.Expressions;
using BrineRia.Model;
using BrineRia.Model.Generics;
using BrineRia.Core;

namespace Gambling.Models
{
    public interface IGamblerService
    {
        List<Gambler> GetGamblers();
        List<Gambler> GetGamblers(Int32 PageIndex, Int32 PageSize, out Int32 RecordsFound);
        /// <summary>
        /// In the search overload SearchText comes after the out parameter.
        /// </summary>
        List<Gambler> GetGamblers(Int32 PageIndex, Int32 PageSize, out Int32 RecordsFound, String SearchText);
        /// <summary>
        /// The sorted overload puts RecordsFound last, after SearchText.
        /// </summary>
        List<Gambler> GetGamblers(Int32 PageIndex, Int32 PageSize, String SortColumnName, String SortColumnOrder, String SearchText, out Int32 RecordsFound);
        Gambler GetGambler(Int32 Code);
        Boolean AddGambler(Gambler GamblerToAdd);
        Boolean UpdateGambler(Gambler GamblerToEdit);
        Boolean DeleteGambler(Int32 Code);
    }
}
