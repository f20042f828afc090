/*
 * Provides listing, lookup, create, update, delete and division-to-division copy of bet templates
 * through one Entity Framework object context, scoped to a single template type by
 * BetTemplateTypeFilter. Every read starts from FilteredBetTemplateSet, which keeps only rows
 * whose BetTemplateTypeId matches the filter, and then eager-loads whichever related fields, sport
 * default bet types, division and periods the caller needs. Writes map view models onto
 * BetTemplatesField and TemplatePeriod entities through helpers that keep navigation references,
 * stamp tracking data and set Status to 1, then call SaveChanges on the shared context. The
 * sport's default bet type for the current filter decides which field is the template's default
 * field, and the add, update, paged listing and copy paths all key on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using BrineRia.Model.Sports.Enumerations;
using BrineRia.Model.Tracking;
using Gambling.Extensions;
using xVal.ServerSide;
using Gambling.Models.ViewModels;
using CommonServiceLocator;
using AutoMapper;
using System.Data.Objects;
using Gambling.Models.EntitiesHelpers;

namespace Gambling.Models
{
    public class DBBetTemplateService : IBetTemplateService
    {

        /// <summary>
        /// Result codes of CopyBetTemplatesByDivision, stored as a byte.
        /// </summary>
        public enum CopyBetTemplatesErrors : byte
        {
            Sucessful,
            SuccessfulWithSkippedBetTemplates,
            DifferentDefaultBetTypeError,
            Unexpected
        }

        /// <summary>
        /// Shared object context used by every query and every SaveChanges here, so entities loaded
        /// by one call stay tracked for later calls on the same instance.
        /// </summary>
        protected GamblingEntities DB;
        private readonly IBetTypeService BetTypeProvider;
        private readonly ISportService SportProvider;
        private readonly IDivisionService DivisionProvider;
        /// <summary>
        /// Resolves the context and the three providers through ServiceLocator.Current, so the
        /// locator must be configured before this service is constructed.
        /// </summary>
        public DBBetTemplateService()
        {
            DB = ServiceLocator.Current.GetInstance<GamblingEntities>();
            BetTypeProvider = ServiceLocator.Current.GetInstance<IBetTypeService>();
            SportProvider = ServiceLocator.Current.GetInstance<ISportService>();
            DivisionProvider = ServiceLocator.Current.GetInstance<IDivisionService>();
        }

        /// <summary>
        /// Virtual so a derived service can work on another template type. It drives the row
        /// filter, the choice of default bet type through GetDefaultBetType, and the
        /// BetTemplateTypeId stamped on new templates.
        /// </summary>
        public virtual BetTemplateType BetTemplateTypeFilter
        {
            get
            {
                return BetTemplateType.Local;
            }
        }

        protected ObjectQuery<BetTemplate> FilteredBetTemplateSet
        {
            get
            {
                // Cast to byte to match the byte-valued BetTemplateTypeId compared in the Entity
                // SQL predicate, where "it" is the current row and @Type is bound as a parameter.
                byte BetTemplateTypeId = (byte)BetTemplateTypeFilter;
                return DB.BetTemplateSet.Where("it.BetTemplateTypeId = @Type", new ObjectParameter("Type", BetTemplateTypeId));
            }
        }

        /// <summary>
        /// Returns the first template of this type that has a field on its sport's default bet type
        /// whose LocalMale exactly equals DefaultMale, or null. The predicate runs in memory after
        /// AsEnumerable because GetDefaultBetType is a C# method, so every template of this type is
        /// loaded with its includes before filtering.
        /// </summary>
        public BetTemplate GetBetTemplateFromDetaultMale(double DefaultMale)
        {
            return FilteredBetTemplateSet
                .Include("BetTemplateFields")
                .Include("BetTemplateFields.BetType")
                .Include("BetTemplateFields.BetType.Period")
                .Include("Sport")
                .Include("Sport.DefaultBetType")
                .Include("Sport.DefaultBetTypeForTotals")
                .Include("TemplatePeriods")
                .Include("TemplatePeriods.BetTypePeriod")
                .AsEnumerable()
                .Where(Template =>
                Template.BetTemplateFields.Any(Field => Field.BetType.Id == Template.Sport.GetDefaultBetType(this.BetTemplateTypeFilter).Id && Field.LocalMale == DefaultMale))
                .FirstOrDefault();
        }

        /// <summary>
        /// Loads every template of this type with its fields, bet types, sport defaults and
        /// division, without paging.
        /// </summary>
        public List<BetTemplate> GetBetTemplates()
        {
            return FilteredBetTemplateSet
                .Include("BetTemplateFields")
                .Include("BetTemplateFields.BetType")
                .Include("Sport.DefaultBetType")
                .Include("Sport.DefaultBetTypeForTotals")
                .Include("Division")
                .Include("Sport")
                .ToList();
        }

        /// <summary>
        /// Returns one page of templates whose sport or division name contains SearchText.
        /// RecordsFound counts all matches before paging. A null SearchText concatenates to "%%",
        /// which matches every non-null name, and % or _ typed into SearchText keeps its LIKE
        /// meaning.
        /// </summary>
        public List<BetTemplate> GetBetTemplates(int PageIndex, int PageSize, string SortColumnName, string SortColumnOrder, string SearchText, out int RecordsFound)
        {
            RecordsFound = FilteredBetTemplateSet.Where("it.Sport.Name like @SearchText or it.Division.Name like @SearchText", new ObjectParameter("SearchText", "%" + SearchText + "%")).Count();
            var BetTemplates = FilteredBetTemplateSet
                .Include("BetTemplateFields")
                .Include("BetTemplateFields.BetType")
                .Include("Sport.DefaultBetType")
                .Include("Sport.DefaultBetTypeForTotals")
                .Include("Division")
                .Include("Sport")
                .Where("it.Sport.Name like @SearchText or it.Division.Name like @SearchText", new ObjectParameter("SearchText", "%" + SearchText + "%"));

            // Keeps only the field whose bet type is the template type's default bet type, one per
            // template. It stands under both names, so GetOrdering can accept paths under either
            // property.
            var DefaultBetTemplates = this.BetTemplateTypeFilter == BetTemplateType.PeriodTotals
                ? DB.BetTemplatesFieldSet.Where(B => B.BetTemplate.Sport.DefaultBetTypeForTotals == B.BetType)
                : DB.BetTemplatesFieldSet.Where(B => B.BetTemplate.Sport.DefaultBetType == B.BetType);
            // The inner join pairs each template with its default field, so a template lacking one
            // is absent from the page. The Dynamic LINQ OrderBy takes the string checked by
            // GetOrdering, and paging is zero-based: PageIndex 2 with PageSize 10 skips 20 rows
            // and returns rows 21 to 30.
            List<BetTemplate> result = BetTemplates.Join(
                DefaultBetTemplates,
                B => B,
                T => T.BetTemplate,
                (B, T) => new BetTemplateAndDefaultBetTemplateField { BetTemplate = B, DefaultBetTemplate = T, DefaultBetTemplateForTotals = T })
                .AsQueryable().OrderBy(GetOrdering(SortColumnName, SortColumnOrder))
                .Skip(PageIndex * PageSize).Take(PageSize)
                .Select(C => C.BetTemplate).ToList();
            // The Include calls on BetTemplates do not carry through the join and the Select
            // projection, so each related reference and collection is loaded explicitly here, one
            // query per load.
            foreach (BetTemplate template in result)
            {
                template.DivisionReference.Load();
                template.SportReference.Load();
                template.BetTemplateFields.Load();
                template.Sport.DefaultBetTypeReference.Load();
                template.Sport.DefaultBetTypeForTotalsReference.Load();

                foreach (BetTemplatesField field in template.BetTemplateFields)
                {
                    field.BetTypeReference.Load();
                }
            }
            return result;
        }
        
        /// <summary>
        /// Returns the template with this Id only if it belongs to the current type, otherwise
        /// null.
        /// </summary>
        public BetTemplate GetBetTemplate(int Code)
        {
            return FilteredBetTemplateSet
                .Include("Sport")
                .Include("Sport.DefaultBetType")
                .Include("Sport.DefaultBetTypeForTotals")
                .Include("Division")
                .Include("BetTemplateFields")
                .Include("BetTemplateFields.BetType.Period")
                .Include("TemplatePeriods")
                .Include("TemplatePeriods.BetTypePeriod")
                .Where(BetTemplate => BetTemplate.Id.Equals(Code))
                .FirstOrDefault();
        }

        /// <summary>
        /// Never returns false: any data-annotation error is thrown as a RulesException carrying
        /// all the errors.
        /// </summary>
        public bool ValidateBetTemplate(BetTemplate BetTemplate)
        {
            var errors = DataAnnotationsValidation.GetErrors(BetTemplate);
            if (errors.Any())
                throw new RulesException(errors);
            return true;
        }

        /// <summary>
        /// Builds a new template for the sport and division from the view models and saves it in
        /// one SaveChanges, returning true when at least one row was written. A view model for the
        /// sport's default bet type is required, because First throws InvalidOperationException
        /// when none matches. Other view models that repeat the default BetTypeId are skipped, and
        /// a null period list adds no periods.
        /// </summary>
        public bool AddBetTemplate(int sportId, int divisionId, List<BetTemplatesFieldViewModel> templatesFieldViewModels, List<TemplatePeriodViewModel> templatePeriodViewModels)
        {
            var TemplateSport = SportProvider.GetSport(sportId);
            var template = new BetTemplate { Sport = TemplateSport, Division = DivisionProvider.GetDivision(divisionId), Status = 1, BetTemplateTypeId = (byte)this.BetTemplateTypeFilter };
            template.SetTrackingData();
            //add default field
            var defaultViewModel = templatesFieldViewModels.Where(FieldViewModel => FieldViewModel.BetTypeId == TemplateSport.GetDefaultBetType(this.BetTemplateTypeFilter).Id).First();

            // The default field takes its bet type from BetTypeProvider, while the remaining
            // fields load theirs straight from DB.BetTypeSet.
            var defaultField = new BetTemplatesField { BetType = BetTypeProvider.GetBetType(TemplateSport.GetDefaultBetType(this.BetTemplateTypeFilter).Id) };
            // Besides mapping, this copies the local values into the foreign ones, so the default
            // field starts with matching local and foreign values.
            SetDefaultTemplatesFieldValues(defaultField, defaultViewModel);
            defaultField.SetTrackingData();
            defaultField.Status = 1;
            template.BetTemplateFields.Add(defaultField);
            //add the rest of the fields
            foreach (var FieldViewModel in templatesFieldViewModels.Where(FieldViewModel => FieldViewModel.BetTypeId != defaultViewModel.BetTypeId))
            {
                var field = new BetTemplatesField();
                SetTemplateFieldValues(field, FieldViewModel);
                field.BetType = DB.BetTypeSet.First(BetType => BetType.Id == FieldViewModel.BetTypeId);
                field.SetTrackingData();
                field.Status = 1;
                template.BetTemplateFields.Add(field);
            }


            if (templatePeriodViewModels != null)
            {
                foreach (var PeriodViewModel in templatePeriodViewModels)
                {
                    var period = new TemplatePeriod();
                    period.SetTrackingData();
                    SetTemplatePeriodValues(period, PeriodViewModel);
                    period.Status = 1;
                    // First throws when no BetTypePeriod has the given id, and then nothing is
                    // saved.
                    period.BetTypePeriod = DB.BetTypePeriodSet.Where(Period => Period.Id == PeriodViewModel.BetTypePeriodId).First();
                    template.TemplatePeriods.Add(period);
                }
            }
            DB.AddToBetTemplateSet(template);
            return DB.SaveChanges() > 0;
        }
        /// <summary>
        /// Updates an existing template in place: sets sport and division, refreshes the default
        /// field when a view model for it is present, updates other existing fields and periods
        /// from matching view models, then adds fields and periods that have no row yet. Fields and
        /// periods missing from the view models are kept, not removed. The lookups use First and
        /// throw before the try block, so a missing sport, template or division raises an exception
        /// rather than returning false.
        /// </summary>
        public bool UpdateBetTemplate(int Id, int SportId, int DivisionId, List<BetTemplatesFieldViewModel> TemplatesFieldViewModels, List<TemplatePeriodViewModel> TemplatePeriodViewModels)
        {
            var TemplateSport = DB.SportSet.Include("DefaultBetType").Include("DefaultBetTypeForTotals").Where(Sport => Sport.Id == SportId).First();
            var template = FilteredBetTemplateSet.Include("BetTemplateFields").Include("BetTemplateFields.BetType").Include("TemplatePeriods").Include("TemplatePeriods.BetTypePeriod").Where(BetTemplate => BetTemplate.Id == Id).First();
            template.SetTrackingData(template);
            template.Sport = TemplateSport;
            template.Division = DB.DivisionSet.Where(Division => Division.Id == DivisionId).First();
            //add default field
            var defaultViewModel = TemplatesFieldViewModels
                 .Where(FieldViewModel => FieldViewModel.BetTypeId == TemplateSport.GetDefaultBetType(this.BetTemplateTypeFilter).Id).FirstOrDefault();

            if (defaultViewModel != null)
            {
                //add default field
                BetTemplatesField defaultField = template.GetDefaultBetTemplateField(BetTemplateTypeFilter);
                // The default field's bet type is set again from the sport selected in this call,
                // which may differ from the one stored before.
                defaultField.BetType = BetTypeProvider.GetBetType(TemplateSport.GetDefaultBetType(this.BetTemplateTypeFilter).Id);
                defaultField.SetTrackingData(defaultField);
                SetDefaultTemplatesFieldValues(defaultField, defaultViewModel);
                defaultField.Status = 1;
            }


            // Update fields
            foreach (var Field in template.BetTemplateFields.Where(Field => Field.BetType.Id != TemplateSport.GetDefaultBetType(this.BetTemplateTypeFilter).Id))
            {
                var ViewModel = TemplatesFieldViewModels.Where(X => X.BetTypeId == Field.BetType.Id).FirstOrDefault();
                SetTemplateFieldValues(Field, ViewModel);
                Field.SetTrackingData(Field);
                Field.Status = 1;
            }

            // end of Update fields

            // Update periods
            if (TemplatePeriodViewModels != null)
            {
                // Periods are matched on both BetTypePeriod id and IsInteger, so one period can
                // hold an integer row and a non-integer row.
                foreach (var templatePeriod in template.TemplatePeriods)
                {
                    var viewmodel = TemplatePeriodViewModels.Where(PeriodViewModel => PeriodViewModel.BetTypePeriodId == templatePeriod.BetTypePeriod.Id && PeriodViewModel.IsInteger == templatePeriod.IsInteger).FirstOrDefault();

                    templatePeriod.SetTrackingData(templatePeriod);
                    SetTemplatePeriodValues(templatePeriod, viewmodel);
                    templatePeriod.Status = 1;
                }
            }

            // end of Update periods

            // Add New fields
            foreach (var FieldViewModel in TemplatesFieldViewModels)
            {
                // Only a bet type id with no field on the template, including the default field
                // and any added earlier in this loop, produces a new field.
                if (template.BetTemplateFields.Where(Field => Field.BetType.Id == FieldViewModel.BetTypeId).FirstOrDefault() == null)
                {
                    var field = new BetTemplatesField();
                    SetTemplateFieldValues(field, FieldViewModel);
                    field.BetType = DB.BetTypeSet.First(BetType => BetType.Id == FieldViewModel.BetTypeId);
                    field.SetTrackingData();
                    field.Status = 1;
                    template.BetTemplateFields.Add(field);
                }
            }
            // end of Add New fields

            #region Periods processing
            ///////////////////////////////
            // Template periods processing
            ///////////////////////////////

            if (TemplatePeriodViewModels != null)
            {
                // add new periods (limited for 2 periods)
                foreach (var PeriodViewModel in TemplatePeriodViewModels)
                {
                    // This runs after the update loop. A new period is only added when no row
                    // shares both its BetTypePeriod and IsInteger.
                    if (template.TemplatePeriods.Where(Period => Period.BetTypePeriod.Id == PeriodViewModel.BetTypePeriodId && Period.IsInteger == PeriodViewModel.IsInteger).FirstOrDefault() == null)
                    {
                        var period = new TemplatePeriod();
                        period.SetTrackingData();
                        SetTemplatePeriodValues(period, PeriodViewModel);
                        period.Status = 1;
                        period.BetTypePeriod = DB.BetTypePeriodSet.Where(Period => Period.Id == PeriodViewModel.BetTypePeriodId).First();
                        template.TemplatePeriods.Add(period);
                    }
                }
            }
            #endregion
            
            try
            {
            // The template is already tracked by DB, so ApplyPropertyChanges finds it by its
            // EntityKey and keeps its scalar values. Any failure here or in SaveChanges comes back
            // as false.
            DB.ApplyPropertyChanges(template.EntityKey.EntitySetName, template);
           DB.SaveChanges();
            
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Copies every source-division template that BetTemplateExists reports as absent from the
        /// target division, and counts the others as skipped. For example, 5 source templates of
        /// which 2 already exist add 3 templates, set SkippedBetTemplates to 2 and return
        /// SuccessfulWithSkippedBetTemplates. All additions are saved by one SaveChanges, and any
        /// exception returns Unexpected with the count reset to 0.
        /// </summary>
        public CopyBetTemplatesErrors CopyBetTemplatesByDivision(int SourceDivisionId, int TargetDivisionId, out int SkippedBetTemplates)
        {
            try
            {
                // The out parameter must be assigned before the early return below, so it is set
                // first.
                SkippedBetTemplates = 0;
            // Copying is refused when the two divisions' sports have different default bet types
            // for this template type, because the default field would then point at the wrong bet
            // type.
            if (!ValidateSameDefaultBetType(SourceDivisionId, TargetDivisionId))
            {
                return CopyBetTemplatesErrors.DifferentDefaultBetTypeError;
            }
            List<BetTemplate> SourceDivisionTemplates = GetBetTemplatesByDivision(SourceDivisionId);
            List<BetTemplate> TargetDivisionTemplates = GetBetTemplatesByDivision(TargetDivisionId);
            Division TargetDivision = DivisionProvider.GetDivision(TargetDivisionId);
            foreach (BetTemplate BetTemplate in SourceDivisionTemplates)
            {
                if (!BetTemplate.BetTemplateExists(TargetDivisionTemplates, this.BetTemplateTypeFilter))
                {
                    // The copy takes the target division's sport, not the source template's sport.
                    var NewBetTemplate = new BetTemplate
                    {
                        Division = TargetDivision,
                        Sport = TargetDivision.Sport,
                        Status = 1,
                        BetTemplateTypeId = (byte)this.BetTemplateTypeFilter
                    };
                    NewBetTemplate.SetTrackingData();
                    foreach (BetTemplatesField Field in BetTemplate.BetTemplateFields)
                    {
                        var NewField = BetTemplateFieldHelper.DuplicateField(Field);
                        NewField.SetTrackingData();
                        NewField.Status = 1;
                        // Reassigned after duplication so the new field refers to the same BetType
                        // entity as the source field.
                        NewField.BetType = Field.BetType;
                        NewBetTemplate.BetTemplateFields.Add(NewField);
                    }
                    foreach (TemplatePeriod Period in BetTemplate.TemplatePeriods)
                    {
                        var NewPeriod = TemplatePeriodExtensions.DuplicateField(Period);
                        NewPeriod.SetTrackingData();
                        NewPeriod.Status = 1;
                        NewBetTemplate.TemplatePeriods.Add(NewPeriod);
                    }
                    DB.AddToBetTemplateSet(NewBetTemplate);
                }
                else
                {
                    SkippedBetTemplates++;
                }
            }
            DB.SaveChanges();
            if (SkippedBetTemplates > 0)
            {
                return CopyBetTemplatesErrors.SuccessfulWithSkippedBetTemplates;
            }
            return CopyBetTemplatesErrors.Sucessful;
            }
            catch (Exception)
            {
                SkippedBetTemplates = 0;
                return CopyBetTemplatesErrors.Unexpected;
            }

        }

        /// <summary>
        /// Deletes the template, its fields and its periods in one SaveChanges. Code must identify
        /// a template of the current type, since GetBetTemplate returns null otherwise. Each child
        /// collection is copied with ToList because DeleteObject removes the entity from the
        /// collection that is being enumerated.
        /// </summary>
        public bool DeleteBetTemplate(int Code)
        {
            var template = GetBetTemplate(Code);
            template.SetTrackingData(template);
            foreach (var Field in template.BetTemplateFields.ToList())
            {
                Field.SetTrackingData(Field);
                DB.DeleteObject(Field);
            }

            foreach (var Period in template.TemplatePeriods.ToList())
            {
                DB.DeleteObject(Period);
            }

            DB.DeleteObject(template);
            DB.SaveChanges();
            return true;
        }

        /// <summary>
        /// Maps the view model over the field while keeping its BetType reference, which the
        /// mapping would otherwise replace, then mirrors the local odds into the foreign ones. For
        /// example, LocalMale 1.5 also becomes ForeignMale 1.5.
        /// </summary>
        private static void SetDefaultTemplatesFieldValues(BetTemplatesField defaultBetTemplatesField, BetTemplatesFieldViewModel defaultViewModel)
        {
            var BetType = defaultBetTemplatesField.BetType;
            Mapper.Map<BetTemplatesFieldViewModel, BetTemplatesField>(defaultViewModel, defaultBetTemplatesField);
            defaultBetTemplatesField.BetType = BetType;

            defaultBetTemplatesField.ForeignMale = defaultViewModel.LocalMale;
            defaultBetTemplatesField.ForeignFemale = defaultViewModel.LocalFemale;
            defaultBetTemplatesField.ForeignValueMale = defaultViewModel.LocalValueMale;
            defaultBetTemplatesField.ForeignValueFemale = defaultViewModel.LocalValueFemale;
        }

        /// <summary>
        /// Same mapping as the default-field helper, keeping BetType, but local and foreign values
        /// stay as mapped.
        /// </summary>
        private static void SetTemplateFieldValues(BetTemplatesField Field, BetTemplatesFieldViewModel FieldViewModel)
        {
            var BetType = Field.BetType;
            Mapper.Map<BetTemplatesFieldViewModel, BetTemplatesField>(FieldViewModel, Field);
            Field.BetType = BetType;
        }

        /// <summary>
        /// Keeps BetTypePeriod across the mapping and stamps tracking data, so callers set
        /// BetTypePeriod separately on new periods.
        /// </summary>
        private static void SetTemplatePeriodValues(TemplatePeriod TemplatePeriod, TemplatePeriodViewModel TemplatePeriodViewModel)
        {
            var BetTypePeriod = TemplatePeriod.BetTypePeriod;
            Mapper.Map<TemplatePeriodViewModel, TemplatePeriod>(TemplatePeriodViewModel, TemplatePeriod);
            TemplatePeriod.BetTypePeriod = BetTypePeriod;
            TemplatePeriod.SetTrackingData(TemplatePeriod);
        }
        /// <summary>
        /// Walks SortColumnName segment by segment over the public properties of
        /// BetTemplateAndDefaultBetTemplateField, ignoring case, and accepts an order of asc,
        /// ascending, desc, descending or empty. Anything else throws ArgumentException before it
        /// reaches the dynamic query. A null or empty column throws, because the single empty
        /// segment matches no property. Example: "DefaultBetTemplate.LocalMale" with "desc" passes
        /// through BetTemplatesField and returns "DefaultBetTemplate.LocalMale desc", built from
        /// the original, untrimmed strings.
        /// </summary>
        private static string GetOrdering(string SortColumnName, string SortColumnOrder)
        {
            Type type = typeof(BetTemplateAndDefaultBetTemplateField);
            foreach (string part in (SortColumnName ?? string.Empty).Split('.'))
            {
                PropertyInfo property = type.GetProperty(part.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null)
                    throw new ArgumentException("Unknown sort column.", "SortColumnName");
                type = property.PropertyType;
            }
            string order = (SortColumnOrder ?? string.Empty).Trim();
            if (order.Length != 0
                && !order.Equals("asc", StringComparison.OrdinalIgnoreCase)
                && !order.Equals("ascending", StringComparison.OrdinalIgnoreCase)
                && !order.Equals("desc", StringComparison.OrdinalIgnoreCase)
                && !order.Equals("descending", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Unknown sort order.", "SortColumnOrder");
            return SortColumnName + " " + SortColumnOrder;
        }
        /// <summary>
        /// Loads one division's templates of this type with the fields, bet types and periods that
        /// the copy duplicates.
        /// </summary>
        private List<BetTemplate> GetBetTemplatesByDivision(int DivisionId)
        {
            return FilteredBetTemplateSet
                .Include("Division")
                .Include("Sport.DefaultBetType")
                .Include("Sport.DefaultBetTypeForTotals")
                .Include("BetTemplateFields.BetType")
                .Include("TemplatePeriods.BetTypePeriod")
                .Where(B => B.Division.Id == DivisionId).ToList();
        }
        /// <summary>
        /// Compares the default bet types of both divisions' sports with ==. Each division is
        /// fetched through DivisionProvider.
        /// </summary>
        private bool ValidateSameDefaultBetType(int SourceDivisionId, int TargetDivisionId)
        {
            var SourceSport = DivisionProvider.GetDivision(SourceDivisionId).Sport;
            var TargetSport = DivisionProvider.GetDivision(TargetDivisionId).Sport;
            return SourceSport.GetDefaultBetType(this.BetTemplateTypeFilter) == TargetSport.GetDefaultBetType(this.BetTemplateTypeFilter);
        }

        /// <summary>
        /// Row shape for the paged listing: the join fills it, GetOrdering checks sort paths
        /// against its properties by reflection, and the Select projects BetTemplate back out.
        /// </summary>
        private class BetTemplateAndDefaultBetTemplateField
        {
            public BetTemplate BetTemplate { get; set; }
            public BetTemplatesField DefaultBetTemplate { get; set; }
            public BetTemplatesField DefaultBetTemplateForTotals { get; set; }
        }
    }
}
