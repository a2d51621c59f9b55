using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Shell;
using Solvotia.Prometheus.Tests.Shell;

namespace Solvotia.Prometheus.Tests.Db22Persons
{
    /// <summary>
    /// The program started on the database of database/setup.sh with its shell shown; instead of the form's loop it
    /// runs the job, which opens screens from the main menu and works their controls as a user would.
    /// </summary>
    internal class PersonsShell : ShellApplication
    {
        private readonly Action<PersonsShell> _job;

        private PersonsShell(Action<PersonsShell> job)
        {
            _job = job;
        }

        public static void Run(Action<PersonsShell> job)
        {
            new PersonsShell(job).Run();
        }

        protected override void Start()
        {
            Shell.Show();
            Application.DoEvents();
            try
            {
                _job(this);
            }
            finally
            {
                Shell.Close();
            }
        }

        /// <summary>
        /// Clicks the item of the main menu and answers the screen it brings up.
        /// </summary>
        public T Open<T>(string menu, string item) where T : Control
        {
            var top = RootWorkItem.Items.Get<MenuStrip>("MainMenu").Items.OfType<ToolStripMenuItem>().Single(entry => entry.Text == menu);
            top.DropDownItems.OfType<ToolStripMenuItem>().Single(entry => entry.Text == item).PerformClick();
            Application.DoEvents();
            return (T)((IWorkspace)RootWorkItem.Workspaces["ContentWorkspace"]).ActiveSmartPart;
        }

        public static T Find<T>(Control screen, string name) where T : Control
        {
            return ShellStartTests.Descendants(screen).OfType<T>().Single(control => control.Name == name);
        }

        /// <summary>
        /// Runs the screen's handler of a click (or of another event) as the control raises it.
        /// </summary>
        public static void Click(Control screen, string handler)
        {
            screen.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(screen, new object[] { screen, EventArgs.Empty });
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
