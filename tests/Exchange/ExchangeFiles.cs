using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools;
using Solvotia.Prometheus.Tests.Addresses;
using Solvotia.Prometheus.Tests.BillingCenterModuleCore;

namespace Solvotia.Prometheus.Tests.Exchange
{
    /// <summary>
    /// The files of the exchanges: a folder of the test's own, the social office's dBASE files written into it, and the
    /// file dialog a screen opens answered as a user types a file's path into it and clicks its button.
    /// </summary>
    internal sealed class ExchangeFiles : IDisposable
    {
        public ExchangeFiles()
        {
            Folder = Path.Combine(Path.GetTempPath(), "prometheus-exchange-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
        }

        public string Folder { get; private set; }

        public string PathOf(string name)
        {
            return Path.Combine(Folder, name);
        }

        /// <summary>
        /// Writes a dBASE file of the columns given ("NAME" text as wide as its longest value, "NAME:N" a number with two
        /// decimals, "NAME:D" a date) and rows.
        /// </summary>
        public string Dbf(string name, string[] columns, params object[][] rows)
        {
            var table = new DataTable();
            var info = new List<DbfColumnInformation>();
            for (int i = 0; i < columns.Length; i++)
            {
                string[] parts = columns[i].Split(':');
                Type type = parts.Length == 1 ? typeof(string) : parts[1] == "N" ? typeof(decimal) : typeof(DateTime);
                table.Columns.Add(parts[0], type);
                int width = type == typeof(string) ? Math.Max(1, rows.Max(row => Convert.ToString(row[i]).Length)) : 12;
                info.Add(new DbfColumnInformation { Name = parts[0], Type = type, Size = (byte)width, DecimalCount = (byte)(type == typeof(decimal) ? 2 : 0) });
            }
            foreach (object[] row in rows)
                table.Rows.Add(row);
            string path = PathOf(name);
            DBFile.Save(path, table, new DbfInformation(info));
            return path;
        }

        /// <summary>
        /// Writes a workbook of one sheet of the rows given, from its first row (of the .xlsx format whatever the name).
        /// </summary>
        public string Workbook(string name, params string[][] rows)
        {
            string path = PathOf(name);
            using (var book = new XLWorkbook())
            {
                IXLWorksheet sheet = book.AddWorksheet("Лист1");
                for (int row = 0; row < rows.Length; row++)
                    for (int column = 0; column < rows[row].Length; column++)
                        sheet.Cell(row + 1, column + 1).SetValue(rows[row][column]);
                using (FileStream stream = File.Create(path))
                    book.SaveAs(stream);
            }
            return path;
        }

        /// <summary>
        /// Runs the step (a click that opens a file dialog) and answers the dialog: the path typed as its file name
        /// (none: the folder it shows) and its button clicked.
        /// </summary>
        public static void Choose(ScreenWorld world, string path, Action step)
        {
            world.Dialogs.AnswerWhenShown(form => form.GetType().FullName.Contains("CommonDialog"), dialog =>
            {
                List<Control> controls = Shell.ShellStartTests.Descendants(dialog).ToList();
                Label label = controls.OfType<Label>().FirstOrDefault(control => control.Text == "File name:");
                if (path != null && label != null)
                    controls.OfType<ComboBox>().Where(control => control.GetType() == typeof(ComboBox)).OrderBy(control => Math.Abs(control.Top - label.Top)).First().Text = path;
                controls.OfType<Button>().First(button => button.Text == "Open" || button.Text == "Save" || button.Text == "OK").PerformClick();
            }, step);
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}
