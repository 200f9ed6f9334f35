// Stand-in for System.Web.Optimization (Microsoft.AspNet.Web.Optimization, not served here):
// only the types that the start calls. The application registers no bundles.
namespace System.Web.Optimization
{
    public class BundleCollection
    {
    }

    public static class BundleTable
    {
        public static BundleCollection Bundles { get; } = new BundleCollection();
    }
}
