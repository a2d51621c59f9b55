// Stand-in for FastReport (Report, PreviewControl, PDFExport, ImageExport and the environment settings), written from
// the calls of the parts. The report engine is not rebuilt: a report keeps its loaded template, and Prepare lays out
// what the code registered (data, parameters) as the plain pages of the report viewer stand-in; the preview control
// shows those pages, and the exports save them as a PDF or as PNG images.
namespace FastReport
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using FastReport.Export;
    using FastReport.Preview;
    using Microsoft.Reporting.WinForms;

    [Flags]
    public enum PreviewButtons
    {
        None = 0,
        Print = 1,
        Open = 2,
        Save = 4,
        Email = 8,
        Find = 16,
        Zoom = 32,
        Outline = 64,
        PageSetup = 128,
        Edit = 256,
        Watermark = 512,
        Navigator = 1024,
        Close = 2048,
        All = 4095,
    }

    public enum PreviewClouds
    {
        None,
        All,
    }

    [Flags]
    public enum PreviewExports
    {
        None = 0,
        Prepared = 1,
        PDFExport = 2,
        Excel2007Export = 4,
        Word2007Export = 8,
        All = 15,
    }

    public class Parameter
    {
        public string Name { get; set; }
        public object Value { get; set; }

        public string AsString
        {
            get { return Convert.ToString(Value); }
            set { Value = value; }
        }
    }

    /// <summary>The report's parameters; with no template to declare them, a name asked for is added.</summary>
    public class ParameterCollection : List<Parameter>
    {
        /// <summary>
        /// This stub adds a parameter for an unknown name, where FastReport returns null.
        /// </summary>
        public Parameter FindByName(string name)
        {
            Parameter parameter = Find(p => p.Name == name);
            if (parameter == null)
                Add(parameter = new Parameter { Name = name });
            return parameter;
        }
    }

    /// <summary>A page of the report template.</summary>
    public class ReportPage
    {
        internal Report Report { get; set; }
        public string Name { get; set; }

        /// <summary>Takes the page out of its report.</summary>
        public void Delete()
        {
            Report.Pages.Remove(this);
        }
    }

    public class PrintSettings
    {
        public PrintSettings()
        {
            Copies = 1;
        }

        public string Printer { get; set; }
        public bool ShowDialog { get; set; }
        public int Copies { get; set; }
        public System.Drawing.Printing.Duplex Duplex { get; set; }
    }

    /// <summary>A report: its template, the data and parameters registered for it, and its prepared pages.</summary>
    public class Report : Component
    {
        private readonly List<ReportDataSource> data = new List<ReportDataSource>();

        public Report()
        {
            Parameters = new ParameterCollection();
            Pages = new List<ReportPage>();
            PrintSettings = new PrintSettings();
        }

        public string FileName { get; set; }
        public string ReportResourceString { get; set; }
        public ParameterCollection Parameters { get; private set; }
        public List<ReportPage> Pages { get; private set; }
        public PrintSettings PrintSettings { get; private set; }
        public PreviewControl Preview { get; set; }
        internal List<Bitmap> PreparedPages { get; private set; }

        public void Load(string fileName)
        {
            FileName = fileName;
            LoadFromString(File.ReadAllText(fileName));
        }

        public void Load(Stream stream)
        {
            LoadFromString(new StreamReader(stream).ReadToEnd());
        }

        /// <summary>Keeps the template and takes its pages (the ReportPage elements) from it.</summary>
        public void LoadFromString(string template)
        {
            ReportResourceString = template;
            Pages.Clear();
            foreach (XElement page in XDocument.Parse(template).Descendants("ReportPage"))
                Pages.Add(new ReportPage { Report = this, Name = (string)page.Attribute("Name") });
        }

        public void RegisterData(DataSet data)
        {
            foreach (DataTable table in data.Tables)
                RegisterData(table, table.TableName);
        }

        public void RegisterData(DataSet data, string name)
        {
            RegisterData(data);
        }

        public void RegisterData(DataTable data, string name)
        {
            RegisterData((IEnumerable)data.DefaultView, name);
        }

        public void RegisterData(IEnumerable data, string name)
        {
            this.data.RemoveAll(d => d.Name == name);
            this.data.Add(new ReportDataSource(name, data));
        }

        public void SetParameterValue(string complexName, object value)
        {
            Parameters.FindByName(complexName).Value = value;
        }

        public object GetParameterValue(string complexName)
        {
            Parameter parameter = Parameters.FirstOrDefault(p => p.Name == complexName);
            return parameter == null ? null : parameter.Value;
        }

        /// <summary>Lays the registered data and parameters out as pages.</summary>
        public bool Prepare()
        {
            LocalReport report = new LocalReport { DisplayName = string.IsNullOrEmpty(FileName) ? string.Empty : Path.GetFileNameWithoutExtension(FileName) };
            foreach (ReportDataSource source in data)
                report.DataSources.Add(source);
            report.SetParameters(Parameters.Select(p => new ReportParameter(p.Name, Convert.ToString(p.Value))).ToList());
            PreparedPages = ReportPages.Draw(report);
            return true;
        }

        /// <summary>Shows the prepared pages in Preview, or else in a window of their own.</summary>
        public void ShowPrepared(bool modal, IWin32Window owner)
        {
            if (Preview != null)
            {
                Preview.Show(this);
                return;
            }
            Form form = new Form { Text = FileName, Size = new Size(900, 700), StartPosition = FormStartPosition.CenterScreen };
            PreviewControl preview = new PreviewControl { Dock = DockStyle.Fill };
            form.Controls.Add(preview);
            preview.Show(this);
            if (modal)
                form.ShowDialog(owner);
            else
                form.Show(owner);
        }

        public void ShowPrepared()
        {
            ShowPrepared(false, null);
        }

        public void Show()
        {
            if (Prepare())
                ShowPrepared();
        }

        public void Refresh()
        {
            if (Prepare() && Preview != null)
                Preview.Show(this);
        }

        /// <summary>Prints the prepared pages on the printer of PrintSettings.</summary>
        public void PrintPrepared()
        {
            // PrintSettings.ShowDialog is not read here, so no print dialog appears, unlike
            // FastReport, which shows one when it is true.
            using (PrintDocument document = new PrintDocument())
            {
                int next = 0;
                document.DocumentName = FileName;
                if (!string.IsNullOrEmpty(PrintSettings.Printer))
                    document.PrinterSettings.PrinterName = PrintSettings.Printer;
                document.PrinterSettings.Copies = (short)PrintSettings.Copies;
                document.PrinterSettings.Duplex = PrintSettings.Duplex;
                document.PrintPage += (sender, e) =>
                {
                    e.Graphics.DrawImage(PreparedPages[next++], e.MarginBounds);
                    e.HasMorePages = next < PreparedPages.Count;
                };
                document.Print();
            }
        }

        public void Export(ExportBase export, string fileName)
        {
            if (PreparedPages == null)
                Prepare();
            using (FileStream stream = File.Create(fileName))
                export.Export(this, stream);
        }

        public void Export(ExportBase export, Stream stream)
        {
            if (PreparedPages == null)
                Prepare();
            export.Export(this, stream);
        }
    }

    public class ReportSettings
    {
        public string ImageLocationRoot { get; set; }
        public bool ShowPerformance { get; set; }
        public bool ShowProgress { get; set; }
    }

    public class PreviewSettings
    {
        public PreviewSettings()
        {
            Buttons = PreviewButtons.All;
            Exports = PreviewExports.All;
        }

        public PreviewButtons Buttons { get; set; }
        public PreviewExports Exports { get; set; }
        public PreviewClouds Clouds { get; set; }
        public Icon Icon { get; set; }
        public string Text { get; set; }
        public bool ShowInTaskbar { get; set; }
    }

    /// <summary>The settings that every report of the program shares.</summary>
    public class EnvironmentSettings : Component
    {
        /// <summary>
        /// No report in this stub reads these settings, whereas FastReport applies them to its
        /// reports, previews, designer and email export.
        /// </summary>
        public EnvironmentSettings()
        {
            ReportSettings = new ReportSettings();
            PreviewSettings = new PreviewSettings();
            DesignerSettings = new Design.DesignerSettings();
            EmailSettings = new Export.Email.EmailSettings();
        }

        public ReportSettings ReportSettings { get; set; }
        public PreviewSettings PreviewSettings { get; set; }
        public Design.DesignerSettings DesignerSettings { get; set; }
        public Export.Email.EmailSettings EmailSettings { get; set; }
        public Utils.UIStyle UIStyle { get; set; }
    }
}

namespace FastReport.Utils
{
    public enum UIStyle
    {
        Office2003,
        Office2007Aqua,
        Office2007Silver,
        Office2007Black,
        Office2010Blue,
        Office2010Silver,
        Office2010Black,
        Office2013,
        VisualStudio2005,
        VisualStudio2010,
        VisualStudio2012Light,
        VistaGlass,
    }
}

namespace FastReport.Design
{
    using System.Drawing;

    public class DesignerRestrictions
    {
        public bool DontCreateReport { get; set; }
        public bool DontEditCode { get; set; }
        public bool DontLoadReport { get; set; }
        public bool DontSaveReport { get; set; }
    }

    public class DesignerSettings
    {
        public DesignerSettings()
        {
            Restrictions = new DesignerRestrictions();
        }

        public object ApplicationConnection { get; set; }
        public Font DefaultFont { get; set; }
        public Icon Icon { get; set; }
        public DesignerRestrictions Restrictions { get; set; }
        public string Text { get; set; }
    }
}

namespace FastReport.Export.Email
{
    public class EmailSettings
    {
        public string Address { get; set; }
        public string Host { get; set; }
        public string MessageTemplate { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public string UserName { get; set; }
        public int Port { get; set; }
    }
}
