using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.CompositeUI.WinForms;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using Solvotia.Prometheus.Infrastructure.Library.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Library.Services.Database;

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
            new ShellApplication().Run();
        }

        /// <summary>
        /// Сервисы корневого WorkItem, которые модули и представления получают от него.
        /// </summary>
        protected override void AddServices()
        {
            base.AddServices();
            // The maps of the entities that MapperEntity<T> reads from data readers.
            AutoMapper.Mapper.Initialize(cfg => cfg.AddProfiles(typeof(Interface.BusinessEntities.MapperEntity<>).Assembly));
            RootWorkItem.Services.AddNew<DataAccessService, IDataAccessService>();
            RootWorkItem.Services.AddNew<AdminService, IAuthenticationService>();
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
        }
    }
}
