using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.CompositeUI.WinForms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Import;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using Solvotia.Prometheus.Infrastructure.Library.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Library.Services.Database;
using Solvotia.Prometheus.Infrastructure.Library.Services.Import;

namespace Solvotia.Prometheus.Infrastructure.Shell
{
    /// <summary>
    /// Запуск программы: корневой WorkItem с сервисами, главное окно и модули из ProfileCatalog.xml.
    /// </summary>
    public class ShellApplication : FormShellApplication<WorkItem, ShellForm>
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            // The maps of the entities that MapperEntity<T> reads from data readers.
            AutoMapper.Mapper.Initialize(cfg => cfg.AddProfiles(typeof(Interface.BusinessEntities.MapperEntity<>).Assembly));
            // What the .NET Framework's host does and Mono's Windows Forms does not: an exception that a screen leaves is
            // shown in the unhandled exception dialog and the program goes on, unless the user chooses Abort.
            Application.ThreadException += (sender, e) =>
            {
                if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort)
                    Application.Exit();
            };
            new ShellApplication().Run();
        }

        /// <summary>
        /// Сервисы корневого WorkItem, которые модули и представления получают от него.
        /// </summary>
        protected override void AddServices()
        {
            base.AddServices();
            RootWorkItem.Services.AddNew<DataAccessService, IDataAccessService>();
            // One AdminService signs the user in and answers the modules' access checks (IAdminService).
            RootWorkItem.Services.Add<IAdminService>(RootWorkItem.Services.AddNew<AdminService, IAuthenticationService>());
            // One SettingService for all modules, so the current heat region is the same in each.
            RootWorkItem.Services.AddNew<SettingService, ISettingService>();
            // The exchange screens' CSV import service takes it at its registration, before their work item adds its own.
            RootWorkItem.Services.AddNew<TextEncodingService, ITextEncodingService>();
            RootWorkItem.Services.AddNew<ActionCatalogService, IActionCatalogService>();
            RootWorkItem.Services.AddNew<SwitchContentService, ISwitchContentService>();
            RootWorkItem.Services.AddNew<WorkspaceLocatorService, IWorkspaceLocatorService>();
            var catalog = new ProfileCatalogModuleInfoStore
            {
                CatalogFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProfileCatalog.xml")
            };
            RootWorkItem.Services.Add<IModuleEnumerator>(new ModuleInfoStoreEnumerator(catalog, new SolutionProfileParser()));
        }

        protected override void AfterShellCreated()
        {
            base.AfterShellCreated();
            RootWorkItem.Items.Add(Shell.MainMenu, "MainMenu");
            // The current heat region (the first of the database's list) and the start date of the
            // accounting, which the address panels and the period checks read.
            var settings = RootWorkItem.Services.Get<ISettingService>();
            HeatRegion heatRegion = settings.GetHeatRegionList().FirstOrDefault();
            if (heatRegion != null)
                settings.SetHeatRegion(heatRegion);
            settings.SetStartPrometheus();
        }
    }
}
