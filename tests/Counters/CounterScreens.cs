using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Tests.BillingCenterModuleCore;
using Xunit;

namespace Solvotia.Prometheus.Tests.Counters
{
    /// <summary>
    /// The counter screens as the program opens them from its menus, on the database of database/setup.sh with the
    /// counters of database/930_sample_counters.sql (last charge date 31.05.2024): their presenters hold the services
    /// the screens call.
    /// </summary>
    internal static class CounterScreens
    {
        /// <summary>
        /// Starts the program with its window shown, clicks the screen's item of its controller's menu and runs the
        /// steps on the loaded screen; no message may be left open.
        /// </summary>
        public static void Open(string controllerName, string viewName, Action<WorkItem, Control> steps)
        {
            using (var dialogs = new DialogCloser())
            {
                new ModuleJoiningTests.StartedShell(root =>
                {
                    var shell = (Form)root.Items.Get("Shell");
                    shell.Show();
                    var menu = root.Items.Get<MenuStrip>("MainMenu").Items.Cast<ToolStripMenuItem>().Single(item => (string)item.Tag == controllerName);
                    menu.DropDownItems.Cast<ToolStripMenuItem>().Single(item => (string)item.Tag == viewName).PerformClick();
                    Application.DoEvents();
                    try
                    {
                        steps(root, (Control)root.Workspaces["ContentWorkspace"].ActiveSmartPart);
                    }
                    finally
                    {
                        shell.Close();
                    }
                }).Run();
                Assert.Empty(dialogs.Closed);
            }
        }

        /// <summary>
        /// A private member of a screen (its presenter "_presenter", a control …).
        /// </summary>
        public static T Member<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static AccountFullNumber Account(object presenter, string fullNumber)
        {
            var numbers = (IAccountNumberService)presenter.GetType().GetProperty("GetAcccounPickerService").GetValue(presenter);
            return numbers.GetAccountFullNumberByFullNumber(fullNumber);
        }

        /// <summary>
        /// A new flat counter of an account (Мира 19, кв. 2 unless given) from 01.06.2024, of cold water unless given,
        /// with its initial reading.
        /// </summary>
        public static FlatCounter NewFlatCounter(Solvotia.Prometheus.Infrastructure.Interface.Services.Common.ICounterService counters,
            double initialValue, long accountId = 2505, long serviceId = 3)
        {
            var counter = new FlatCounter
            {
                AccountId = accountId,
                Service = new Service(serviceId),
                CounterType = new CounterType(1),
                Name = "ХВС ванная",
                Number = "TEST-" + Guid.NewGuid().ToString("N").Substring(0, 8),
                PeriodStartDate = new DateTime(2024, 6, 1),
                CalibrationDate = new DateTime(2024, 5, 20)
            };
            counter.Id = long.Parse(counters.AddFlatCounter(counter, initialValue));
            return counter;
        }
    }
}
