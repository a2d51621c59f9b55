using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.Tests.Addresses;

namespace Solvotia.Prometheus.Tests.JuristCourtDocuments
{
    /// <summary>
    /// The lawyers' screens of 810 as the program shows them (Addresses' ScreenWorld: the program started on the database of
    /// database/setup.sh): a screen opened from the Юрист menu or its Отчёты, its fields and handlers by name, the
    /// work item's services.
    /// </summary>
    internal static class JuristScreens
    {
        /// <summary>
        /// Clicks the Юрист menu's item (or its Отчёты item) of the screen, lets its timers run, and gives the screen.
        /// </summary>
        public static T Open<T>(ScreenWorld world) where T : Control
        {
            var top = world.RootWorkItem.Items.Get<MenuStrip>("MainMenu").Items.OfType<ToolStripMenuItem>()
                           .Single(item => (string)item.Tag == "SuitWorkItemController");
            top.DropDownItems.OfType<ToolStripMenuItem>()
               .SelectMany(item => item.DropDownItems.Count > 0 ? item.DropDownItems.OfType<ToolStripMenuItem>() : new[] { item })
               .Single(item => (string)item.Tag == typeof(T).Name).PerformClick();
            Wait();
            return (T)world.RootWorkItem.Workspaces["ContentWorkspace"].ActiveSmartPart;
        }

        /// <summary>
        /// Lets the screen's timers and messages run for a while.
        /// </summary>
        public static void Wait(int milliseconds = 600)
        {
            for (int i = 0; i < milliseconds / 50; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// A field of the screen (its controls, its presenter) by name.
        /// </summary>
        public static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(screen);
        }

        /// <summary>
        /// Runs a handler of the screen (a button's click …) or a method of it by name, with the arguments given.
        /// </summary>
        public static void Handle(object screen, string name, params object[] arguments)
        {
            MethodInfo handler = screen.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            handler.Invoke(screen, arguments.Length == 0 && handler.GetParameters().Length == 2 ? new object[] { screen, EventArgs.Empty } : arguments);
            Wait(300);
        }

        /// <summary>
        /// The work item of the Юрист menu's screens.
        /// </summary>
        public static WorkItem Lawyers(ScreenWorld world)
        {
            return world.RootWorkItem.WorkItems.Cast<KeyValuePair<string, WorkItem>>()
                        .SelectMany(module => module.Value.WorkItems.Cast<KeyValuePair<string, WorkItem>>())
                        .Single(controller => controller.Value.Items.Get("DebtorsView") != null).Value;
        }

        /// <summary>
        /// The lawyers' service of the type (the one the screens take).
        /// </summary>
        public static T Service<T>(ScreenWorld world)
        {
            return Lawyers(world).Services.Get<T>();
        }
    }
}
