using System;
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    /// <summary>
    /// Провайдер операций над перерасчетами [8851]
    /// </summary>
    public interface IRecalculationService
    {
        /// <summary>
        /// Метод для получения доступных для перерасчета строчек за указанный период сумм начислений.
        /// Только записи, не равные нулю. Сортиорвка выполняется по адресу, саис услуги, ведомости [8851]
        /// </summary>
        /// <param name="address">
        /// адрес. Можно не задавать параметр
        /// </param>
        /// <param name="addressGroup">
        /// группа адресов. Можно не задавать параметр
        /// </param>
        /// <param name="monthDate">
        /// расчетный период
        /// </param>
        DataTable GetRecalculations(string address, string addressGroup, DateTime monthDate);

        /// <summary>
        /// Метод для получения доступных для перерасчета строчек предыдущих лет [8851]
        /// </summary>
        /// <param name="filtersGroup">
        /// Группа условий выборки
        /// </param>
        DataTable GetRecalculationAncientYears(Interface.BusinessEntities.FiltersGroup filtersGroup);

        /// <summary>
        /// Метод для выполнения перерасчетов по указанным адресам и периоду [8851]
        /// </summary>
        /// <param name="address">
        /// адрес. Можно не задавать параметр
        /// </param>
        /// <param name="addressGroup">
        /// группа адресов. Можно не задавать параметр
        /// </param>
        /// <param name="accountId">
        /// Идентификатор счета. Либо адрес либо счет
        /// </param>
        /// <param name="monthDate">
        /// расчетный период
        /// </param>
        string RecalculateAccounts(string address, string addressGroup, long accountId, DateTime monthDate);

         /// <summary>
        /// Метод для удаления проводок перерасчета по указанным адресам и периоду [8851]
        /// </summary>
        /// <param name="address">
        /// адрес. Можно не задавать параметр
        /// </param>
        /// <param name="addressGroup">
        /// группа адресов. Можно не задавать параметр
        /// </param>
        /// <param name="accountId">
        /// Идентификатор счета. Либо адрес либо счет
        /// </param>
        /// <param name="monthDate">
        /// месяц, за который выполняется перерасчет
        /// </param>       
        string DeleteTransactionsForRecalculationByAddress(string address, string addressGroup, long accountId, DateTime monthDate);
        
    }
}
