using System.Drawing;

namespace Disk_Monitor.Properties
{
    internal static class Resources
    {
        /* The built-in banner, shown when no banner is served: a blank placeholder image */
        internal static Bitmap OpM_Ad
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Disk_Monitor.Properties.OpM_Ad.png")); }
        }
    }
}
