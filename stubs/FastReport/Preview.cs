// Stand-in for FastReport's PreviewControl and exports (FastReport.Preview, FastReport.Export.Pdf,
// FastReport.Export.Image), written from the calls of the parts: the control shows a report's prepared pages one
// under the other; PDFExport writes them as a PDF, ImageExport as PNG images.
namespace FastReport.Preview
{
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class PreviewControl : UserControl
    {
        private readonly FlowLayoutPanel pagesPanel;

        public PreviewControl()
        {
            ToolbarVisible = true;
            StatusbarVisible = true;
            Buttons = PreviewButtons.All;
            pagesPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = SystemColors.AppWorkspace };
            Controls.Add(pagesPanel);
        }

        /// <summary>
        /// The toolbar, status bar, outline, buttons, exports, clouds and style settings are only
        /// kept in this stub; the FastReport control shows and uses them.
        /// </summary>
        public bool ToolbarVisible { get; set; }
        public bool StatusbarVisible { get; set; }
        public bool OutlineVisible { get; set; }
        public PreviewButtons Buttons { get; set; }
        public PreviewExports Exports { get; set; }
        public PreviewClouds Clouds { get; set; }
        public FastReport.Utils.UIStyle UIStyle { get; set; }
        public Report Report { get; private set; }
        public float Zoom { get; set; }
        public Point PageOffset { get; set; }

        public int PageCount
        {
            get { return pagesPanel.Controls.Count; }
        }

        internal void Show(Report report)
        {
            Report = report;
            Clear();
            foreach (Bitmap page in report.PreparedPages)
            {
                int width = Zoom > 0 ? (int)(page.Width * Zoom) : page.Width;
                pagesPanel.Controls.Add(new PictureBox { Image = page, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(width, width * page.Height / page.Width), Margin = new Padding(8) });
            }
        }

        /// <summary>Removes the shown pages.</summary>
        public void Clear()
        {
            foreach (Control control in pagesPanel.Controls.Cast<Control>().ToList())
                control.Dispose();
            pagesPanel.Controls.Clear();
        }

        public void ZoomWholePage()
        {
            Zoom = 0;
            if (Report != null)
                Show(Report);
        }

        /// <summary>
        /// This stub fits whole pages here, unlike FastReport, which zooms a page to the control's
        /// width.
        /// </summary>
        public void ZoomPageWidth()
        {
            ZoomWholePage();
        }
    }
}

namespace FastReport.Export
{
    using System.IO;

    public abstract class ExportBase : System.IDisposable
    {
        internal abstract void Export(Report report, Stream stream);

        public void Export(Report report, string fileName)
        {
            report.Export(this, fileName);
        }

        public void Dispose()
        {
        }
    }
}

namespace FastReport.Export.Pdf
{
    using System.IO;
    using Microsoft.Reporting.WinForms;

    public class PDFExport : ExportBase
    {
        /// <summary>
        /// EmbeddingFonts, Compressed and OpenAfterExport are ignored here; in FastReport,
        /// OpenAfterExport opens the written file.
        /// </summary>
        public bool EmbeddingFonts { get; set; }
        public bool Compressed { get; set; }
        public bool OpenAfterExport { get; set; }

        internal override void Export(Report report, Stream stream)
        {
            byte[] pdf = ReportPages.ToPdf(report.PreparedPages);
            stream.Write(pdf, 0, pdf.Length);
        }
    }
}

namespace FastReport.Export.Image
{
    using System.Drawing.Imaging;
    using System.IO;

    public enum ImageExportFormat
    {
        Png,
        Jpeg,
        Bmp,
    }

    /// <summary>Writes the first page as an image; with SeparateFiles each further page goes to the file name with its number.</summary>
    public class ImageExport : ExportBase
    {
        public ImageExport()
        {
            ImageFormat = ImageExportFormat.Png;
        }

        public ImageExportFormat ImageFormat { get; set; }
        public bool SeparateFiles { get; set; }
        public int Resolution { get; set; }

        internal override void Export(Report report, Stream stream)
        {
            System.Drawing.Imaging.ImageFormat format = ImageFormat == ImageExportFormat.Jpeg ? System.Drawing.Imaging.ImageFormat.Jpeg
                : ImageFormat == ImageExportFormat.Bmp ? System.Drawing.Imaging.ImageFormat.Bmp : System.Drawing.Imaging.ImageFormat.Png;
            report.PreparedPages[0].Save(stream, format);
            FileStream file = stream as FileStream;
            if (!SeparateFiles || file == null)
                return;
            for (int i = 1; i < report.PreparedPages.Count; i++)
                report.PreparedPages[i].Save(Path.ChangeExtension(file.Name, null) + "." + (i + 1) + Path.GetExtension(file.Name), format);
        }
    }
}
