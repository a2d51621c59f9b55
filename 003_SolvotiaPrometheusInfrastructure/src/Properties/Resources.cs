using System.Drawing;

namespace Solvotia.Prometheus.Infrastructure.Components.Properties
{
    /// <summary>
    /// Картинки компонентов: пустые заготовки 16x16 вместо отсутствующего файла ресурсов.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap _search;

        internal static Bitmap search
        {
            get { return _search ?? (_search = new Bitmap(16, 16)); }
        }
    }
}
