/*
 * Turns named asset packages into HTML tags for MVC views. The static Packages list maps each
 * AssetPackage to its CSS and JavaScript file names. GetPackage finds the matching entry and joins
 * one link tag per style, followed by one script tag per script. GetStyle and GetScript build
 * those tags, and GetImageURL builds image paths; each of the three only adds a fixed /Content
 * folder and an extension, and none encodes the names. The results are raw HTML strings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Text;

namespace Gambling.Helpers
{
    public static class AssetsHelper
    {
        /// <summary>
        ///   Order is important. Dependency should go before that which relies on it
        /// </summary>
        public static List<AssetPackageDescriptor> Packages = new List<AssetPackageDescriptor>
                                                                 {
                                                                     new AssetPackageDescriptor
                                                                         {
                                                                             // Within a package, scripts are emitted in array
                                                                             // order, so jqGridUtils and the locale file load
                                                                             // before jquery.jqGrid.min. GetPackage handles one
                                                                             // package per call, so the order between packages
                                                                             // only matters when a view calls it for several
                                                                             // packages in turn.
                                                                             Package = AssetPackage.JqGrid,
                                                                             Styles = new[] {"ui.jqgrid"},
                                                                             Scripts = new[]
                                                                                           {
                                                                                               "jqGrid/jqGridUtils", 
                                                                                               "jqGrid/i18n/grid.locale-sp", 
                                                                                               "jqGrid/jquery.jqGrid.min"
                                                                                           }
                                                                         },
                                                                     
                                                                     new AssetPackageDescriptor
                                                                         {
                                                                             Package = AssetPackage.JqAutocomplete,
                                                                             Styles = new[] {"jquery.autocomplete"},
                                                                             Scripts = new[]
                                                                                           {
                                                                                               "jquery.autocomplete", 
                                                                                               "utils.autocomplete"
                                                                                           }
                                                                         },

                                                                         new AssetPackageDescriptor
                                                                         {
                                                                             Package = AssetPackage.JqCascadeSelect,
                                                                             Scripts = new[]
                                                                                           {
                                                                                               "jquery.cascade-select.0.8"
                                                                                           }
                                                                         },
                                                                     
                                                                     new AssetPackageDescriptor
                                                                         {
                                                                             Package = AssetPackage.JqBlockUI,
                                                                             Scripts = new[]
                                                                                           {
                                                                                               "jQueryBlockUI/jquery.blockUI.2.33"
                                                                                           }
                                                                         },
                                                                     
                                                                     new AssetPackageDescriptor
                                                                         {
                                                                             Package = AssetPackage.JqToolTip,
                                                                             Scripts = new[] {"jquery.tipsy", "jqtooltip"},
                                                                             Styles = new[] {"tipsy"}
                                                                         },
                                                                     
                                                                     new AssetPackageDescriptor
                                                                     {
                                                                         Package = AssetPackage.JqValidate,
                                                                         Scripts = new[] {"xVal.jquery.validate", "jquery.validate"},
                                                                     }
                                                                 }; 
         
        /// <summary>
        /// Returns the styles first, then the scripts, as one string. For example, JqToolTip yields
        /// the tipsy link tag, then script tags for jquery.tipsy and jqtooltip, even though its
        /// entry declares Scripts before Styles.
        /// </summary>
        public static string GetPackage(this HtmlHelper Helper, AssetPackage RequiredPackage)
        {
            // FirstOrDefault returns null when no entry has the requested package, and the loops
            // below then throw NullReferenceException. Every package passed in therefore needs an
            // entry in Packages.
            var package = Packages.FirstOrDefault(Package => Package.Package.Equals(RequiredPackage));

            var builder = new StringBuilder();

            // Helper is only passed through; GetStyle and GetScript never read it.
            foreach (var style in package.Styles)
            {
                builder.Append(GetStyle(Helper, style));
            }

            foreach (var script in package.Scripts)
            {
                builder.Append(GetScript(Helper, script));
            }

            return builder.ToString();
        }

        /// <summary>
        /// The Helper parameter exists only to make this an HtmlHelper extension for views.
        /// </summary>
        public static string GetScript(this HtmlHelper Helper, string ScriptName)
        {
            // 'jquery.tipsy' becomes a script tag with src /Content/js/jquery.tipsy.js. The path
            // is root-relative and ignores any application virtual directory.
            return @"<script src=""/Content/js/" + ScriptName + @".js"" type=""text/javascript""></script>";
        }

        public static string GetStyle(this HtmlHelper Helper, string ScriptName)
        {
            // The parameter is named ScriptName but holds a stylesheet name: 'tipsy' becomes
            // /Content/CSS/tipsy.css, with rel Stylesheet.
            return @"<link href=""/Content/CSS/" + ScriptName + @".css"" rel=""Stylesheet"" type=""text/css"" />";
        }

        /// <summary>
        ///   Returns a string form with the URL to a subimage contained in a SpriteImage instance
        /// </summary>
        /// <returns> </returns>
        public static string GetImageURL(this HtmlHelper Helper, string ImageFilename)
        {
            // The name is only prefixed: 'logo.png' gives /Content/Images/logo.png. No lookup or
            // check happens here.
            return "/Content/Images/" + ImageFilename;
        }
    }
}
