using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.AddressEditView
{
    /// <summary>
    /// Презентер редактора адресов: адресные объекты правит сервис адресов, список районов
    /// теплоснабжения обновляет сервис уставок.
    /// </summary>
    public class AddressEditViewPresenter : Presenter<IAddressEditView>
    {
        [Dependency]
        public IAddressObjectService GetAddressObjectService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        public override void OnCloseView()
        {
            base.CloseView();
        }
    }
}
