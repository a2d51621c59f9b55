/*
 * Reads and writes jurist-module data through named database routines: each public method gets a
 * command from GetJuristCommand, adds parameters built mostly by SqlParameters, then runs it
 * through ExecuteScalar, ExecuteNonQuery, ExecuteDataTable or GetObjectsFromDataReader and maps
 * the result. Row-based reads pass a mapper, either the private GetDebtorFromDataReader or
 * GetDebtPeriodFromDataReader or the generic GetJuristObjectFromDataReader, which the reader
 * helper calls once per row. Most methods catch exceptions raised while executing, hand them to
 * ShowError and return a fallback such as null, -1, 0, false or an empty collection instead of
 * throwing. CreateSuit chains calls: it inserts the suit, then applies defendants through
 * ApplySuitDefendants, and removes the new suit through DropSuits if that step fails. GetJudges
 * and GetDebtPeriods begin a transaction on the command's own connection around their read.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using NpgsqlTypes;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

using Npgsql;

#endregion

namespace Solvotia.Prometheus.Infrastructure.Library.Services.Jurist
{
    /// <summary>
    /// Сервис для работы с таблицами юриста
    /// </summary>
    public partial class SuitService : Interface.Services.BasePrometheusService, ISuitService
    {
        /// <summary>
        /// Получение данных о должнике для работы модуля ЮРИСТА
        /// </summary>
        /// <param name="accountId">Лицевой счет</param>
        /// <param name="sourceId">Идентификатор базы источника</param>
        /// <returns>Объект типа DEBTOR_TYPE(order component register_debt_interface)</returns>
        public Debtor GetDebtor(long accountId, long sourceId)
        {
            // The routine get_debtor receives the account id and the source database id; the
            // command is built before the try block, so a failure while creating it reaches the
            // caller.
            NpgsqlCommand command = GetJuristCommand("get_debtor");
            command.Parameters.AddRange(new[]
                                            {
                                                SqlParameters.AddAccountId(accountId),
                                                SqlParameters.AddSourceId(sourceId)
                                            });

            try
            {
                //Читаем данные из базы с заранее созданным обработчиком строк
                var buses = GetObjectsFromDataReader(command, GetDebtorFromDataReader);
                // Only the first mapped row is returned; a null or empty collection gives null. If
                // three rows come back, buses[0] is the result and the other two are ignored.
                return buses != null && buses.Count > 0 ? buses[0] : null;
            }
            catch (Exception ex)
            {
                // After ShowError the method falls through to return null, so callers get the same
                // null for a failure as for an account with no debtor row.
                ShowError(ex);
            }

            return null;
        }

        /// <summary>
        /// Расчет пеней по получению
        /// </summary>
        /// <param name="accountid">Лицевой счет</param>
        /// <param name="servicegroupid">Группа услуг</param>
        /// <param name="paymentperiodstart">Период задоолженности (С)</param>
        /// <param name="paymentperiodend">Период задолжности (По)</param>
        /// <param name="byDate">На дату</param>
        /// <param name="numerator">Числитель(Пени)</param>
        /// <param name="denominator">Знаменатель(Пени)</param>
        /// <returns>Вычисленную сумму пени</returns>
        public decimal GetCalculatePenalty(long accountid, long servicegroupid,
                                           DateTime paymentperiodstart, DateTime paymentperiodend,
                                           DateTime byDate, int numerator, int denominator)
        {
            // Seven parameters are added: account, service group, period start and end, then
            // numerator and denominator as Int32 values, and the calculation date last.
            NpgsqlCommand command = GetJuristCommand("get_penalty_for_period");
            command.Parameters.AddRange(new []
                                            {
                                                SqlParameters.AddAccountId(accountid),
                                                SqlParameters.AddServiceGroupId(servicegroupid),
                                                SqlParameters.AddPaymentPeriodStart(paymentperiodstart),
                                                SqlParameters.AddPaymentPeriodEnd(paymentperiodend),
                                                SqlParameters.AddNumberInt32(numerator),
                                                SqlParameters.AddNumberInt32(denominator),
                                                SqlParameters.AddDate(byDate)
                                            });
            try
            {
                // A null scalar yields 0. A DBNull scalar turns into an empty string through
                // ToString and is replaced by "0" below, so it also yields 0.
                object res = ExecuteScalar(command);
                if (res == null)
                {
                    return 0;
                }
                string val = res.ToString();
                if (val.Length.Equals(0))
                {
                    val = "0";
                }
                // decimal.Parse uses the current culture, so a value such as "125.40" parses as
                // 125.40 only where the dot is the decimal separator; a string that can't be
                // parsed throws, is caught below and gives 0.
                return decimal.Parse(val);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            return 0;
        }


        /// <summary>
        /// Расчет пеней по получению
        /// </summary>
        /// <param name="accountid">Лицевой счет</param>
        /// <param name="servicegroupid">Группа услуг</param>
        /// <param name="paymentperiodstart">Период задоолженности (С)</param>
        /// <param name="paymentperiodend">Период задолжности (По)</param>
        /// <param name="byDate">На дату</param>
        /// <returns>Вычисленную сумму пени</returns>
        public decimal GetCalculatePenalty(long accountid, long servicegroupid,
                                           DateTime paymentperiodstart, DateTime paymentperiodend, DateTime byDate)
        {
            // Calls the full overload with numerator and denominator both 1.
            return GetCalculatePenalty(accountid, servicegroupid, paymentperiodstart, paymentperiodend, byDate, 1, 1);
        }

        /// <summary>
        /// Creates a suit from the options, returns its new id, and returns -1 when the insert
        /// gives no id, when defendants can't be saved, or when any step throws. crOpt and
        /// crOpt.suit must be non-null, since they are read before and outside the try block.
        /// </summary>
        public long CreateSuit(SuitCreateOptions crOpt)
        {
            // A null overhead list becomes an empty array, so the text array parameter never
            // carries null; otherwise each overhead contributes its parser_str in list order.
            string[] over_heads_string = crOpt.suit_overheads == null ? new string[0] : crOpt.suit_overheads.Select(item => item.parser_str).ToArray();

            try
            {
                NpgsqlCommand command = GetJuristCommand("create_suit");

                command.Parameters.Add(SqlParameters.AddAccountId(crOpt.suit.AccountId));
                command.Parameters.Add(SqlParameters.AddServiceGroupId(crOpt.suit.ServiceGroupId));
                command.Parameters.Add(SqlParameters.AddPaymentPeriodStart(crOpt.suit.PaymentPeriodStart));
                command.Parameters.Add(SqlParameters.AddPaymentPeriodStart(crOpt.suit.PaymentPeriodEnd));
                command.Parameters.Add(SqlParameters.AddCountMonth(crOpt.suit.DebtMonthCount));
                // The numeric array holds total debt, heating debt and hot water debt in that
                // order, so reordering the initializer changes which value sits at each array
                // position.
                command.Parameters.Add(SqlParameters.AddNumericArray(new[]
                {
                    crOpt.suit.DebtSum,
                    crOpt.suit.HeatingDebt,
                    crOpt.suit.HotWaterDebt
                }, "debt"));
                // Convert.ToInt32 throws when a value can't be converted or doesn't fit in Int32;
                // that lands in the catch below and the method returns -1.
                command.Parameters.Add(SqlParameters.AddNumberInt32(Convert.ToInt32(crOpt.numerator)));
                command.Parameters.Add(SqlParameters.AddNumberInt32(Convert.ToInt32(crOpt.denominator)));
                // The same helper is used twice, with an empty string here and "penalty" below as
                // its second argument, for the amount already paid on the debt and on the penalty.
                command.Parameters.Add(SqlParameters.AddOldSuitPaymentAmount(crOpt.suit.paidAmount, string.Empty));
                command.Parameters.Add(SqlParameters.AddPenalty(crOpt.suit.Penalty));
                command.Parameters.Add(SqlParameters.AddOldSuitPaymentAmount(crOpt.suit.paidAmountPenalty, "penalty"));
                command.Parameters.Add(SqlParameters.AddSuitStateId(crOpt.suit.SuitStateId));
                command.Parameters.Add(SqlParameters.AddSuitType(crOpt.suit_type));
                command.Parameters.Add(SqlParameters.AddCreateDate(crOpt.suit_create_date));
                command.Parameters.Add(SqlParameters.AddBooleanValue(crOpt.suit_use_create_date));
                command.Parameters.Add(SqlParameters.AddCurrentUserName(crOpt.suit_create_user));
                command.Parameters.Add(SqlParameters.AddNote(crOpt.suit_comment));
                // The overheads are sent as a Postgres text array under the name p_overheads_str,
                // built directly instead of through SqlParameters.
                command.Parameters.Add(new NpgsqlParameter { ParameterName = "p_overheads_str", NpgsqlDbType = NpgsqlDbType.Array | NpgsqlDbType.Text, Value = over_heads_string });
                // Three long-code values follow in a fixed order: declarative template,
                // petitionary template, attachment template.
                command.Parameters.Add(SqlParameters.AddLongCode(crOpt.declarative_template));
                command.Parameters.Add(SqlParameters.AddLongCode(crOpt.petitionary_template));
                command.Parameters.Add(SqlParameters.AddLongCode(crOpt.attach_template));

                // The scalar is unboxed to long, so a result of any other runtime type, DBNull
                // included, throws InvalidCastException and ends in the catch with -1.
                object res = ExecuteScalar(command);
                if (res != null)
                {
                    var suitId = (long)res;
                    // Defendants are written for the new suit with -1 as the third argument and
                    // the mode edamBySuit; only when this returns true is the new id handed back.
                    if (ApplySuitDefendants(suitId, crOpt.suit_defendantes, -1, Interface.BusinessEntities.Jurist.DefendentApplyMode.edamBySuit))
                        return suitId;

                    //Не удалось сохранить информацию о должнике

                    var drop_comment = string.Empty;
                    // When the defendants can't be saved, the just-created suit is dropped so no
                    // suit remains without defendants; the out comment from DropSuits is not used
                    // and the caller gets -1.
                    DropSuits(new[] { suitId }, "Системная ошибка при сохранении списка ответчиков", out drop_comment);
                    return -1;
                }

                // A null scalar means create_suit produced no id.
                return -1;
            }
            catch (Exception exc)
            {
                ShowError(exc);
            }

            return -1;
        }

        /// <summary>
        /// Пересчет пошлины
        /// </summary>
        /// <param name="debitVal">Значение долга</param>
        /// <param name="penaltyVal">Значение пени</param>
        /// <param name="suitType">Тип иска (из констант SuitType)</param>
        /// <param name="calculateDate">На дату:)</param>
        /// <returns>Значение пошлины</returns>
        public decimal RecalcDutyValue(decimal debitVal, decimal penaltyVal, string suitType, DateTime calculateDate)
        {
            // The routine get_duty gets the suit type, debt, penalty and calculation date.
            NpgsqlCommand command = GetJuristCommand("get_duty");
            command.Parameters.AddRange(new[]
            {
                SqlParameters.AddSuitType(suitType),
                SqlParameters.AddDebt(debitVal),
                SqlParameters.AddPenalty(penaltyVal),
                SqlParameters.AddDate(calculateDate)
            });
            try
            {
                object result = ExecuteScalar(command);
                // The scalar is parsed through its string form: a null result throws
                // NullReferenceException and DBNull becomes an empty string that fails to parse,
                // and both cases end in the catch with 0.
                decimal dutyVal = decimal.Parse(result.ToString());
                return dutyVal;
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }

            return 0;
        }

        /// <summary>
        /// Инициализация (Создание) объекта Должник из базы данных
        /// </summary>
        /// <param name="reader">Экземпляр DataReader-а</param>
        private static Debtor GetDebtorFromDataReader(IDataReader reader)
        {
            // Every column is cast directly, so all of them except max_suit_period_date and
            // ab_closingbalance must be non-null and of the exact CLR type; those two map DBNull
            // to DateTime.MinValue and 0. A DBNull or an int in a bigint column elsewhere throws
            // InvalidCastException out of this mapper.
            return new Debtor
            {
                AccountId = (long)reader["accountId"],
                AccountFormatted = (string)reader["account_formatted"],
                Address = (string)reader["address"],
                Fio = (string)reader["fio"],
                DebtMonthCount = (int)reader["debtMonthCount"],
                ImportedBalance = (decimal)reader["imported_debt"],
                NoWasteBalance = (decimal)reader["empty_debt"],
                DebtSum = (decimal)reader["debtSum"],
                PaymentPeriodStart = (DateTime)reader["paymentPeriodStart"],
                PaymentPeriodEnd = (DateTime)reader["paymentPeriodEnd"],
                ServiceGroupId = (long)reader["servicegroupid"],
                ServiceGroupName = (string)reader["servicegroupname"],
                MaxSuitPeriodDate = reader["max_suit_period_date"] == DBNull.Value ? DateTime.MinValue : (DateTime)reader["max_suit_period_date"],
                Bounce = reader["ab_closingbalance"] == DBNull.Value ? 0 : (decimal)reader["ab_closingbalance"],
                DeadWasteDebt = (decimal)reader["dead_waste"],
                DeadNoWasteDebt = (decimal)reader["dead_no_waste"],
                OverdueWasteDebt = (decimal)reader["overdue_waste"],
                OverdueNoWasteDebt = (decimal)reader["overdue_no_waste"],
                TekschyDebt = (decimal)reader["tekschy"],
                IsClosed = (bool)reader["is_closed"],
                InList = (bool)reader["in_debt_list"],
                FlatComment = (string)reader["flat_comment"]
            };
        }

        /// <summary>
        /// Получает список новых состояний для дела
        /// </summary>
        /// <param name="suitId">Идентификатор дела</param>
        /// <param name="fromSuit">Значение указывающее что ищутся новые состояния из дела</param>
        /// <param name="enforcementId">Идентификатор ИП</param>
        /// <returns>Коллекция доступных переходов</returns>
        public IEnumerable<SuitState> GetSuitNextStates(long suitId, bool fromSuit = true, long enforcementId = -1)
        {
            // fromSuit picks the routine: true reads transitions of a suit, false reads
            // transitions of a writ.
            var command = GetJuristCommand(fromSuit ? "get_suit_next_states" : "get_writ_next_states");
            command.Parameters.Add(SqlParameters.AddSuitId(suitId));

            // The enforcement id is added only for a positive id on the suit path; the writ path
            // never sends it, whatever its value.
            if (enforcementId > 0 && fromSuit)
            {
                command.Parameters.Add(SqlParameters.AddSuitId(enforcementId));
            }

            try
            {
                // Each row is mapped by the generic GetJuristObjectFromDataReader into a
                // SuitState.
                return GetObjectsFromDataReader(command, GetJuristObjectFromDataReader<SuitState>);
            }
            catch (Exception ex)
            {
                // On failure callers get an empty list, which looks the same as a suit with no
                // further states.
                ShowError(ex);
                return new List<SuitState>();
            }
        }

        /// <summary>
        /// Получает иск из базы данных
        /// </summary>
        /// <param name="suitId">Идентификатор иска</param>
        public Suit GetSuit(long suitId)
        {
            var command = GetJuristCommand("get_suit");

            command.Parameters.Add(SqlParameters.AddSuitId(suitId));
            try
            {
                // Only the first row is used; no rows or a null collection gives null.
                var value = GetObjectsFromDataReader(command, GetSuitFromDataReader);
                return value != null && value.Count > 0 ? value[0] : null;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// Получает список судей
        /// </summary>
        /// <param name="judgeId">идентификатор судьи</param>
        public IEnumerable<Judge> GetJudges(long judgeId = -1)
        {
            var command = GetJuristCommand("get_judges");
            // The default -1, or any id of 0 or below, sends no filter, so the routine is called
            // with no arguments.
            if (judgeId > 0)
            {
                command.Parameters.Add(SqlParameters.AddNumberBigint(judgeId));
            }

            try
            {
                // The read runs inside a transaction begun on the command's own connection, and
                // the commit happens only after every row has been mapped.
                var transaction = command.Connection.BeginTransaction();
                var objs = GetObjectsFromDataReader(command, GetJuristObjectFromDataReader<Judge>);
                transaction.Commit();
                return objs;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<Judge>();
            }
        }

        /// <summary>
        /// Применения изменений имени судьи
        /// </summary>
        /// <param name="judge">Судья</param>
        /// <returns>Объект в случае успеха или null</returns>
        public Judge ApplyJudge(Judge judge)
        {
            // A null judge is returned as is, without touching the database.
            if (judge == null)
            {
                return judge;
            }

            var command = GetJuristCommand("judge_apply");

            command.Parameters.Add(SqlParameters.AddNumberBigint(judge.judge_id));
            command.Parameters.Add(SqlParameters.AddDescriptionText(judge.judge_name));

            try
            {
                // The row returned by judge_apply is mapped back, so the caller gets the judge as
                // stored after the change, or null when no row comes back.
                var objs = GetObjectsFromDataReader(command, GetJuristObjectFromDataReader<Judge>);
                if (objs != null && objs.Count > 0)
                {
                    return objs[0];
                }

                return null;
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }

            return null;
        }
		
        /// <summary>
        /// Создание узла решения суда в журнале событий дела
        /// </summary>
        /// <param name="parserStr">Строка parser_str содержит идентификаторы клиента, события, решения суда</param>
        /// <returns>Созданный id события (узла дерева)</returns>
        public long ApplyCourtDecision(string parserStr)
        {
            // -1 stays the result when the scalar is null or the call throws.
            long result = -1;

            var command = GetJuristCommand("apply_suit_court_decision");
            try
            {
                command.Parameters.Add(SqlParameters.AddTextValue(parserStr));
                var eventId = ExecuteScalar(command);
                // The scalar is unboxed to long, so a DBNull or a value of another type throws and
                // leaves -1.
                result = eventId != null ? (long)eventId : result;
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }

            return result;
        }

        /// <summary>
        /// Получает долг за предыдущие месяцы начислений
        /// </summary>
        /// <param name="accountId">Идентификатор лицевого счета</param>
        /// <param name="serviceGroupId">Идентификатор услуги</param>
        /// <param name="suitId">Идентификатор дела</param>
        /// <returns>Словарь с ключом период и значением сумма начислений</returns>
        public Dictionary<DateTime, decimal> GetDebtPeriodsByAccountId(long accountId, long serviceGroupId, long suitId = 0)
        {
            var command = GetJuristCommand("get_account_debt_balance");

            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(serviceGroupId));

            // suitId 0, the default, means no suit id is sent; any other value, negatives
            // included, is sent.
            if (suitId != 0)
            {
                command.Parameters.Add(SqlParameters.AddSuitId(suitId));
            }

            try
            {
                var data = ExecuteDataTable(command);
                // Column 0 is read as the month and column 1 as the debt; the anonymous wrapper
                // only carries these two values into ToDictionary.
                var debtPeriods = data.Rows.Cast<DataRow>().Select(row => new
                {
                    row = row,
                    p = new
                    {
                        Month = (DateTime)row[0],
                        Debt = (decimal)row[1]
                    }
                }).ToDictionary(p => p.p.Month, p => p.p.Debt);

                // ToDictionary throws ArgumentException when two rows share the same month, which
                // the catch turns into an empty dictionary.
                return debtPeriods;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new Dictionary<DateTime, decimal>();
            }
        }

        /// <summary>
        /// Получает сумму начислений по периоду
        /// </summary>
        /// <param name="accountId">идентификатор лицевого счета</param>
        /// <param name="serviceGroupId">Идентификатор услуги</param>
        /// <param name="begPeriod">Начало периода начислений (первое начисление)</param>
        /// <param name="endPeriod">Конец периода начислений (последнее начисление)</param>
        /// <param name="viewDate">Дата расчета</param>
        /// <param name="numerator">Числитель</param>
        /// <param name="denominator">Знаменатель</param>
        /// <returns>Объект DebtPeriod</returns>
        public DebtPeriod GetAccountDebtBalanceByDate(long accountId, long serviceGroupId, DateTime begPeriod, DateTime endPeriod, DateTime viewDate, int numerator, int denominator)
        {
            // begPeriod, endPeriod and viewDate are added in that order, each through the same
            // date helper, followed by numerator and denominator.
            var command = GetJuristCommand("get_account_debt_balance_by_date");

            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(serviceGroupId));
            command.Parameters.Add(SqlParameters.AddDate(begPeriod));
            command.Parameters.Add(SqlParameters.AddDate(endPeriod));
            command.Parameters.Add(SqlParameters.AddDate(viewDate));
            command.Parameters.Add(SqlParameters.AddNumberInt32(numerator));
            command.Parameters.Add(SqlParameters.AddNumberInt32(denominator));
            // The result is created before the try, so a failure returns whatever was summed up to
            // that point, or an all-default DebtPeriod if nothing was read.
            var debtPeriodResult = new DebtPeriod();
            try
            {
                var data = ExecuteDataTable(command);
                int ind = 0;
                foreach (DataRow row in data.Rows)
                {
                    // Start comes from the first row and End from the last row, so for a single
                    // row both take that row's date, and with no rows they keep their defaults.
                    if (ind == 0)
                        debtPeriodResult.Start = (DateTime) row[0];

                    if (ind == (data.Rows.Count - 1))
                        debtPeriodResult.End = (DateTime)row[0];

                    // Columns 1 to 3 are summed over all rows; rows with debts 100, 50 and 25 give
                    // Debt 175, with heating and hot water totalled the same way.
                    debtPeriodResult.Debt += (decimal) row[1];
                    debtPeriodResult.HeatingDebt += (decimal)row[2];
                    debtPeriodResult.HotWaterDebt += (decimal)row[3];

                    ind++;
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }

            return debtPeriodResult;
        }

        /// <summary>
        /// Удаляет дело
        /// </summary>
        /// <param name="suitId">Идентификатор дела</param>
        /// <param name="dropComment">Причина удаления</param>
        /// <returns>Удалено или нет дело из системы</returns>
        public bool DeleteSuit(long suitId, string dropComment)
        {
            var command = GetJuristCommand("delete_suit");

            command.Parameters.Add(SqlParameters.AddSuitId(suitId));
            command.Parameters.Add(SqlParameters.AddComment(dropComment));

            try
            {
                // The number of affected rows is ignored; true only means ExecuteNonQuery didn't
                // throw.
                ExecuteNonQuery(command);
                return true;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return false;
            }
        }

        /// <summary>
        /// Получает массив интервалов долгов
        /// </summary>
        /// <param name="debtor">Должник</param>
        /// <param name="useDebtPeriods">Необходимо ли проверить в таблице пограничных дат долгов(т.е. аванс 100%)</param>
        /// <returns>Массив периодов</returns>
        public IEnumerable<DebtPeriod> GetDebtPeriods(Debtor debtor, bool useDebtPeriods = false)
        {
            var command = GetJuristCommand("get_debt_periods");

            // With useDebtPeriods the debtor's payment period start and end are sent as well;
            // otherwise only account and service group go to get_debt_periods. debtor must not be
            // null, since it is read before the try block.
            if (useDebtPeriods)
            {
                command.Parameters.AddRange(new[]
                {
                    SqlParameters.AddAccountId(debtor.AccountId),
                    SqlParameters.AddServiceGroupId(debtor.ServiceGroupId),
                    SqlParameters.AddDate(debtor.PaymentPeriodStart),
                    SqlParameters.AddDate(debtor.PaymentPeriodEnd)
                });
            }
            else
            {
                command.Parameters.AddRange(new[]
                {
                    SqlParameters.AddAccountId(debtor.AccountId),
                    SqlParameters.AddServiceGroupId(debtor.ServiceGroupId)
                });
            }

            // The transaction is begun outside the try, and the finally block commits it whether
            // the read succeeded or failed.
            var trans = command.Connection.BeginTransaction();
            IEnumerable<DebtPeriod> result = new List<DebtPeriod>();
            try
            {
                // On failure result keeps the empty list assigned above.
                result = GetObjectsFromDataReader(command, GetDebtPeriodFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            finally
            {
                trans.Commit();
            }

            return result;
        }

        /// <summary>
        /// Инициализация (Создание) объекта DebtPeriod (сумма задолженности по периоду задолженности) из базы данных
        /// </summary>
        /// <param name="reader">Экземпляр DataReader-а</param>
        private static DebtPeriod GetDebtPeriodFromDataReader(IDataReader reader)
        {
            // All five columns are cast directly, so none may be null; the period bounds come from
            // PaymentPeriodStart and PaymentPeriodEnd and the three sums from DebtSum,
            // heating_debt and hot_water_debt.
            return new DebtPeriod
            {
                Start = (DateTime)reader["PaymentPeriodStart"],
                End = (DateTime)reader["PaymentPeriodEnd"],
                Debt = (decimal)reader["DebtSum"],
                HeatingDebt = (decimal)reader["heating_debt"],
                HotWaterDebt = (decimal)reader["hot_water_debt"]
            };
        }

        /// <summary>
        /// Возвращает пошлину для иска или судебного приказа
        /// </summary>
        /// <param name="isWrit">Тип документа(ложь - иск,истина- приказ)</param>
        /// <param name="debt">Сумма основного долга</param>
        /// <param name="penalty">Сумма пеней</param>
        /// <param name="calculateDate">Дата расчета</param>
        /// <returns>Сумма пошлины</returns>
        public decimal CalcDuty(bool isWrit, decimal debt, decimal penalty, DateTime calculateDate)
        {
            // isWrit true sends "writ statement" and false sends "suit statement" as the suit
            // type; failures come back from RecalcDutyValue as 0.
            var retType = isWrit ? "writ statement" : "suit statement";
            return RecalcDutyValue(debt, penalty, retType, calculateDate);
        }

        /// <summary>
        /// Считывает начало начислений по группе услуг (первое поле в первой записи)
        /// </summary>
        /// <param name="serviceGroupId">Код группы услуг</param>
        /// <returns>Дата ДД.ММ.ГГ или значение по-умолчанию DateTime.Now</returns>
        public DateTime GetStartPrometheusDebt(long serviceGroupId)
        {
            // serviceGroupId is formatted straight into the SQL text; being a long, it adds only
            // digits and an optional minus sign.
            var command = GetSqlStringCommand(string.Format(@"SELECT jurist.get_start_debt({0})", serviceGroupId));
            try
            {
                // The command runs directly rather than through the ExecuteScalar helper; a DBNull
                // result fails the cast, and that case, like any other exception, returns
                // DateTime.Now.
                return (DateTime)command.ExecuteScalar();
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Получает информацию о платежах по лицевому счету
        /// </summary>
        /// <param name="accountId">Идентификатор лицевого счета</param>
        /// <param name="serviceGroupId">Идентификатор группы услуг</param>
        /// <param name="ok">Признак успешного завершения запроса</param>
        /// <param name="scopes">Фильтр получаемых платежей по сферам деятельности</param>
        /// <param name="transactionId">Идентификатор транзакции (по умолчанию не учитывается)</param>
        /// <returns>Коллекция платежей по лицевому счету</returns>
        public List<DebPayment> GetPayments(long accountId, long serviceGroupId, long[] scopes, out bool ok, long transactionId = -1)
        {
            List<DebPayment> pays = new List<DebPayment>();
            // ok stays false unless the read below completes, letting callers tell a failure from
            // an account with no payments.
            ok = false;

            var command = GetJuristCommand("get_payments_list");

            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(serviceGroupId));
            // The scopes array is sent as a Postgres bigint array under the name p_scopes.
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "p_scopes", NpgsqlDbType = NpgsqlDbType.Bigint | NpgsqlDbType.Array, Value = scopes });

            // The transaction filter is sent only for a positive id; the default -1 leaves it out.
            if (transactionId > 0)
            {
                command.Parameters.Add(SqlParameters.AddTransactionId(transactionId));
            }

            ReadOnlyCollection<DebPayment> objs;

            try
            {
                objs = GetObjectsFromDataReader(command, GetJuristObjectFromDataReader<DebPayment>);
                // Rows are copied into the list created above, so an empty result still returns an
                // empty list with ok set to true.
                if (objs != null && objs.Count > 0)
                {
                    pays.AddRange(objs.ToArray());
                }
                ok = true;
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }

            return pays;
        }
    }  
}
