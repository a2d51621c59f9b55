using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Penalty;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Penalty;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.Infrastructure.Library.Services.Penalty
{
    /// <summary>
    /// Сервис расчета пени
    /// </summary>
    public sealed class PenaltyService : BasePrometheusService, IPenaltyService
    {
        /// <summary>
        /// Имя модуля сервиса пени в БД
        /// </summary>
        private const string PsqlModuleName = "penalty";

        /// <summary>
        /// Установка значения поля
        /// </summary>
        private static void SetValue<T>(object obj, string nameField, object value)
        {
            // For PhysicalPerson the id columns are routed to the inherited BusinessObject.Id. The
            // search below looks only at fields declared on T itself, so a base-class field like
            // this one would never be found. The cast to long throws if the column holds DBNull or
            // a non-long value.
            if (((nameField == "physicalpersonid") || (nameField == "physicalperson_id")
                || (nameField == "physical_person_id")) && (obj is PhysicalPerson))
            {
                ((obj as PhysicalPerson) as BusinessObject).Id = (long)value;
                return;
            }            
            System.Type t = typeof(T);
            System.Reflection.FieldInfo[] fieldsInfoArray = t.GetFields(System.Reflection.BindingFlags.NonPublic |
                                                            System.Reflection.BindingFlags.Instance);
            for (int i = 0; i < fieldsInfoArray.Length; i++)
            {
                // Matches three spellings of the column name, case-insensitively: an auto-property
                // backing field "<Name>k__BackingField", an underscore-prefixed field "_name", or
                // a field named exactly like the column. Only non-public instance fields declared
                // on T are searched, so columns that match nothing are silently skipped.
                if ((fieldsInfoArray[i].Name.ToUpper() == string.Format("<{0}>k__BackingField", nameField).ToUpper()) ||
                    (fieldsInfoArray[i].Name.ToUpper() == string.Format("_{0}", nameField).ToUpper()) ||
                    (fieldsInfoArray[i].Name.ToUpper() == nameField.ToUpper()))
                {
                    // A database NULL leaves the field at its default value rather than assigning
                    // DBNull, which would throw for a typed field. The loop stops at the first
                    // name match either way.
                    if (value == DBNull.Value) break;
                    // FieldInfo.SetValue does no conversion, so the column's CLR type must match
                    // the field type exactly (for example an int4 column cannot fill a long
                    // field). A mismatch throws ArgumentException, which the callers' catch blocks
                    // turn into an error display.
                    fieldsInfoArray[i].SetValue(obj, value);
                    return;
                }
            }

        }

        /// <summary>
        /// Общий метод получения объекта модуля Пени из DataReader: значения колонок
        /// записываются в одноименные поля создаваемого объекта.
        /// </summary>
        private static T GetPenaltyObjectFromDataReader<T>(IDataReader dr)
        {
            // T must have a public parameterless constructor; otherwise Activator throws before
            // any column is read.
            T o = Activator.CreateInstance<T>();
            for (int j = 0; j < dr.FieldCount; j++)
            {
                // Each column is handled independently, so the column order in the result set does
                // not matter, only the column names.
                SetValue<T>(o, dr.GetName(j), dr[j]);
            }
            return o;
        }

        /// <summary>
        /// Получение команды SQL модуля Пени
        /// </summary>
        private NpgsqlCommand GetPenaltyCommand(string funcName)
        {
            // Prefixes the function with the "penalty" schema, so "calendar_get" becomes
            // "penalty.calendar_get". Methods that call other schemas ("reports", "jurist") build
            // their commands directly instead.
            return base.GetStoredProcCommand(String.Format("{0}.{1}", PsqlModuleName, funcName));
        }

        /// <summary>
        /// Список просроченных долгов
        /// </summary>
        /// <param name="debtMonth">Месяц образования долга</param>
        /// <param name="tuning">Условия отбора</param>
        /// <returns>Список просроченных долгов</returns>
        public IEnumerable<OverdueDebt> GetOverdueDebtList(DateTime debtMonth, string tuning)
        {
            var cmd = base.GetStoredProcCommand("penalty.get_overdue_debt_list");
            cmd.Parameters.Add(SqlParameters.AddDateMonth(debtMonth));
            cmd.Parameters.Add(SqlParameters.AddTuning(tuning));
            // -1 in the id position selects the whole list instead of a single debt; compare
            // GetOverdueDebt.
            cmd.Parameters.Add(SqlParameters.AddId(-1));
            try
            {
                return base.GetObjectsFromDataReaderList<OverdueDebt>(cmd, OverdueDebt.GetObjFromDataReader);
            }
            catch (Exception e)
            {
                ShowError(e);
                return new List<OverdueDebt>();
            }
        }

        /// <summary>
        /// Получение просроченного долга по Id
        /// </summary>
        /// <param name="id">Идентификатор</param>
        public OverdueDebt GetOverdueDebt(long id)
        {
            var cmd = base.GetStoredProcCommand("penalty.get_overdue_debt_list");
            // DateTime.MaxValue and an empty tuning are passed so that the same procedure as the
            // list query can be reused, with the id acting as the filter. The list method passes
            // -1 in this position instead.
            cmd.Parameters.Add(SqlParameters.AddDateMonth(DateTime.MaxValue));
            cmd.Parameters.Add(SqlParameters.AddTuning(""));
            cmd.Parameters.Add(SqlParameters.AddId(id));
            try
            {
                var result = base.GetObjectsFromDataReaderList<OverdueDebt>(cmd, OverdueDebt.GetObjFromDataReader);
                // When no row comes back, an empty OverdueDebt is returned rather than null, so
                // callers cannot tell "not found" from a real object by a null check.
                return ((result != null) && (result.Count > 0)) ? result[0] : new OverdueDebt();
            }
            catch (Exception e)
            {
                ShowError(e);
                return new OverdueDebt();
            }
        }
        
        /// <summary>
        /// Создание реестра просроченных долгов
        /// </summary>
        /// <param name="debtMonth">Месяц образования долга</param>
        /// <param name="heatRegion">Район энергоснабжения</param>
        /// <returns>Сообщение о результате выполнения</returns>
        public string CreateOverdueDebtRegister(DateTime debtMonth, HeatRegion heatRegion)
        {
            var cmd = base.GetStoredProcCommand("penalty.create_register");
            cmd.Parameters.Add(SqlParameters.AddDateMonth(debtMonth));
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));
            try
            {
                return (string)base.ExecuteScalar(cmd);
            }
            catch (Exception e)
            {
                ShowError(e);
                // On failure the exception text is returned in place of the procedure's result
                // message, so the caller gets a message string in both cases.
                return e.Message;
            }
        }

        #region Начисление пени

        /// <summary>
        /// Получение списка проводок начисления пени по реестру
        /// </summary>
        /// <param name="transactionRegisterId">Идентификатор реестра проводки</param>
        /// <returns>Список проводок</returns>
        public IEnumerable<PenaltyChargeTransaction> GetChargeTransactionsList(long transactionRegisterId)
        {
            var cmd = base.GetStoredProcCommand("penalty.get_charge_transactions");
            cmd.Parameters.Add(SqlParameters.AddTransactionregisterId(transactionRegisterId));
            try
            {
                return base.GetObjectsFromDataReaderList<PenaltyChargeTransaction>(cmd, PenaltyChargeTransaction.GetObjFromDataReader);
            }
            catch (Exception e)
            {
                ShowError(e);
                return new List<PenaltyChargeTransaction>();
            }
        }

        /// <summary>
        /// Начисление пени
        /// </summary>
        /// <param name="transactionRegisterDate">Месяц образования долга</param>
        /// <param name="heatRegion">Район энергоснабжения</param>
        /// <returns>Сообщение о результате выполнения</returns>
        public string DoCharge(DateTime transactionRegisterDate, HeatRegion heatRegion)
        {
            var cmd = base.GetStoredProcCommand("penalty.do_charge");
            cmd.Parameters.Add(SqlParameters.AddDate(transactionRegisterDate));
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));
            try
            {
                return (string)base.ExecuteScalar(cmd);
            }
            catch (Exception e)
            {
                ShowError(e);
                // Unlike CreateOverdueDebtRegister, a failure here returns an empty string, not
                // the exception message.
                return string.Empty;
            }
        }

        #endregion

        #region Отчеты

        /// <summary>
        /// Отчет о начисленной за период пени
        /// </summary>
        /// <param name="accountId">Идентификатор лицевого счета</param>
        /// <param name="serviceGroupId">Группа услуг (если расчет по ЛС, равен accountId)</param>
        /// <param name="startMonth">Начало периода</param>
        /// <param name="endMonth">Конец периода</param>
        /// <param name="dateTopicality">Дата актуальности</param>
        /// <param name="suitId">Идентификатор помещения</param>
        public DataTable GetMainPenaltyReportData(long accountId, long serviceGroupId, DateTime startMonth, DateTime endMonth, DateTime dateTopicality, long suitId = 0)
        {
            var cmd = base.GetStoredProcCommand("reports.main_penalty_report");
            cmd.Parameters.Add(SqlParameters.AddAccountId(accountId));
            cmd.Parameters.Add(SqlParameters.AddServiceGroupId(serviceGroupId));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodStart(startMonth));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodEnd(endMonth));
            cmd.Parameters.Add(SqlParameters.AddSuitId(suitId));
            // Numerator and denominator are both fixed at 1, so the report is always built for the
            // whole share, whatever the suit.
            cmd.Parameters.Add(SqlParameters.AddNumeratorProperty(1));
            cmd.Parameters.Add(SqlParameters.AddDenominatorProperty(1));  
            cmd.Parameters.Add(SqlParameters.AddDateValue(dateTopicality));
            try
            {
                return base.ExecuteDataTable(cmd);
            }
            catch (Exception e)
            {
                ShowError(e);
                return new DataTable();
            }
        }

        #endregion Отчеты

        /// <summary>
        /// Получение дата последнего начисления пени
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="serviceGroupId"></param>
        /// <returns></returns>
        public DateTime? GetLastPenaltyChargeDate(long accountId, long serviceGroupId)
        {
            var cmd = base.GetStoredProcCommand("penalty.get_last_charge_date");
            cmd.Parameters.Add(SqlParameters.AddAccountId(accountId));
            cmd.Parameters.Add(SqlParameters.AddServiceGroupId(serviceGroupId));
            try
            {
                var res = ExecuteScalar(cmd);
                // A NULL from the procedure means no charge has been made yet and maps to null.
                // Any other non-date result would fail the cast and be reported as an error.
                return res != DBNull.Value ? (DateTime?)res : null;
            }
            catch (Exception e)
            {
                ShowError(e);
                return null;
            }
        }

        /// <summary>
        /// Отчет по начислениям/возвратам исключения
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataTable GetPenaltyChargedExclusionByAccount(DateTime date)
        {
            var cmd = base.GetStoredProcCommand("penalty.get_charged_exclusion_by_account");
            cmd.Parameters.Add(SqlParameters.AddDate(date));
            try
            {
                return base.ExecuteDataTable(cmd);
            }
            catch (Exception e)
            {
                ShowError(e);
                return new DataTable();
            }
        }

        #region Производственный календарь

        /// <summary>
        /// Получить производственный календарь (метод прокси получения различных вариантов календаря)
        /// </summary>
        /// <param name="year">Год. -1 если не нужно</param>
        /// <param name="month">Месяц. -1 если не нужно</param>
        /// <param name="date">Дата, Nothing - если не нужно</param>
        /// <returns>Список объектов календаря</returns>
        private List<ProductionCalendar> ProductionCalendarGet(int year, int month, DateTime? date)
        {
            // 1.
            List<ProductionCalendar> result = new List<ProductionCalendar>();

            // 2.
            var cmd = GetPenaltyCommand("calendar_get");
            cmd.Parameters.Add(SqlParameters.AddNumberInt32(year));
            cmd.Parameters.Add(SqlParameters.AddNumberInt32(month));
            // The date parameter is appended only when present, so the procedure is called with
            // two or three arguments. Year and month use -1 to mean "not restricted".
            if (date != null)
            {
                cmd.Parameters.Add(SqlParameters.AddDate(date.Value));
            }

            try
            {
                var data = this.GetObjectsFromDataReader<ProductionCalendar>(cmd, GetPenaltyObjectFromDataReader<ProductionCalendar>);
                if (data != null)
                {
                    result = data.ToList();
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            } // try-catch 

            // 3.
            return result;
        } // ProductionCalendarGet()

        /// <summary>
        /// Получить тип дня из производственного календаря для указанной даты.
        /// </summary>
        /// <param name="fromDate">Дата, для которой определяется тип дня.</param>
        /// <returns>Объект типа "ProductionCalendar"</returns>
        public ProductionCalendar ProductionCalendarGet(DateTime fromDate)
        {
            // Both year and month are -1, so the date alone selects the row. The first row is
            // taken if several are returned.
            List<ProductionCalendar> result = ProductionCalendarGet(-1, -1, fromDate);
            if (result.Count <= 0) 
                return null; // для указанной даты не указан тип дня в производственном календаре.

            return result[0];
        } // ProductionCalendarGet()

        /// <summary>
        /// Получить список элементов производственного календаря.
        /// </summary>
        /// <returns>Список элементов производственного календаря</returns>
        public List<ProductionCalendar> ProductionCalendarGet()
        {
            return ProductionCalendarGet(-1, -1, null);
        } // ProductionCalendarGet()

        /// <summary>
        /// Получить список элементов производственного календаря, для указанной даты.
        /// </summary>
        /// <param name="fromDate">Дата, из года которой нужны элементы производственного календаря.</param>
        /// <returns>Список элементов производственного календаря</returns>
        public List<ProductionCalendar> ProductionCalendarFromYearGet(DateTime fromDate)
        {
            var result = ProductionCalendarGet(fromDate.Year, -1, null);
            // Returns null, not an empty list, when the year has no entries. This differs from the
            // parameterless overload, which returns an empty list.
            if (result.Count <= 0) 
                return null;
            return result;
        } // ProductionCalendarFromYearGet()

        /// <summary>
        /// Получить элемент производственного календаря
        /// на месяц, соответствующий указанной дате.
        /// </summary>
        /// <param name="fromDate">Любая дата из месяца.</param>
        /// <returns>Объект типа "ProductionCalendar"</returns>
        public ProductionCalendar ProductionCalendarFromMonthGet(DateTime fromDate)
        {
            List<ProductionCalendar> items = ProductionCalendarGet(fromDate.Year, fromDate.Month, null);
            if (items.Count <= 0) 
                return null;
            return items[0];
        } // ProductionCalendarFromMonthGet()

        /// <summary>
        /// Установить новый тип дня в производственном календаре для указанной даты.
        /// </summary>
        /// <param name="date">Дата</param>
        /// <param name="newType">Новый тип дня</param>
        /// <returns>True -- успешно</returns>
        public bool CalendarDayTypeSet(DateTime date, int newType)
        {
            bool result = false;

            var cmd = GetPenaltyCommand("calendar_set_day");
            cmd.Parameters.Add(SqlParameters.AddDate(date));
            cmd.Parameters.Add(SqlParameters.AddNumberInt32(newType));

            try
            {
                object data = this.ExecuteScalar(cmd);
                // A NULL result from the procedure leaves the result false. A non-boolean result
                // fails the cast and is reported as an error.
                if (data != null)
                {
                    result = (bool)data;
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            } // try-catch 

            return result;
        } // CalendarDayTypeSet()

        #endregion Производственный календарь 

        #region Ставка рефинансирования

        /// <summary>
        /// Получить список ставок рефинансирования.
        /// </summary>
        /// <returns></returns>
        public List<RefinancingRate> RefinancingRatesGet()
        {
            List<RefinancingRate> result = new List<RefinancingRate>();

            // 2.
            var cmd = GetPenaltyCommand("refinancing_rates_get");

            try
            {
                var data = this.GetObjectsFromDataReader<RefinancingRate>(cmd, GetPenaltyObjectFromDataReader<RefinancingRate>);
                if (data != null)
                {
                    result = data.ToList();
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            } // try-catch 

            // 3.
            return result;
        } // RefinancingRatesGet()

        /// <summary>
        /// Применить новую ставку рефинансирования.
        /// </summary>
        /// <param name="rRate">Ставка рефинансирования.</param>
        /// <param name="ok">Успешность</param>
        /// <returns>Ставка рефинансирования</returns>
        public RefinancingRate RefinancingRateApply(RefinancingRate rRate, out bool ok)
        {
            // 1.
            ok = false;

            RefinancingRate result = new RefinancingRate();

            // 2.
            var cmd = GetPenaltyCommand("refinancing_rate_apply");
            // The id is sent along with the rate, so the procedure receives the existing row's id
            // together with the new values; the row it returns becomes the result.
            cmd.Parameters.Add(SqlParameters.AddId(rRate.Id));
            cmd.Parameters.Add(SqlParameters.AddDate(rRate.StartDate));
            cmd.Parameters.Add(SqlParameters.AddValue(rRate.Value));
            cmd.Parameters.Add(SqlParameters.AddComment(rRate.Reason));

            try
            {
                var data = this.GetObjectsFromDataReader<RefinancingRate>(cmd, GetPenaltyObjectFromDataReader<RefinancingRate>);
                // ok becomes true only when at least one row comes back. Otherwise the caller gets
                // an empty RefinancingRate with ok false, including after an exception.
                if ((data != null) && (data.Count > 0))
                {
                    result = data.ToArray()[0];
                    ok = true;
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            } // try-catch 

            // 3.
            return result;
        } // RefinancingRateApply()

        /// <summary>
        /// Удалить ставку рефинансирования.
        /// </summary>
        /// <param name="id">Ставка рефинансирования.</param>
        /// <returns>True - Успешно.</returns>
        public bool RefinancingRateDrop(long id)
        {
            bool result = false;
            var cmd = GetPenaltyCommand("refinancing_rate_drop");
            cmd.Parameters.Add(SqlParameters.AddId(id));
            try
            {
                object data = this.ExecuteScalar(cmd);
                if (data != null)
                {
                    result = (bool)data;
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            } // try-catch 

            return result;
        } // RefinancingRateDrop

        #endregion Ставка рефинансирования.

        /// <summary>
        /// Рассчитать или пересчитать пени 
        /// для указанных параметром значений параметров.
        /// </summary>
        /// <param name="address">Адрес</param>
        /// <param name="addressType">Тип адреса</param>
        /// <param name="heatregionId">Район энергоснабжения id, 0 - если не указывался</param>
        /// <param name="useSuitInfo">Признак, что найдены помещения (для указанных параметров).</param>
        /// <param name="forceAgain">Признак необходимости вычислить задолженности заново.</param>
        /// <param name="accountId">Идентификатор лицевого счета, 0 если не указан (для указанных параметров).</param>
        /// <param name="periodBegin">Начало периода</param>
        /// <param name="periodEnd">Конец периода</param>
        /// <returns>True -- успешно.</returns>
        public bool CalculatePenalty(string address, AddressType addressType, long heatregionId,
                                     bool useSuitInfo, bool forceAgain, long accountId,
                                     DateTime periodBegin, DateTime periodEnd)
        {
            bool result = false;

            var cmd = GetPenaltyCommand("calculate_penalty_opt");
            cmd.Parameters.Add(SqlParameters.AddAddress(address));
            cmd.Parameters.Add(SqlParameters.AddNumberInt32((int)addressType));
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(heatregionId));
            cmd.Parameters.Add(SqlParameters.AddBooleanValue(useSuitInfo));
            cmd.Parameters.Add(SqlParameters.AddBooleanValue(forceAgain));
            cmd.Parameters.Add(SqlParameters.AddAccountId(accountId));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodStart(periodBegin));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodEnd(periodEnd));

            // Устанавливаем курсор в положение "Ожидание"
            Cursor.Current = Cursors.WaitCursor;

            // Выполняем запрос к БД
            try
            {
                // The wait cursor is set before execution and reset on both paths. The catch
                // resets it first so the error dialog is not shown under a wait cursor.
                object data = this.ExecuteScalar(cmd);
                if (data != null)
                {
                    result = (bool)data;
                }
            }
            catch (Exception e)
            {
                // Возвращаем курсор в нормальное положение
                Cursor.Current = Cursors.Default;
                ShowError(e);
            } // try-catch 

            // Возвращаем курсор в нормальное положение
            Cursor.Current = Cursors.Default;

            return result;
        } // CalculatePenalty()

        /// <summary>
        /// Рассчитать или пересчитать пени 
        /// для указанного лицевого счета.
        /// </summary>
        /// <param name="accountFullNumber">Полный номер лицевого счета.</param>
        /// <param name="useSuitInfo">Признак, что найдены помещения (для указанных параметров).</param>
        /// <param name="forceAgain">Признак необходимости вычислить задолженности заново.</param>
        /// <returns>True -- успешно.</returns>
        public bool CalculatePenalty(AccountFullNumber accountFullNumber, bool useSuitInfo = true, bool forceAgain = false)
        {
            bool result = false;
            var cmd = GetPenaltyCommand("calculate_penalty_opt");

            // Address is empty and address type is 0, so the calculation is selected by heat
            // region and account only. No period parameters are added, so the procedure is called
            // with six arguments here and eight in the address overload.
            cmd.Parameters.Add(SqlParameters.AddDescriptionText(string.Empty));
            cmd.Parameters.Add(SqlParameters.AddNumberInt32(0));
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(accountFullNumber.HeatRegion.Id));
            cmd.Parameters.Add(SqlParameters.AddBooleanValue(useSuitInfo));
            cmd.Parameters.Add(SqlParameters.AddBooleanValue(forceAgain));
            cmd.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                object data = this.ExecuteScalar(cmd);
                // Success here means that a value came back that is neither NULL nor false; unlike
                // the address overload, other values are not required to be boolean.
                result = (data != null) && (data != DBNull.Value) && !false.Equals(data);
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                ShowError(e);
            } // try-catch 

            Cursor.Current = Cursors.Default;

            return result;
        } // CalculatePenalty()

        /// <summary>
        /// Получить остатки задолженности / пени.
        /// </summary>
        /// <param name="accountFullNumber">Полный номер лицевого счета.</param>
        /// <param name="periodStart">Период начала долга.</param>
        /// <param name="periodEnd">Период окончания долга.</param>
        /// <returns>"Выгрузка задолженности"</returns>
        public DataTable GetPenaltyBalanceMonth(AccountFullNumber accountFullNumber, DateTime periodStart, DateTime periodEnd)
        {
            // Stays null on failure, so callers must handle a null table rather than an empty one.
            // The same applies to the other DataTable methods in this section.
            DataTable result = null;

            NpgsqlCommand cmd = GetPenaltyCommand("get_penalty_balance_month");
            cmd.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            cmd.Parameters.Add(SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));
            cmd.Parameters.Add(SqlParameters.AddDatePeriodStart(periodStart)); 
            cmd.Parameters.Add(SqlParameters.AddDatePeriodEnd(periodEnd));    

            // 3.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                result = ExecuteDataTable(cmd);
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                ShowError(e);
            } // try-catch

            Cursor.Current = Cursors.Default;

            return result;
        } // GetPenaltyBalanceMonth()


        /// <summary>
        /// Получить остатки задолженности / пени с разделением по месяцам.
        /// </summary>
        /// <param name="accountFullNumber">Полный номер лицевого счета.</param>
        /// <returns>"Остатки задолженности"</returns>
        public DataTable GetPenaltyBalanceByMonth(AccountFullNumber accountFullNumber)
        {
            DataTable result = null;

            var cmd = GetPenaltyCommand("penalty_balance_by_month");
            cmd.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            cmd.Parameters.Add(SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                result = ExecuteDataTable(cmd);
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                ShowError(e);
            } // try-catch
            Cursor.Current = Cursors.Default;
            return result;
        } // GetPenaltyBalanceByMonth()

        /// <summary>
        /// Получить информацию о расчете пени.
        /// </summary>
        /// <param name="accountId">Лицевой счет.</param>
        /// <param name="servicegroupId">Группа.</param>
        /// <param name="begin">Начало периода, если Nothing, то весь период.</param>
        /// <param name="end">Конец периода, если Nothing, то весь</param>
        /// <returns>"Проверки расчета пени"</returns>
        private DataTable PenaltyCalculationsGetP(long accountId, long servicegroupId, DateTime? begin, DateTime? end)
        {
            DataTable result = null;

            // 2.
            var cmd = GetPenaltyCommand("penalty_calculations_get");
            cmd.Parameters.Add(SqlParameters.AddAccountId(accountId));
            cmd.Parameters.Add(SqlParameters.AddServiceGroupId(servicegroupId));
            // Dates are sent only when a begin is given. With begin but no end, both bounds equal
            // begin, so a single month is queried. An end given without a begin is ignored.
            if (begin != null)
            {
                cmd.Parameters.Add(SqlParameters.AddDate(begin.Value));
                cmd.Parameters.Add(SqlParameters.AddDate((end!=null) ? end.Value : begin.Value));
            }
            
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                result = ExecuteDataTable(cmd);
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                ShowError(e);
            } // try-catch

            Cursor.Current = Cursors.Default;

            return result;
        } // PenaltyCalculationsGetP()

        /// <summary>
        /// Получить все 
        /// </summary>
        /// <param name="accountId">Лицевой счет.</param>
        /// <param name="servicegroupId">Группа.</param>
        /// <returns>"Проверки расчета пени"</returns>
        public DataTable PenaltyCalculationsGet(long accountId, long servicegroupId)
        {
            return PenaltyCalculationsGetP(accountId, servicegroupId, null, null);
        } // PenaltyCalculationsGet()

        /// <summary>
        /// Получить информацию по месяцу.
        /// </summary>
        /// <param name="accountId">Лицевой счет.</param>
        /// <param name="servicegroupId">Группа.</param>
        /// <param name="month">Дата, по месяцу которой нужно получить информацию</param>
        /// <returns>"Проверки расчета пени"</returns>
        public DataTable PenaltyCalculationsGet(long accountId, long servicegroupId, DateTime month)
        {
            return PenaltyCalculationsGetP(accountId, servicegroupId, month, null);
        } // PenaltyCalculationsGet()

        /// <summary>
        /// Получить информацию по периоду.
        /// </summary>
        /// <param name="accountId">Лицевой счет.</param>
        /// <param name="servicegroupId">Группа.</param>
        /// <param name="begin">Начало периода.</param>
        /// <param name="end">Конец периода.</param>
        /// <returns>"Проверки расчета пени"</returns>
        public DataTable PenaltyCalculationsGet(long accountId, long servicegroupId, DateTime begin, DateTime end)
        {
            return PenaltyCalculationsGetP(accountId, servicegroupId, begin, end);
        } // PenaltyCalculationsGet()

        /// <summary>
        /// Получить атрибуты лицевого.
        /// </summary>
        /// <param name="accountFullnumber">Полный номер лицевого счета.</param>
        /// <returns>"Атрибуты лицевого"</returns>
        public DataTable AccountAttributesGet(string accountFullnumber)
        {
            DataTable result = null;

            var cmd = base.GetStoredProcCommand("jurist.get_account_attributes");
            cmd.Parameters.Add(SqlParameters.AddAccountFullNumber(accountFullnumber));

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                result = ExecuteDataTable(cmd);
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                ShowError(e);
            } // try-catch
            Cursor.Current = Cursors.Default;

            return result;
        } // AccountAttributesGet()

        /// <summary>
        /// Получить общую сумму пени.
        /// </summary>
        /// <param name="accountId">Кому.</param>
        /// <param name="servicegroupId">Кому.</param>
        /// <param name="mode">Операция с помощью calculate_penalty_calcsaldo: 1 - добавляет, 2- устанавливает, 0 - ничего не меняет.</param>
        /// <param name="start">Начало, если не указано, то весь период.</param>
        /// <param name="end">Конец, если не указано, то весь период.</param>
        /// <param name="ok">True - Если успешно.</param>
        /// <returns></returns>
        public decimal GetPenaltyCalcOrBalanceAmount(long accountId, long servicegroupId, int mode, DateTime start, DateTime end, out bool ok)
        {
            decimal result = 0;
            // ok is cleared only by an exception. A NULL result still reports success with an
            // amount of 0.
            ok = true;
           
            var cmd = GetPenaltyCommand("penalty_balance_amount_get");
            cmd.Parameters.Add(SqlParameters.AddAccountId(accountId));
            cmd.Parameters.Add(SqlParameters.AddServiceGroupId(servicegroupId));
            cmd.Parameters.Add(SqlParameters.AddNumberInt32(mode));
            cmd.Parameters.Add(SqlParameters.AddDateMonth(start));
            cmd.Parameters.Add(SqlParameters.AddDateMonth(end));

            try
            {
                object data = this.ExecuteScalar(cmd);
                if ((data != null) && (data != DBNull.Value))
                {
                    // An unboxing cast: the procedure must return numeric, which maps to decimal.
                    // Any other type throws and sets ok to false.
                    result = (decimal)data;
                }
            }
            catch (Exception e)
            {
                ok = false;
                Cursor.Current = Cursors.Default;
                ShowError(e);
            } // try-catch

            // No wait cursor is set in this method; this line only resets whatever cursor the
            // caller left.
            Cursor.Current = Cursors.Default;

            return result;
        } // GetPenaltyCalcOrBalanceAmount()

        /// <summary>
        /// Builds the share penalty report for the given month. The result is null if the query
        /// fails.
        /// </summary>
        public DataTable GetSharePenaltyReport(DateTime month)
        {
            DataTable result = null;
            var cmd = GetPenaltyCommand("report_share_penalty");
            cmd.Parameters.Add(SqlParameters.AddDate(month));

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                result = this.ExecuteDataTable(cmd);
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                ShowError(e);
            }

            Cursor.Current = Cursors.Default;

            return result;
        } // GetSharePenaltyReport()

    } // class PenaltyService 

} // namespace Solvotia.Prometheus.Infrastructure.Library.Services.Penalty 
