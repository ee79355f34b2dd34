/*
 * Loads the embedded ZenriniaFreeware.png as a new Bitmap each time the property is read.
 */
using System.Drawing;

namespace FastReportFF.Properties
{
    internal static class Resources
    {
        internal static Bitmap ZenriniaFreeware => new Bitmap(typeof(Resources), "ZenriniaFreeware.png");
    }
}
