// Stand-in for the xVal validation library (xVal.ServerSide): only the members this program calls.
// A RulesException carries property/message pairs that a controller copies into its ModelState.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace xVal.ServerSide
{
    public class ErrorInfo
    {
        public ErrorInfo(string propertyName, string errorMessage)
        {
            PropertyName = propertyName;
            ErrorMessage = errorMessage;
        }

        public ErrorInfo(string propertyName, string errorMessage, object onObject)
            : this(propertyName, errorMessage)
        {
            Object = onObject;
        }

        public string PropertyName { get; private set; }
        public string ErrorMessage { get; private set; }
        public object Object { get; private set; }
    }

    public class RulesException : Exception
    {
        public RulesException(IEnumerable<ErrorInfo> errors)
            : base(string.Join("; ", errors.Select(e => e.ErrorMessage)))
        {
            Errors = errors.ToList();
        }

        public IEnumerable<ErrorInfo> Errors { get; private set; }

        /// <summary>
        /// Adds each error to the model state under "prefix.Property" (or just the property when
        /// the prefix is empty).
        /// </summary>
        public void AddModelStateErrors(ModelStateDictionary modelState, string prefix)
        {
            foreach (ErrorInfo error in Errors)
            {
                string key = string.IsNullOrEmpty(prefix) ? error.PropertyName
                    : string.IsNullOrEmpty(error.PropertyName) ? prefix : prefix + "." + error.PropertyName;
                modelState.AddModelError(key ?? string.Empty, error.ErrorMessage);
            }
        }
    }
}
