using System;
using System.Collections.Generic;
using Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    /// <summary>
    /// Провайдер информации по тарифам услуг
    /// </summary>
    public interface IRateService
    {
        /// <summary>
        /// Метод получения списка тарифов по адресу, услуге и периоду [8765]
        /// </summary>
        /// <param name="address">
        /// Адрес
        /// </param>
        /// <param name="serviceId">
        /// Id услуги
        /// </param>
        /// <param name="startDate">
        /// Дата начала периода
        /// </param>
        /// <param name="endDate">
        /// Дата окончания периода
        /// </param>
        List<Rate> GetRates(string address, long serviceId, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Метод получения цены по указанному адресу, услуге и дате
        /// </summary>
        /// <param name="address">
        /// Адрес
        /// </param>
        /// <param name="serviceId">
        /// Id услуги
        /// </param>
        /// <param name="date">
        /// Дата
        /// </param>
        decimal GetRateQuantity(string address, long serviceId, DateTime date);

        /// <summary>
        /// Метод удаления тарифа [8765]
        /// </summary>
        /// <param name="rate">
        /// Объект класса Rate
        /// </param>
        string DeleteRate(Rate rate);

        /// <summary>
        /// Метод добавления/редактирования тарифа [8765]
        /// </summary>
        /// <param name="rate">
        /// Объект класса Rate
        /// </param>
        string SaveRate(Rate rate);
    }
}
