using System;
using System.Collections.Generic;
using Gambling.ViewModels;

namespace Gambling.Models
{
    public interface ITerminalService
    {
        /// <summary>
        /// Builds the terminal of a view model, with its related entities set.
        /// </summary>
        Terminal Map(TerminalViewModel ViewModel);
        /// <summary>
        /// Throws a RulesException when the terminal is not valid.
        /// </summary>
        void ValidateTerminal(Terminal TerminalToValidate);
        List<Terminal> GetTerminalsBySportBook(Int32 SportBookId);
        /// <summary>
        /// The next free terminal number.
        /// </summary>
        Int32 GetTerminalId();
        /// <summary>
        /// Paged, sorted and searched. RecordsFound is the total before paging.
        /// </summary>
        List<Terminal> GetTerminals(
            Int32 PageIndex,
            Int32 PageSize,
            String SortColumnName,
            String SortColumnOrder,
            String SearchText,
            out Int32 RecordsFound);

        Terminal GetTerminal(Int32 Id);
        Terminal AddTerminal(Terminal TerminalToAdd, TerminalViewModel Model);
        Boolean UpdateTerminal(Terminal TerminalToUpdate, TerminalViewModel Model);
        Boolean DeleteTerminal(Int32 Code);
    }
}
