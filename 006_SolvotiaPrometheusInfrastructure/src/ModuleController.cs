/*
 * Runs when Module.Load starts this controller: it registers the setting and suit services on the
 * controller's own child work item, then calls the menu, tool strip and view steps in that order.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;

namespace Solvotia.Prometheus.Infrastructure.UI
{
    public class ModuleController : WorkItemController
    {
        public override void Run()
        {
            this.AddServices();

            this.ExtendMenu();
            this.ExtendToolStrip();

            this.AddViews();
        }

        private void AddServices()
        {
            // Each service is created and added only when the lookup returns null, so a
            // registration that already exists is kept rather than replaced.
            if (WorkItem.Services.Get<ISettingService>() == null)
                WorkItem.Services.AddNew<SettingService, ISettingService>();


            if (WorkItem.Services.Get<ISuitService>() == null)
                WorkItem.Services.AddNew<SuitService, ISuitService>();            
        }

        private void ExtendMenu()
        {
            
        }

        private void ExtendToolStrip()
        {
            
        }

        private void AddViews()
        {
            
        }
    }
}
