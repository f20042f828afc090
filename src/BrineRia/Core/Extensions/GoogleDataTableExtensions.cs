using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Script.Serialization;

namespace BrineRia.Core.Extensions
{
    public static class GoogleDataTableExtensions
    {
        /// <summary>
        /// Writes the items as a Google Visualization DataTable in JSON: one column per public
        /// property, in declaration order, labelled with ColumnNames[property] when given, else
        /// with the property name; one row per item.
        /// </summary>
        public static string ToGoogleDatatable<T>(this IEnumerable<T> Source, IDictionary<string, string> ColumnNames)
        {
            PropertyInfo[] Properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

            var Columns = Properties.Select(Property => new Dictionary<string, object>
            {
                { "id", Property.Name },
                { "label", ColumnNames != null && ColumnNames.ContainsKey(Property.Name) ? ColumnNames[Property.Name] : Property.Name },
                { "type", GetColumnType(Property.PropertyType) }
            }).ToArray();

            var Rows = Source.Select(Item => new Dictionary<string, object>
            {
                { "c", Properties.Select(Property => new Dictionary<string, object> { { "v", GetCellValue(Property.GetValue(Item, null)) } }).ToArray() }
            }).ToArray();

            return new JavaScriptSerializer().Serialize(new Dictionary<string, object> { { "cols", Columns }, { "rows", Rows } });
        }

        private static string GetColumnType(Type PropertyType)
        {
            Type Type = Nullable.GetUnderlyingType(PropertyType) ?? PropertyType;

            if (Type == typeof(DateTime)) return "date";
            if (Type == typeof(bool)) return "boolean";
            if (Type.IsPrimitive || Type == typeof(decimal)) return "number";
            return "string";
        }

        private static object GetCellValue(object Value)
        {
            // Dates use the DataTable literal form Date(year, zero-based month, day).
            if (Value is DateTime)
            {
                var Date = (DateTime)Value;
                return string.Format("Date({0},{1},{2})", Date.Year, Date.Month - 1, Date.Day);
            }
            return Value;
        }
    }
}
