/*
 * Lists named client-side asset groups, each a jQuery plugin, as values of one enum.
 */
using System.Web.Routing;
using System.Web.UI;
using System.Web;
using System.Web.Mvc.Ajax;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using Gambling.Controllers;
 
namespace Gambling.Helpers
{
    public enum AssetPackage
    {
        JqGrid,JqAutocomplete, JqCascadeSelect, JqBlockUI, JqToolTip, JqValidate
    }
 
}
