/*
 * Reads bet template fields from the GamblingEntities context that the constructor resolves
 * through the service locator and keeps in _db for every method. A single field is fetched by id
 * with its bet type, template, sport and division eagerly loaded. A filtered list comes from a
 * static compiled query keyed by bet type, sport, division and template type. A paged list counts
 * matches, joins each field to the default fields of its template, sorts by an ordering string
 * checked in GetOrdering, pages, and then loads navigation properties one by one.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.SqlClient;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using CommonServiceLocator;
using BrineRia.Model;
using BrineRia.Model.Sports.Enumerations;
using System.Data.Objects;

namespace Gambling.Models
{
    public class DBBetTemplateDetailService : IBetTemplateDetailService
    {
        /// <summary>
        /// One context instance serves all methods of this service; the entities it returns stay
        /// attached to it, which the explicit Load calls in the paged method rely on.
        /// </summary>
        protected GamblingEntities _db;

        public DBBetTemplateDetailService()
        {
            _db = ServiceLocator.Current.GetInstance<GamblingEntities>();
        }

        public BetTemplatesField GetBetTemplatesField(int Id)
        {
            // FirstOrDefault yields null when no field has this id.
            return _db.BetTemplatesFieldSet.Include("BetType").Include("BetTemplate").Include("BetTemplate.Sport").Include("BetTemplate.Division").
                Where(templateField => templateField.Id == Id).FirstOrDefault();
        }
       
       /// <summary>
       /// Compiled once for the type and reused with whatever context is passed in, so only
       /// parameter values change between calls; the Include paths preload the sport defaults,
       /// template periods and sibling fields with their bet types.
       /// </summary>
       static readonly Func<GamblingEntities, GetBetTemplateFieldsByBetTypeAndDivisionParams,IQueryable<BetTemplatesField>> GetBetTemplateFieldsByBetTypeAndDivision =
       CompiledQuery.Compile((GamblingEntities Context, GetBetTemplateFieldsByBetTypeAndDivisionParams Parameters)=>
        Context.BetTemplatesFieldSet.Include("BetTemplate.Sport.DefaultBetType")
                                    .Include("BetTemplate.Sport.DefaultBetTypeForTotals")
                                    .Include("BetTemplate.Division")
                                    .Include("BetTemplate.TemplatePeriods.BetTypePeriod")
                                    .Include("BetType")
                                    .Include("BetTemplate.BetTemplateFields.BetType")
                                    .Where(BetTemplatesField=>BetTemplatesField.BetType.Id == Parameters.BetTypeId 
                                                                && BetTemplatesField.BetTemplate.Sport.Id == Parameters.SportId
                                                                && BetTemplatesField.BetTemplate.BetTemplateTypeId == Parameters.FilterType
                                                                && BetTemplatesField.BetTemplate.Division.Id == Parameters.DivisionId));

        public List<BetTemplatesField> GetBetTemplateFields(int BetTypeCode, int SportCode, int DivisionCode,
                                                            BetTemplateType Type)
        {
            // The enum is narrowed to a byte and then stored in the int FilterType, which the
            // compiled query compares with BetTemplateTypeId.
            byte filterType = (byte) Type;

            var parameters = new GetBetTemplateFieldsByBetTypeAndDivisionParams 
            { FilterType = filterType, DivisionId = DivisionCode, BetTypeId = BetTypeCode, SportId = SportCode };
            
            return GetBetTemplateFieldsByBetTypeAndDivision.Invoke(_db,parameters).ToList();
        }

        /// <summary>
        /// RecordsFound counts fields matching the three ids before any join, so it can differ from
        /// the number of rows the joins produce.
        /// </summary>
        public List<BetTemplatesField> GetBetTemplateFields(int PageIndex, int PageSize, string SortColumnName,
                                                            string SortColumnOrder, int BetTypeCode, int SportCode,
                                                            int DivisionCode, out int RecordsFound)
        {
            //Get the count
            RecordsFound = _db.BetTemplatesFieldSet.Include("BetTemplate.Sport.DefaultBetType").Include("BetTemplate.Sport.DefaultBetTypeForTotals").Include("BetTemplate.Division").Include("BetType").Include("BetTemplate.BetTemplateFields.BetType")
                .Where("it.BetType.Id = @BetTypeCode and it.BetTemplate.Sport.Id = @SportCode and it.BetTemplate.Division.Id = @DivisionCode", new ObjectParameter("BetTypeCode", BetTypeCode), new ObjectParameter("SportCode", SportCode), new ObjectParameter("DivisionCode", DivisionCode)).Count();

            // Same Entity SQL filter as the count, with it standing for each field and the ids
            // passed as ObjectParameters rather than written into the query text.
            ObjectQuery<BetTemplatesField> queryForFields = _db.BetTemplatesFieldSet.Include("BetType").Include("BetTemplate.Sport.DefaultBetType").Include("BetTemplate.Sport.DefaultBetTypeForTotals").Include("BetTemplate.Division").Include("BetTemplate.BetTemplateFields.BetType")
                .Where("it.BetType.Id = @BetTypeCode and it.BetTemplate.Sport.Id = @SportCode and it.BetTemplate.Division.Id = @DivisionCode", new ObjectParameter("BetTypeCode", BetTypeCode), new ObjectParameter("SportCode", SportCode), new ObjectParameter("DivisionCode", DivisionCode));

            // Fields whose bet type is their sport's default bet type or default totals bet type.
            IQueryable<BetTemplatesField> defaultFields = _db.BetTemplatesFieldSet.Where(B => B.BetTemplate.Sport.DefaultBetType == B.BetType
                || B.BetTemplate.Sport.DefaultBetTypeForTotals == B.BetType);
            // Two inner joins on the shared template pair each field with a default field for
            // DefaultBetTemplateDetail and another for DefaultBetTemplateDetailForTotals, giving
            // one row per pair; a field whose template has no such field drops out. Paging skips
            // PageIndex*PageSize rows, so PageIndex 2 with PageSize 10 skips 20 rows and takes 10.
            List<BetTemplatesField> fields = queryForFields.Join(defaultFields, B => B.BetTemplate, T => T.BetTemplate, (B, T) => new BetTemplateFieldAndDefaultBetTemplateField
                                    {BetTemplateDetail = B, DefaultBetTemplateDetail = T, DefaultBetTemplateDetailForTotals = T}).Join(_db.BetTemplatesFieldSet.Where(B => B.BetTemplate.Sport.DefaultBetType == B.BetType
                || B.BetTemplate.Sport.DefaultBetTypeForTotals == B.BetType), B => B.BetTemplateDetail.BetTemplate, T => T.BetTemplate, (B, T)=>new BetTemplateFieldAndDefaultBetTemplateField 
                {
                    BetTemplateDetail = B.BetTemplateDetail,
                    DefaultBetTemplateDetail = B.DefaultBetTemplateDetail,
                    DefaultBetTemplateDetailForTotals = T
                }).AsQueryable().OrderBy(GetOrdering(SortColumnName, SortColumnOrder)).Skip(PageIndex*PageSize).Take(PageSize).Select(C => C.BetTemplateDetail).ToList();

            // Include paths do not carry through the join and projection, so each navigation is
            // loaded here; BetTemplate and Sport must be loaded before the members reached through
            // them, and each Load is a separate query.
            foreach (BetTemplatesField bettemplatesfield in fields)
            {
                bettemplatesfield.BetTypeReference.Load();
                bettemplatesfield.BetTemplateReference.Load();
                bettemplatesfield.BetTemplate.BetTemplateFields.Load();
                bettemplatesfield.BetTemplate.SportReference.Load();
                bettemplatesfield.BetTemplate.Sport.DefaultBetTypeReference.Load();
                bettemplatesfield.BetTemplate.Sport.DefaultBetTypeForTotalsReference.Load();
                bettemplatesfield.BetTemplate.DivisionReference.Load();
                foreach (BetTemplatesField field1 in bettemplatesfield.BetTemplate.BetTemplateFields)
                {
                    field1.BetTypeReference.Load();
                }
            }
            return fields;
        }

        /// <summary>
        /// Turns the caller's sort column and order into an ordering string for Dynamic LINQ,
        /// refusing anything that is not a public property path on the join row type or a known
        /// direction.
        /// </summary>
        private static string GetOrdering(string sortColumnName, string sortColumnOrder)
        {
            string column = (sortColumnName ?? string.Empty).Trim();
            Type type = typeof(BetTemplateFieldAndDefaultBetTemplateField);
            // Each dot-separated segment is resolved case-insensitively against the type reached
            // so far; a null or empty column leaves one empty segment, which matches no property
            // and throws.
            foreach (string part in column.Split('.'))
            {
                PropertyInfo property = type.GetProperty(part.Trim(),
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null)
                    throw new ArgumentException("Unknown sort column.", "SortColumnName");
                type = property.PropertyType;
            }

            string order = (sortColumnOrder ?? string.Empty).Trim();
            // An empty order is allowed and leaves a trailing space, which Dynamic LINQ sorts
            // ascending.
            if (order.Length != 0 &&
                !new[] { "asc", "desc", "ascending", "descending" }.Contains(order, StringComparer.OrdinalIgnoreCase))
                throw new ArgumentException("Unknown sort order.", "SortColumnOrder");

            // For column BetTemplateDetail.Id and order desc this returns "BetTemplateDetail.Id
            // desc".
            return column + " " + order;
        }

        /// <summary>
        /// Row shape of the joins in the paged query and the type whose property paths GetOrdering
        /// checks sort columns against.
        /// </summary>
        class BetTemplateFieldAndDefaultBetTemplateField
        {
            public BetTemplatesField BetTemplateDetail { get; set; }
            public BetTemplatesField DefaultBetTemplateDetail { get; set; }
            public BetTemplatesField DefaultBetTemplateDetailForTotals { get; set; }
        }

        /// <summary>
        /// Groups the compiled query's filter values into a single argument passed alongside the
        /// context.
        /// </summary>
        class GetBetTemplateFieldsByBetTypeAndDivisionParams
        {
            public int BetTypeId { get; set; }
            public int SportId { get; set; }
            public int DivisionId { get; set; }
            public int FilterType { get; set; }
        }
    }
}
