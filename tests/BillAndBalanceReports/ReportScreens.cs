using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FastReport.Preview;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Tests.Addresses;

namespace Solvotia.Prometheus.Tests.BillAndBalanceReports
{
    /// <summary>
    /// The billing reports as the program shows them (Addresses' ScreenWorld: the program started on the database of
    /// database/setup.sh): a report opened from the Отчеты menu, its debtors' submenu or its report list, its controls
    /// and presenter by name, and the rows it shows in its report viewer or its FastReport preview.
    /// </summary>
    internal static class ReportScreens
    {
        /// <summary>
        /// Clicks the Отчеты menu's item of the screen (or of its debtors' submenu), else the label of it on the
        /// report list (Отчеты › Список) or the exchanges' list (Обмен › Обмен данными).
        /// </summary>
        public static Control Open(ScreenWorld world, string screen)
        {
            var top = world.RootWorkItem.Items.Get<MenuStrip>("MainMenu").Items.OfType<ToolStripMenuItem>()
                           .Single(item => (string)item.Tag == "ReportWorkItemController");
            var item = top.DropDownItems.OfType<ToolStripMenuItem>()
                          .SelectMany(menu => new[] { menu }.Concat(menu.DropDownItems.OfType<ToolStripMenuItem>()))
                          .FirstOrDefault(menu => (string)menu.Tag == screen);
            if (item != null)
            {
                item.PerformClick();
                Application.DoEvents();
                return (Control)world.RootWorkItem.Workspaces["ContentWorkspace"].ActiveSmartPart;
            }
            foreach (var list in new[] { Tuple.Create("ReportWorkItemController", "ReportListView"), Tuple.Create("ExchangeWorkItemController", "ExchangeView") })
            {
                Control shown = world.Open(list.Item1, list.Item2);
                Label label = All(shown).OfType<Label>().SingleOrDefault(control => ((control.Tag as string) ?? "").StartsWith(screen + "|"));
                if (label != null)
                    return world.OpenFrom(shown, label.Name);
            }
            throw new ArgumentException(screen);
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(All(control)));
        }

        /// <summary>
        /// The houses of the sample accounts 1 (ул. Ленина, д. 5), 2 and 2901 (ул. Мира, д. 17); the town holds other
        /// areas' accounts too (972's ул. Мира, д. 21).
        /// </summary>
        public static readonly string[] OurHouses =
        {
            "Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5", "Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17"
        };

        /// <summary>
        /// The rows a report shows for each of our houses in turn, in one table.
        /// </summary>
        public static DataTable OfOurHouses(Action<string> pick, Func<DataTable> generate)
        {
            DataTable all = null;
            foreach (string house in OurHouses)
            {
                pick(house);
                DataTable shown = generate();
                all = all ?? shown.Clone();
                all.Merge(shown);
            }
            return all;
        }

        /// <summary>
        /// The rows of the report viewer's data source of the name (its first for none).
        /// </summary>
        public static DataTable Shown(ReportViewer viewer, string name = null)
        {
            var source = viewer.LocalReport.DataSources.First(data => name == null || data.Name == name);
            return (DataTable)source.Value;
        }

        /// <summary>
        /// The rows the FastReport preview shows under the name they were registered with.
        /// </summary>
        public static DataTable Shown(PreviewControl preview, string name)
        {
            var data = (IEnumerable)typeof(FastReport.Report).GetField("data", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(preview.Report);
            foreach (ReportDataSource source in data)
                if (source.Name == name)
                    return ((DataView)source.Value).Table;
            return null;
        }

        public static object[] Row(DataRow row, params string[] columns)
        {
            return columns.Select(column => row[column]).ToArray();
        }
    }
}
