/*
 * Wraps billing stored procedures behind ICalculationService: calculated volumes, adding and
 * deleting charges, charge registers, act numbers and pre-calculation validation queries. Each
 * public method builds a stored-procedure command with GetStoredProcCommand and adds parameters
 * from Constants.SqlParameters. It runs the command through ExecuteDataTable, ExecuteScalar or
 * GetObjectsFromDataReaderL, inherited from BasePrometheusService. Exceptions thrown while the
 * command executes go to ShowError, and a fallback value is returned instead. The class keeps no
 * fields, so each call works on its own new command. AddCharge reads before it writes, and
 * AddChargeRegister reads back the register it has just inserted.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using NpgsqlTypes;
using Npgsql;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    using Constants = Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

    /// <summary>
    /// класс CalculationService
    /// </summary>
    public sealed class CalculationService : BasePrometheusService, ICalculationService
    {
        /// <summary>
        /// Возвращает информацию о начисленных объемах по заданным начальной дате, конечной дате и адресу
        /// </summary>
        /// <param name="periodStartDate">Начальная дата периода</param>
        /// <param name="periodEndDate">Конечная дата периода</param>
        /// <param name="addressObject">Адрес</param>
        /// <param name="pathObject">Группа адреса</param>
        /// <param name="onlyElectro">Признак, только электрика или нет</param>
        /// <returns>Коллекция объемов</returns>
        public DataTable GetCalculations(DateTime periodStartDate, DateTime periodEndDate, string addressObject, string pathObject, bool onlyElectro)
        {
            // Gets the calculated volumes for a period and address, optionally restricted to
            // electricity. The period bounds are passed as given, and this code does not check
            // their order.
            var cmd = GetStoredProcCommand("calculations.GetCalculations");
            cmd.Parameters.Add(Constants.SqlParameters.AddDatePeriodStart(periodStartDate));
            cmd.Parameters.Add(Constants.SqlParameters.AddDatePeriodEnd(periodEndDate));
            cmd.Parameters.Add(Constants.SqlParameters.AddAddress(addressObject));
            cmd.Parameters.Add(Constants.SqlParameters.AddAddressGroup(pathObject));
            cmd.Parameters.Add(Constants.SqlParameters.AddOnlyElectro(onlyElectro));
            
            // Only execution is guarded. If the query fails, ShowError is called and the caller
            // gets a table with no columns and no rows.
            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception e)
            {
                ShowError(e);
                return new DataTable();
            }
        }

        /// <summary>
        /// Начисление платежей
        /// </summary>
        /// <param name="transactionRegisterId">Идентификатор реестра транзакций</param>
        /// <param name="address">Адрес</param>
        public string AddCharge(long transactionRegisterId, string address, string addressGroup, bool onlyElectro)
        {
            // Step one of two: asks whether a charge is already current for this address and
            // address group. This query runs outside the try block, so its exceptions reach the
            // caller.
            var cmd = GetStoredProcCommand("calculations.get_is_current_charge");

            cmd.Parameters.Add(Constants.SqlParameters.AddAddress(address));
            cmd.Parameters.Add(Constants.SqlParameters.AddAddressGroup(addressGroup));
            
            var currentCharge = (string)ExecuteScalar(cmd);

            // Only an exact empty string from the check lets the charge go ahead. Any other text
            // is returned to the caller as is, and calculations.add_charge is not called.
            if (string.Empty != currentCharge)
            {
                return currentCharge;
            }

            // Builds a fresh command, so the address parameters of the check are not carried over.
            // This procedure also takes the transaction register id and the electricity-only flag.
            cmd = GetStoredProcCommand("calculations.add_charge");
            
            cmd.Parameters.Add(Constants.SqlParameters.AddTransactionregisterId(transactionRegisterId));
            cmd.Parameters.Add(Constants.SqlParameters.AddAddress(address));
            cmd.Parameters.Add(Constants.SqlParameters.AddAddressGroup(addressGroup));
            cmd.Parameters.Add(Constants.SqlParameters.AddOnlyElectro(onlyElectro));

            // Here an exception is turned into its message text and returned. The caller therefore
            // gets a string in every case and must read it to tell success from failure.
            try
            {
                return (string) ExecuteScalar(cmd);
            }
            catch (Exception e)
            {
                ShowError(e);
                return e.Message;
            }
        }

        /// <summary>
        /// Удаление платежей и перерасчет
        /// </summary>
        /// <param name="transactionRegisterId">Идентификатор реестра транзакций</param>
        /// <param name="addressObject">Адрес</param>
        /// <param name="addressGroup">Группа адреса</param>
        /// <param name="onlyElectro">Признак, только электрика или нет</param>
        /// <returns>Сообщение об ошибке или пустая строка</returns>
        public string DeleteChargeAndRecalculation(long transactionRegisterId, string addressObject, string addressGroup, bool onlyElectro)
        {
            // Deletes the charges and recalculates in a single procedure call, using the same four
            // parameters as calculations.add_charge.
            var cmd = GetStoredProcCommand("calculations.delete_charge_and_recalculation");

            cmd.Parameters.Add(Constants.SqlParameters.AddTransactionregisterId(transactionRegisterId));
            cmd.Parameters.Add(Constants.SqlParameters.AddAddress(addressObject));
            cmd.Parameters.Add(Constants.SqlParameters.AddAddressGroup(addressGroup));
            cmd.Parameters.Add(Constants.SqlParameters.AddOnlyElectro(onlyElectro));

            // As the method's own comment describes, the procedure's scalar is passed straight
            // through. An exception is returned as its message, so the string result is non-empty
            // on failure.
            try
            {
                return (string)ExecuteScalar(cmd);
            }
            catch (Exception e)
            {
                ShowError(e);
                return e.Message;
            }
        }

        /// <summary>
        /// Получить список расчетов для подготовки к печати или экспортту в эксель
        /// </summary>
        /// <param name="chargeRegister">Реестр расчетов</param>
        public DataTable GetChargeRegisterSerivices(ChargeRegister chargeRegister)
        {
            // Only the register's Id is sent, under the transaction-register-id parameter. A null
            // chargeRegister throws here, before the try block.
            var cmd = GetStoredProcCommand("registers.Get_Charge_Register_Services");
            
            cmd.Parameters.Add(Constants.SqlParameters.AddTransactionregisterId(chargeRegister.Id));

            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception e)
            {
                ShowError(e);
                return new DataTable();
            }
        }

        /// <summary>
        ///  установить номер акта
        /// </summary>
        /// <param name="chargeRegister">Реестр расчетов</param>
        /// <param name="service">Вид услуги</param>
        /// <param name="actNumber">Текст номера акта</param>
        /// <returns>Если успешно - пустая строка, иначе - сообщение об ошибке</returns>
        public string SaveActNumberChargeRegister(ChargeRegister chargeRegister, Service service, string actNumber)
        {
            // Stores the act number text for one service in one charge register. The register Id
            // goes in as the transaction register id, alongside the service and the text.
            var cmd = GetStoredProcCommand("registers.Save_ActNumber_ChargeRegister");

            cmd.Parameters.Add(Constants.SqlParameters.AddTransactionregisterId(chargeRegister.Id));
            cmd.Parameters.Add(Constants.SqlParameters.AddService(service));
            cmd.Parameters.Add(Constants.SqlParameters.AddNumberText(actNumber));
            
            // The procedure's scalar is returned unchanged. On an exception, ShowError is called
            // and the method returns string.Empty.
            try
            {
                return (string) ExecuteScalar(cmd);
            }
            catch (Exception e)
            {
                ShowError(e);
                return string.Empty;
            }
        }

        /// <summary>
        ///  Удаление номера акта по всем услугам в реестре расчетов
        /// </summary>
        /// <param name="chargeRegister">Реестр расчетов</param>
        /// <returns>Если успешно - пустая строка, иначе - сообщение об ошибке</returns>
        public string DeleteActNumberChargeRegister(ChargeRegister chargeRegister)
        {
            // Unlike SaveActNumberChargeRegister, the register Id is passed through AddId rather
            // than as a transaction register id.
            var cmd = GetStoredProcCommand("registers.Delete_ActNumber_ChargeRegister");

            cmd.Parameters.Add(Constants.SqlParameters.AddId(chargeRegister.Id));

            try
            {
                return (string)ExecuteScalar(cmd);
            }
            catch (Exception e)
            {
                ShowError(e);
                return string.Empty;
            }
        }

        /// <summary>
        /// Добавление нового реестра формирования расчетов
        /// </summary>
        /// <param name="chargeRegister">Добавляемый объект</param>
        /// <param name="dateCreate">Дата создания</param>
        /// <returns>Добавленный реестр расчетов. В случае ошибки - пустой реестр</returns>
        public ChargeRegister AddChargeRegister(ChargeRegister chargeRegister, DateTime dateCreate)
        {
            // Inserts a new charge register from the object's period bounds, address, number and
            // note. The creation date is supplied separately.
            var cmd = GetStoredProcCommand("registers.addchargeregister");
            
            cmd.Parameters.Add(Constants.SqlParameters.AddDatePeriodStart(chargeRegister.PeriodStartDate));
            cmd.Parameters.Add(Constants.SqlParameters.AddDatePeriodEnd(chargeRegister.PeriodEndDate));
            cmd.Parameters.Add(Constants.SqlParameters.AddAddress(chargeRegister.Address));
            // The creation date is built inline as a PostgreSQL date parameter named _dateCreate,
            // so its time of day is not sent. For example, 14:30 on a given day goes in as just
            // that day.
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_dateCreate", NpgsqlDbType = NpgsqlDbType.Date, Value = dateCreate});
            cmd.Parameters.Add(Constants.SqlParameters.AddNumberInt32(chargeRegister.Number));
            cmd.Parameters.Add(Constants.SqlParameters.AddNote(chargeRegister.Note));
            long result;
            try
            {
                // The scalar must come back as a boxed long, because any other type makes the cast
                // throw. The new id is then reloaded through GetChargeRegister, so the returned
                // object holds the values as stored, not the values passed in.
                result = (long) ExecuteScalar(cmd);
                return GetChargeRegister(result);
            }
            catch (Exception e)
            {
                // Any failure, including a failed cast, returns a new, empty ChargeRegister rather
                // than null.
                ShowError(e);
                return new ChargeRegister();
            }
        }

        /// <summary>
        /// Получить список всех реестров формирования расчетов
        /// </summary>
        /// <returns>Список реестров расчетов</returns>
        public List<ChargeRegister> GetChargeRegisters()
        {
            var cmd = GetStoredProcCommand("registers.Get_Charge_Registers");
            
            // Uses the same procedure as GetChargeRegister, but with Id -1 instead of a real
            // identifier. Each row is mapped by ChargeRegister.GetObjFromDataReader.
            cmd.Parameters.Add(Constants.SqlParameters.AddId(-1));

            try
            {
                return GetObjectsFromDataReaderL(cmd, ChargeRegister.GetObjFromDataReader);
            }
            catch (Exception e)
            {
                ShowError(e);
                return new List<ChargeRegister>();
            }
        }

        /// <summary>
        /// Получить реестр расчета по идентификатору
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>chargeRegister</returns>
        public ChargeRegister GetChargeRegister(long id)
        {
            // Reuses registers.Get_Charge_Registers with a specific id. An id that matches nothing
            // returns an empty ChargeRegister rather than null, the same value returned on an
            // error.
            var cmd = GetStoredProcCommand("registers.Get_Charge_Registers");
            
            cmd.Parameters.Add(Constants.SqlParameters.AddId(id));

            try
            {
                var result = GetObjectsFromDataReaderL(cmd, ChargeRegister.GetObjFromDataReader);
                // If more than one row comes back, only the first one is kept.
                return result.Count > 0 ? result[0] : new ChargeRegister();
            }
            catch (Exception e)
            {
                ShowError(e);
                return new ChargeRegister();
            }
        }

        /// <summary>
        /// Reads the first column of the current row as an Int32 through Convert.ToInt32. A decimal
        /// 7.5 rounds to 8 and 6.5 to 6, by banker's rounding. DBNull throws InvalidCastException,
        /// and values outside the Int32 range throw OverflowException.
        /// </summary>
        private static int GetInt32FromDataReader(IDataReader reader)
        {
            return Convert.ToInt32(reader[0]);
        }

        /// <summary>
        /// Проверка: Есть непринятые заявления о перерасчете жилищно-коммунальных услуг
        /// </summary>
        public DataTable ValidateOpuRegistrationEmpty(string address, string addressGroup, DateTime monthDate)
        {
            // Like the three validators that follow, it takes an address, an address group and a
            // month date. It returns the procedure's rows, or an empty table after ShowError.
            var cmd = GetStoredProcCommand("calculations.validate_opu_registration_empty");
            cmd.Parameters.Add(Constants.SqlParameters.AddAddress(address));
            cmd.Parameters.Add(Constants.SqlParameters.AddAddressGroup(addressGroup));
            cmd.Parameters.Add(Constants.SqlParameters.AddDateMonth(monthDate));
            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception e)
            {
                ShowError(e);
                return new DataTable();
            }
        }

        /// <summary>
        /// Заявления на перерасчет ЖКУ отсутствуют по составу семьи
        /// </summary>
        public DataTable ValidateOpuRegistrationSpare(string address, string addressGroup, DateTime monthDate)
        {
            // Runs the calculations.validate_opu_registration_spare check for the given address,
            // group and month.
            var cmd = GetStoredProcCommand("calculations.validate_opu_registration_spare");
            cmd.Parameters.Add(Constants.SqlParameters.AddAddress(address));
            cmd.Parameters.Add(Constants.SqlParameters.AddAddressGroup(addressGroup));
            cmd.Parameters.Add(Constants.SqlParameters.AddDateMonth(monthDate));
            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception e)
            {
                ShowError(e);
                return new DataTable();
            }
        }
        /// <summary>
        /// Расчет будет отсутствовать на основании принятого заявления о перерасчете
        /// </summary>
        public DataTable ValidateCalculatedQuotaRecalculationLink(string address, string addressGroup, DateTime monthDate)
        {
            // Runs the calculations.validate_calculated_quota_recalculation_link check with the
            // same three parameters as the other validators.
            var cmd = GetStoredProcCommand("calculations.validate_calculated_quota_recalculation_link");
            cmd.Parameters.Add(Constants.SqlParameters.AddAddress(address));
            cmd.Parameters.Add(Constants.SqlParameters.AddAddressGroup(addressGroup));
            cmd.Parameters.Add(Constants.SqlParameters.AddDateMonth(monthDate));
            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception e)
            {
                ShowError(e);
                return new DataTable();
            }
        }
         /// <summary>
         /// Отопительный сезон рассчитывается будет отличаться от установленного
         /// </summary>
        public DataTable ValidateCalculatedHeatingSeason(string address, string addressGroup, DateTime monthDate)
        {
            // Runs the heating-season check. As with the other validators, an exception yields a
            // table with no rows, not an error value.
            var cmd = GetStoredProcCommand("calculations.validate_calculated_heating_season");
            cmd.Parameters.Add(Constants.SqlParameters.AddAddress(address));
            cmd.Parameters.Add(Constants.SqlParameters.AddAddressGroup(addressGroup));
            cmd.Parameters.Add(Constants.SqlParameters.AddDateMonth(monthDate));
            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception e)
            {
                ShowError(e);
                return new DataTable();
            }
        }
    }
}
