/*
 * Runs PostgreSQL stored procedures to look up, list, save and delete rates for an address and
 * service. Each method builds a command through GetStoredProcCommand and the SqlParameters helpers
 * and executes it in a try. On an exception it calls ShowError and returns a fallback: 0 for the
 * single rate, an empty list for the list, and the exception message for save and delete. No state
 * is kept between calls.
 */
using System;
using System.Collections.Generic;

using Npgsql;

using Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

using SqlParameters = Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    /// <summary>
    /// Сервис тарифов.
    /// </summary>
    public sealed class RateService : BasePrometheusService, IRateService
    {
        #region Public Methods

        /// <summary>
        /// Получить тариф по адресу, услуге и дате.
        /// </summary>
        /// <param name="address">Адрес.</param>
        /// <param name="serviceId">Идентификатор услуги.</param>
        /// <param name="date">Дата.</param>
        /// <returns>Тариф.</returns>
        public decimal GetRateQuantity(string address, long serviceId, DateTime date)
        {
            NpgsqlCommand cmd = GetStoredProcCommand("get_rate_quantity");
            cmd.Parameters.Add(SqlParameters.AddAddress(address));
            cmd.Parameters.Add(SqlParameters.AddService(serviceId));
            cmd.Parameters.Add(SqlParameters.AddDate(date));

            // The scalar is unboxed straight to decimal, so a null or non-decimal result throws
            // and is caught, and the method returns 0. A missing rate, a failed query and a
            // genuine zero rate all look the same to the caller.
            try { return (decimal)ExecuteScalar(cmd); }
            catch (Exception ex) { ShowError(ex); return 0; }

        }

        /// <summary>
        /// Получить список тарифов по адресу, услуге и дате.
        /// </summary>
        /// <param name="address">Адрес.</param>
        /// <param name="serviceId">Идентификатор услуги.</param>
        /// <param name="startDate">Дата начала.</param>
        /// <param name="endDate">Дата конца.</param>
        /// <returns>Список тарифов.</returns>
        public List<Rate> GetRates(string address, long serviceId, DateTime startDate, DateTime endDate)
        {
            var cmd = GetStoredProcCommand("public.Get_Rates");
            cmd.Parameters.Add(SqlParameters.AddAddress(address));
            cmd.Parameters.Add(SqlParameters.AddService(serviceId));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodStart(startDate));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodEnd(endDate));

            // An empty list on failure looks the same as a period with no rates.
            try { return GetObjectsFromDataReaderL(cmd, Rate.GetObjFromDataReader); }
            catch (Exception ex) { ShowError(ex); return new List<Rate>(); }
        }

        /// <summary>
        /// Удалить тариф.
        /// </summary>
        /// <param name="rate">Тариф.</param>
        public string DeleteRate(Rate rate)
        {
            NpgsqlCommand cmd = GetStoredProcCommand("public.Delete_Rate");
            cmd.Parameters.Add(SqlParameters.AddId(rate.Id));

            // Returns the procedure's string result or the exception message, so success and
            // failure can be told apart only by the text.
            try { return (string)ExecuteScalar(cmd); }
            catch (Exception ex) { ShowError(ex); return ex.Message; }
        }

        /// <summary>
        /// Сохранить тариф.
        /// </summary>
        /// <param name="rate">Тариф.</param>
        public string SaveRate(Rate rate)
        {
            NpgsqlCommand cmd = GetStoredProcCommand("public.save_rate");
            // rate.Service and rate.DocumentPeriod are dereferenced before the try, so a null in
            // either throws to the caller instead of reaching ShowError.
            cmd.Parameters.Add(SqlParameters.AddId(rate.Id));
            cmd.Parameters.Add(SqlParameters.AddService(rate.Service.Id));
            cmd.Parameters.Add(SqlParameters.AddAddress(rate.Address));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodStart(rate.PeriodStartDate));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodEnd(rate.PeriodEndDate));
            cmd.Parameters.Add(SqlParameters.AddQuantity(rate.Quantity));
            cmd.Parameters.Add(SqlParameters.AddQuantityJuridical(rate.QuantityJuridical));
            // The VAT flag goes through the AddWithWat helper.
            cmd.Parameters.Add(SqlParameters.AddWithWat(rate.IsWithVat));
            cmd.Parameters.Add(SqlParameters.AddDocumentPeriodId(rate.DocumentPeriod.Id));
            cmd.Parameters.Add(SqlParameters.AddNote(rate.Note));

            try { return (string)ExecuteScalar(cmd); }
            catch (Exception ex) { ShowError(ex); return ex.Message; }
        }

        #endregion //Methods
    }
}
