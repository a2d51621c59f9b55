using System;
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    #region Interface IAdministrativeService

    /// <summary>
    /// Интерфейс клиавиши-сервис по администрированию
    /// </summary>
    public interface IAdministrativeService
    {
        /// <summary>
        /// Добавление расчетного периода
        /// </summary>
        /// <param name="month">месяц</param>
        /// <param name="heatRegionId">регион услуг</param>
        /// <param name="currentUser">текущий пользователь</param>
        /// <param name="userName">имя пользователя</param>
        /// <returns>сообщение об успешном или не успешном добавлении</returns>
        string AddChargeDate(DateTime month, Int64 heatRegionId, Int64 currentUser, String userName);

        /// <summary>
        /// Удаление расчетного периода
        /// </summary>
        /// <param name="month">месяц</param>
        /// <param name="heatRegionId">регион услуг</param>
        /// <returns>сообщение об успешном или не успешном удалении</returns>
        string DeleteChargeDate(DateTime month, Int64 heatRegionId);

        /// <summary>
        /// Получение списка расчетных периодов 
        /// </summary>        
        /// <returns>расчетные периоды</returns>
        DataTable GetChargeDates();

        /// <summary>
        /// Очистка данных аудита
        /// </summary>
        /// <param name="clearTillDate">дата</param>
        /// <param name="isAuditTablesClear">признак очистки аудита</param>
        /// <param name="isExecuteLogsClear">признак очистки лога запуска</param>
        /// <returns>таблица результатов операций по таблицам</returns>
        DataTable ClearAuditData(DateTime clearTillDate, Boolean isAuditTablesClear, Boolean isExecuteLogsClear);

        /// <summary>
        /// Очистка таблиц поддержки, на которые нет ссылок
        /// </summary>        
        /// <returns>успех или сообщение об ошибке</returns>
        string DeleteUnUsedSupportTables();
            
    }
    #endregion
}
