// Stand-in for the report viewer control (Microsoft.Reporting.WinForms.ReportViewer), written from the calls of the
// parts: RefreshReport shows the pages that the LocalReport stand-in draws from the data handed to it, one under
// the other; errors go to the ReportError event.
namespace Microsoft.Reporting.WinForms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Windows.Forms;

    public enum ZoomMode
    {
        FullPage,
        PageWidth,
        Percent,
    }

    public enum DisplayMode
    {
        Normal,
        PrintLayout,
    }

    public enum PageCountMode
    {
        Estimate,
        Actual,
    }

    public delegate void ReportErrorEventHandler(object sender, ReportErrorEventArgs e);

    public sealed class ReportErrorEventArgs : EventArgs
    {
        internal ReportErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
        public bool Handled { get; set; }
    }

    public class ReportViewer : UserControl
    {
        private readonly FlowLayoutPanel pagesPanel;
        private readonly List<Bitmap> pages = new List<Bitmap>();

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            ZoomMode = ZoomMode.Percent;
            ZoomPercent = 100;
            ShowToolBar = true;
            PageSettings = new ReportPageSettings();
            pagesPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = SystemColors.AppWorkspace };
            Controls.Add(pagesPanel);
        }

        public event ReportErrorEventHandler ReportError;
        public event EventHandler RenderingComplete;

        public LocalReport LocalReport { get; private set; }
        public ProcessingMode ProcessingMode { get; set; }
        public ZoomMode ZoomMode { get; set; }
        public int ZoomPercent { get; set; }
        public DisplayMode DisplayMode { get; private set; }
        public PageCountMode PageCountMode { get; set; }
        public bool KeepSessionAlive { get; set; }
        public int DocumentMapWidth { get; set; }
        /// <summary>
        /// These Show switches are only stored. No toolbar, prompts or document map are built here,
        /// unlike the library's control.
        /// </summary>
        public bool ShowToolBar { get; set; }
        public bool ShowParameterPrompts { get; set; }
        public bool ShowPrintButton { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowStopButton { get; set; }
        public bool ShowZoomControl { get; set; }
        public bool ShowBackButton { get; set; }
        public bool ShowFindControls { get; set; }
        public bool ShowPageNavigationControls { get; set; }
        public bool ShowDocumentMapButton { get; set; }
        public bool ShowContextMenu { get; set; }
        public ReportPageSettings PageSettings { get; private set; }
        public PrinterSettings PrinterSettings { get; set; }

        /// <summary>Forgets the report, its data and what is shown.</summary>
        public void Reset()
        {
            LocalReport.Reset();
            ClearPages();
        }

        /// <summary>Draws the report's pages from its data and shows them; a failure is reported through ReportError.</summary>
        public void RefreshReport()
        {
            ClearPages();
            try
            {
                pages.AddRange(ReportPages.Draw(LocalReport));
            }
            catch (Exception ex)
            {
                ReportErrorEventArgs args = new ReportErrorEventArgs(ex);
                if (ReportError != null)
                    ReportError(this, args);
                // With no ReportError handler attached, the exception is rethrown to the caller.
                // The library's control shows the error message in its own area instead. When a
                // handler is attached, the error is swallowed whether or not it sets Handled.
                if (!args.Handled && ReportError == null)
                    throw;
                return;
            }
            foreach (Bitmap page in pages)
            {
                // A page made wider for a wide table keeps the scale of a page of the usual width, and scrolls.
                int width = (ZoomMode == ZoomMode.Percent ? ReportPages.PageWidth * ZoomPercent / 100 : Math.Max(100, pagesPanel.ClientSize.Width - 30)) * page.Width / ReportPages.PageWidth;
                pagesPanel.Controls.Add(new PictureBox { Image = page, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(width, width * page.Height / page.Width), Margin = new Padding(8) });
            }
            if (RenderingComplete != null)
                RenderingComplete(this, EventArgs.Empty);
        }

        /// <summary>Clears what is shown; the report and its data stay.</summary>
        public void Clear()
        {
            ClearPages();
        }

        public void SetDisplayMode(DisplayMode mode)
        {
            // The mode is only recorded. Pages are always shown the same way.
            DisplayMode = mode;
        }

        public void SetPageSettings(PageSettings pageSettings)
        {
            PageSettings.Margins.Left = pageSettings.Margins.Left;
            PageSettings.Margins.Right = pageSettings.Margins.Right;
            PageSettings.Margins.Top = pageSettings.Margins.Top;
            PageSettings.Margins.Bottom = pageSettings.Margins.Bottom;
            PageSettings.IsLandscape = pageSettings.Landscape;
        }

        public PageSettings GetPageSettings()
        {
            return new PageSettings { Margins = (Margins)PageSettings.Margins.Clone(), Landscape = PageSettings.IsLandscape };
        }

        private void ClearPages()
        {
            foreach (Control control in pagesPanel.Controls.Cast<Control>().ToList())
                control.Dispose();
            pagesPanel.Controls.Clear();
            pages.ForEach(p => p.Dispose());
            pages.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ClearPages();
            base.Dispose(disposing);
        }
    }
}
