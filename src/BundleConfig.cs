/*
 * Registers one style bundle at ~/Content/css that serves only ~/Content/Site.css.
 */
using System.Web.Optimization;

namespace Template
{
    public class BundleConfig
    {
        public static void RegisterBundles(BundleCollection bundles)
        {
            bundles.Add(new StyleBundle("~/Content/css").Include("~/Content/Site.css"));
        }
    }
}
