/*
 * Registers no bundles; RegisterBundles leaves the passed collection unchanged.
 */
using System.Web;
using System.Web.Optimization;

namespace framework.web.restaurant
{
    public class BundleConfig
    {
        public static void RegisterBundles(BundleCollection bundles)
        {
            
        }
    }
}
