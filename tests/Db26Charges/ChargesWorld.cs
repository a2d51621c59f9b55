using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Shell;
using Solvotia.Prometheus.Tests.Part001Core;

namespace Solvotia.Prometheus.Tests.Db26Charges
{
    /// <summary>
    /// The program started on the database of database/setup.sh, its shell shown, running the test's steps as a user
    /// goes: a screen opened from its menu, its controls filled and its buttons clicked, the message boxes closed (or
    /// answered) and noted; and what landed in the database read back.
    /// </summary>
    internal class ChargesWorld : ShellApplication
    {
        private readonly Action<ChargesWorld> _steps;

        private ChargesWorld(Action<ChargesWorld> steps)
        {
            _steps = steps;
        }

        public DialogCloser Dialogs { get; private set; }

        public static DialogCloser Run(Action<ChargesWorld> steps)
        {
            var world = new ChargesWorld(steps);
            using (world.Dialogs = new DialogCloser())
                world.Run();
            return world.Dialogs;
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
        /// The screen shown now.
        /// </summary>
        public Control Shown
        {
            get { return (Control)((IWorkspace)RootWorkItem.Workspaces["ContentWorkspace"]).ActiveSmartPart; }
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

        public static T Find<T>(Control screen, string name) where T : Control
        {
            return (T)screen.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks the button (answering the questions it asks so, if given), and lets the screen handle what follows.
        /// </summary>
        public void Click(Control screen, string button, DialogResult answer = DialogResult.None)
        {
            Dialogs.Answer = answer;
            Find<Button>(screen, button).PerformClick();
            Application.DoEvents();
            Dialogs.Answer = DialogResult.None;
        }

        /// <summary>
        /// Selects the row of the list whose first column reads the text.
        /// </summary>
        public static void Select(Control screen, string list, string text)
        {
            var view = Find<ListView>(screen, list);
            view.Items.Cast<ListViewItem>().Single(item => item.Text == text).Selected = true;
            Application.DoEvents();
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
