/*
 * Pairs an AssetPackage key with the style and script file names that package loads.
 */
namespace Gambling.Helpers
{
    public class AssetPackageDescriptor
    {
        public AssetPackage Package;
        /// <summary>
        /// Empty by default, so GetPackage can loop over a package that sets only Scripts.
        /// </summary>
        public string[] Styles = new string[0];
        public string[] Scripts = new string[0];

    }
}
