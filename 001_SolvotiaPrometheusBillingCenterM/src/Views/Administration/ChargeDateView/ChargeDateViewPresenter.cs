using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.ChargeDateView
{
    /// <summary>
    /// Presenter for closing periods: hands the view the settings and administrative services.
    /// </summary>
    public class ChargeDateViewPresenter : Presenter<IChargeDateView>
    {
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IAdministrativeService GetAdministrativeService { get; set; }
    }
}
