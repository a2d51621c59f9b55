/*
 * Wraps PostgreSQL stored procedures for flat, house and group meters, meter readings,
 * open-heating calculations, meter installation charges, initial periods and interactive sets,
 * exposed through ICounterService. Every public method follows one pattern: get a command from the
 * inherited GetStoredProcCommand, append Npgsql parameters in the order the procedure expects,
 * then run it through an inherited reader, scalar or table helper. Row mapping goes through static
 * GetObjFromDataReader delegates of the entities or the two private mappers declared here. Each
 * method catches failures of the execution step and returns a fallback value (an empty list or
 * table, a new entity, 0, false, an empty string or the exception message). Exceptions raised
 * while building parameters outside a try block reach the caller. The class declares no fields, so
 * each call builds and runs its own command.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Counter;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;
using NpgsqlTypes;
using Npgsql;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    /// <summary>
    /// Сервис для работы со счетчиками
    /// </summary>
    internal class CounterService : BasePrometheusService, ICounterService
	{
		#region Квартирные счетчики
		/// <summary>
		/// Список квартирных счетчиков по лицевому счету 
		/// </summary>
		/// <param name="accountId">Лицевой счет</param>
		/// <returns></returns>
    	public IEnumerable<FlatCounter> GetFlatCounters(long accountId)
		{
			// The procedure takes one unnamed bigint argument, so only its position in the
			// parameter collection ties the account id to it.
			var command = GetStoredProcCommand("GetFlatCounters");
			command.Parameters.Add(new NpgsqlParameter
				                       {
				                       		NpgsqlDbType = NpgsqlDbType.Bigint,
				                       		Value = accountId
				                       });
			try
			{
				// Each row is turned into a FlatCounter by the entity's own row mapper; the helper
				// receives the mapper as a delegate together with the command.
				return GetObjectsFromDataReader<FlatCounter>(command, FlatCounter.GetObjFromDataReader, true);
			}
			catch (Exception ex)
			{
				// Any failure while reading is handed to the inherited ShowError, and the caller
				// gets an empty list instead of an exception.
				ShowError(ex, null);
				// An empty list is also what an account with no counters yields, so callers cannot
				// tell an error from no data by the result alone.
				return new List<FlatCounter>();
			}
		}
		#endregion

		#region Регистрация счетчиков
		/// <summary>
		/// Получение последней регистрации квартирного счетчика
		/// </summary>
		/// <param name="counterId">код счетчика</param>
		/// <returns></returns>
		public CounterRegistration GetCounterRegistration(long counterId)
		{
			// The counter id parameter comes from the shared SqlParameters helper, the same one
			// used by the other counter-id based calls in this class.
			var command = GetStoredProcCommand("GetCounterRegistration");
			command.Parameters.Add(SqlParameters.AddCounterId(counterId));
			try
			{
				// Only the first row of the reader is used. If the procedure returns several rows,
				// all later ones are read and then discarded.
				var res = GetObjectsFromDataReaderL(command, CounterRegistration.GetObjFromDataReader);
				// A null or empty result gives a fresh CounterRegistration. For example, a counter
				// with no readings yields a default object rather than null.
				return res != null && res.Count > 0 ? res[0] : new CounterRegistration();
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				return new CounterRegistration();
			}
		}

		/// <summary>
		/// Получение информации о регистрации квартирного счетчика
		/// </summary>
		/// <param name="counterId">код счетчика</param>
		/// <returns></returns>
		public IEnumerable<CounterRegistration> GetCounterRegistrations(long counterId)
		{
			var command = GetStoredProcCommand("GetCounterRegistrations");
			command.Parameters.Add(SqlParameters.AddCounterId(counterId));
			try
			{
				// Returns every registration row mapped by CounterRegistration's row mapper, in
				// the order the procedure produces them.
				return GetObjectsFromDataReaderL(command, CounterRegistration.GetObjFromDataReader);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				// On failure the error goes to ShowError and an empty list is returned, which
				// matches the result for a counter with no registrations.
				return new List<CounterRegistration>();
			}
		}


		/// <summary>
		/// Найти тип счетчика по идентификатору
		/// </summary>
		/// <param name="counterTypeId"></param>
		/// <returns></returns>
		public CounterType GetCounterType(long counterTypeId)
		{
			// Fetches one counter type by id; the id is bound as an unnamed bigint, so its
			// position is what the procedure sees.
			var command = GetStoredProcCommand("GetCounterType");
			command.Parameters.Add(new NpgsqlParameter
				                       {
				                       		NpgsqlDbType = NpgsqlDbType.Bigint,
				                       		Value = counterTypeId
				                       });
			try
			{
				// Rows are mapped through the private GetCounterTypeFromDataReader defined below,
				// the same mapper used by GetCounterTypes.
				var counter = GetObjectsFromDataReader(command, GetCounterTypeFromDataReader, true);
				// Indexing the first element throws when the procedure returns no rows. The catch
				// below then turns that case into a default CounterType.
				return counter[0];
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				// Both a missing type and a database error end here, after ShowError, with a new
				// CounterType.
				return new CounterType();
			}
		}

		/// <summary>
		/// Получить список доступных типов счетчиков
		/// </summary>
		/// <returns></returns>
    	public IEnumerable<CounterType> GetCounterTypes(bool isHouseCounter)
		{
			// The flag is sent as a boolean argument and selects which list of types the procedure
			// returns, house or flat, as the parameter name suggests.
			var command = GetStoredProcCommand("GetCounterTypes");
			command.Parameters.Add(new NpgsqlParameter
				                       {
				                       	NpgsqlDbType = NpgsqlDbType.Boolean, 
				                       	Value = isHouseCounter
				                       });
			try
			{
				// Shares the private row mapper with GetCounterType, so both calls need the same
				// column set from their procedures.
				return GetObjectsFromDataReader(command, GetCounterTypeFromDataReader, true);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				return new List<CounterType>();
			}
		}
		#endregion

		#region Получить типы счетчиков
		/// <summary>
		/// Получить тип счетчика по строке из DataReader-а
		/// </summary>
		/// <param name="reader">DataReader</param>
		/// <returns>новый объект типа счетчика</returns>
		private static CounterType GetCounterTypeFromDataReader(IDataReader reader)
		{
			// Only counterTypeId is checked for DBNull and becomes -1. The other columns are
			// unboxed directly, so a null or a different numeric type (for example an integer
			// instead of a smallint capacity) throws InvalidCastException inside the caller's try
			// block.
			var counterType = new CounterType
				                  {
				                  	Id = DBNull.Value == reader["counterTypeId"] ? -1 : (long) reader["counterTypeId"],
				                  	Model = (string) reader["model"],
				                  	UnitId = (long) reader["unitid"],
				                  	IntegerPartCampasity = (short) reader["integerpartcapacity"],
				                  	RealPartCampasity = (short) reader["realpartcapacity"]
				                  }; 
			return counterType;
		}
		#endregion

		#region Взаимодействие со счетчиками
		/// <summary>
		/// Добавить новый счетчик в базу.
		/// </summary>
		/// <param name="flatCounter">Добавляемый счетчик</param>
		/// <param name="initValue">Начальное показание счетчика</param>
		/// <returns>Возвращает строку с ошибкой. Если добавление выполнено успешно, возвращается пустая строка.</returns>
		public string AddFlatCounter(FlatCounter flatCounter, double initValue)
		{
			// The schema-qualified name is passed as is. Its parameters are added one by one, and
			// their order here must match the procedure's argument order.
			var command = GetStoredProcCommand("public.AddFlatCounter");
			command.Parameters.Add(SqlParameters.AddAccountId(flatCounter.AccountId));
			command.Parameters.Add(SqlParameters.AddService(flatCounter.Service));
			// FlatCounter.CounterType is dereferenced before the try block, so a null counter type
			// raises NullReferenceException to the caller instead of reaching ShowError.
			command.Parameters.Add(SqlParameters.AddCounterTypeId(flatCounter.CounterType.Id));
			command.Parameters.Add(SqlParameters.AddNameText(flatCounter.Name));
			command.Parameters.Add(SqlParameters.AddNumberText(flatCounter.Number));
			command.Parameters.Add(SqlParameters.AddDatePeriodStart(flatCounter.PeriodStartDate));
			command.Parameters.Add(SqlParameters.AddDatePeriodEnd(flatCounter.PeriodEndDate));
			command.Parameters.Add(SqlParameters.AddCalibrationDate(flatCounter.CalibrationDate));
			command.Parameters.Add(SqlParameters.AddUsagePercent(flatCounter.UsagePercent));
			// The initial reading is passed separately from the counter object and is sent
			// alongside the counter fields in the same call.
			command.Parameters.Add(SqlParameters.AddInitValue(initValue));
			command.Parameters.Add(SqlParameters.AddIsGroupBase(flatCounter.IsGroupBase));
			command.Parameters.Add(SqlParameters.AddIsGroupPart(flatCounter.IsGroupPart));
			command.Parameters.Add(SqlParameters.AddIs4Act(flatCounter.Is4Act));
			// The two act period dates follow the Is4Act flag, keeping the act-related arguments
			// grouped at the end of the argument list.
			command.Parameters.Add(SqlParameters.AddDatePeriodStart4Act(flatCounter.PeriodStart4Act));
			command.Parameters.Add(SqlParameters.AddDatePeriodEnd4Act(flatCounter.PeriodEnd4Act));
			try
			{
				// The scalar is cast to string. A null scalar becomes null, but a DBNull or a
				// non-string value throws and falls into the catch.
				return (string) ExecuteScalar(command);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				// On exception the caller receives an empty string after ShowError.
				return string.Empty;
			}
		}

		/// <summary>
		/// Привязать к базовому групповому счетчику часть
		/// </summary>
		/// <param name="groupCounter">Базовый групповой счетчик</param>
		/// <param name="partCounter"> Счетчик части группы</param>
		/// <returns>Возвращает строку с ошибкой. Если добавление выполнено успешно, возвращается пустая строка.</returns>
		public string AddGroupPartCounter(FlatCounter groupCounter, FlatCounter partCounter)
		{
			// Links an existing part counter to a base group counter by their ids. Both counters
			// are assumed to be stored already, since only their Id values are sent.
			var command = GetStoredProcCommand("add_Group_part_Counter");
			command.Parameters.Add(SqlParameters.AddGroupBaseCounterId(groupCounter.Id));
			command.Parameters.Add(SqlParameters.AddGroupPartCounterId(partCounter.Id));
			// The part counter's address and its person count for the group part are sent with the
			// link, so the procedure receives them together with the ids.
			command.Parameters.Add(SqlParameters.AddAddress(partCounter.Address));
			command.Parameters.Add(SqlParameters.AddNaturalNumber(partCounter.CountPerson4GroupPart));
			try
			{
				// The procedure's scalar text is returned unchanged as the error description.
				return (string) ExecuteScalar(command);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				// Unlike AddFlatCounter, the exception message is returned to the caller as well
				// as being passed to ShowError.
				return ex.Message;
			}
		}

		/// <summary>
		/// Добавить регистрацию показаний по счетчику
		/// </summary>
		/// <param name="counterRegistartion">Регистрация счетчика</param>
		/// <returns>Строка с информацией об ошибке</returns>
		public string AddCounterRegistration(CounterRegistration counterRegistartion)
		{
			// Inserts a reading for CounterId; the registration id is not sent, unlike
			// UpdateCounterRegistration.
			var command = GetStoredProcCommand("AddCounterRegistration");
			command.Parameters.Add(SqlParameters.AddCounterId(counterRegistartion.CounterId));
			command.Parameters.Add(SqlParameters.AddValue(counterRegistartion.Value));
			command.Parameters.Add(SqlParameters.AddDate(counterRegistartion.Date));
			command.Parameters.Add(SqlParameters.AddNote(counterRegistartion.Note));
			// IrregularDays goes through the days-quantity helper and OpenHeatDelta follows it,
			// and the procedure sees them in this order.
			command.Parameters.Add(SqlParameters.AddDaysQuantity(counterRegistartion.IrregularDays));
			command.Parameters.Add(SqlParameters.AddOpenHeatDelta(counterRegistartion.OpenHeatDelta));
			try
			{
				// Returns the procedure's text result; a non-string scalar falls into the catch.
				return (string) ExecuteScalar(command);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				// Failures give an empty string after ShowError.
				return string.Empty;
			}
		}


		/// <summary>
		/// Загрузка показания из данных с сайта
		/// </summary>
		/// <returns>Список проблемных квартир ошибки</returns>
        public DataTable AddCounterRegistrationWeb(List<CounterRegistrationWeb>  list, string note)
		{
			// Sends all web readings in one call as a text array plus a shared note, so the
			// procedure processes the whole batch at once.
			var command = GetStoredProcCommand("AddCounterRegistrationWeb");
		    var tempList = new List<string>();
            // This loop runs outside the try block, so a null list throws NullReferenceException
            // to the caller. An empty list sends an empty array.
            foreach (CounterRegistrationWeb record in list)
		    {
                // Each record contributes its GetDetails string, and the array keeps the list's
                // order. For example, three records become a three-element array.
                tempList.Add(record.GetDetails);
		    }

		    // The text array is the first argument and the note the second, matching the order in
		    // which they are added.
		    command.Parameters.Add(SqlParameters.AddStringArray(tempList.ToArray()));
		    command.Parameters.Add(SqlParameters.AddNote(note));
			try
			{
			    // The procedure's result set is returned as a DataTable of problem rows, as the
			    // summary describes.
			    return ExecuteDataTable(command, null, true);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
			    // On failure an empty table is returned after ShowError, indistinguishable by
			    // shape from a batch with no problems.
			    return new DataTable();
			}
		}

		/// <summary>
		/// Обновить регистрацию показаний по счетчику
		/// </summary>
		/// <param name="counterRegistartion">Регистрация счетчика</param>
		/// <returns>Строка с информацией об ошибке</returns>
		public string UpdateCounterRegistration(CounterRegistration counterRegistartion)
		{
			// Updates an existing reading identified by CounterRegistrationId rather than
			// CounterId.
			var command = GetStoredProcCommand("UpdateCounterRegistration");
			command.Parameters.Add(SqlParameters.AddCounterRegistrationId(counterRegistartion.CounterRegistrationId));
			command.Parameters.Add(SqlParameters.AddValue(counterRegistartion.Value));
			command.Parameters.Add(SqlParameters.AddDate(counterRegistartion.Date));
			// The transaction register id is sent between the date and the note, so this
			// procedure's argument list differs from AddCounterRegistration's.
			command.Parameters.Add(SqlParameters.AddTransactionregisterId(counterRegistartion.TransactionRegisterId));
			command.Parameters.Add(SqlParameters.AddNote(counterRegistartion.Note));
			command.Parameters.Add(SqlParameters.AddDaysQuantity(counterRegistartion.IrregularDays));
			command.Parameters.Add(SqlParameters.AddOpenHeatDelta(counterRegistartion.OpenHeatDelta));
			try
			{
				// Returns the procedure's text; a DBNull or non-string result is caught below.
				return (string) ExecuteScalar(command);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				return string.Empty;
			}
		}

		/// <summary>
		/// Закрыть квартирный счетчик
		/// </summary>
		/// <param name="flatCounter">Закрываемый счетчик</param>
		/// <param name="dateClose">Дата закрытия</param>
		/// <returns>Результат выполнения процедуры, 0 при ошибке</returns>
		public long CloseFlatCounter(FlatCounter flatCounter, DateTime dateClose)
		{
			// Closing is done by the procedure named for releasing the counter; only the counter
			// id and the closing date are sent.
			var command = GetStoredProcCommand("ReleaseFlatCounter");
			command.Parameters.Add(new NpgsqlParameter
			{
				NpgsqlDbType = NpgsqlDbType.Bigint,
				Value = flatCounter.Id
			});
			// The closing date is bound as a date parameter, so any time-of-day part of dateClose
			// is not part of the value the procedure receives.
			command.Parameters.Add(new NpgsqlParameter
			{
				NpgsqlDbType = NpgsqlDbType.Date,
				Value = dateClose
			});
			try
			{
				// Unboxing to long requires the scalar to be a boxed Int64. For example, a boxed
				// Int32 result throws InvalidCastException and the method returns 0.
				return (long)ExecuteScalar(command);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				// 0 is the error marker promised in the summary; it is returned after ShowError.
				return 0;
			}
		}
		
		/// <summary>
		/// Удалить квартирный счетчик
		/// </summary>
		/// <param name="flatCounterId"></param>
		/// <returns></returns>
		public DataTable DeleteFlatCounter(long flatCounterId)
		{
			// Deletion reports through a result set rather than a scalar, so callers inspect the
			// returned table.
			var command = GetStoredProcCommand("deleteFlatCounter");
			command.Parameters.Add(SqlParameters.AddCounterId(flatCounterId));
			try
			{
				// Returns whatever table the procedure produces for this counter id.
				return ExecuteDataTable(command, null, true);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				// An empty table after ShowError marks a failure.
				return new DataTable();
			}
		}
		#endregion

		#region Домовые счетчики
		/// <summary>
		/// Удалить домовой счетчик
		/// </summary>
		/// <param name="HouseServiceId">id</param>
		/// <returns></returns>
		public IEnumerable<string> DeleteHouseCounter(long HouseServiceId)
		{
			// This is one of the few parameters given an explicit name; its value is the house
			// service id, not a counter id.
			var command = GetStoredProcCommand("DeleteHouseCounter");
			// The name _houseServiceId must match the procedure's argument name as it is declared
			// on the database side.
			command.Parameters.Add(new NpgsqlParameter
				                       {
				                       		ParameterName = "_houseServiceId",
				                       		NpgsqlDbType = NpgsqlDbType.Bigint,
				                       		Value = HouseServiceId
				                       });
			try
			{
				// The transaction is started on the command's own connection, so the command must
				// already have that connection assigned when it comes back from
				// GetStoredProcCommand.
				var transaction = (NpgsqlTransaction) command.Connection.BeginTransaction();
				// Collects the errorText column of every returned row; the returned list holds
				// those messages.
				var result = GetObjectsFromDataReader(command, GetErrorsFromDataReader, true);
				// Commit happens only after all rows are read. If reading throws, Commit is
				// skipped and control goes to the catch.
				transaction.Commit();
				return result;
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				// On failure the caller gets an empty list, the same shape as a deletion that
				// produced no messages.
				return new List<string>();
			}
		}
		/// <summary>
		/// Получить информационную строку из DataReader-a
		/// </summary>
		/// <param name="reader">DataReader</param>
		/// <returns>информационная строка</returns>
		private static string GetErrorsFromDataReader(IDataReader reader)
		{
			// Reads errorText as a string. A DBNull value in that column throws
			// InvalidCastException inside DeleteHouseCounter's try block.
			return (string)reader["errorText"];
		}

		/// <summary>
		/// Обновить данные по счетчику
		/// </summary>
		/// <param name="counter">Обновляемый счетчик</param>
		/// <returns>Строка с информацией об ошибке</returns>
		public string UpdateCounter(Counter counter)
		{
			// Updates the common counter fields only; house-specific values are handled by
			// UpdateHouseCounter with a different procedure.
			var command = GetStoredProcCommand("public.update_counter");
			command.Parameters.Add(SqlParameters.AddCounterId(counter.Id));
			// CounterType is dereferenced before the try block, so a null type throws to the
			// caller.
			command.Parameters.Add(SqlParameters.AddCounterTypeId(counter.CounterType.Id));
			command.Parameters.Add(SqlParameters.AddNameText(counter.Name));
			command.Parameters.Add(SqlParameters.AddNumberText(counter.Number));
			command.Parameters.Add(SqlParameters.AddDatePeriodStart(counter.PeriodStartDate));
			command.Parameters.Add(SqlParameters.AddDatePeriodEnd(counter.PeriodEndDate));
			command.Parameters.Add(SqlParameters.AddCalibrationDate(counter.CalibrationDate));
			command.Parameters.Add(SqlParameters.AddUsagePercent(counter.UsagePercent));
			try
			{
				// Returns the procedure's text result as the error description.
				return (string) ExecuteScalar(command);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				return string.Empty;
			}
		}

		/// <summary>
		/// Обновить данные по домовому счетчику
		/// </summary>
		/// <param name="houseCounter">Обновляемый счетчик</param>
		/// <returns>Строка с информацией об ошибке</returns>
		public string UpdateHouseCounter(HouseCounter houseCounter)
		{
			// Sends the same leading fields as UpdateCounter, then the house-specific values, all
			// bound in this exact order.
			var command = GetStoredProcCommand("update_house_counter");
			command.Parameters.Add(SqlParameters.AddCounterId(houseCounter.Id));
			command.Parameters.Add(SqlParameters.AddCounterTypeId(houseCounter.CounterType.Id));
			command.Parameters.Add(SqlParameters.AddNameText(houseCounter.Name));
			command.Parameters.Add(SqlParameters.AddNumberText(houseCounter.Number));
			command.Parameters.Add(SqlParameters.AddDatePeriodStart(houseCounter.PeriodStartDate));
			command.Parameters.Add(SqlParameters.AddDatePeriodEnd(houseCounter.PeriodEndDate));
			command.Parameters.Add(SqlParameters.AddCalibrationDate(houseCounter.CalibrationDate));
			command.Parameters.Add(SqlParameters.AddUsagePercent(houseCounter.UsagePercent));
			command.Parameters.Add(SqlParameters.AddHouseServiceId(houseCounter.HouseServiceId));
			// The interactive flag, the two text values and the three numeric values follow the
			// house service id in the argument sequence.
			command.Parameters.Add(SqlParameters.AddInteractiveCounterValue(houseCounter.IsInteractive));
			// Customers and Clarification both use AddTextValue, so only their order in the
			// collection tells them apart.
			command.Parameters.Add(SqlParameters.AddTextValue(houseCounter.Customers));
			command.Parameters.Add(SqlParameters.AddTextValue(houseCounter.Clarification));
			// QBase, QBaseGvs and Tin share the AddValue helper; swapping these lines would swap
			// the values the procedure receives.
			command.Parameters.Add(SqlParameters.AddValue(houseCounter.QBase));
			command.Parameters.Add(SqlParameters.AddValue(houseCounter.QBaseGvs));
			command.Parameters.Add(SqlParameters.AddValue(houseCounter.Tin));
			command.Parameters.Add(SqlParameters.AddIsAverage(houseCounter.IsAverage));
			try
			{
				// Returns the procedure's text result.
				return (string) ExecuteScalar(command);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				// The exception message is returned after ShowError, so callers see the failure
				// text.
				return ex.Message;
			}
		}

		/// <summary>
		/// Получить детализацию домового счетчика
		/// </summary>
		/// <param name="counter">Счетчик</param>
		/// <returns>Список деталей счетчика</returns>
		public List<HouseCounterDetail> GetHouseCounterDetail(HouseCounter counter)
		{
			// The detail rows are selected by the house counter's Id bound as an unnamed bigint.
			var command = GetStoredProcCommand("GetHouseCounterDetail");
			command.Parameters.Add(new NpgsqlParameter
				                       {
				                       		NpgsqlDbType = NpgsqlDbType.Bigint,
				                       		Value = counter.Id
				                       });
			try
			{
				// Uses the list-returning reader helper with HouseCounterDetail's row mapper.
				return GetObjectsFromDataReaderList(command, HouseCounterDetail.GetObjFromDataReader);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				// Errors give an empty list after ShowError.
				return new List<HouseCounterDetail>();
			}
		}

		/// <summary>
		/// Сохранить детализацию домового счетчика
		/// </summary>
		/// <param name="counterDetail">Деталь счетчика</param>
		/// <returns>Строка с информацией об ошибке</returns>
		public string SaveHouseCounterDetail(HouseCounterDetail counterDetail)
		{
			// Sends the detail's own Id and its house counter's Id; counterDetail.HouseCounter
			// must be non-null, since it is read before the try block.
			var command = GetStoredProcCommand("SaveHouseCounterDetail");
			// The Id decides which detail row the save applies to, and the caller's object
			// supplies that value.
			command.Parameters.Add(SqlParameters.AddId(counterDetail.Id));
			command.Parameters.Add(SqlParameters.AddCounterId(counterDetail.HouseCounter.Id));
			// Area and quantity are bound as numeric parameters under the explicit names
			// _generalsquare and _quantity.
			command.Parameters.Add(new NpgsqlParameter
				                       {
				                       		ParameterName = "_generalsquare",
				                       		NpgsqlDbType = NpgsqlDbType.Numeric,
				                       		Value = counterDetail.GeneralSquare
				                       });
			command.Parameters.Add(new NpgsqlParameter
				                       {
				                       		ParameterName = "_quantity",
				                       		NpgsqlDbType = NpgsqlDbType.Numeric,
				                       		Value = counterDetail.Quantity
				                       });
			// The detail month is sent as a date under _detail_month.
			command.Parameters.Add(new NpgsqlParameter
				                       {
				                       		ParameterName = "_detail_month",
				                       		NpgsqlDbType = NpgsqlDbType.Date,
				                       		Value = counterDetail.DetailMonth
				                       });
			try
			{
				// Returns the procedure's text result; on failure the exception message is
				// returned instead.
				return (string) ExecuteScalar(command);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				return ex.Message;
			}
		}

		/// <summary>
		/// Удалить детализацию домового счетчика
		/// </summary>
		/// <param name="counterDetail">Деталь счетчика</param>
		/// <returns>Строка с информацией об ошибке</returns>
		public string DeleteHouseCounterDetail(HouseCounterDetail counterDetail)
		{
			// Removes the detail identified by its Id alone.
			var command = GetStoredProcCommand("DeleteHouseCounterDetail");
			command.Parameters.Add(SqlParameters.AddId(counterDetail.Id));
			try
			{
				// Returns the procedure's text result.
				return (string) ExecuteScalar(command);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				return ex.Message;
			}
		}

		/// <summary>
		/// Получить документ-счетчик по id домовой услуги
		/// </summary>
		/// <param name="houseServiceId">id домовой услуги</param>
		/// <returns></returns>
		public HouseCounter GetHouseCounterByHouseServiceId(long houseServiceId)
		{
			// Reuses the house counter listing procedure, filtering by house service id with an
			// empty address and a zero service.
			var command = GetStoredProcCommand("get_House_Counters");
			// Only three arguments are sent here, while GetHouseCountersByService also sends an
			// open-counters flag.
			command.Parameters.Add(SqlParameters.AddAddress(""));
			command.Parameters.Add(SqlParameters.AddService(0L));
			command.Parameters.Add(SqlParameters.AddHouseServiceId(houseServiceId));
			try
			{
				var list = GetObjectsFromDataReaderL(command, HouseCounter.GetObjFromDataReader);
				// The first matching row is returned. With no rows a HouseCounter built with -1 is
				// returned, so callers can separate this case from the exception result.
				return list.Count > 0 ? list[0] : new HouseCounter(-1);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				// An exception yields HouseCounter's parameterless instance after ShowError.
				return new HouseCounter();
			}
		}

		/// <summary>
		/// Получить домовые счетчики по услуге
		/// </summary>
		/// <param name="address">Адрес дома</param>
		/// <param name="serviceId">Коммунальная услуга</param>
		/// <param name="isOpenCounters">Открытые или закрытые счетчики</param>
		/// <returns>Список домовых счетчиков</returns>
		public List<HouseCounter> GetHouseCountersByService(string address, long serviceId, bool isOpenCounters)
		{
			// Lists house counters by address and service; the house service id is fixed at 0.
			var command = GetStoredProcCommand("get_House_Counters");
			command.Parameters.Add(SqlParameters.AddAddress(address));
			command.Parameters.Add(SqlParameters.AddService(serviceId));
			// 0 is sent for the house service id, mirroring how the lookup by house service id
			// sends an empty address and service 0.
			command.Parameters.Add(SqlParameters.AddHouseServiceId(0L));
			// The flag picks open or closed counters, as the parameter's documentation states.
			command.Parameters.Add(SqlParameters.AddBooleanValue(isOpenCounters));
			try
			{
				// Rows are mapped by HouseCounter's row mapper into a List.
				return GetObjectsFromDataReaderL(command, HouseCounter.GetObjFromDataReader);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				// Failures return an empty list after ShowError.
				return new List<HouseCounter>();
			}
		}

		/// <summary>
		/// Добавить счетчик для указанной улицы в таблицу счетчиков
		/// </summary>
		/// <param name="address">Адрес дома</param>
		/// <param name="service">Услуга</param>
		/// <param name="counter">Добавляемый счетчик</param>
		/// <returns>данные об ошибке</returns>
		public string AddHouseCounter(string address, Service service, Counter counter, double initValue)
		{
			// Creates a house counter for an address and service, sending the counter fields
			// followed by the initial reading and house-specific values.
			var command = GetStoredProcCommand("add_house_counter");
			command.Parameters.Add(SqlParameters.AddAddress(address));
			// This overload takes a Service object, while other calls pass a long service id.
			command.Parameters.Add(SqlParameters.AddService(service));
			command.Parameters.Add(SqlParameters.AddCounterTypeId(counter.CounterType.Id));
			command.Parameters.Add(SqlParameters.AddNameText(counter.Name));
			command.Parameters.Add(SqlParameters.AddNumberText(counter.Number));
			command.Parameters.Add(SqlParameters.AddDatePeriodStart(counter.PeriodStartDate));
			command.Parameters.Add(SqlParameters.AddDatePeriodEnd(counter.PeriodEndDate));
			command.Parameters.Add(SqlParameters.AddCalibrationDate(counter.CalibrationDate));
			command.Parameters.Add(SqlParameters.AddUsagePercent(counter.UsagePercent));
			// The initial reading is placed after the usage percent, as in AddFlatCounter.
			command.Parameters.Add(SqlParameters.AddInitValue(initValue));
			// The interactive flag precedes the two text values and the three numeric values, as
			// in UpdateHouseCounter.
			command.Parameters.Add(SqlParameters.AddInteractiveCounterValue(counter.IsInteractive));
			command.Parameters.Add(SqlParameters.AddTextValue(counter.Customers));
			command.Parameters.Add(SqlParameters.AddTextValue(counter.Clarification));
			// QBase, QBaseGvs and Tin share AddValue, so their order is what distinguishes them.
			command.Parameters.Add(SqlParameters.AddValue(counter.QBase));
			command.Parameters.Add(SqlParameters.AddValue(counter.QBaseGvs));
			command.Parameters.Add(SqlParameters.AddValue(counter.Tin));
			try
			{
				// Returns the procedure's text result.
				return (string) ExecuteScalar(command);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				// The exception message is returned after ShowError.
				return ex.Message;
			}
		}
		#endregion

		#region Удаление регистрации
		/// <summary>
		/// Удаление регистрации счетчика.
		/// </summary>
		/// <param name="counterRegistartion">регистрация счетчика</param>
		/// <returns>Строка с информацией об ошибке</returns>
		public string DeleteCounterRegistration(CounterRegistration counterRegistartion)
		{
			// Deletes a reading identified by its CounterRegistrationId.
			var command = GetStoredProcCommand("DeleteCounterRegistration");
			// The registration id goes through the generic id helper rather than a counter-id
			// helper.
			command.Parameters.Add(SqlParameters.AddId(counterRegistartion.CounterRegistrationId));
			try
			{
				// Returns the procedure's text result, or the exception message on failure.
				return (string) ExecuteScalar(command);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				return ex.Message;
			}
		}
		#endregion

		#region Проверка регистраций
        /// <summary>
        /// Обновить срок действия квартирных квот текущего месяца для указанного домового счетчика
        /// </summary>
        /// <param name="houseCounter">счетчик</param>
        /// <param name="startDate">срок действия</param>
	    /// <param name="onlyAnalyse">включая прогнозные</param>
        /// <returns>Строка с информацией об ошибке</returns>
	    public string UpdateQuotatypeByHouseCounter(HouseCounter houseCounter, DateTime startDate, bool onlyAnalyse)
		{
			// Recomputes quota validity for flats tied to this house counter from startDate
			// onward.
			var command = GetStoredProcCommand("public.update_quotatype_by_house_counter");
			command.Parameters.Add(SqlParameters.AddCounterId(houseCounter.Id));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(startDate));
			// The onlyAnalyse flag is sent under the explicit name _onlyanalyse, after the counter
			// id and the start date.
			command.Parameters.Add(new NpgsqlParameter
				                       {
				                       		ParameterName = "_onlyanalyse",
				                       		NpgsqlDbType = NpgsqlDbType.Boolean,
				                       		Value = onlyAnalyse
				                       });
			try
			{
				// Returns the procedure's text result.
				return (string) ExecuteScalar(command);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				// Failures return an empty string after ShowError.
				return string.Empty;
			}
		}

		/// <summary>
		/// Функция проверки (по норме) показаний счетчиков
		/// </summary>
		/// <param name="counterId">код счетчика</param>
		/// <param name="value">показание</param>
		/// <param name="factor">делитель</param>
		/// <returns>текст ошибки</returns>
		public string VerifyCounterRegistrationValue(long counterId, decimal value, int factor)
		{
            // Checks a reading against the norm, passing the counter id, the value and an integer
            // divisor.
            var command = GetStoredProcCommand("public.verify_counter_registration_value");
			command.Parameters.Add(SqlParameters.AddCounterId(counterId));
			command.Parameters.Add(SqlParameters.AddValue(value));
			// The factor is sent as given; this method does not check it for zero.
			command.Parameters.Add(SqlParameters.AddFactor(factor));
			try
			{
				// The returned string is the error text; its content is decided by the procedure.
				return (string) ExecuteScalar(command);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				// An exception gives an empty string after ShowError.
				return string.Empty;
			}
		}
		#endregion

		#region Групповые счетчики
		/// <summary>
		/// Получить базовые групповые счетчики
		/// </summary>
		/// <param name="address">адрес</param>
		/// <param name="serviceId">услуга</param>
		/// <returns></returns>
		public List<FlatCounter> GetGroupBaseCounters(string address, long serviceId)
		{
			// Lists base group counters for an address and service; rows map to FlatCounter.
			var command = GetStoredProcCommand("public.get_Group_Counters");
			command.Parameters.Add(SqlParameters.AddAddress(address));
			command.Parameters.Add(SqlParameters.AddService(serviceId));
			try
			{
				// The same FlatCounter mapper serves both group queries, so both procedures need
				// to return compatible columns.
				return GetObjectsFromDataReaderL(command, FlatCounter.GetObjFromDataReader);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				return new List<FlatCounter>();
			}
		}

		/// <summary>
		/// Получить частные счетчики группового
		/// </summary>
		/// <param name="baseCounter"></param>
		/// <returns></returns>
		public List<FlatCounter> GetGroupPartCounters(FlatCounter baseCounter)
		{
			// Part counters are looked up by the base counter's Id only.
			var command = GetStoredProcCommand("public.get_Group_Part_Counters");
			// baseCounter must be non-null, since its Id is read before the try block.
			command.Parameters.Add(SqlParameters.AddCounterId(baseCounter.Id));
			try
			{
				return GetObjectsFromDataReaderL(command, FlatCounter.GetObjFromDataReader);
			}
			catch (Exception ex)
			{
				ShowError(ex, null);
				return new List<FlatCounter>();
			}
		}
		#endregion

		#region Открытое отопление

		/// <summary>
		/// Запустить расчет открытого отопления для указанного дома
		/// </summary>
		/// <param name="houseCounter">домовой документ-счетчик</param>
		/// <returns>строка с ошибкой</returns>
		public string OpenHeatCalculate(HouseCounter houseCounter)
        {
            // Starts the open-heating recalculation for the house counter, sending its Id through
            // the generic id helper.
            var command = GetStoredProcCommand("calculations.add_charge_recalculation_4open_heat");
            command.Parameters.Add(SqlParameters.AddId(houseCounter.Id));
            try
            {
                // Returns the procedure's text result.
                return (string) ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                // The exception message is returned after ShowError.
                return ex.Message;
            }
        }

        /// <summary>
        /// Получить список расчетов открытого отопления по дому
        /// </summary>
        /// <param name="filtersGroup">фильтры</param>
        /// <returns>список расчетов в формате Text</returns>
        public string GetCalculation4OpenHeatByHouse(FiltersGroup filtersGroup)
        {
            // The filters' address, id and month are sent in this order and the procedure returns
            // text rather than rows.
            var command = GetStoredProcCommand("calculations.Get_calculation_4open_heat_by_house");
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddId(filtersGroup.Id));
            // The month goes through the month-specific date helper.
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            try
            {
                // A text result is returned as is.
                return (string) ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                // Failures give an empty string after ShowError.
                return "";
            }
        }

        /// <summary>
        /// Получить список расчетов открытого отопления по счету
        /// </summary>
        /// <param name="filtersGroup">фильтры</param>
        /// <returns>таблица расчетов</returns>
        public DataTable GetCalculation4OpenHeatByAccount(FiltersGroup filtersGroup)
        {
            // Takes the same three filter values as the by-house variant but returns a result set.
            var command = GetStoredProcCommand("calculations.Get_calculation_4open_heat_by_account");
            command.Parameters.Add(SqlParameters.AddAddress(filtersGroup.Address));
            command.Parameters.Add(SqlParameters.AddId(filtersGroup.Id));
            command.Parameters.Add(SqlParameters.AddDateMonth(filtersGroup.Month));
            try
            {
                // The procedure's rows are returned as a DataTable.
                return ExecuteDataTable(command, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }
		#endregion
		#region Установка счетчика и Ремонт

		/// <summary>
        /// Получить установку счетчика
        /// </summary>
        /// <param name="counterInstallation">установка счетчиков</param>
        /// <param name="houseCounter">домовой документ-счетчик</param>
        /// <returns>Установку</returns>
        public CounterInstallation GetCounterInstallation(CounterInstallation counterInstallation, HouseCounter houseCounter)
        {
            // Looks up an installation by its id and the house counter id.
            var command = GetStoredProcCommand("calculations.get_counter_installation");
            command.Parameters.Add(SqlParameters.AddCounterInstallationId(counterInstallation.Id));
            command.Parameters.Add(SqlParameters.AddCounterId(houseCounter.Id));
            try
            {
                // Rows are mapped by CounterInstallation's row mapper.
                var installations = GetObjectsFromDataReaderL(command, CounterInstallation.GetObjFromDataReader);
                // The first row is used, or a new CounterInstallation when none is found.
                var counterInstallationDetail = installations.Count > 0 ? installations[0] : new CounterInstallation();
                // The caller's house counter is attached to both the found and the new instance,
                // so the result always carries it on the non-exception path.
                counterInstallationDetail.HouseCounter = houseCounter;
                return counterInstallationDetail;
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                // On exception the new instance has no house counter attached.
                return new CounterInstallation();
            }
        }

        /// <summary>
        /// Получить начисления по их установке или ремонту
        /// </summary>
        /// <param name="counterInstallation">установка счетчиков</param>
        /// <returns>Список начислений</returns>
        public List<CounterInstallationDetail> GetCounterInstallationDetail(CounterInstallation counterInstallation)
        {
            // Returns the charge rows of one installation, mapped by CounterInstallationDetail's
            // row mapper.
            var command = GetStoredProcCommand("calculations.get_counter_installation_detail");
            command.Parameters.Add(SqlParameters.AddCounterInstallationId(counterInstallation.Id));
            try
            {
                // Results come back as a List in the procedure's order.
                return GetObjectsFromDataReaderL(command, CounterInstallationDetail.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new List<CounterInstallationDetail>();
            }
        }

        /// <summary>
        /// Сохранить данные об устновке или ремонту счетчиков
        /// </summary>
        /// <param name="counterInstallation">установка счетчиков</param>
        /// <returns>строка ошибки или пустая строка</returns>
        public string SaveCounterInstallation(CounterInstallation counterInstallation)
        {
            // The command is built inside the try block, so a null HouseCounter is caught and
            // returned as a message.
            try
            {
                // This and the following installation methods return errors without calling
                // ShowError.
                var command = GetStoredProcCommand("calculations.save_counter_installation");
                command.Parameters.Add(SqlParameters.AddCounterInstallationId(counterInstallation.Id));
                // The house counter's Id is sent alongside the installation's own id.
                command.Parameters.Add(SqlParameters.AddCounterId(counterInstallation.HouseCounter.Id));
                command.Parameters.Add(SqlParameters.AddAmount(counterInstallation.InstallationAmount));
                command.Parameters.Add(SqlParameters.AddDatePeriodStart(counterInstallation.StartChargeMonth));
                command.Parameters.Add(SqlParameters.AddCountMonth(counterInstallation.CountMonth));
                command.Parameters.Add(SqlParameters.AddNote(counterInstallation.Note));
                // Amount, start month, month count and note follow the two ids in this order.
                return (string) ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                // The exception message is the result.
                return ex.Message;
            }
        }

        /// <summary>
        /// Удалить установку или ремонт
        /// </summary>
        /// <param name="counterInstallation">расчет</param>
        /// <returns>строка ошибки или пустая строка</returns>
        public string DeleteCounterInstallation(CounterInstallation counterInstallation)
        {
            // The delete call is also built inside the try block and reports failures as text.
            try
            {
                var command = GetStoredProcCommand("calculations.delete_counter_installation");
                command.Parameters.Add(SqlParameters.AddCounterInstallationId(counterInstallation.Id));
                return (string) ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                // The exception message is returned without ShowError.
                return ex.Message;
            }
        }

        /// <summary>
        /// Запустить перерасчет для указанной установки или ремонта
        /// </summary>
        /// <param name="counterInstallation">установка счетчиков</param>
        /// <returns>строка ошибки или пустая строка</returns>
        public string CalculateCounterInstallation(CounterInstallation counterInstallation)
        {
            // Runs the recalculation for one installation id and returns the procedure's text.
            try
            {
                var command = GetStoredProcCommand("calculations.calculate_counter_installation");
                command.Parameters.Add(SqlParameters.AddCounterInstallationId(counterInstallation.Id));
                return (string) ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                // Exceptions are returned as their message.
                return ex.Message;
            }
        }

        /// <summary>
        /// Удалить перерасчет для указанной установки или ремонта
        /// </summary>
        /// <param name="counterInstallation">расчет</param>
        /// <param name="month">месяц для удаления</param>
        /// <returns>строка ошибки или пустая строка</returns>
        public string DeleteCalculateCounterInstallation(CounterInstallation counterInstallation, DateTime month)
        {
            // Deletes the recalculation of one installation for the given month.
            try
            {
                var command = GetStoredProcCommand("calculations.delete_calculate_counter_installation");
                command.Parameters.Add(SqlParameters.AddCounterInstallationId(counterInstallation.Id));
                // The month goes through the month-specific helper, after the installation id.
                command.Parameters.Add(SqlParameters.AddDateMonth(month));
                return (string) ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                // The exception message is returned without ShowError.
                return ex.Message;
            }
        }

        /// <summary>
        /// Поправить у выбранного начисления сумму начисления (специальное начисление)
        /// </summary>
        /// <param name="counterInstallationDetail">детали расчета</param>
        /// <param name="amount">сумма</param>
        /// <returns>строка ошибки или пустая строка</returns>
        public string ChangeAmountExtra2CounterInstallationCharge(CounterInstallationDetail counterInstallationDetail, decimal amount)
        {
            // Overrides the amount of one charge row, identified by the detail's Id.
            try
            {
                var command = GetStoredProcCommand("calculations.change_amount_extra_2counter_installation_charge");
                command.Parameters.Add(SqlParameters.AddCounterInstallationDetailId(counterInstallationDetail.Id));
                command.Parameters.Add(SqlParameters.AddAmount(amount));
                // A fixed note text is always sent, whatever the caller supplies.
                command.Parameters.Add(SqlParameters.AddNote("специальное начисление"));
                return (string) ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                // The exception message is the result.
                return ex.Message;
            }
        }
        #endregion

        #region Новый стартовый период
        /// <summary>
        /// Добавление нового стартового периода по адресу и услуге
        /// </summary>
        /// <param name="addPeriodsAddress">адрес</param>
        /// <param name="addPeriodsService">услуга</param>
        /// <param name="value">дата</param>
        /// <returns>строка ошибки или пустая строка</returns>
        public string AddNewInitialPeriod(string addPeriodsAddress, long addPeriodsService, DateTime value)
        {
            // Creates an initial reading period for an address and service; the date is the first
            // argument.
            var command = GetStoredProcCommand("public.add_counter_registration_initial");
            command.Parameters.Add(SqlParameters.AddDate(value));
            command.Parameters.Add(SqlParameters.AddAddress(addPeriodsAddress));
            command.Parameters.Add(SqlParameters.AddService(addPeriodsService));
            // A fixed -1 is sent as the counter id, so the call is driven by address and service
            // rather than by a single counter.
            command.Parameters.Add(SqlParameters.AddCounterId(-1));
            try
            {
                return (string) ExecuteScalar(command);
            }
            catch
            {
                // Every exception, of any type, is replaced by the same fixed message.
                // String.Format without arguments returns that text unchanged.
                return string.Format("Ошибка добавления периода. Период не создан.");
            }
        }
        #endregion

        #region Интерактивные наборы счетчиков

        /// <summary>
        /// Проверить возможность сдавать показания по интерактивным наборам
        /// </summary>
        /// <param name="houseCounterId">id домового счетчика</param>
        /// <returns>true, если сдавать показания можно</returns>
        public bool GetCanCheckInteractiveSet(long houseCounterId)
        {
            // Asks the procedure whether readings may be checked in for this house counter's
            // interactive sets.
            var command = GetStoredProcCommand("house_counter_get_can_check_into_interactive");
            command.Parameters.Add(SqlParameters.AddCounterId(houseCounterId));
            try
            {
                // Unboxing to bool throws for null, DBNull or a non-boolean value, and the catch
                // turns each of these into false.
                return (bool)ExecuteScalar(command);
            }
            catch (Exception)
            {
                // Any exception yields false without ShowError, so callers see only "not allowed".
                return false;
            }
        }

        #endregion

    }
}
