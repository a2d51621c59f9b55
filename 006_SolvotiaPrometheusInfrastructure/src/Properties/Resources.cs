using System.Drawing;

namespace Solvotia.Prometheus.Infrastructure.UI.Properties
{
    /// <summary>
    /// Resources of the UI assembly. The pictures are blank placeholders drawn in code.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap ico_copy
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap ico_insert
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
