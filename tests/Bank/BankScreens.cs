using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.Tests.BillingCenterModuleCore;
using Xunit;

namespace Solvotia.Prometheus.Tests.Bank
{
    /// <summary>
    /// The bank screens as the program shows them: the program started on the database of database/setup.sh, a
    /// screen opened from its menu, its controls found by name.
    /// </summary>
    internal static class BankScreens
    {
        /// <summary>
        /// Starts the program, runs the steps with its root work item and its shown main form, and gives the message
        /// boxes closed meanwhile as "title: message" (the questions answered as given).
        /// </summary>
        public static List<string> Run(Action<WorkItem> steps, DialogResult answer = DialogResult.None)
        {
            using (var dialogs = new DialogCloser { Answer = answer })
            {
                new ModuleJoiningTests.StartedShell(root =>
                {
                    var shell = (Form)root.Items.Get("Shell");
                    shell.Show();
                    try
                    {
                        steps(root);
                    }
                    finally
                    {
                        shell.Close();
                    }
                }).Run();
                return dialogs.Messages;
            }
        }

        /// <summary>
        /// Clicks the screen's item in the menu of its controller and gives the screen shown.
        /// </summary>
        public static T Open<T>(WorkItem root, string controllerName) where T : Control
        {
            var menu = root.Items.Get<MenuStrip>("MainMenu").Items.Cast<ToolStripMenuItem>().Single(item => (string)item.Tag == controllerName);
            menu.DropDownItems.Cast<ToolStripItem>().Single(item => (string)item.Tag == typeof(T).Name).PerformClick();
            Application.DoEvents();
            return Assert.IsType<T>(root.Workspaces["ContentWorkspace"].ActiveSmartPart);
        }

        /// <summary>
        /// Opens Обмен › Обмен данными and clicks the label of the screen given there; gives the screen shown.
        /// </summary>
        public static T OpenExchange<T>(WorkItem root) where T : Control
        {
            Control exchange = Open<Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeView.ExchangeView>(root, "ExchangeWorkItemController");
            Label label = Shell.ShellStartTests.Descendants(exchange).OfType<Label>()
                .Single(control => control.Tag is string && ((string)control.Tag).StartsWith(typeof(T).Name + "|"));
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(label, new object[] { EventArgs.Empty });
            Application.DoEvents();
            return Assert.IsType<T>(root.Workspaces["ContentWorkspace"].ActiveSmartPart);
        }

        /// <summary>
        /// The bank service as the program joins it: the one of the Банк menu's work item.
        /// </summary>
        public static Solvotia.Prometheus.Infrastructure.Interface.Services.Common.IBankService Bank(WorkItem root)
        {
            var journal = Open<Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterJournalView.PaymentRegisterJournalView>(root, "BankingWorkItemController");
            return Field<Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterJournalView.PaymentRegisterJournalViewPresenter>(journal, "_presenter").GetBankService;
        }

        /// <summary>
        /// A field of the screen (its controls, its presenter) by name.
        /// </summary>
        public static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(screen);
        }

        /// <summary>
        /// Sets a control of the screen: the Value of a date picker or a number box, the item of a list of that
        /// text, the text of a text box.
        /// </summary>
        public static void Set(object screen, string name, object value)
        {
            object control = Field<object>(screen, name);
            var list = control as ComboBox;
            if (list != null)
                list.SelectedItem = list.Items.Cast<object>().First(item => item.ToString() == (string)value);
            else
                control.GetType().GetProperty(value is string ? "Text" : "Value").SetValue(control, value, null);
        }

        /// <summary>
        /// Runs a handler of the screen (a button's click …) or a method without arguments by name.
        /// </summary>
        public static void Handle(object screen, string name)
        {
            MethodInfo handler = screen.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);
            handler.Invoke(screen, handler.GetParameters().Length == 0 ? new object[0] : new object[] { screen, EventArgs.Empty });
            Application.DoEvents();
        }
    }
}
