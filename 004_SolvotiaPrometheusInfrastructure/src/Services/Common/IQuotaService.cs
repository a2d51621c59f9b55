using Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using System;
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    /// <summary>
    /// Провайдер информации по квотам - [8786]
    /// </summary>
    public interface IQuotaService
    {
        /// <summary>
        /// Сохранение записи по квоте
        /// </summary>
        /// <param name="quota">Экземпляр объекта Quota</param>
        string SaveQuota(Quota quota);

        /// <summary>
        /// Сохранение записи по квоте по электричеству
        /// </summary>
        /// <param name="quota">Экземпляр объекта QuotaElectric</param>
        string SaveQuotaElectric(QuotaElectric quota);

        /// <summary>
        /// Удаление записи
        /// </summary>
        /// <param name="quota">Экземпляр объекта Quota</param>
        string DeleteQuota(Quota quota);

        /// <summary>
        /// Удаление записи по электричеству
        /// </summary>
        /// <param name="quota">Экземпляр объекта QuotaElectric</param>
        void DeleteQuotaElectric(QuotaElectric quota);

        /// <summary>
        /// Получение списка записей по фильтру
        /// </summary>
        /// <param name="filter">Экземпляр объекта FiltersGroup</param>
        List<Quota> GetQuotas(FiltersGroup filter);

        /// <summary>
        /// Получение списка записей по фильтру (электричество)
        /// </summary>
        /// <param name="address">Строка адреса</param>
        /// <param name="utility">Экземпляр объекта Utility</param>
        /// <param name="service">Экземпляр объекта Service</param>
        /// <param name="heatRegion">Экземпляр объекта HeatRegion</param>
        /// <param name="periodStart">Экземпляр объекта DateTime</param>
        /// <param name="periodEnd">Экземпляр объекта DateTime</param>
        IEnumerable<QuotaElectric> GetElectricQuotas(string address, Utility utility, Service service, HeatRegion heatRegion, DateTime periodStart, DateTime periodEnd);

        /// <summary>
        /// Метод получения типов квот ванн/душ для услуг ГВС
        /// </summary>
        IEnumerable<QuotaType> GetQuotaTypes();

        /// <summary>
        /// Получение типа квоты
        /// </summary>
        /// <param name="quotaTypeId">Id типа квоты</param>
        QuotaType GetQuotaType(long quotaTypeId);

        /// <summary>
        /// Получение списка типов квот к заданной услуге
        /// </summary>
        /// <param name="service">Экземпляр объекта Service</param>
        List<QuotaType> GetQuotaTypesToService(Service service);

        /// <summary>
        /// [8786]
        /// </summary>
        string SaveHeatingSeason(HeatingSeason heatingSeason);

        /// <summary>
        /// [8786]
        /// </summary>
        string DeleteHeatingSeason(HeatingSeason heatingSeason);

        /// <summary>
        /// [8786]
        /// </summary>
        string CloseHeatingSeason(FiltersGroup filtersGroup);

        /// <summary>
        /// [8786]
        /// </summary>
        List<HeatingSeason> GetHeatingSeasons(FiltersGroup filtersGroup);
    }
}
