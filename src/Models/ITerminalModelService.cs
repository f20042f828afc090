/*
 * Contract to read TerminalModel records, one by Id or as a list.
 */
using System;
using System.Collections.Generic;

namespace Gambling.Models
{
    public interface ITerminalModelService
    {
        TerminalModel GetTerminalModel(Int32 Id);
        List<TerminalModel> GetTerminalModels();
    }
}
