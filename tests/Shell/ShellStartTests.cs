using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Services;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Library.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Library.Services.Database;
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

        /// <summary>
        /// Runs the action; a message box that it opens would wait for a click, so it is closed
        /// and its caption returned.
        /// </summary>
        private static List<string> DialogsOf(Action action)
        {
            var dialogs = new List<string>();
            var closer = new Timer { Interval = 100 };
            closer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                {
                    dialogs.Add(dialog.Text);
                    dialog.Close();
                }
            };
            closer.Start();
            try
            {
                action();
            }
            finally
            {
                closer.Dispose();
            }
            return dialogs;
        }

        [Fact]
        public void StartLoadsTheCatalogsModulesAndTheirMenus()
        {
            var shell = new StartedShell();

            Assert.Empty(DialogsOf(shell.Run));
            Assert.Equal(new[] { "Solvotia.Prometheus.Infrastructure.UI", "Solvotia.Prometheus.BillingCenterModule", "Solvotia.Prometheus.JuristModule" }, shell.LoadedModules);
            Assert.NotNull(shell.ContentWorkspace);
            if (HasModule("Solvotia.Prometheus.BillingCenterModule"))
                Assert.Contains("Абоненты", shell.Menus);
            if (HasModule("Solvotia.Prometheus.JuristModule"))
                Assert.Equal(new[] { "Юрист", "Окно" }, shell.Menus.Skip(shell.Menus.Count - 2));
        }

        [Fact]
        public void RoleMayOpenTheScreensGrantedToItOrToARoleItIsAMemberOf()
        {
            var root = new WorkItem();
            IDataAccessService data = root.Services.AddNew<DataAccessService, IDataAccessService>();
            AdminService admin = root.Services.AddNew<AdminService, IAdminService>();
            Action<string> execute = sql => data.ExecuteNonQuery(data.GetSqlStringCommand(sql));
            execute("DROP ROLE IF EXISTS shell_test_clerk; DROP ROLE IF EXISTS shell_test_group; CREATE ROLE shell_test_group; CREATE ROLE shell_test_clerk LOGIN IN ROLE shell_test_group");
            try
            {
                var allowed = new Dictionary<string, bool>();
                var dialogs = DialogsOf(() =>
                {
                    admin.VerifyExistenceViews(new[] { "AccountEditorView|Редактор ЛС", "RateView|Тарифы" });
                    NpgsqlCommand grant = data.GetSqlStringCommand("INSERT INTO admin.view_access (view_name, role_name) VALUES (@view, @role)");
                    grant.Parameters.AddWithValue("view", "AccountEditorView");
                    grant.Parameters.AddWithValue("role", "shell_test_group");
                    data.ExecuteNonQuery(grant);
                    allowed["clerk: AccountEditorView"] = admin.IsAllowedAccessToView("AccountEditorView", "shell_test_clerk");
                    allowed["clerk: RateView"] = admin.IsAllowedAccessToView("RateView", "shell_test_clerk");
                    allowed["superuser: RateView"] = admin.IsAllowedAccessToView("RateView");
                    allowed["clerk: admin.roles_get"] = admin.IsAllowedAccessToFunction("admin.roles_get");
                });

                Assert.Empty(dialogs);
                Assert.Equal(new Dictionary<string, bool>
                {
                    { "clerk: AccountEditorView", true }, { "clerk: RateView", false }, { "superuser: RateView", true }, { "clerk: admin.roles_get", true }
                }, allowed);
            }
            finally
            {
                execute("DELETE FROM admin.view_access WHERE role_name = 'shell_test_group'; DROP ROLE shell_test_clerk; DROP ROLE shell_test_group");
            }
        }
    }
}
