namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    /// <summary>
    /// Источник данных элементов интерфейса: адреса, компании, лицевые счета и настройки, одним
    /// сервисом для панелей выбора.
    /// </summary>
    public interface IUiDataSourceService : IAccountPickerService, ICompanyPanelService
    {
    }
}
