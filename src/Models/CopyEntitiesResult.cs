/*
 * Carries a bulk copy's outcome: a return code and the number of entities skipped.
 */
using System;

namespace Gambling.Models
{
    public enum CopyEntitiesErrors : byte
    {
        Sucessful,
        SuccessfulWithSkipped,
        Unexpected
    }

    public struct CopyEntitiesResult
    {
        public CopyEntitiesErrors ReturnCode;
        public Int32 SkippedEntitiesNumber;
    }
}
