// Stand-in for the report viewer's local report (Microsoft.Reporting.WinForms: LocalReport, ReportDataSource,
// ReportParameter, SubreportProcessingEventArgs, Warning), written from the calls of the parts. The report engine is
// not rebuilt: the report definition is kept but not laid out, but for the subreports it passes a field of its data to
// (their data is asked for once a value). What the code hands over (display name, parameters, data sources, subreport
// data) is rendered as plain pages of text and tables: as images, as a PDF of those images,
// or as an Excel workbook with one sheet per data source.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("FastReport")]

namespace Microsoft.Reporting.WinForms
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using ClosedXML.Excel;

    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public enum ProcessingMode
    {
        Local,
        Remote,
    }

    public enum Severity
    {
        Warning,
        Error,
    }

    public sealed class Warning
    {
        public string Code { get; internal set; }
        public string Message { get; internal set; }
        public string ObjectName { get; internal set; }
        public string ObjectType { get; internal set; }
        public Severity Severity { get; internal set; }
    }

    /// <summary>A named set of rows for the report: a DataTable, DataView, BindingSource or list of objects.</summary>
    public sealed class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name)
        {
            Name = name;
        }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public ReportDataSource(string name, DataTable dataSourceValue)
            : this(name, (object)dataSourceValue)
        {
        }

        public ReportDataSource(string name, IEnumerable dataSourceValue)
            : this(name, (object)dataSourceValue)
        {
        }

        public string Name { get; set; }
        public object Value { get; set; }

        /// <summary>The column names and the rows of cell values.</summary>
        internal void GetTable(out List<string> columns, out List<object[]> rows)
        {
            columns = new List<string>();
            rows = new List<object[]>();
            if (Value == null)
                return;
            IList list = ListBindingHelper.GetList(Value) as IList ?? (Value as IEnumerable ?? new object[0]).Cast<object>().ToList();
            PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(list);
            columns.AddRange(properties.Cast<PropertyDescriptor>().Select(p => p.Name));
            foreach (object item in list)
                rows.Add(properties.Cast<PropertyDescriptor>().Select(p => p.GetValue(item)).ToArray());
        }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        public ReportDataSource this[string name]
        {
            get { return this.FirstOrDefault(d => d.Name == name); }
        }
    }

    public sealed class ReportParameter
    {
        public ReportParameter()
        {
            Values = new StringCollection();
            Visible = true;
        }

        public ReportParameter(string name)
            : this()
        {
            Name = name;
        }

        public ReportParameter(string name, string value)
            : this(name, value, true)
        {
        }

        public ReportParameter(string name, string value, bool visible)
            : this(name)
        {
            Values.Add(value);
            Visible = visible;
        }

        public ReportParameter(string name, string[] values)
            : this(name, values, true)
        {
        }

        public ReportParameter(string name, string[] values, bool visible)
            : this(name)
        {
            Values.AddRange(values);
            Visible = visible;
        }

        public string Name { get; set; }
        public StringCollection Values { get; private set; }
        public bool Visible { get; set; }
    }

    public sealed class ReportParameterInfo
    {
        internal ReportParameterInfo(ReportParameter parameter)
        {
            Name = parameter.Name;
            Values = parameter.Values.Cast<string>().ToList();
            Visible = parameter.Visible;
        }

        public string Name { get; private set; }
        public IList<string> Values { get; private set; }
        public bool Visible { get; private set; }
    }

    public sealed class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        internal ReportParameterInfoCollection(IList<ReportParameterInfo> list)
            : base(list)
        {
        }

        public ReportParameterInfo this[string name]
        {
            get { return this.FirstOrDefault(p => p.Name == name); }
        }
    }

    /// <summary>Asks the code for the data of one subreport.</summary>
    public class SubreportProcessingEventArgs : EventArgs
    {
        internal SubreportProcessingEventArgs(string reportPath, ReportParameterInfoCollection parameters)
        {
            ReportPath = reportPath;
            Parameters = parameters;
            DataSources = new ReportDataSourceCollection();
            DataSourceNames = new List<string>();
        }

        public string ReportPath { get; private set; }
        public ReportParameterInfoCollection Parameters { get; private set; }
        public IList<string> DataSourceNames { get; private set; }
        public ReportDataSourceCollection DataSources { get; private set; }
    }

    public class ReportPageSettings
    {
        internal ReportPageSettings()
        {
            // The paper and margins are fixed here at A4 with half-inch margins and do not change
            // per report. The library takes them from the report definition. The pages drawn by
            // ReportPages never read these settings.
            Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
            PaperSize = new System.Drawing.Printing.PaperSize("A4", 827, 1169);
        }

        public System.Drawing.Printing.Margins Margins { get; private set; }
        public System.Drawing.Printing.PaperSize PaperSize { get; private set; }
        public bool IsLandscape { get; set; }
    }

    /// <summary>A report processed here: its definition, parameters and data.</summary>
    public class LocalReport : IDisposable
    {
        private readonly Dictionary<string, string> subreportDefinitions = new Dictionary<string, string>();
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
            DisplayName = string.Empty;
        }

        public event SubreportProcessingEventHandler SubreportProcessing;

        public string ReportEmbeddedResource { get; set; }
        public string ReportPath { get; set; }
        public string DisplayName { get; set; }
        public bool EnableExternalImages { get; set; }
        public bool EnableHyperlinks { get; set; }
        public bool ShowDetailedSubreportMessages { get; set; }
        public ReportDataSourceCollection DataSources { get; private set; }
        internal string Definition { get; private set; }

        public void LoadReportDefinition(Stream report)
        {
            LoadReportDefinition(new StreamReader(report));
        }

        public void LoadReportDefinition(TextReader report)
        {
            Definition = report.ReadToEnd();
        }

        public void LoadSubreportDefinition(string reportName, Stream report)
        {
            subreportDefinitions[reportName] = new StreamReader(report).ReadToEnd();
        }

        public void LoadSubreportDefinition(string reportName, TextReader report)
        {
            subreportDefinitions[reportName] = report.ReadToEnd();
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parameter in parameters)
                SetParameters(parameter);
        }

        public void SetParameters(ReportParameter parameter)
        {
            this.parameters.RemoveAll(p => p.Name == parameter.Name);
            this.parameters.Add(parameter);
        }

        public ReportParameterInfoCollection GetParameters()
        {
            // Only parameters passed to SetParameters are returned, in the order they were set.
            // The library instead lists every parameter the report definition declares, including
            // ones that were never set.
            return new ReportParameterInfoCollection(parameters.Select(p => new ReportParameterInfo(p)).ToList());
        }

        public void Refresh()
        {
        }

        public void ReleaseSandboxAppDomain()
        {
        }

        public void Dispose()
        {
        }

        internal void Reset()
        {
            DataSources.Clear();
            parameters.Clear();
            subreportDefinitions.Clear();
            Definition = null;
            ReportEmbeddedResource = ReportPath = null;
            DisplayName = string.Empty;
        }

        /// <summary>The data sources of the report and, through SubreportProcessing, of each loaded subreport.</summary>
        internal List<ReportDataSource> AllDataSources()
        {
            List<ReportDataSource> all = DataSources.ToList();
            foreach (string subreport in subreportDefinitions.Keys)
                foreach (ReportParameterInfoCollection parameters in SubreportInstances(subreport))
                {
                    // The event fires only while data sources are being gathered for Render or
                    // drawing, once per instance found by SubreportInstances. The library raises
                    // it while it processes the report layout.
                    SubreportProcessingEventArgs args = new SubreportProcessingEventArgs(subreport, parameters);
                    if (SubreportProcessing != null)
                        SubreportProcessing(this, args);
                    all.AddRange(args.DataSources.Select(d => new ReportDataSource(subreport + ": " + d.Name, d.Value)));
                }
            return all;
        }

        /// <summary>
        /// The parameters of each instance of a subreport: when the report's definition passes it a field of its data
        /// (a Subreport element naming it, with a Parameter whose Value is =Fields!name.Value), an instance for each
        /// value of that field in the report's data; else one instance with the report's parameters.
        /// </summary>
        private IEnumerable<ReportParameterInfoCollection> SubreportInstances(string subreport)
        {
            // Only the first Parameter of the first Subreport element naming this report is read.
            // Each instance passes on that single parameter alone. The library passes all the
            // parameters the definition gives the subreport.
            XElement parameter = Definition == null ? null : XDocument.Parse(Definition).Descendants().Where(e => e.Name.LocalName == "Subreport"
                && e.Elements().Any(x => x.Name.LocalName == "ReportName" && x.Value == subreport))
                .SelectMany(e => e.Descendants()).FirstOrDefault(e => e.Name.LocalName == "Parameter");
            string value = parameter == null ? "" : parameter.Elements().Where(e => e.Name.LocalName == "Value").Select(e => e.Value).FirstOrDefault() ?? "";
            // Example: a Value of "=Fields!Id.Value" (16 characters) gives Substring(8, 2), which
            // is "Id". Any other expression, or no Parameter element, leaves field null, so the
            // report's own parameters are used.
            string field = value.StartsWith("=Fields!") && value.EndsWith(".Value") ? value.Substring(8, value.Length - 14) : null;
            foreach (ReportDataSource source in DataSources)
            {
                List<string> columns;
                List<object[]> rows;
                source.GetTable(out columns, out rows);
                // Only the first data source with a column of that name supplies the values. Each
                // distinct value, compared as text, becomes one instance.
                if (field == null || !columns.Contains(field))
                    continue;
                return rows.Select(row => Convert.ToString(row[columns.IndexOf(field)])).Distinct().Select(v => new ReportParameterInfoCollection(
                    new List<ReportParameterInfo> { new ReportParameterInfo(new ReportParameter((string)parameter.Attribute("Name"), v)) })).ToList();
            }
            return new[] { GetParameters() };
        }

        /// <summary>Renders the report as "Image" (PNG pages), "Pdf" or "Excel"/"ExcelOpenXml" (an .xlsx workbook).</summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            encoding = null;
            // Streams and warnings are always empty here. The library reports render warnings and
            // extra streams through these.
            streams = new string[0];
            warnings = new Warning[0];
            // deviceInfo is ignored. Any format other than Image or one starting with Excel, for
            // example Word, comes out as a PDF of the drawn pages. The library instead renders
            // each format it knows in its own way.
            string kind = format.ToUpperInvariant();
            if (kind.StartsWith("EXCEL"))
            {
                mimeType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                fileNameExtension = "xlsx";
                return RenderWorkbook();
            }
            List<Bitmap> pages = ReportPages.Draw(this);
            try
            {
                if (kind == "IMAGE")
                {
                    mimeType = "image/png";
                    fileNameExtension = "png";
                    using (MemoryStream stream = new MemoryStream())
                    {
                        // Only the first page is returned, as a PNG. The library's Image format
                        // returns every page, as TIFF unless deviceInfo names another output
                        // format.
                        pages[0].Save(stream, ImageFormat.Png);
                        return stream.ToArray();
                    }
                }
                mimeType = "application/pdf";
                fileNameExtension = "pdf";
                return ReportPages.ToPdf(pages);
            }
            finally
            {
                pages.ForEach(p => p.Dispose());
            }
        }

        public byte[] Render(string format)
        {
            string mimeType, encoding, extension;
            string[] streams;
            Warning[] warnings;
            return Render(format, null, out mimeType, out encoding, out extension, out streams, out warnings);
        }

        /// <summary>Renders each page as a PNG image into a stream that the callback gives.</summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            warnings = new Warning[0];
            List<Bitmap> pages = ReportPages.Draw(this);
            for (int i = 0; i < pages.Count; i++)
            {
                // The callback is called once per page and its streams are never closed here, so
                // the caller owns them. The encoding passed is always null.
                Stream stream = createStream(DisplayName + "_" + i, "png", null, "image/png", false);
                pages[i].Save(stream, ImageFormat.Png);
                pages[i].Dispose();
            }
        }

        private byte[] RenderWorkbook()
        {
            using (XLWorkbook book = new XLWorkbook())
            {
                IXLWorksheet title = book.Worksheets.Add("Отчёт");
                title.Cell(1, 1).Value = DisplayName;
                int row = 2;
                foreach (ReportParameter parameter in parameters)
                {
                    title.Cell(row, 1).Value = parameter.Name;
                    title.Cell(row++, 2).Value = string.Join(", ", parameter.Values.Cast<string>().ToArray());
                }
                int number = 1;
                foreach (ReportDataSource source in AllDataSources())
                {
                    List<string> columns;
                    List<object[]> rows;
                    source.GetTable(out columns, out rows);
                    IXLWorksheet sheet = book.Worksheets.Add("Данные" + number++);
                    sheet.Cell(1, 1).Value = source.Name;
                    for (int c = 0; c < columns.Count; c++)
                        sheet.Cell(2, c + 1).Value = columns[c];
                    for (int r = 0; r < rows.Count; r++)
                        for (int c = 0; c < columns.Count; c++)
                            sheet.Cell(r + 3, c + 1).Value = XLCellValue.FromObject(rows[r][c] == DBNull.Value ? null : rows[r][c]);
                }
                using (MemoryStream stream = new MemoryStream())
                {
                    book.SaveAs(stream);
                    return stream.ToArray();
                }
            }
        }
    }

    /// <summary>Lays the report's title, parameters and data out as pages of text, as wide as the widest table.</summary>
    internal static class ReportPages
    {
        internal const int PageWidth = 816;
        private const int PageHeight = 1056;
        private const int Margin = 40;
        private const int MaxColumnWidth = 220;

        public static List<Bitmap> Draw(LocalReport report)
        {
            List<Bitmap> pages = new List<Bitmap>();
            using (Font titleFont = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8))
            using (Font boldFont = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold))
            {
                // Each table's name, columns, rows and column widths, measured before the pages are made.
                var tables = new List<Tuple<string, List<string>, List<object[]>, int[]>>();
                using (Bitmap probe = new Bitmap(1, 1))
                using (Graphics measure = Graphics.FromImage(probe))
                    foreach (ReportDataSource source in report.AllDataSources())
                    {
                        List<string> columns;
                        List<object[]> rows;
                        source.GetTable(out columns, out rows);
                        tables.Add(Tuple.Create(source.Name, columns, rows, columns.Select((c, i) => Math.Min(MaxColumnWidth, 8 + Math.Max(TextRendererWidth(measure, c, boldFont),
                            rows.Select(r => TextRendererWidth(measure, Text(r[i]), font)).DefaultIfEmpty().Max()))).ToArray()));
                    }
                int pageWidth = Math.Max(PageWidth, 2 * Margin + tables.Select(t => t.Item4.Sum()).DefaultIfEmpty().Max());
                Graphics graphics = null;
                int y = PageHeight;
                int lineHeight = font.Height + 2;
                Action newPage = () =>
                {
                    if (graphics != null)
                        graphics.Dispose();
                    Bitmap page = new Bitmap(pageWidth, PageHeight);
                    pages.Add(page);
                    graphics = Graphics.FromImage(page);
                    graphics.Clear(Color.White);
                    y = Margin;
                };
                Action<string, Font, int> line = (text, lineFont, x) =>
                {
                    if (y + lineHeight > PageHeight - Margin)
                        newPage();
                    graphics.DrawString(text, lineFont, Brushes.Black, new RectangleF(x, y, pageWidth - Margin - x, lineHeight));
                    y += lineHeight;
                };
                newPage();
                graphics.DrawString(report.DisplayName, titleFont, Brushes.Black, Margin, y);
                y += titleFont.Height + 6;
                foreach (ReportParameterInfo parameter in report.GetParameters().Where(p => p.Visible))
                    line(parameter.Name + ": " + string.Join(", ", parameter.Values.ToArray()), font, Margin);
                foreach (var table in tables)
                {
                    y += lineHeight;
                    line(table.Item1, boldFont, Margin);
                    int[] widths = table.Item4;
                    Action<IList<string>, Font> tableRow = (cells, rowFont) =>
                    {
                        if (y + lineHeight > PageHeight - Margin)
                            newPage();
                        int x = Margin;
                        for (int c = 0; c < cells.Count; c++)
                        {
                            graphics.DrawString(cells[c], rowFont, Brushes.Black, new RectangleF(x, y, widths[c], lineHeight));
                            x += widths[c];
                        }
                        y += lineHeight;
                    };
                    tableRow(table.Item2, boldFont);
                    foreach (object[] row in table.Item3)
                        tableRow(row.Select(Text).ToList(), font);
                }
                graphics.Dispose();
            }
            return pages;
        }

        private static string Text(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).TimeOfDay == TimeSpan.Zero ? ((DateTime)value).ToShortDateString() : value.ToString();
            return Convert.ToString(value);
        }

        private static int TextRendererWidth(Graphics graphics, string text, Font font)
        {
            return (int)graphics.MeasureString(text ?? string.Empty, font).Width;
        }

        /// <summary>A PDF with one page per image, each image filling its page.</summary>
        public static byte[] ToPdf(List<Bitmap> pages)
        {
            MemoryStream pdf = new MemoryStream();
            List<long> offsets = new List<long>();
            Action<string> write = text =>
            {
                byte[] bytes = Encoding.ASCII.GetBytes(text);
                pdf.Write(bytes, 0, bytes.Length);
            };
            Action<int> startObject = number =>
            {
                offsets.Add(pdf.Position);
                write(number + " 0 obj\n");
            };
            write("%PDF-1.4\n");
            startObject(1);
            write("<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
            startObject(2);
            write("<< /Type /Pages /Count " + pages.Count + " /Kids [" + string.Join(" ", pages.Select((p, i) => (3 + 3 * i) + " 0 R").ToArray()) + "] >>\nendobj\n");
            for (int i = 0; i < pages.Count; i++)
            {
                int page = 3 + 3 * i;
                byte[] jpeg;
                using (MemoryStream image = new MemoryStream())
                {
                    pages[i].Save(image, ImageFormat.Jpeg);
                    jpeg = image.ToArray();
                }
                // 72 points an inch for the pages' 96 pixels.
                string size = pages[i].Width * 3 / 4 + " " + pages[i].Height * 3 / 4;
                string content = "q " + size.Replace(" ", " 0 0 ") + " 0 0 cm /Im0 Do Q";
                startObject(page);
                write("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + size + "] /Resources << /XObject << /Im0 " + (page + 1) + " 0 R >> >> /Contents " + (page + 2) + " 0 R >>\nendobj\n");
                startObject(page + 1);
                write("<< /Type /XObject /Subtype /Image /Width " + pages[i].Width + " /Height " + pages[i].Height + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpeg.Length + " >>\nstream\n");
                pdf.Write(jpeg, 0, jpeg.Length);
                write("\nendstream\nendobj\n");
                startObject(page + 2);
                write("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream\nendobj\n");
            }
            long xref = pdf.Position;
            write("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets)
                write(offset.ToString("D10") + " 00000 n \n");
            write("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return pdf.ToArray();
        }
    }
}
