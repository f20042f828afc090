/*
 * Manages bet templates: plain and paged lists with search and sort, lookup by code or by default
 * male value, and add, update and delete. It can also copy templates from one division to another.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using BrineRia.Model;
using BrineRia.Model.Sports.Enumerations;
using Gambling.Models.ViewModels;

namespace Gambling.Models
{
    public interface IBetTemplateService
    {
        /// <summary>
        /// Read-only template type filter, exposed without a setter.
        /// </summary>
        BetTemplateType BetTemplateTypeFilter { get; }
        List<BetTemplate> GetBetTemplates();
        List<BetTemplate> GetBetTemplates(
     Int32 PageIndex,
     Int32 PageSize,
     String SortColumnName,
     String SortColumnOrder,
     String SearchText,
     out Int32 RecordsFound);
        BetTemplate GetBetTemplate(Int32 Code);
        BetTemplate GetBetTemplateFromDetaultMale(Double DefaultMale);
        /// <summary>
        /// Returns an enum nested in DBBetTemplateService and reports skipped templates through the
        /// out parameter, unlike the CopyEntitiesResult used by the other copy methods.
        /// </summary>
        DBBetTemplateService.CopyBetTemplatesErrors CopyBetTemplatesByDivision(Int32 SourceDivisionId, Int32 TargetDivisionId, out Int32 SkippedBetTemplates);
        /// <summary>
        /// Fields and periods arrive as view model lists, next to the sport and division ids.
        /// </summary>
        Boolean AddBetTemplate(Int32 SportId, Int32 DivisionId, List<BetTemplatesFieldViewModel> TemplatesFieldViewModels, List<TemplatePeriodViewModel> TemplatePeriodViewModels);
        Boolean UpdateBetTemplate(Int32 Id, Int32 SportId, Int32 DivisionId, List<BetTemplatesFieldViewModel> TemplatesFieldViewModels, List<TemplatePeriodViewModel> TemplatePeriodViewModels);
        Boolean DeleteBetTemplate(Int32 Code);
    }
}
