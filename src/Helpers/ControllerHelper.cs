/*
 * Wraps a JSON string that is already serialised in a ContentResult sent as UTF-8
 * application/json, without parsing or checking it.
 */
using System.Text;
using System.Web.Mvc;

namespace Gambling.Helpers
{
    public static class ControllerHelper
    {
        public static ContentResult BuildJsonResult(this Controller Controller, string JsonData)
        {
            return new ContentResult()
                       {Content = JsonData, ContentEncoding = Encoding.UTF8, ContentType = "application/json"};
        }
    }
}
