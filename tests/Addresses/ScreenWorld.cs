using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Tests.BillingCenterModuleCore;

namespace Solvotia.Prometheus.Tests.Addresses
{
    /// <summary>
    /// The program's start with the database of database/setup.sh (BillingCenterModuleCore's started shell), its shell shown; the
    /// test's steps go as a user would: a screen opened from its menu, its controls filled and its buttons clicked, the
    /// message boxes answered and noted; and what landed in the database read back.
    /// </summary>
    internal class ScreenWorld
    {
        private ScreenWorld(WorkItem root, DialogCloser dialogs)
        {
            RootWorkItem = root;
            Dialogs = dialogs;
        }

        public WorkItem RootWorkItem { get; private set; }

        public DialogCloser Dialogs { get; private set; }

        /// <summary>
        /// Starts the program and runs the steps in it, the message boxes answered Yes once Dialogs.Answer says so;
        /// answers those boxes.
        /// </summary>
        public static DialogCloser Run(Action<ScreenWorld> steps)
        {
            using (var dialogs = new DialogCloser())
            {
                new ModuleJoiningTests.StartedShell(root =>
                {
                    var shell = (Form)root.Items.Get("Shell");
                    shell.Show();
                    // The pointer goes onto the menu, away from where an earlier screen left it: a list that selects
                    // the row under it (RateView's HoverSelection) would else take that row for the one a step selects.
                    Cursor.Position = shell.PointToScreen(Point.Empty);
                    Application.DoEvents();
                    try
                    {
                        steps(new ScreenWorld(root, dialogs));
                    }
                    finally
                    {
                        shell.Close();
                    }
                }).Run();
                return dialogs;
            }
        }

        /// <summary>
        /// Clicks the item of the controller's top menu that opens the screen, and answers the screen shown.
        /// </summary>
        public Control Open(string controller, string screen)
        {
            var top = RootWorkItem.Items.Get<MenuStrip>("MainMenu").Items.OfType<ToolStripMenuItem>().Single(item => (string)item.Tag == controller);
            top.DropDownItems.OfType<ToolStripMenuItem>().Single(item => (string)item.Tag == screen).PerformClick();
            return Shown();
        }

        /// <summary>
        /// Clicks the label of a list of screens (the report list) that opens a screen, and answers the screen shown.
        /// </summary>
        public Control OpenFrom(Control list, string label)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Label>(list, label), new object[] { EventArgs.Empty });
            return Shown();
        }

        private Control Shown()
        {
            Application.DoEvents();
            return (Control)((IWorkspace)RootWorkItem.Workspaces["ContentWorkspace"]).ActiveSmartPart;
        }

        public static T Find<T>(Control screen, string name) where T : Control
        {
            return (T)screen.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks the button, and lets the screen handle what follows.
        /// </summary>
        public static void Click(Control screen, string button)
        {
            Find<Button>(screen, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// The first column of the first row of the query, its parameters @p0, @p1 … given.
        /// </summary>
        public object Scalar(string sql, params object[] values)
        {
            var data = RootWorkItem.Services.Get<IDataAccessService>();
            NpgsqlCommand command = data.GetSqlStringCommand(sql);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("p" + i, values[i]);
            return data.ExecuteScalar(command);
        }
    }
}
