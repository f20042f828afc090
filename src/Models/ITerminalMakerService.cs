/*
 * Contract with a single read: a list of TerminalMaker records.
 */
using System;
using System.Collections.Generic;

namespace Gambling.Models
{
    public interface ITerminalMakerService
    {
        List<TerminalMaker> GetTerminalMakers();
    }
}
