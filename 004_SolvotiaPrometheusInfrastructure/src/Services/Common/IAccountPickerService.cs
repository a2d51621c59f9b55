namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    /// <summary>
    /// Сервис панели выбора лицевого счета (AccountPicker): адреса и тепловые районы для ее
    /// адресной панели и поиск лицевых счетов и квартиросъемщиков по номеру, адресу и коду.
    /// </summary>
    public interface IAccountPickerService : IAddressPanelService, ISettingService, IAccountNumberService
    {
    }
}
