/*
 * Reads and edits service records in the billing database by calling PostgreSQL stored procedures
 * through helpers inherited from BasePrometheusService. Every method follows one pattern: it
 * builds a stored-procedure command, adds the typed parameters that procedure expects, and runs it
 * inside a try block. Row sets are mapped to Service, ArchivalService or HouseServicePeriod
 * objects by their reader factory methods. Write operations return the procedure's scalar string.
 * On any exception the method passes it to ShowError, except FixHouseServiceForFlat, and returns a
 * fallback instead of throwing, so callers always receive a value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;
using NpgsqlTypes;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Services {
    /// <summary>
    /// Has no fields, so each call builds and runs its own command. Several overloads and wrappers
    /// route into GetServiceses(bool?, bool), and GetService builds on GetServiceByServiceId.
    /// </summary>
    public sealed class ServiceService : BasePrometheusService, IServiceService {
        #region IServiceService Members
        /// <summary>
        /// Возвращает коллекцию услуг.
        /// </summary>
        /// <param name="isHouseService">Тип услуг: true - домовые; false - квартирные; null - все.</param>
        /// <returns>Коллекция услуг.</returns>
        public IEnumerable<Service> GetServiceses(bool? isHouseService) {
            // The isUsed filter is passed as false. What the procedure does with false is decided
            // in the database. To request only services in use, call the two-argument overload or
            // GetFlatServices or GetHouseServices.
            return GetServiceses(isHouseService, false);
        }

        /// <summary>
        /// Returns the string rows that ExecuteString reads for the given month. If the call fails,
        /// the error goes to ShowError and the result is an empty list, which looks the same to a
        /// caller as a month with no active services.
        /// </summary>
        public List<string> GetActiveServicesByMonth(DateTime month) {
            var command = GetStoredProcCommand("public.get_active_services_on_month");
            // The month is added through the shared AddDateMonth factory, so how the date is
            // reduced to a month is set there and not in this class.
            command.Parameters.Add(SqlParameters.AddDateMonth(month));

            try {
                return ExecuteString(command);
            }
            catch (Exception ex) {
                ShowError(ex);
                return new List<string>();
            }
        }

        /// <summary>
        /// Returns null both when the procedure finds no row and when it fails. GetService depends
        /// on that null to fall back to the object it was given.
        /// </summary>
        public Service GetServiceByServiceId(long serviceId) {
            NpgsqlCommand command = GetStoredProcCommand("public.get_service");
            command.Parameters.Add(SqlParameters.AddService(serviceId));
            try {
                // FirstOrDefault keeps only the first mapped row, so if the procedure returns
                // duplicates for one id, the extra rows are dropped.
                return GetObjectsFromDataReader<Service>(command, Service.GetObjFromDataReader, true).FirstOrDefault();
            }
            catch (Exception error) {
                ShowError(error);
                return null;
            }
        }

        /// <summary>
        /// Возвращает коллекцию услуг.
        /// </summary>
        /// <param name="isHouseService">Тип услуг: true - домовые; false - квартирные; null - все</param>
        /// <param name="isUsed">Только используемые</param>
        /// <returns>Коллекция услуг.</returns>
        public IEnumerable<Service> GetServiceses(bool? isHouseService, bool isUsed) {
            // Both filters are always sent. isHouseService may be null, and AddIsHouseService is
            // responsible for turning that into the value the procedure reads as "all types".
            var command = GetStoredProcCommand("public.get_services");
            command.Parameters.Add(SqlParameters.AddIsUsed(isUsed));
            command.Parameters.Add(SqlParameters.AddIsHouseService(isHouseService));
            try {
                // The mapped sequence is returned as GetObjectsFromDataReader gives it. On failure
                // an empty List<Service> is returned, so callers never need a null check.
                return GetObjectsFromDataReader<Service>(command, Service.GetObjFromDataReader, true);
            }
            catch (Exception error) {
                ShowError(error);
                return new List<Service>();
            }
        }

        /// <summary>
        /// Возвращает услугу по идентификатору услуги ДПУ.
        /// </summary>
        /// <param name="houseServiceId">Идентификатор услуги дома.</param>
        /// <returns>Услуга.</returns>
        public Service GetServiceByHouseServiceId(long houseServiceId) {
            // The procedure name has no schema prefix, unlike most calls in this class, so it
            // resolves through the connection's search path.
            NpgsqlCommand command = GetStoredProcCommand("GetServiceByHouseServiceId");
            // The parameter is built by hand, not through SqlParameters, so its name
            // "_houseServiceId" must match the procedure's argument exactly.
            command.Parameters.Add(new NpgsqlParameter {
                ParameterName = "_houseServiceId",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = houseServiceId,
            });
            IEnumerable<Service> list;
            try {
                // Copying the result into a List means Count and ElementAt below work on one
                // materialized collection and do not enumerate the reader result twice.
                list = new List<Service>(GetObjectsFromDataReader<Service>(command, Service.GetObjFromDataReader, true));
                // Unlike GetServiceByServiceId, a missing row returns a new empty Service instead
                // of null. For example, an unknown id gives an object with default Id and Name.
                return list.Count() > 0 ? list.ElementAt(0) : new Service();
            }
            catch (Exception error) {
                ShowError(error);
                // Failure also gives an empty Service, so a caller cannot tell "not found" from an
                // error by the return value.
                return new Service();
            }
        }

        /// <summary>
        /// Возвращает коллекцию услуг Одн по услуге.
        /// </summary>
        /// <param name="service">услуга.</param>
        /// <returns>Коллекция услуг.</returns>
        public List<Service> GetServicesOdnByBaseService(Service service) {
            NpgsqlCommand command = GetStoredProcCommand("public.GetServicesOdn_ByService");
            // The whole Service object goes to AddService. Which of its properties becomes the
            // procedure argument is decided by that factory.
            command.Parameters.Add(SqlParameters.AddService(service));
            try {
                // Wrapping in a new List fixes the result to a List<Service> to match the declared
                // return type.
                return new List<Service>(GetObjectsFromDataReader<Service>(command, Service.GetObjFromDataReader, true));
            }
            catch (Exception error) {
                ShowError(error);
                return new List<Service>();
            }
        }

        /// <summary>
        /// Заполнения свойства Service из хранимки GetServiceByServiceId
        /// </summary>
        /// <param name="service"></param>
        public void GetService(Service service) {
            // Mutates the passed object in place and returns nothing, so the caller's reference is
            // the result.
            Service serv = GetServiceByServiceId(service.Id);
            // When the lookup returns null, serv points at the same object. The copies below then
            // leave those properties unchanged, but State and Content are still overwritten.
            if (serv == null) {
                serv = service;
            }
            // Only these five properties are copied from the loaded row. Other properties of the
            // caller's object keep their current values even when the database row differs.
            service.IsQuotaPerPerson = serv.IsQuotaPerPerson;
            service.Name = serv.Name;
            service.QuantityFromServiceId = serv.QuantityFromServiceId;
            // State is set to Actual and Content to Full whether or not the load succeeded. A
            // failed lookup therefore leaves an object marked as fully loaded with its old values.
            service.State = Infrastructure.Interface.BusinessEntities.State.Actual;
            service.UnitId = serv.UnitId;
            service.Content = Infrastructure.Interface.BusinessEntities.Content.Full;
            service.SbCode = serv.SbCode;
        }

        /// <summary>
        /// Возвращает коллекцию услуг по идентификатору источника.
        /// </summary>
        public IEnumerable<Service> GetServicesBySourceId(long sourceId, DateTime? date) {
            var command = GetStoredProcCommand("getRealServicesBySourceId");
            // sourceId is passed through the heat-region parameter factory, so the procedure
            // receives it under that parameter's name.
            command.Parameters.Add(SqlParameters.AddHeatRegionId(sourceId));
            // The house-service flag is always sent as false, so this method only asks for
            // non-house services whatever the source.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_ishouseservice", NpgsqlDbType = NpgsqlDbType.Boolean, Value = false, });
            // The _date parameter is added only when a date is supplied. With null, the command
            // carries two parameters, and the procedure's own handling of a missing date applies.
            if (date.HasValue) {
                command.Parameters.Add(new NpgsqlParameter { ParameterName = "_date", NpgsqlDbType = NpgsqlDbType.Date, Value = date, });
            }
            try {
                return GetObjectsFromDataReader<Service>(command, Service.GetObjFromDataReader, true);
            }
            catch (Exception error) {
                ShowError(error);
                return new List<Service>();
            }
        }

        /// <summary>
        /// Возвращает коллекцию квартирных услуг.
        /// </summary>
        /// <param name="isUsed">Только используемые</param>
        /// <returns>Коллекция услуг.</returns>
        public IEnumerable<Service> GetFlatServices(bool isUsed) {
            // Shortcut for the flat-services case: isHouseService is false and the isUsed flag is
            // passed through.
            return GetServiceses(false, isUsed);
        }

        /// <summary>
        /// Возвращает коллекцию домовых услуг.
        /// </summary>
        /// <param name="isUsed">Только используемые</param>
        /// <returns>Коллекция услуг.</returns>
        public IEnumerable<Service> GetHouseServices(bool isUsed) {
            // Shortcut for the house-services case: isHouseService is true and the isUsed flag is
            // passed through.
            return GetServiceses(true, isUsed);
        }

        /// <summary>
        /// Проверка привязки услуг к лицевому счету
        /// </summary>
        /// <param name="accountFullNumber">Полный лицевой счет</param>
        /// <returns>Коллекция услуг.</returns>
        public List<Service> GetAccountFullNumberServices(AccountFullNumber accountFullNumber) {
            NpgsqlCommand command = GetStoredProcCommand("Get_AccountFullNumber_Services");
            // Only AccountId and ServiceGroupId are read from the AccountFullNumber, so other
            // parts of the number do not affect the lookup.
            command.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));
            try {
                // This uses the GetObjectsFromDataReaderL helper, which already gives a List, so
                // no wrapping is needed, unlike GetServicesOdnByBaseService.
                return GetObjectsFromDataReaderL<Service>(command, Service.GetObjFromDataReader);
            }
            catch (Exception error) {
                ShowError(error);
                return new List<Service>();
            }
        }

        /// <summary>
        /// Возвращает коллекцию услуг лицевого счета
        /// </summary>
        /// <param name="accountId">Идентификатор лицевого счета</param>
        /// <returns>Коллекция услуг</returns>
        public IEnumerable<Service> GetServicesOfAccount(long accountId) {
            // Looks up services by account id alone. There is no date or usage filter here, unlike
            // GetServicesBySourceId.
            NpgsqlCommand command = GetStoredProcCommand("getServicesByAccountId");
            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            try {
                return GetObjectsFromDataReader<Service>(command, Service.GetObjFromDataReader, true);
            }
            catch (Exception error) {
                ShowError(error);
                return new List<Service>();
            }
        }

        /// <summary>
        /// Возвращает коллекцию архивных услуг по адресу
        /// </summary>
        /// <param name="address">Адрес</param>
        /// <param name="service">Услуга</param>
        /// <returns>Коллекция архивных услуг</returns>
        public List<ArchivalService> GetArchivalServices(string address, Service service) {
            NpgsqlCommand command = GetStoredProcCommand("public.get_archival_services");
            // address is passed as a plain string through AddAddress. An empty or null address
            // reaches the procedure unchanged.
            command.Parameters.Add(SqlParameters.AddAddress(address));
            command.Parameters.Add(SqlParameters.AddService(service));
            try {
                return GetObjectsFromDataReaderL<ArchivalService>(command, ArchivalService.GetObjFromDataReader);
            }
            catch (Exception error) {
                ShowError(error);
                return new List<ArchivalService>();
            }
        }

        /// <summary>
        /// Удаление архивной услуги
        /// </summary>
        /// <param name="id">Идентификатор архивной услуги</param>
        /// <returns>Результат выполнения или текст ошибки.</returns>
        public string DeleteArchivalService(long id) {
            NpgsqlCommand command = GetStoredProcCommand("public.deletearchivalservice");
            command.Parameters.Add(SqlParameters.AddId(id));
            try {
                // The scalar is cast to string inside the try block, so a non-string result raises
                // an InvalidCastException, which the catch turns into a returned message.
                return (string)ExecuteScalar(command);
            }
            catch (Exception error) {
                ShowError(error);
                // On failure the exception message itself is returned, so the caller receives text
                // either way and must read it to know the outcome.
                return error.Message;
            }
        }

        /// <summary>
        /// Sends every field of a new archival record: address, service, both period dates, note
        /// and heat region.
        /// </summary>
        public string SaveArchivalService(ArchivalService archivalService) {
            NpgsqlCommand command = GetStoredProcCommand("public.addarchivalservice");
            command.Parameters.Add(SqlParameters.AddAddress(archivalService.Address));
            command.Parameters.Add(SqlParameters.AddService(archivalService.Service));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(archivalService.PeriodStartDate));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(archivalService.PeriodEndDate));
            command.Parameters.Add(SqlParameters.AddNote(archivalService.Note));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(archivalService.HeatRegion));
            try {
                return (string)ExecuteScalar(command);
            }
            catch (Exception error) {
                ShowError(error);
                // Returns an empty string on failure, not the error message as Delete and Update
                // do. The error is visible only through ShowError.
                return string.Empty;
            }
        }

        public string UpdateArchivalService(ArchivalService archivalService) {
            NpgsqlCommand command = GetStoredProcCommand("public.updatearchivalservice");
            // Only the id, end date and note are sent. Address, service, start date and heat
            // region cannot be changed through this call.
            command.Parameters.Add(SqlParameters.AddId(archivalService.Id));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(archivalService.PeriodEndDate));
            command.Parameters.Add(SqlParameters.AddNote(archivalService.Note));
            try {
                return (string)ExecuteScalar(command);
            }
            catch (Exception error) {
                ShowError(error);
                return error.Message;
            }
        }

        public List<HouseServicePeriod> GetHouseServicePeriod(string address, HeatRegion heatRegion) {
            NpgsqlCommand command = GetStoredProcCommand("public.Get_House_Service_Period");
            command.Parameters.Add(SqlParameters.AddAddress(address));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));
            try {
                // This uses a third mapping helper, GetObjectsFromDataReaderList, with the
                // HouseServicePeriod.GetHouseServicePeriod factory.
                return GetObjectsFromDataReaderList<HouseServicePeriod>(command, HouseServicePeriod.GetHouseServicePeriod);
            }
            catch (Exception error) {
                ShowError(error);
                return new List<HouseServicePeriod>();
            }
        }

        /// <summary>
        /// Builds the full set of house-service parameters from one HouseServicePeriod and returns
        /// the procedure's text result, or an empty string on failure.
        /// </summary>
        public string AddHouseService(HouseServicePeriod houseServicePeriod) {
            NpgsqlCommand command = GetStoredProcCommand("public.add_house_service");
            command.Parameters.Add(SqlParameters.AddAddress(houseServicePeriod.Address));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(houseServicePeriod.HeatRegion));
            command.Parameters.Add(SqlParameters.AddService(houseServicePeriod.Service));
            // QuotaType.Id is read while parameters are built, before the try block. A null
            // QuotaType therefore throws to the caller instead of being handled by ShowError. The
            // same holds for the update and delete methods.
            command.Parameters.Add(SqlParameters.AddQuotaTypeId(houseServicePeriod.QuotaType.Id));
            // These hand-built parameter names must match the stored procedure's argument names.
            // The same names are reused in the update and delete calls below.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_status", NpgsqlDbType = NpgsqlDbType.Boolean, Value = houseServicePeriod.IsActive, });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodstartdate", NpgsqlDbType = NpgsqlDbType.Date, Value = houseServicePeriod.PeriodStartDate, });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodenddate", NpgsqlDbType = NpgsqlDbType.Date, Value = houseServicePeriod.PeriodEndDate, });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_change_comment", NpgsqlDbType = NpgsqlDbType.Text, Value = houseServicePeriod.ChangeComment, });

            try {
                return (string)ExecuteScalar(command);
            }
            catch (Exception error) {
                ShowError(error);
                return string.Empty;
            }
        }

        public string UpdateHouseServiceComment(HouseServicePeriod houseServicePeriod) {
            NpgsqlCommand command = GetStoredProcCommand("public.update_house_service_comment");
            // The row is found by the house-service id. Address is not sent, while the other
            // fields match those of AddHouseService.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_houseserviceid", NpgsqlDbType = NpgsqlDbType.Bigint, Value = houseServicePeriod.Id, });
            command.Parameters.Add(SqlParameters.AddHeatRegionId(houseServicePeriod.HeatRegion));
            command.Parameters.Add(SqlParameters.AddService(houseServicePeriod.Service));
            command.Parameters.Add(SqlParameters.AddQuotaTypeId(houseServicePeriod.QuotaType.Id));
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_status", NpgsqlDbType = NpgsqlDbType.Boolean, Value = houseServicePeriod.IsActive, });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodstartdate", NpgsqlDbType = NpgsqlDbType.Date, Value = houseServicePeriod.PeriodStartDate, });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodenddate", NpgsqlDbType = NpgsqlDbType.Date, Value = houseServicePeriod.PeriodEndDate, });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_change_comment", NpgsqlDbType = NpgsqlDbType.Text, Value = houseServicePeriod.ChangeComment, });

            try {
                return (string)ExecuteScalar(command);
            }
            catch (Exception error) {
                ShowError(error);
                return string.Empty;
            }
        }

        public string DeleteHouseService(HouseServicePeriod houseServicePeriod) {
            NpgsqlCommand command = GetStoredProcCommand("public.Delete_House_Service");
            // Sends the same id and period fields as the update but no change comment, so the
            // procedure receives one parameter fewer.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_houseserviceid", NpgsqlDbType = NpgsqlDbType.Bigint, Value = houseServicePeriod.Id, });
            command.Parameters.Add(SqlParameters.AddHeatRegionId(houseServicePeriod.HeatRegion));
            command.Parameters.Add(SqlParameters.AddService(houseServicePeriod.Service));
            command.Parameters.Add(SqlParameters.AddQuotaTypeId(houseServicePeriod.QuotaType.Id));
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_status", NpgsqlDbType = NpgsqlDbType.Boolean, Value = houseServicePeriod.IsActive, });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodstartdate", NpgsqlDbType = NpgsqlDbType.Date, Value = houseServicePeriod.PeriodStartDate, });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodenddate", NpgsqlDbType = NpgsqlDbType.Date, Value = houseServicePeriod.PeriodEndDate, });

            try {
                return (string)ExecuteScalar(command);
            }
            catch (Exception error) {
                ShowError(error);
                return string.Empty;
            }
        }

        public string AddHouseServiceForFlat(Account account, DateTime periodStart) {
            NpgsqlCommand command = GetStoredProcCommand("public.add_house_service_for_flat");
            command.Parameters.Add(SqlParameters.AddAccountId(account.Id));
            // The account's AddressObjectId is sent as text under "_address", not through
            // AddAddress, so its type is set here.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_address", NpgsqlDbType = NpgsqlDbType.Text, Value = account.AddressObjectId });
            // periodStart is sent as a Date, so any time part of the DateTime is dropped by the
            // parameter type.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodstartdate", NpgsqlDbType = NpgsqlDbType.Date, Value = periodStart });

            try {
                return (string)ExecuteScalar(command);
            }
            catch (Exception error) {
                ShowError(error);
                return string.Empty;
            }
        }

        /// <summary>
        /// Процедура исправляющая для квартир привязку к house без флагов
        /// </summary>
        /// <returns>пустую строку – если ошибок нет, или текст ошибки</returns>
        public string FixHouseServiceForFlat() {
            // Takes no parameters and works on whatever rows the procedure selects.
            var command = GetStoredProcCommand("public.fix_house_service_for_flat");
            // Starts empty, so the method returns empty text when the procedure returns an empty
            // string. The procedure's own result otherwise replaces it.
            var result = "";

            try {
                result = (string)ExecuteScalar(command);
            }
            catch (Exception ex) {
                // This catch does not call ShowError. The failure is reported only through the
                // returned text, which starts with a fixed Russian prefix followed by the
                // exception message.
                result = string.Format("Ошибка выполнения. Error: {0}", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Проверка привязки услуг к лицевому счету
        /// </summary>
        /// <param name="fullNumber">Полный лицевой счет</param>
        /// <param name="service">Услуга</param>
        /// <param name="periodStart">Начало периода</param>
        /// <param name="periodEnd">конец периода</param>
        /// <returns>Результат проверки или текст ошибки.</returns>
        public string GetVerificationServiceHasCounter(AccountFullNumber fullNumber, Service service, DateTime periodStart, DateTime periodEnd, bool isAverage) {
            var command = GetStoredProcCommand("settings.Verification_service_has_counter");
            // Only AccountId is taken from fullNumber. The service, period bounds and isAverage
            // flag make up the rest of the check.
            command.Parameters.Add(SqlParameters.AddAccountId(fullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddService(service));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(periodEnd));
            command.Parameters.Add(SqlParameters.AddIsAverage(isAverage));
            try {
                return (string)ExecuteScalar(command);
            }
            catch (Exception error) {
                ShowError(error);
                // As in DeleteArchivalService, the exception message is returned, so check results
                // and error texts arrive through the same string.
                return error.Message;
            }
        }

        #endregion
    }
}
