using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Shell;
using Solvotia.Prometheus.Tests.Part001Core;

namespace Solvotia.Prometheus.Tests.Db24Services
{
    /// <summary>
    /// The program's start with the database of database/setup.sh, its shell shown; instead of running the shell form
    /// it runs the test's steps: a screen opened from its menu, its controls filled and its buttons clicked (the message
    /// boxes closed and their titles noted), its presenter's services called as the screen calls them, and what landed
    /// in the database read back.
    /// </summary>
    internal class ServiceScreens : ShellApplication
    {
        private readonly Action<ServiceScreens> _steps;

        private ServiceScreens(Action<ServiceScreens> steps)
        {
            _steps = steps;
        }

        public DialogCloser Dialogs { get; private set; }

        public static void Run(Action<ServiceScreens> steps)
        {
            var world = new ServiceScreens(steps);
            using (world.Dialogs = new DialogCloser())
            {
                world.Run();
            }
        }

        protected override void Start()
        {
            Shell.Show();
            Application.DoEvents();
            try
            {
                _steps(this);
            }
            finally
            {
                Shell.Close();
            }
        }

        /// <summary>
        /// Clicks the item of the controller's top menu that opens the screen, and answers the screen shown.
        /// </summary>
        public Control Open(string controller, string screen)
        {
            var top = RootWorkItem.Items.Get<MenuStrip>("MainMenu").Items.OfType<ToolStripMenuItem>().Single(item => (string)item.Tag == controller);
            top.DropDownItems.OfType<ToolStripMenuItem>().Single(item => (string)item.Tag == screen).PerformClick();
            Application.DoEvents();
            return Shown;
        }

        public Control Shown
        {
            get { return (Control)((IWorkspace)RootWorkItem.Workspaces["ContentWorkspace"]).ActiveSmartPart; }
        }

        public static T Find<T>(Control screen, string name) where T : Control
        {
            return (T)screen.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The presenter the screen was built with.
        /// </summary>
        public static T PresenterOf<T>(Control screen)
        {
            return (T)screen.GetType().GetField("_presenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
        }

        public static void Click(Control screen, string button)
        {
            Find<Button>(screen, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Selects the first row of the list that the condition holds for, as a click on it does.
        /// </summary>
        public static void Select(ListView list, Func<ListViewItem, bool> row)
        {
            list.SelectedItems.Clear();
            list.Items.Cast<ListViewItem>().First(row).Selected = true;
            Application.DoEvents();
        }

        /// <summary>
        /// The objects the list's rows stand for, the "add" rows left out.
        /// </summary>
        public static List<T> Rows<T>(ListView list) where T : BusinessObject
        {
            return list.Items.Cast<ListViewItem>().Select(item => item.Tag).OfType<T>().Where(row => !row.IsNew).ToList();
        }

        /// <summary>
        /// The first column of the first row of the query, its parameters @p0, @p1 … given.
        /// </summary>
        public object Scalar(string sql, params object[] values)
        {
            return Scalar(RootWorkItem.Services.Get<IDataAccessService>(), sql, values);
        }

        public static object Scalar(IDataAccessService data, string sql, params object[] values)
        {
            NpgsqlCommand command = data.GetSqlStringCommand(sql);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("p" + i, values[i]);
            return data.ExecuteScalar(command);
        }
    }
}
