using System;
using System.Windows.Forms;

namespace Solvotia.Prometheus.Infrastructure.UI.Notice
{
    /// <summary>
    /// Область ожидания: пока объект жив (блок using), показывается курсор ожидания; Dispose возвращает прежний курсор
    /// </summary>
    public class WaitCursorArea : IDisposable
    {
        private readonly Cursor _previousCursor;

        public WaitCursorArea()
        {
            _previousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = _previousCursor;
        }
    }
}
