using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Tests.Addresses;

namespace Solvotia.Prometheus.Tests.PaymentAndCounterReports
{
    /// <summary>
    /// The report screens of ReportService.4.cs and ReportService.5.cs as the program opens them
    /// (Отчеты › Список, or their own menu), on the
    /// database of database/setup.sh with the sample data (last charge date 31.05.2024).
    /// </summary>
    internal static class ReportScreens
    {
        public const string Town = "Компания-пример,Приморский край,г. Энск";
        public const string Lenina5 = Town + ",ул. Ленина,д. 5";
        public const string Mira17 = Town + ",ул. Мира,д. 17";
        public const string Sadovaya3 = Town + ",ул. Садовая,д. 3";
        public const string Boiler = "Котельные, Компания-пример: Энский район, Котельная №1";
        public const string Route = "Маршруты обхода, Компания-пример: Энский район, Маршрут №1";
        public const string Municipality = "Муниципальные образования, Компания-пример: Энский район, Энский городской округ";

        /// <summary>
        /// Opens a screen from the report list by its label.
        /// </summary>
        public static Control FromList(ScreenWorld world, string label)
        {
            return world.OpenFrom(world.Open("ReportWorkItemController", "ReportListView"), label);
        }

        /// <summary>
        /// The rows the screen's report viewer was given last (its first data source).
        /// </summary>
        public static DataTable Shown(Control screen, string viewer = "reportViewer")
        {
            return (DataTable)ScreenWorld.Find<ReportViewer>(screen, viewer).LocalReport.DataSources[0].Value;
        }

        public static void Pick(Control screen, string name, string text)
        {
            var box = ScreenWorld.Find<ComboBox>(screen, name);
            box.SelectedItem = box.Items.Cast<object>().Single(item => item.ToString() == text);
            Application.DoEvents();
        }

        /// <summary>
        /// The condition that an account (a) lies at an address linked to the company object @p0.
        /// </summary>
        public const string LinkedTo = " EXISTS (SELECT 1 FROM public.company_object_address_links l WHERE l.companyobjectid = @p0"
            + " AND calculations.is_under(a.addressobjectid, l.addressobjectid))";

        public static object[] Column(DataTable table, string column)
        {
            return table.Rows.Cast<DataRow>().Select(row => row[column]).ToArray();
        }
    }
}
