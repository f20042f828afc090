/*
 * Reads bet compatibility records and updates the compatible bet type codes for one sport and bet
 * type pair.
 */
using System;
using System.Collections.Generic;
using BrineRia.Model;

namespace Gambling.Models
{
    public interface IBetCompatibilityService
    {
        BetCompatibility GetBetCompatibility(Int32 Code);
        List<BetCompatibility> GetBetCompatibilitiesByBetType(Int32 SportCode, Int32 BetTypeCode);
        Boolean UpdateBetCompatibilities(Int32 SportCode, Int32 BetTypeCode, List<Int32> CompatibleBetTypeCodes);
    }
}
