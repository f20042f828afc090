/*
 * Looks up bet template fields one at a time or as lists scoped by bet type, sport and division.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data.Linq;
using BrineRia.Model;
using BrineRia.Model.Sports.Enumerations;

namespace Gambling.Models
{
    public interface IBetTemplateDetailService
    {
        BetTemplatesField GetBetTemplatesField(Int32 Id);
        /// <summary>
        /// Type narrows the list to one kind of template.
        /// </summary>
        List<BetTemplatesField> GetBetTemplateFields(Int32 BetTypeCode, Int32 SportCode, Int32 DivisionCode, BetTemplateType Type);
        /// <summary>
        /// The paged, sorted variant takes no template type and sets RecordsFound to the total
        /// number of matches.
        /// </summary>
        List<BetTemplatesField> GetBetTemplateFields(Int32 PageIndex,
                                                       Int32 PageSize,
                                                       String SortColumnName,
                                                       String SortColumnOrder,
                                                       Int32 BetTypeCode,
                                                       Int32 SportCode,
                                                       Int32 DivisionCode,
                                                       out Int32 RecordsFound);
    }
}
