// Stand-in for the Composite UI Application Block's Windows Forms application start
// (Microsoft.Practices.CompositeUI.WinForms): the class a program's Main runs to start the shell.
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.Services;

namespace Microsoft.Practices.CompositeUI.WinForms
{
    /// <summary>
    /// Creates the root work item, registers the services, signs the user in, creates the shell form
    /// in the root work item (its named workspaces become the root's workspaces), loads the modules
    /// that the registered IModuleEnumerator lists, runs the form and ends the root work item.
    /// </summary>
    public abstract class FormShellApplication<TWorkItem, TShell>
        where TWorkItem : WorkItem, new()
        where TShell : Form
    {
        public TWorkItem RootWorkItem { get; private set; }

        public TShell Shell { get; private set; }

        public void Run()
        {
            RootWorkItem = new TWorkItem();
            WorkItemBuilder.BuildUp(RootWorkItem, RootWorkItem, "RootWorkItem");
            RootWorkItem.Services.AddNew<ModuleLoaderService, IModuleLoaderService>();
            AddServices();
            IAuthenticationService authentication = RootWorkItem.Services.Get<IAuthenticationService>();
            if (authentication != null)
                authentication.Authenticate();
            Shell = RootWorkItem.Items.AddNew<TShell>("Shell");
            AfterShellCreated();
            IModuleEnumerator enumerator = RootWorkItem.Services.Get<IModuleEnumerator>();
            if (enumerator != null)
                RootWorkItem.Services.Get<IModuleLoaderService>().Load(RootWorkItem, enumerator.EnumerateModules());
            Start();
            RootWorkItem.Terminate();
        }

        /// <summary>
        /// Registers the application's services in the root work item before anything else starts.
        /// </summary>
        protected virtual void AddServices()
        {
        }

        /// <summary>
        /// Called once the shell form exists, before the modules load.
        /// </summary>
        protected virtual void AfterShellCreated()
        {
        }

        /// <summary>
        /// Runs the shell form until it closes.
        /// </summary>
        protected virtual void Start()
        {
            Application.Run(Shell);
        }
    }
}
