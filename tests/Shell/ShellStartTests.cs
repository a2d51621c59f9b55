using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Services;
using Solvotia.Prometheus.Infrastructure.Shell;
using Xunit;

namespace Solvotia.Prometheus.Tests.Shell
{
    public class ShellStartTests
    {
        /// <summary>
        /// The program's start, with the database of database/setup.sh, up to the shell form's run:
        /// instead of running the form it notes what the root work item holds.
        /// </summary>
        private class StartedShell : ShellApplication
        {
            public List<string> LoadedModules;
            public List<string> Menus;
            public object ContentWorkspace;

            protected override void Start()
            {
                LoadedModules = RootWorkItem.Services.Get<IModuleLoaderService>().LoadedModules.Select(assembly => assembly.GetName().Name).ToList();
                Menus = RootWorkItem.Items.Get<MenuStrip>("MainMenu").Items.Cast<ToolStripItem>().Select(item => item.Text).ToList();
                ContentWorkspace = RootWorkItem.Workspaces["ContentWorkspace"];
            }
        }

        private static bool HasModule(string assemblyName)
        {
            return Assembly.Load(assemblyName).GetExportedTypes().Any(type => typeof(ModuleInit).IsAssignableFrom(type));
        }

        [Fact]
        public void StartLoadsTheCatalogsModulesAndTheirMenus()
        {
            // A message box would wait for a click: it is closed and noted, and the test fails.
            var dialogs = new List<string>();
            var closer = new Timer { Interval = 1000 };
            closer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                {
                    dialogs.Add(dialog.Text);
                    dialog.Close();
                }
            };
            closer.Start();
            var shell = new StartedShell();
            try
            {
                shell.Run();
            }
            finally
            {
                closer.Dispose();
            }

            Assert.Empty(dialogs);
            Assert.Equal(new[] { "Solvotia.Prometheus.Infrastructure.UI", "Solvotia.Prometheus.BillingCenterModule", "Solvotia.Prometheus.JuristModule" }, shell.LoadedModules);
            Assert.NotNull(shell.ContentWorkspace);
            if (HasModule("Solvotia.Prometheus.BillingCenterModule"))
                Assert.Contains("Абоненты", shell.Menus);
            if (HasModule("Solvotia.Prometheus.JuristModule"))
                Assert.Equal(new[] { "Юрист", "Окно" }, shell.Menus.Skip(shell.Menus.Count - 2));
        }
    }
}
