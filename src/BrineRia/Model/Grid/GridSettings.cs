/*
 * Turns request fields into a GridSettings object for MVC actions. The ModelBinder attribute sends
 * binding of GridSettings through GridModelBinder, which reads paging, sorting and search values
 * from the request. It also parses the JSON filters field into a Filter made of Rule entries.
 */
using System.Data.Linq;
using System.IO;
using System.Web.Mvc;
using System.Text;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Web.Script.Serialization;
using System.Linq.Dynamic;

namespace BrineRia.Model.Grid {
    [DataContract]
    public class Filter {
        [DataMember]
        public string groupOp { get; set; }
        [DataMember]
        public Rule[] rules { get; set; }
        /// <summary>
        /// Any deserialization failure, including an empty string, yields null instead of an
        /// exception.
        /// </summary>
        public static Filter Create(string jsonData) {
            try {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(Filter));
                StringReader sr = new StringReader(jsonData);
                return serializer.ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(jsonData))) as Filter;
            } catch {
                return null;
            }
        }
    }
    public class GridModelBinder : IModelBinder {
        #region IModelBinder Members
        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext) {
            try {
                var request = controllerContext.HttpContext.Request;
                // Missing fields fall back to defaults, so a bare request gives page 1, 10 rows,
                // "asc" order, no search and a null Where. A malformed number or boolean makes the
                // whole binder return null.
                return new GridSettings {
                    IsSearch = bool.Parse(request["_search"] ?? "false"),
                    PageIndex = int.Parse(request["page"] ?? "1"),
                    PageSize = int.Parse(request["rows"] ?? "10"),
                    SortColumn = request["sidx"] ?? "",
                    SortOrder = request["sord"] ?? "asc",
                    Where = Filter.Create(request["filters"] ?? "")
                };
            } catch {
                return null;
            }
        }
        #endregion
    }
    [ModelBinder(typeof(GridModelBinder))]
    public class GridSettings {
        public bool IsSearch { get; set; }
        public int PageSize { get; set; }
        public int PageIndex { get; set; }
        public string SortColumn { get; set; }
        public string SortOrder { get; set; }
        public Filter Where { get; set; }
    }
}
