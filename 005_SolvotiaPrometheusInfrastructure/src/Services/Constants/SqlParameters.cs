using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using NpgsqlTypes;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Library.Services.Constants
{
    public static class SqlParameters
    {
        public static NpgsqlParameter AddFiltersGroupId(long val)
        {
            // Scalar bigint. All id helpers in this class bind a long with NpgsqlDbType.Bigint,
            // and the database argument has to be bigint-compatible.
            return new NpgsqlParameter
            {
                ParameterName = "_filters_group_id",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = val
            };
        }

        /// <summary>
        /// Метод для получения типа массива по типу его элементов.
        /// </summary>
        private static NpgsqlDbType GetArrayType(NpgsqlDbType typeToArray)
        {
            // https://github.com/npgsql/npgsql/issues/615
            return typeToArray | NpgsqlDbType.Array;
        }

        /// <summary>
        /// Добавить уникальный код Группы услуг к параметрам запроса
        /// </summary>
        /// <param name="id">id Группы услуг</param>
        public static NpgsqlParameter AddServiceGroupId(long id)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_servicegroupid",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = id
                };
        }

        /// <summary>
        /// Добавить уникальный код Группы услуг к параметрам запроса
        /// </summary>
        /// <param name="serviceGroup">Группа услуг</param>
        public static NpgsqlParameter AddServiceGroupId(ServiceGroup serviceGroup)
        {
            // Dereferences serviceGroup, so a null argument throws NullReferenceException before
            // any parameter exists.
            return AddServiceGroupId(serviceGroup.Id);
        }

        /// <summary>
        /// Добавить уникальный код Источника тепла к параметрам запроса
        /// </summary>
        /// <param name="heatRegionId">id Источника тепла</param>
        public static NpgsqlParameter AddHeatRegionId(Int64 heatRegionId)
        {
        	// Bound as "_sourceid" with type Bigint. AddSourceId uses the same name with type
        	// Integer.
        	return new NpgsqlParameter
        		{
                    ParameterName = "_sourceid",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
        			Value = heatRegionId
        		};
        }

        /// <summary>
        /// Добавить уникальный код Источника тепла к параметрам запроса
        /// </summary>
        /// <param name="heatRegion">Источник тепла</param>
        public static NpgsqlParameter AddHeatRegionCode(HeatRegion heatRegion)
        {
        	// Sends the region code as text under "_regioncode", not the numeric Id. A null
        	// heatRegion throws.
        	return new NpgsqlParameter
        		{
                    ParameterName = "_regioncode",
                    NpgsqlDbType = NpgsqlDbType.Text,
        			Value = heatRegion.RegionCode
        		};
        }

        /// <summary>
        /// Добавить уникальный код Источника тепла к параметрам запроса
        /// </summary>
        /// <param name="heatRegion">Источник тепла</param>
        public static NpgsqlParameter AddHeatRegionId(HeatRegion heatRegion)
        {
        	// Delegates to the long overload, so both heat-region-id methods produce identical
        	// "_sourceid" bigint parameters.
        	return AddHeatRegionId(heatRegion.Id);
        }

        /// <summary>
        /// Добавить уникальный код лицевого счета к параметрам запроса
        /// </summary>
        /// <param name="accountid">id лицевого счета</param>
        public static NpgsqlParameter AddAccountId(long accountid)
        {
            // Account id as bigint "_accountid". Renaming the string breaks every function call
            // that binds by this name.
            return new NpgsqlParameter
                {
                    ParameterName = "_accountid",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = accountid
                };
        }

        /// <summary> Добавить полный номер лицевого счета к параметрам запроса </summary>
        /// <param name="var">Полный номер лицевого счета</param>
        public static NpgsqlParameter AddAccountFullNumber(string var)
        {
            // Mixed-case name "_accountFullNumber". Its match against an unquoted, lower-cased
            // argument depends on how Npgsql resolves names.
            return new NpgsqlParameter
            {
                ParameterName = "_accountFullNumber",
                NpgsqlDbType = NpgsqlDbType.Text,
                Value = var
            };
        }

        /// <summary> Добавить номер ГИС ЖКХ к параметрам запроса </summary>
        /// <param name="var">Номер ГИС ЖКХ</param>
        public static NpgsqlParameter AddGkhNumber(string var)
        {
            return new NpgsqlParameter
            {
                ParameterName = "_gkh_unified_account_number",
                NpgsqlDbType = NpgsqlDbType.Text,
                Value = var
            };
        }

        /// <summary>
        /// Добавить название корневого каталога к параметрам запроса
        /// </summary>
        /// <param name="company">Название корневого каталога</param>
        public static NpgsqlParameter AddCompany(string company)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_company",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = company
                };
        }

        /// <summary>
        /// Добавить список полных путей к параметрам запроса.
        /// </summary>
        /// <param name="companys">Список наименований.</param>
        public static NpgsqlParameter AddCompanyList(List<CompanyObject> companys)
        {
            // Produces one text entry per company, in list order. A null list throws at the
            // foreach. An empty list yields an empty text[] rather than null.
            var list = new List<string>();
            foreach (var cmp in companys)
            {
                // Uses FullNameForControl as the array element. A company whose FullNameForControl
                // is null puts a null element into the array.
                list.Add(cmp.FullNameForControl);
            }

            // ToArray copies the names, so later changes to the local list cannot reach the
            // parameter.
            return new NpgsqlParameter
                {
                    ParameterName = "_company_list",
                    NpgsqlDbType = GetArrayType(NpgsqlDbType.Text),
                    Value = list.ToArray()
                };
        }

        /// <summary>
        /// Добавить тип объекта компании к параметрам запроса
        /// </summary>
        /// <param name="companyObjectType">Тип объекта компании</param>
        public static NpgsqlParameter AddCompanyObjectType(CompanyObjectType companyObjectType)
        {
            // Sends only companyObjectType.Id. A null argument throws.
            return new NpgsqlParameter
                {
                    ParameterName = "_companyObjectTypeId",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = companyObjectType.Id
                };
        }

        /// <summary> Добавить поправочный коэффициент к параметрам запроса </summary>
        /// <param name="factor">Поправочный коэффициент</param>
        public static NpgsqlParameter AddFactor(decimal factor)
        {
            // A decimal goes to Numeric as is. Precision is limited only by the database argument.
            return new NpgsqlParameter
                {
                    ParameterName = "_factor",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = factor
                };
        }

        /// <summary> Добавить признак Четырехлетний пересчет к параметрам запроса </summary>
        /// <param name="val">Признак Четырехлетний пересчет</param>
        public static NpgsqlParameter AddIsReverse4YearRecalculation(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_is_reverse_4_year_recalculation",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary> Добавить уникальный код физического лица - проживающего, как объекта физическое лицо, к параметрам запроса </summary>
        /// <param name="flatLodger">проживающий, как объекта физическое лицо</param>
        public static NpgsqlParameter AddPhysicalPersonId(FlatLodger flatLodger)
        {
            // Reads flatLodger.PhysicalPersonId. A null flatLodger throws, and the resulting
            // parameter is named the same as AddPhysicalPersonId(long).
            return new NpgsqlParameter
                {
                    ParameterName = "_physicalPersonId",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = flatLodger.PhysicalPersonId
                };
        }

        /// <summary> Добавить уникальный код физического лица - к параметрам запроса </summary>
        /// <param name="val">Проживающий, как объекта физическое лицо</param>
        public static NpgsqlParameter AddPhysicalPersonId(long val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_physicalPersonId",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = val
                };
        }

        /// <summary>
        /// Добавить физическое лицо к параметрам запроса
        /// </summary>
        /// <param name="physicalPerson">Физическое лицо</param>
        public static NpgsqlParameter AddPhysicalPerson(PhysicalPerson physicalPerson)
        {
            // Uses physicalPerson.Id through the long overload, so every physical-person helper
            // emits "_physicalPersonId" as bigint.
            return AddPhysicalPersonId(physicalPerson.Id);
        }

        /// <summary>
        /// Добавить id объекта к параметрам запроса
        /// </summary>
        /// <param name="id">id объекта</param>
        public static NpgsqlParameter AddId(long id)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_id",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = id
                };
        }

        /// <summary>
        /// Добавить id к параметрам запроса
        /// </summary>
        /// <param name="ids"> id </param>
        public static NpgsqlParameter AddIds(long[] ids)
        {
            // Array | Bigint yields bigint[] directly, which is equivalent to
            // GetArrayType(Bigint). The ids array is sent in its given order.
            return new NpgsqlParameter
                {
                    ParameterName = "_ids",
                    NpgsqlDbType = NpgsqlDbType.Array | NpgsqlDbType.Bigint,
                    Value = ids
                };
        }

        /// <summary>
        /// Добавить адрес к параметрам запроса
        /// </summary>
        /// <param name="address">Адрес</param>
        public static NpgsqlParameter AddAddress(Address address)
        {
            // Passes address.AddressObject to the string overload. A null address throws, and a
            // null AddressObject becomes a null text value.
            return AddAddress(address.AddressObject);
        }

        /// <summary>
        /// Добавить строку адреса к параметрам запроса
        /// </summary>
        /// <param name="address">Строка адреса</param>
        public static NpgsqlParameter AddAddress(string address)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_address",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = address
                };
        }

        /// <summary>
        /// Добавить полный путь к параметрам запроса.
        /// </summary>
        /// <param name="addressgroup">Полный путь.</param>
        public static NpgsqlParameter AddAddressGroup(string addressgroup)
        {
            // Scalar text "_addressgroup". The string[] overload sends an array under the same
            // name, and the two cannot share a command.
            return new NpgsqlParameter
                {
                    ParameterName = "_addressgroup",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = addressgroup
                };
        }

        /// <summary>
        /// Object overload. It reads FullNameForControl, so a null argument throws.
        /// </summary>
        public static NpgsqlParameter AddAddressGroup(CompanyObject addressgroup)
        {
            // Reads FullNameForControl from the company object. A null addressgroup throws here.
            return AddAddressGroup(addressgroup.FullNameForControl);
        }

        /// <summary>
        /// Array overload of "_addressgroup". An empty array sends an empty text[].
        /// </summary>
        public static NpgsqlParameter AddAddressGroup(string[] addressgroup)
        {
        	// Same name "_addressgroup" as the single-string overloads, but typed text[]. The
        	// target function has to be the array-taking one.
        	return new NpgsqlParameter
                {
                    ParameterName = "_addressgroup",
                    NpgsqlDbType = GetArrayType(NpgsqlDbType.Text),
                    Value = addressgroup
                };
        }

        /// <summary>
        /// Добавить полные номера лицевых счетов
        /// </summary>
        /// <param name="accountfullnumbers">масссив полных номеров лицевых счетов</param>
        public static NpgsqlParameter AddAccountFullNumbers(string[] accountfullnumbers)
        {
            // text[] of full account numbers, in caller order, with duplicates kept.
            return new NpgsqlParameter
                {
                    ParameterName = "_accountfullnumbers",
                    NpgsqlDbType = GetArrayType(NpgsqlDbType.Text),
                    Value = accountfullnumbers
                };
        }

        /// <summary>
        /// Добавить список услуг к параметрам запроса
        /// </summary>
        /// <param name="services">Список услуг</param>
        public static NpgsqlParameter AddServiceList(List<Service> services)
        {
            // Capacity is preset to the input count, so the ids fill the list without regrowth. A
            // null services list throws at .Count before any parameter is built.
            var serviceIds = new List<long>(services.Count);
            // Ids keep the order of the services list, and duplicates are kept as they are. An
            // empty list produces an empty bigint[].
            serviceIds.AddRange(services.Select(service => service.Id));

            // The parameter is a bigint[] named "_serviceids". Compare AddServices, which uses the
            // scalar-style name "_serviceid" for an array.
            return new NpgsqlParameter
                {
                    ParameterName = "_serviceids",
                    NpgsqlDbType = GetArrayType(NpgsqlDbType.Bigint),
                    Value = serviceIds.ToArray()
                };
        }

        /// <summary>
        /// Добавить массив сумм 
        /// </summary>
        /// <param name="amounts">Массив сумм</param>
        public static NpgsqlParameter AddAmounts(decimal[] amounts)
        {
            // numeric[] built by GetArrayType. Elements are sent without rounding.
            return new NpgsqlParameter
                {
                    ParameterName = "_amounts",
                    NpgsqlDbType = GetArrayType(NpgsqlDbType.Numeric),
                    Value = amounts
                };
        }

        /// <summary>
        /// Добавить список типов задолженности к параметрам запроса
        /// </summary>
        /// <param name="debitTypeList">Список типов задолженности</param>
        public static NpgsqlParameter AddDebitTypeList(List<DebitType> debitTypeList)
        {
            // Same pattern as AddServiceList. A null list throws at .Count, and an empty list
            // gives an empty bigint[].
            var debitTypeIds = new List<long>(debitTypeList.Count);
            // Ids are taken in list order with no de-duplication. A null element inside the list
            // throws when its Id is read.
            debitTypeIds.AddRange(debitTypeList.Select(dt => dt.Id));

            // The name "_debitTypeIds" is mixed case. Unquoted names in PostgreSQL fold to lower
            // case, so binding depends on how the function declares the argument.
            return new NpgsqlParameter
                {
                    ParameterName = "_debitTypeIds",
                    NpgsqlDbType = GetArrayType(NpgsqlDbType.Bigint),
                    Value = debitTypeIds.ToArray()
                };
        }

        /// <summary> Добавить фильтр по физическим лицам к параметрам запроса </summary>
        /// <param name="physicalFilter">Фильтр по физическим лицам</param>
        /// <returns> фильтр по физическим лицам</returns>
        public static NpgsqlParameter AddPhysicalFilter(PhysicalFilter physicalFilter)
        {
            // Uses the filter's CodeForSearch as text. A null physicalFilter throws.
            return new NpgsqlParameter
                {
                    ParameterName = "_physicalfilter",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = physicalFilter.CodeForSearch
                };
        }

        /// <summary> Добавить фильтр по гос.учреждениям к параметрам запроса </summary>
        /// <param name="val">Фильтр по гос.учреждениям</param>
        /// <returns> фильтр по гос.учреждениям</returns>
        public static NpgsqlParameter AddGovernmentFilter(GovernmentFilter val)
        {
            // Same CodeForSearch member name as the other filters, but sent as Integer, so the
            // value has to fit in integer.
            return new NpgsqlParameter
                {
                    ParameterName = "_is_government_filter",
                    NpgsqlDbType = NpgsqlDbType.Integer,
                    Value = val.CodeForSearch
                };
        }

        /// <summary>
        /// Добавляет в параметры запроса условие фильтрации повышающих коэффициентов
        /// </summary>
        /// <param name="increasingFactorFilter">Параметр фильтрации</param>
        public static NpgsqlParameter AddIncreasingFactorFilter(IncreasingFactorFilter increasingFactorFilter)
        {
            // Text filter taken from CodeForSearch. A null filter object throws.
            return new NpgsqlParameter
                {
                    ParameterName = "_increasing_factor_filter",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = increasingFactorFilter.CodeForSearch
                };
        }

        /// <summary>
        /// Добавляет в параметры запроса условие фильтрации списанных
        /// </summary>
        /// <param name="isDidWriteoffFilter">Параметр фильтрации</param>
        public static NpgsqlParameter AddIsDidWriteoffFilter(IsDidWriteoffFilter isDidWriteoffFilter)
        {
            // Text filter taken from CodeForSearch. A null filter object throws.
            return new NpgsqlParameter
                {
                    ParameterName = "_is_did_writeoff_filter",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = isDidWriteoffFilter.CodeForSearch
                };
        }

        /// <summary>
        /// Добавляет в параметры запроса условие фильтрации счетчика
        /// </summary>
        /// <param name="val">Параметр фильтрации</param>
        public static NpgsqlParameter AddCounterExist(string val)
        {
            // The string val is first converted by FilterCounter.GetCodeForQuery, and that result
            // is sent as Integer.
            return new NpgsqlParameter
                {
                    ParameterName = "_counter_exist",
                    NpgsqlDbType = NpgsqlDbType.Integer,
                    Value = FilterCounter.GetCodeForQuery(val)
                };
        }

        /// <summary>
        /// Добавить механизм настройки к параметрам запроса
        /// </summary>
        /// <param name="tuning">Код механизма настройки</param>
        public static NpgsqlParameter AddTuning(string tuning)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_tuning",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = tuning
                };
        }

        /// <summary>
        /// Добавить группировку по услуге к параметрам запроса
        /// </summary>
        /// <param name="val">группировка по услуге</param>
        public static NpgsqlParameter AddIsGroupingService(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_isgroupingservice",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary>
        /// Добавить признак включения пустых значений к параметрам запроса
        /// </summary>
        /// <param name="val">признак включения пустых значений</param>
        public static NpgsqlParameter AddIsIncludenull(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_isincludenull",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary>
        /// Отображать ФИО в счете
        /// </summary>
        /// <param name="val">Признак отображения ФИО в счете</param>
        public static NpgsqlParameter AddIsFioVisible(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_is_fio_visible",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary>
        /// Добавить признак исключения адреса дома по умолчанию из отчета
        /// </summary>
        /// <param name="val">исключения адреса дома по умолчанию из отчета</param>
        public static NpgsqlParameter AddIsExclusionAddress(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_isexclusionaddress",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary>
        /// Добавить признак исключения лицевых счетов без движения и начисления
        /// </summary>
        /// <param name="val">Поступления за период</param>
        public static NpgsqlParameter AddIsExcludeWithoutChange(bool val)
        {
        	return new NpgsqlParameter
        		{
                    ParameterName = "_isexcludewithoutchange",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
        		};
        }

		/// <summary>
		/// Добавить признак xml к параметрам запроса
		/// </summary>
		/// <param name="val"> признак xml </param>
		public static NpgsqlParameter AddIsXml(bool val)
		{
			return new NpgsqlParameter
			{
				ParameterName = "_isxml",
				NpgsqlDbType = NpgsqlDbType.Boolean,
				Value = val
			};
		}

        /// <summary> Добавить код лицевого счета задолженности на лицевом счету абонента </summary>
        /// <param name="val">код лицевого счета задолженности</param>
        public static NpgsqlParameter AddDebtAccount(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_debtaccount",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }

		/// <summary> Добавить сумму задолженности на лицевом счету абонента </summary>
		/// <param name="val">сумма задолженности</param>
		public static NpgsqlParameter AddDebtAmount(decimal val)
		{
			// Numeric, unrounded, unlike AddDebt, which rounds to two places.
			return new NpgsqlParameter
				{
					ParameterName = "_debtamount",
					NpgsqlDbType = NpgsqlDbType.Numeric,
					Value = val
				};
		}

        /// <summary> Добавить ежемесячный платеж абонента в погашение задолженности на лицевом счету абонента </summary>
        /// <param name="val">ежемесячный платеж абонента в погашение задолженности</param>
        public static NpgsqlParameter AddDebtMonth(long val)
        {
            // Monthly payment sent as bigint. The long argument carries no fractional part.
            return new NpgsqlParameter
                {
                    ParameterName = "_debtmonth",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = val
                };
        }

        /// <summary>
        /// Добавить date к параметрам запроса.
        /// </summary>
        /// <param name="date">Значение даты.</param>
        public static NpgsqlParameter AddDate(DateTime date)
        {
            // NpgsqlDbType.Date carries only the day part of the DateTime. For example, 2020-03-15
            // 17:40 and 2020-03-15 00:00 reach the database as the same date.
            return new NpgsqlParameter
                {
                    ParameterName = "_date",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = date
                };
        }

        /// <summary>
        /// Добавить date начала месяца к параметрам запроса.
        /// </summary>
        /// <param name="month">Значение даты начала месяца.</param>
        public static NpgsqlParameter AddDateMonth(DateTime month)
        {
            // Any DateTime is accepted. Nothing here moves the value to the first of the month, so
            // callers must pass the month start themselves.
            return new NpgsqlParameter
                {
                    ParameterName = "_month",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = month
                };
        }

        /// <summary>
        /// Добавить date строки к параметрам запроса.
        /// </summary>
        /// <param name="periodStart">Начало периода.</param>
        public static NpgsqlParameter AddDatePeriodStart(DateTime? periodStart)
        {
            // periodStart is nullable. When it has no value, Value holds a null reference, not
            // DBNull.Value, so how an absent start is sent depends on Npgsql's handling of a null
            // Value.
            return new NpgsqlParameter
                {
                    ParameterName = "_periodstart",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = periodStart
                };
        }

        /// <summary>
        /// Добавить date строки к параметрам запроса.
        /// </summary>
        /// <param name="periodEnd">Конец периода.</param>
        public static NpgsqlParameter AddDatePeriodEnd(DateTime periodEnd)
        {
            // Date only. Nothing checks it against the period start.
            return new NpgsqlParameter
                {
                    ParameterName = "_periodend",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = periodEnd
                };
        }

        /// <summary>
        /// Добавить date строки к параметрам запроса.
        /// </summary>
        /// <param name="periodStart">Начало периода.</param>
        public static NpgsqlParameter AddDatePeriodStart2(DateTime periodStart)
        {
            // Second period pair, with its own names ("_periodstart2"), so it can coexist with the
            // first.
            return new NpgsqlParameter
                {
                    ParameterName = "_periodstart2",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = periodStart
                };
        }

        /// <summary>
        /// Добавить date строки к параметрам запроса.
        /// </summary>
        /// <param name="periodEnd">Конец периода.</param>
        public static NpgsqlParameter AddDatePeriodEnd2(DateTime periodEnd)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_periodend2",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = periodEnd
                };
        }

        /// <summary>
        /// Добавить date строки к параметрам запроса.
        /// </summary>
        /// <param name="periodStart">Начало периода.</param>
        public static NpgsqlParameter AddDatePeriodStart3(DateTime periodStart)
        {
            // Third period pair, with the names "_periodstart3" and "_periodend3".
            return new NpgsqlParameter
                {
                    ParameterName = "_periodstart3",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = periodStart
                };
        }

        /// <summary>
        /// Добавить date строки к параметрам запроса.
        /// </summary>
        /// <param name="periodEnd">Конец периода.</param>
        public static NpgsqlParameter AddDatePeriodEnd3(DateTime periodEnd)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_periodend3",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = periodEnd
                };
        }

        /// <summary>
        /// Добавить дату регистрации регистрации документа
        /// </summary>
        /// <param name="registerdate">дата регистрации документа</param>
        public static NpgsqlParameter AddDateRegister(DateTime registerdate)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_registerdate",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = registerdate
                };
        }

        /// <summary>
        /// Добавить начало периода плановой оплаты.
        /// </summary>
        /// <param name="paymentPeriodStart">Начало периода.</param>
        public static NpgsqlParameter AddPaymentPeriodStart(DateTime paymentPeriodStart)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_paymentperiodstart",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = paymentPeriodStart
                };
        }

        /// <summary>
        /// Добавить конец периода плановой оплаты.
        /// </summary>
        /// <param name="paymentPeriodEnd">Конец периода.</param>
        public static NpgsqlParameter AddPaymentPeriodEnd(DateTime paymentPeriodEnd)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_paymentperiodend",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = paymentPeriodEnd
                };
        }

        /// <summary> Добавить дату приложения к параметрам запроса </summary>
        /// <param name="var">дата приложения</param>
        public static NpgsqlParameter AddAttachmentDate(DateTime var)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_attachment_Date",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = var
                };
        }

        /// <summary> Добавить дату окончания следующего расчетного периода к параметрам запроса </summary>
        /// <param name="var">дата окончания следующего расчетного периода</param>
        public static NpgsqlParameter AddNextPaymentDate(DateTime var)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_next_payment_date",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = var
                };
        }

        /// <summary> Добавить дату закрытия к параметрам запроса </summary>
        /// <param name="var">дата закрытия</param>
        public static NpgsqlParameter AddClosedDate(DateTime var)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_closed_date",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = var
                };
        }

        /// <summary> Добавить дату составления документа к параметрам запроса </summary>
        /// <param name="var">дата составления документа</param>
        public static NpgsqlParameter AddPaymentDate(DateTime var)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_payment_Date",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = var
                };
        }

        /// <summary> Добавить дату к параметрам запроса </summary>
        /// <param name="var">дата</param>
        public static NpgsqlParameter AddDateFact(DateTime var)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_date_fact",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = var
                };
        }

        /// <summary> Добавить номер справки к параметрам запроса </summary>
        /// <param name="importedNumber">номер справки к оплате</param>
        public static NpgsqlParameter AddImportedNumber(string importedNumber)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_importednumber",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = importedNumber
                };
        }

        /// <summary> Добавить полный номер документа к параметрам запроса </summary>
        /// <param name="fullnumber">полный номер документа</param>
        public static NpgsqlParameter AddFullNumber(string fullnumber)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_fullnumber",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = fullnumber
                };
        }

        /// <summary> Добавить форматированный полный номер документа к параметрам запроса </summary>
        /// <param name="var">форматированный полный номер документа</param>
        public static NpgsqlParameter AddFullNumberFormatted(string var)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_fullnumber_formatted",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = var
                };
        }

        /// <summary>
        /// Добавить id типа регистрации к параметрам запроса
        /// </summary>
        /// <param name="registrationTypeId">тип регистрации</param>
        public static NpgsqlParameter AddRegistrationTypeId(long registrationTypeId)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_registrationTypeId",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = registrationTypeId
                };
        }

        /// <summary>
        /// Добавить тип регистрации к параметрам запроса
        /// </summary>
        /// <param name="registrationType">тип регистрации</param>
        public static NpgsqlParameter AddRegistrationType(RegistrationType registrationType)
        {
            // Delegates to the long overload, so the same name and type are guaranteed. A null
            // argument throws.
            return AddRegistrationTypeId(registrationType.Id);
        }

        /// <summary>
        /// Добавить id регистрации к параметрам запроса
        /// </summary>
        /// <param name="registrationId">регистрация</param>
        public static NpgsqlParameter AddRegistrationId(long registrationId)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_registrationId",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = registrationId
                };
        }

        /// <summary>
        /// Добавить регистрацию к параметрам запроса
        /// </summary>
        /// <param name="val">регистрация</param>
        public static NpgsqlParameter AddRegistration(Registration val)
        {
            // Uses val.Id through AddRegistrationId. A null val throws.
            return AddRegistrationId(val.Id);
        }

        /// <summary>
        /// Добавить id услуги к параметрам запроса
        /// </summary>
        /// <param name="serviceId">id услуги</param>
        public static NpgsqlParameter AddService(long serviceId)
        {
            // Scalar bigint under "_serviceid". AddServices sends an array under the same name.
            return new NpgsqlParameter
                {
                    ParameterName = "_serviceid",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = serviceId
                };
        }
        
        /// <summary>
        /// Добавить id услуги к параметрам запроса
        /// </summary>
        /// <param name="serviceId">id услуги</param>
        public static NpgsqlParameter AddServices(long[] serviceId)
        {
            // Shares the name "_serviceid" with the scalar AddService, but this one carries a
            // bigint[]. A single command can hold only one of them, and the target function
            // decides which type it expects.
            return new NpgsqlParameter
                {
                    ParameterName = "_serviceid",
                    NpgsqlDbType = GetArrayType(NpgsqlDbType.Bigint),
                    Value = serviceId
                };
        }

        /// <summary>
        /// Добавить id регистрации к параметрам запроса
        /// </summary>
        /// <param name="regsitrationId">id регистрации</param>
        public static NpgsqlParameter AddCounterRegistrationId(long regsitrationId)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_counter_registration_id",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = regsitrationId
                };
        }

        /// <summary>
        /// Добавить id установки к параметрам запроса
        /// </summary>
        /// <param name="installationId">id установки</param>
        public static NpgsqlParameter AddCounterInstallationId(long installationId)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_counter_installation_id",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = installationId
                };
        }

        /// <summary>
        /// Добавить id расширения установки к параметрам запроса
        /// </summary>
        /// <param name="id">id расширения установки</param>
        public static NpgsqlParameter AddCounterInstallationDetailId(long id)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_counter_installation_detail_id",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = id
                };
        }

        /// <summary>
        /// Добавить количество месяцев к параметрам запроса
        /// </summary>
        /// <param name="countMonth">количество месяцев</param>
        public static NpgsqlParameter AddCountMonth(int countMonth)
        {
            // Integer month count, not range-checked.
            return new NpgsqlParameter
                {
                    ParameterName = "_count_month",
                    NpgsqlDbType = NpgsqlDbType.Integer,
                    Value = countMonth
                };
        }

        /// <summary>
        /// Добавить id счетчика к параметрам запроса
        /// </summary>
        /// <param name="counterid">id счетчика</param>
        public static NpgsqlParameter AddCounterId(long counterid)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_counterid",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = counterid
                };
        }

        /// <summary>
        /// Добавить id базового групового счетчика к параметрам запроса
        /// </summary>
        /// <param name="counterid">id базового группового счетчика</param>
        public static NpgsqlParameter AddGroupBaseCounterId(long counterid)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_group_base_counterid",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = counterid
                };
        }

        /// <summary>
        /// Добавить id части группового счетчика к параметрам запроса
        /// </summary>
        /// <param name="counterid">id части группового счетчика</param>
        public static NpgsqlParameter AddGroupPartCounterId(long counterid)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_group_part_counterid",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = counterid
                };
        }

        /// <summary>
        /// Добавляет id счетчика к параметрам запроса
        /// </summary>
        /// <param name="countertypeid">id счетчика</param>
        public static NpgsqlParameter AddCounterTypeId(long countertypeid)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_countertypeid",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = countertypeid
                };
        }

        /// <summary>
        /// Добавить поле "Период поверки" к параметрам запроса
        /// </summary>
        /// <param name="calibrationdate">Период поверки</param>
        public static NpgsqlParameter AddCalibrationDate(DateTime calibrationdate)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_calibrationdate",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = calibrationdate
                };
        }

        /// <summary>
        /// Добавить поле "Дата выпуска" к параметрам запроса
        /// </summary>
        /// <param name="releasedate">Дата выпуска</param>
        public static NpgsqlParameter AddReleaseDate(DateTime releasedate)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_releasedate",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = releasedate
                };
        }

        /// <summary> Добавить начало периода для Акта снятия показаний с ПУ/ОДПУ к параметрам запроса </summary>
        /// <param name="val">Начало периода для Акта снятия показаний с ПУ/ОДПУ</param>
        public static NpgsqlParameter AddDatePeriodStart4Act(DateTime val)
        {
            // Separate names for the act period, so they do not collide with "_periodstart" or
            // "_periodend".
            return new NpgsqlParameter
                {
                    ParameterName = "_period_start_4act",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = val
                };
        }

        /// <summary> Добавить конец периода для Акта снятия показаний с ПУ/ОДПУ к параметрам запроса </summary>
        /// <param name="val">Конец периода для Акта снятия показаний с ПУ/ОДПУ</param>
        public static NpgsqlParameter AddDatePeriodEnd4Act(DateTime val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_period_end_4act",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = val
                };
        }

        /// <summary> Добавить процент использования помещений к параметрам запроса </summary>
        /// <param name="usagepercent">Процент использования помещений</param>
        public static NpgsqlParameter AddUsagePercent(decimal usagepercent)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_usagepercent",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = usagepercent
                };
        }

        /// <summary> Добавить исходное значение к параметрам запроса </summary>
        /// <param name="initvalue">Исходное значение</param>
        public static NpgsqlParameter AddInitValue(Double initvalue)
        {
            // A Double is sent with type Numeric, so conversion from binary floating point happens
            // during binding. Decimal-based helpers avoid that step.
            return new NpgsqlParameter
                {
                    ParameterName = "_initvalue",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = initvalue
                };
        }

        /// <summary> Добавить дельту между открытым горячим водоснабжением к параметрам запроса </summary>
        /// <param name="val">Дельта между открытым горячим водоснабжением</param>
        public static NpgsqlParameter AddOpenHeatDelta(decimal val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_open_heat_delta",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = val
                };
        }

        /// <summary> Добавить значение к параметрам запроса </summary>
        /// <param name="val">Значение</param>
        public static NpgsqlParameter AddValue(decimal val)
        {
            // "_value" is shared with AddValueText. This helper sends numeric, while AddValueText
            // sends text under the same name.
            return new NpgsqlParameter
                {
                    ParameterName = "_value",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = val
                };
        }

        /// <summary> Добавить значение к параметрам запроса </summary>
        /// <param name="val">Значение</param>
        public static NpgsqlParameter AddValueText(string val)
        {
            // Text form of "_value". Use it instead of AddValue when the function argument is
            // text. Both cannot be on the same command.
            return new NpgsqlParameter
                {
                    ParameterName = "_value",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }

        /// <summary>
        /// Добавить сервис к параметрам запроса
        /// </summary>
        /// <param name="service">Сервис</param>
        public static NpgsqlParameter AddService(Service service)
        {
            // Delegates to AddService(long), producing the scalar "_serviceid".
            return AddService(service.Id);
        }

        /// <summary>
        /// Добавить id типа платежа к параметрам запроса
        /// </summary>
        /// <param name="paymentwayid">id типа платежа</param>
        public static NpgsqlParameter AddPaymentWay(long paymentwayid)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_paymentwayid",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = paymentwayid
                };
        }

        /// <summary>
        /// Добавить id вида санкции к параметрам запроса
        /// </summary>
        /// <param name="sanctionTypeId">вид санкции</param>
        public static NpgsqlParameter AddSanctionType(long sanctionTypeId)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_sanction_type_id",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = sanctionTypeId
                };
        }

        /// <summary>
        /// Добавить примечание к параметрам запроса
        /// </summary>
        /// <param name="note">Примечание</param>
        public static NpgsqlParameter AddNote(string note)
        {
        	// Text parameter. A null note stays a null reference in Value rather than
        	// DBNull.Value.
        	return new NpgsqlParameter {ParameterName = "_note", NpgsqlDbType = NpgsqlDbType.Text, Value = note};
        }

        /// <summary>
        /// Добавляет значение противодействия для условия
        /// </summary>
        /// <param name="val">Значение противодействия</param>
        public static NpgsqlParameter AddTarget(string val)
        {
            return new NpgsqlParameter {ParameterName = "_target", NpgsqlDbType = NpgsqlDbType.Text, Value = val};
        }

        /// <summary>
        /// Добавляет краткое имя компании для отображения на карте.
        /// </summary>
        /// <param name="val">Краткое имя</param>
        public static NpgsqlParameter AddNameShort(string val)
        {
            return new NpgsqlParameter {ParameterName = "_nameShort", NpgsqlDbType = NpgsqlDbType.Text, Value = val};
        }

        /// <summary> Добавить комментарий к параметрам запроса </summary>
        /// <param name="comment">Комментарий</param>
        public static NpgsqlParameter AddComment(string comment)
        {
            return new NpgsqlParameter {ParameterName = "_comment", NpgsqlDbType = NpgsqlDbType.Text, Value = comment};
        }

        /// <summary> Контекст операции для записи аудита по счетчикам </summary>
        public static NpgsqlParameter AddContext(string val)
        {
            return new NpgsqlParameter { ParameterName = "_context", NpgsqlDbType = NpgsqlDbType.Text, Value = val };
        }

        /// <summary> Добавить комментарий к параметрам запроса </summary>
        /// <param name="comment">Комментарий</param>
        public static NpgsqlParameter AddCommentEnd(string comment)
        {
            return new NpgsqlParameter { ParameterName = "_comment_end", NpgsqlDbType = NpgsqlDbType.Text, Value = comment };
        }

        /// <summary>
        /// Добавить Название к параметрам запроса
        /// </summary>
        /// <param name="name">Название</param>
        public static NpgsqlParameter AddNameText(string name)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_name",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = name
                };
        }

        /// <summary>
        /// Добавить Описание к параметрам запроса
        /// </summary>
        /// <param name="description">Описание</param>
        public static NpgsqlParameter AddDescriptionText(string description)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_description",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = description
                };
        }

        /// <summary>
        /// Добавить шаблон для файла к параметрам запроса
        /// </summary>
        /// <param name="filePrefix"> шаблон для файла </param>
        public static NpgsqlParameter AddFilePrefixText(string filePrefix)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_fileprefix",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = filePrefix
                };
        }

        /// <summary>
        /// Добавить Номер к параметрам запроса
        /// </summary>
        /// <param name="number">Номер</param>
        public static NpgsqlParameter AddNumberText(string number)
        {
            // Text variant of "_number". It is the same name as AddNumberBigint and
            // AddNumberInt32, so they cannot be combined in one command.
            return new NpgsqlParameter
                {
                    ParameterName = "_number",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = number
                };
        }

        /// <summary> Добавить ФИО к параметрам запроса </summary>
        /// <param name="fio">ФИО</param>
        public static NpgsqlParameter AddFio(string fio)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_fio",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = fio
                };
        }

        /// <summary> Добавить код к параметрам запроса </summary>
        /// <param name="code">Код</param>
        public static NpgsqlParameter AddLongCode(long code)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_code",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = code
                };
        }

        /// <summary>
        /// Bigint id. The name "_houseServiceId" is mixed case, like other ids here.
        /// </summary>
        public static NpgsqlParameter AddHouseServiceId(long houseServiceId)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_houseServiceId",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = houseServiceId
                };
        }

        /// <summary> Добавить код к параметрам запроса </summary>
        /// <param name="addressToCompanyObjectLinkId">код</param>
        public static NpgsqlParameter AddAddressToCompanyObjectLinkId(long addressToCompanyObjectLinkId)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_addressToCompanyObjectLinkId",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = addressToCompanyObjectLinkId
                };
        }

        /// <summary>
        /// Добавить id типа задолженности к параметрам запроса
        /// </summary>
        /// <param name="debitTypeId">код типа задолженности</param>
        public static NpgsqlParameter AddDebitTypeId(long debitTypeId)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_debitTypeId",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = debitTypeId
                };
        }

        /// <summary>
        /// Добавить код группы транзакций к параметрам запроса
        /// </summary>
        public static NpgsqlParameter AddTransactionGroupId(long val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_transactionGroupId",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = val
                };
        }

        /// <summary>
        /// Добавить UUID к параметрам запроса
        /// </summary>
        public static NpgsqlParameter AddUuid(Guid val)
        {
            // A Guid is sent with the Uuid type. Guid.Empty is an ordinary value here.
            return new NpgsqlParameter
                {
                    ParameterName = "_uuid",
                    NpgsqlDbType = NpgsqlDbType.Uuid,
                    Value = val
                };
        }

        /// <summary> Добавить результат импорта к параметрам запроса </summary>
        /// <param name="val">результат импорта</param>
        public static NpgsqlParameter AddImportResult(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_import_result",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }

		/// <summary> Добавить номер сверки к параметрам запроса </summary>
		/// <param name="val">номер сверки </param>
		public static NpgsqlParameter AddTransactionregisterNumber(long val)
		{
			// The argument is long but the parameter type is Integer, so numbers must stay within
			// the Int32 range.
			return new NpgsqlParameter
				{
					ParameterName = "_transactionregister_number",
					NpgsqlDbType = NpgsqlDbType.Integer,
					Value = val
				};
		}

		/// <summary> Добавить тип сверки к параметрам запроса </summary>
		/// <param name="val">тип сверки</param>
		public static NpgsqlParameter AddTransactionregisterType(long val)
		{
		    return new NpgsqlParameter
		        {
		            ParameterName = "_transactionregistertypeid",
		            NpgsqlDbType = NpgsqlDbType.Bigint,
		            Value = val
		        };
		}

		/// <summary>
		/// Добавить id сверки к параметрам запроса
		/// </summary>
		/// <param name="transactionregisterid">id сверки</param>
		public static NpgsqlParameter AddTransactionregisterId(long transactionregisterid)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_transactionregisterid",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = transactionregisterid
                };
        }

        /// <summary>
        /// Добавить итд транзакции к параметрам запроса
        /// </summary>
        /// <param name="transactiontypeid">итд транзакции</param>
        public static NpgsqlParameter AddTransactionTypeId(long transactiontypeid)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_transactionTypeId",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = transactiontypeid
                };
        }

        /// <summary>
        /// Добавить уникальный код
        /// </summary>
        public static NpgsqlParameter AddScopeId(long id)
        {
        	return new NpgsqlParameter
        		{
        			ParameterName = "_scopeId",
        			NpgsqlDbType = NpgsqlDbType.Bigint,
        			Value = id
        		};
        }


        /// <summary>
        /// Добавить id вида коммунального ресурса к параметрам запроса
        /// </summary>
        /// <param name="utilityId"> id вида коммунального ресурса </param>
        public static NpgsqlParameter AddUtilityId(long utilityId)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_utilityid",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = utilityId
                };
        }

        /// <summary>
        /// Добавить уникальный код
        /// </summary>
        public static NpgsqlParameter AddQuotaId(long id)
        {
        	return new NpgsqlParameter
        		{
        			ParameterName = "_quotaId",
        			NpgsqlDbType = NpgsqlDbType.Bigint,
        			Value = id
        		};
        }

        /// <summary>
        /// Добавить уникальный код
        /// </summary>
        public static NpgsqlParameter AddQuotaTypeId(long id)
        {
        	return new NpgsqlParameter
        		{
        			ParameterName = "_quotatypeid",
        			NpgsqlDbType = NpgsqlDbType.Bigint,
        			Value = id
        		};
        }

        /// <summary>
        /// Добавить уникальный код
        /// </summary>
        public static NpgsqlParameter AddUtitId(long id)
        {
        	return new NpgsqlParameter
        		{
        			ParameterName = "_unitid",
        			NpgsqlDbType = NpgsqlDbType.Bigint,
        			Value = id
        		};
        }

		/// <summary>
		/// Добавить флаг "с НДС" к параметрам запроса
		/// </summary>
		/// <param name="withVat"> Флаг "с НДС"</param>
		public static NpgsqlParameter AddWithWat(bool withVat)
		{
			return new NpgsqlParameter
			{
				ParameterName = "_withVat",
				NpgsqlDbType = NpgsqlDbType.Boolean,
				Value = withVat
			};
		}

        /// <summary>
        /// Добавить флаг "С квартирой" к параметрам запроса
        /// </summary>
        /// <param name="val"> Флаг "С квартирой"</param>
        public static NpgsqlParameter AddWithFlatt(bool val)
        {
            return new NpgsqlParameter
            {
                ParameterName = "_with_flat",
                NpgsqlDbType = NpgsqlDbType.Boolean,
                Value = val
            };
        }

        /// <summary>
        /// Добавить фильтр "Тип материала"
        /// </summary>
        /// <param name="mt">Тип материала</param>
        public static NpgsqlParameter AddMaterialType(MaterialType mt)
        {
            // Sends mt.Id under "_material_type_id". A null mt throws.
            return new NpgsqlParameter
            {
                ParameterName = "_material_type_id",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = mt.Id
            };
        }

        /// <summary>
        /// Добавить признак "Включать ли в запрос импортированный номер"
        /// </summary>
        /// <param name="addImportedNumber"> признак "Включать ли в запрос импортированный номер"</param>
        public static NpgsqlParameter AddIncludeImportedNumber(bool addImportedNumber)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_addImportedNumber",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = addImportedNumber
                };
        }

		/// <summary>
		/// Добавить признак "Включать ли в запрос социальные начисления"
		/// </summary>
		/// <param name="includeSocial"> признак "Включать ли в запрос социальные начисления"</param>
		public static NpgsqlParameter AddIncludeSocial(bool includeSocial)
		{
			return new NpgsqlParameter
				{
					ParameterName = "_include_Social",
					NpgsqlDbType = NpgsqlDbType.Boolean,
					Value = includeSocial
				};
		}

        /// <summary>
        /// Добавить признак "Включать ли в запрос печатные формы автоматического перерасчета по платежам"
        /// </summary>
        /// <param name="val"> признак "Включать ли в запрос печатные формы автоматического перерасчета по платежам"</param>
        public static NpgsqlParameter AddIncludePaymentRacalculation(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_include_payment_racalculation",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary>
		/// Добавить признак "Включать ли в запрос перерасчет"
		/// </summary>
		/// <param name="isIncludeRacalculation"> признак "Включать ли в запрос перерасчет"</param>
		public static NpgsqlParameter AddIsIncludeRacalculation(bool isIncludeRacalculation)
		{
			return new NpgsqlParameter
			{
				ParameterName = "_isincluderacalculation",
				NpgsqlDbType = NpgsqlDbType.Boolean,
				Value = isIncludeRacalculation
			};
		}

        /// <summary> Добавить Площадь угловых комнат к параметрам запроса </summary>
        /// <param name="cornerroomsquare"> Площадь угловых комнат </param>
        public static NpgsqlParameter AddCornerroomSquare(decimal cornerroomsquare)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_cornerroomsquare",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = cornerroomsquare
                };
        }

        /// <summary> Добавить id формы собственности </summary>
        /// <param name="val"> uid формы собственности </param>
        public static NpgsqlParameter AddOwnershipForm(long val)
        {
            // Integer typed, with a long argument. The id needs to fit in Int32 for binding.
            return new NpgsqlParameter
                {
                    ParameterName = "_ownershipformid",
                    NpgsqlDbType = NpgsqlDbType.Integer,
                    Value = val
                };
        }

        /// <summary> Добавить форму собственности к параметрам запроса </summary>
        /// <param name="val">форма собственности</param>
        public static NpgsqlParameter AddOwnershipForm(OwnershipForm val)
        {
            // Goes through the long overload, so the same Int32 range applies to val.Id. A null
            // val throws.
            return AddOwnershipForm(val.Id);
        }

        /// <summary> Добавить признак исключать переплату при переносе в параметры запроса </summary>
        /// <param name="val">Признак исключать переплату при переносе</param>
        public static NpgsqlParameter AddIsExceptMoveoverpayment(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_is_except_moveoverpayment",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary> Добавить признак необходимости исключать суммы субсидии из переплаты в параметры запроса </summary>
        /// <param name="val">Признак необходимости исключать суммы субсидии из переплаты</param>
        public static NpgsqlParameter AddIsExceptSubsidyPayment(bool val)
        {
            return new NpgsqlParameter
            {
                ParameterName = "_is_except_subsidy",
                NpgsqlDbType = NpgsqlDbType.Boolean,
                Value = val
            };
        }

		/// <summary>
		/// Добавить признак "Для физического лица"
		/// </summary>
		/// <param name="isphysicalperson"> признак "Для физического лица"</param>
		public static NpgsqlParameter AddIsPhysicalperson(bool isphysicalperson)
		{
			return new NpgsqlParameter
				{
					ParameterName = "_isphysicalperson", 
					NpgsqlDbType = NpgsqlDbType.Boolean,
					Value = isphysicalperson
				};
		}

        /// <summary> Добавить признак исключительной возможности ОДПУ к параметрам запроса </summary>
        /// <param name="val">исключительная возможность ОДПУ</param>
        public static NpgsqlParameter AddIsExistAbilityOdpu(bool val, int serviceId)
        {
            // The service id is appended straight to the name, so serviceId 7 gives
            // "_is_exist_ability_odpu7". This lets one command carry a separate flag for each
            // service without name clashes. The receiving function must declare an argument with
            // exactly that suffixed name.
            return new NpgsqlParameter
            {
                ParameterName = "_is_exist_ability_odpu" + serviceId,
                NpgsqlDbType = NpgsqlDbType.Boolean,
                Value = val
            };
        }

        /// <summary> Добавить признак "протокол" к параметрам запроса </summary>
        /// <param name="val"> признак "протокол" </param>
        public static NpgsqlParameter AddIsProtocol(bool val, int serviceId)
        {
            // Same suffix rule as AddIsExistAbilityOdpu. serviceId 12 gives "_is_protocol12". No
            // separator is inserted between the base name and the number.
            return new NpgsqlParameter
                {
                    ParameterName = "_is_protocol"+ serviceId,
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary> Добавить признак "без групп" к параметрам запроса </summary>
        /// <param name="val"> признак "без групп" </param>
        public static NpgsqlParameter AddIsAggregate(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_is_aggregate",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary> Добавить признак "Домоуправление" к параметрам запроса </summary>
        /// <param name="val"> признак "Домоуправление" </param>
        public static NpgsqlParameter AddIsSelfManagement(int val)
        {
            // Integer, not boolean, so the database can receive more than two states.
            return new NpgsqlParameter
                {
                    ParameterName = "_is_self_management",
                    NpgsqlDbType = NpgsqlDbType.Integer,
                    Value = val
                };
        }

        /// <summary> Добавить признак "ГВС" к параметрам запроса </summary>
        /// <param name="val"> признак "ГВС" </param>
        public static NpgsqlParameter AddIsHotWater(int val)
        {
            // Integer flag like AddIsSelfManagement.
            return new NpgsqlParameter
                {
                    ParameterName = "_is_hot_water",
                    NpgsqlDbType = NpgsqlDbType.Integer,
                    Value = val
                };
        }

        /// <summary> Добавить признак "Коммунальные" к параметрам запроса </summary>
        /// <param name="val"> признак "Коммунальные" </param>
        public static NpgsqlParameter AddMultiflatFilter(int val)
        {
            // Integer filter value passed through unchanged.
            return new NpgsqlParameter
                {
                    ParameterName = "_multiflat_filter",
                    NpgsqlDbType = NpgsqlDbType.Integer,
                    Value = val
                };
        }

        /// <summary> Добавить признак "Этажи" к параметрам запроса </summary>
        /// <param name="val"> признак "Этажи" </param>
        public static NpgsqlParameter AddQuantityFloors(int val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_quantity_floors",
                    NpgsqlDbType = NpgsqlDbType.Integer,
                    Value = val
                };
        }

		/// <summary> Добавить признак "Числитель доли в праве собственности" к параметрам запроса </summary>
		/// <param name="val"> признак "Числитель доли в праве собственности" </param>
		public static NpgsqlParameter AddNumeratorProperty(int val)
		{
			// Numerator and denominator are separate integers. Nothing here checks that the
			// denominator is non-zero.
			return new NpgsqlParameter
			{
				ParameterName = "_numerator",
				NpgsqlDbType = NpgsqlDbType.Integer,
				Value = val
			};
		}

		/// <summary> Добавить признак "Знаменатель доли в праве собственности" к параметрам запроса </summary>
		/// <param name="val"> признак "Знаменатель доли в праве собственности" </param>
		public static NpgsqlParameter AddDenominatorProperty(int val)
		{
			// Sent as given. A zero denominator is not rejected in this method.
			return new NpgsqlParameter
			{
				ParameterName = "_denominator",
				NpgsqlDbType = NpgsqlDbType.Integer,
				Value = val
			};
		}

        /// <summary> Добавить признак "Выводить внебалансовые" к параметрам запроса </summary>
        /// <param name="val"> признак обработки ввебалансовых </param>
        public static NpgsqlParameter AddIsShowOffbalance(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_show_offbalance",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary>
        /// Boolean flag under "_combine_hot_water".
        /// </summary>
        public static NpgsqlParameter AddIsCombineHotWater(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_combine_hot_water",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }


        /// <summary> Добавить признак "Только текущий год" к параметрам запроса </summary>
        /// <param name="val"> признак "Только текущий год" </param>
        public static NpgsqlParameter AddIsCurrentYear(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_is_current_year",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary> Добавить признак "Среднее" к параметрам запроса </summary>
        /// <param name="val"> признак "Среднее" </param>
        public static NpgsqlParameter AddIsAverage(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_is_average",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary> Добавить признак "Групповой базовый" к параметрам запроса </summary>
        /// <param name="val"> признак "Групповой базовый" </param>
        public static NpgsqlParameter AddIsGroupBase(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_is_group_base",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary> Добавить признак "Часть группового" к параметрам запроса </summary>
        /// <param name="val"> признак "Часть группового" </param>
        public static NpgsqlParameter AddIsGroupPart(bool val)
        {
            // The name has no leading underscore, unlike its neighbours. It must match the
            // function argument exactly as written.
            return new NpgsqlParameter
                {
                    ParameterName = "is_group_part",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary> Добавить признак "Без акта" к параметрам запроса </summary>
        /// <param name="val"> признак "Без акта" </param>
        public static NpgsqlParameter AddIs4Act(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_is_4act",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

		/// <summary> Добавить признак "Только для электрических счетчиков" к параметрам запроса </summary>
		/// <param name="val"> признак "Только для электрических счетчиков" </param>
		public static NpgsqlParameter AddOnlyElectro(bool val)
		{
			return new NpgsqlParameter
			{
				ParameterName = "_only_electro",
				NpgsqlDbType = NpgsqlDbType.Boolean,
				Value = val
			};
		}

        /// <summary>
        /// Добавить id услуги по лицевому счету к параметрам запроса
        /// </summary>
        /// <param name="id">id услуги по лицевому счету</param>
        public static NpgsqlParameter AddAccountUtilityid(long id)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_accountUtilityid",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = id
                };
        }

        /// <summary>
        /// Добавить количество к параметрам запроса
        /// </summary>
        /// <param name="quantity">Количество</param>
        public static NpgsqlParameter AddQuantity(decimal quantity)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_quantity",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = quantity
                };
        }

        /// <summary> Добавить количество к параметрам запроса, как признака заполнения </summary>
        /// <param name="val">Количество</param>
        public static NpgsqlParameter AddQuantityBoolean(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_quantity_boolean",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary>
        /// Добавить количество абонентов юр.лиц к параметрам запроса
        /// </summary>
        /// <param name="quantity">количество абонентов юр.лиц</param>
        public static NpgsqlParameter AddQuantityJuridical(decimal quantity)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_quantity_juridical",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = quantity
                };
        }

        /// <summary>
        /// Добавить количество ОДН к параметрам запроса
        /// </summary>
        /// <param name="quantity">количество ОДН</param>
        public static NpgsqlParameter AddQuantity4Odn(decimal quantity)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_quantity_4odn",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = quantity
                };
        }

        /// <summary>
        /// Добавить поправочный коэффициент к параметрам указанного запроса
        /// </summary>
        /// <param name="increasingFactor">Поправочный коэффициент</param>
        public static NpgsqlParameter AddIncreasingFactor(decimal increasingFactor)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_increasing_factor",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = increasingFactor
                };
        }

        /// <summary>
        /// Добавить количество абонентов с повышенным тарифом к параметрам запроса
        /// </summary>
        /// <param name="quantity">количество абонентов с повышенным тарифом</param>
        public static NpgsqlParameter AddQuantityHigher(decimal quantity)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_quantity_higher",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = quantity
                };
        }

        /// <summary>
        /// Добавить натуральный расчет к параметрам запроса
        /// </summary>
        /// <param name="naturalNumber">натуральный расчет</param>
        public static NpgsqlParameter AddNaturalNumber(decimal naturalNumber)
        {
            // Declared Integer while the argument is decimal. A fractional value such as 3.5 does
            // not fit an integer parameter as given.
            return new NpgsqlParameter
                {
                    ParameterName = "_natural_number",
                    NpgsqlDbType = NpgsqlDbType.Integer,
                    Value = naturalNumber
                };
        }

        /// <summary>
        /// Добавить сумму к параметрам запроса
        /// </summary>
        /// <param name="amount">Сумма</param>
        public static NpgsqlParameter AddAmount(decimal amount)
        {
            // Numeric, unrounded.
            return new NpgsqlParameter
                {
                    ParameterName = "_amount",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = amount
                };
        }

        /// <summary>
        /// Expected amount as numeric.
        /// </summary>
        public static NpgsqlParameter AddAmountExpected(decimal amount)
        {
            // Numeric, unrounded, under "_amountexpected".
            return new NpgsqlParameter
                {
                    ParameterName = "_amountexpected",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = amount
                };
        }

        /// <summary>
        /// Добавить сумму оплаты к параметрам запроса
        /// </summary>
        /// <param name="amount">Сумма оплаты</param>
		public static NpgsqlParameter AddAmountPayment(decimal amount)
        {
            // Numeric, unrounded.
            return new NpgsqlParameter
                {
                    ParameterName = "_amount_payment",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = amount
                };
        }

        /// <summary>
        /// Добавить признак "Да"/"Нет" к параметрам запроса.
        /// </summary>
        /// <param name="withDebt">Да , нет</param>
        public static NpgsqlParameter AddWithDebt(bool withDebt)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_with_debt",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = withDebt
                };
        }

        /// <summary>
        /// Добавить сумму задолженности к параметрам запроса
        /// </summary>
        /// <param name="amount">Сумма задолженности</param>
		public static NpgsqlParameter AddAmountDebt(decimal amount)
        {
            // Numeric, unrounded. AddDebt, by contrast, rounds.
            return new NpgsqlParameter
                {
                    ParameterName = "_amount_debt",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = amount
                };
        }

        /// <summary> Добавить date к параметрам запроса </summary>
        /// <param name="dateShear">date</param>
        public static NpgsqlParameter AddDateShear(DateTime dateShear)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_dateshear",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = dateShear
                };
        }

        /// <summary>
        /// Добавить первую дату отчета к параметрам запроса
        /// </summary>
        /// <param name="date">Дата</param>
        public static NpgsqlParameter AddDateComparative1(DateTime date)
        {
            // Date only. The two comparative dates are independent, and their order is not
            // enforced.
            return new NpgsqlParameter
                {
                    ParameterName = "_date_comparative1",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = date
                };
        }

        /// <summary>
        /// Добавить вторую дату отчета к параметрам запроса
        /// </summary>
        /// <param name="date">Дата</param>
        public static NpgsqlParameter AddDateComparative2(DateTime date)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_date_comparative2",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = date
                };
        }

        /// <summary>
        /// Добавить Минимальный размер задолженности к параметрам запроса
        /// </summary>
        /// <param name="debtMin">Минимальный размер задолженности</param>
        public static NpgsqlParameter AddDebtMin(decimal debtMin)
        {
            // Lower bound of the debt filter. Nothing checks it against AddDebtMax.
            return new NpgsqlParameter
                {
                    ParameterName = "_debtmin",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = debtMin
                };
        }

        /// <summary>
        /// Добавить Максимальный размер задолженности к параметрам запроса
        /// </summary>
        /// <param name="debtMax">Максимальный размер задолженности</param>
        public static NpgsqlParameter AddDebtMax(decimal debtMax)
        {
            // Upper bound, not compared with AddDebtMin here.
            return new NpgsqlParameter
                {
                    ParameterName = "_debtmax",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = debtMax
                };
        }

        /// <summary>
        /// Добавить Минимальное к-во мес. задолженности к параметрам запроса
        /// </summary>
        /// <param name="debtMonthCountMin">Минимальное к-во мес. задолженности</param>
        public static NpgsqlParameter AddDebtMonthCountMin(decimal debtMonthCountMin)
        {
            // The argument is decimal but the type is Bigint, so the count is expected to be
            // whole. For example, pass 3, not 3.5.
            return new NpgsqlParameter
                {
                    ParameterName = "_debtmonthcountmin",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = debtMonthCountMin
                };
        }

        /// <summary>
        /// Добавить Максимальное к-во мес. задолженности к параметрам запроса
        /// </summary>
        /// <param name="debtMonthCountMax">Максимальное к-во мес. задолженности</param>
        public static NpgsqlParameter AddDebtMonthCountMax(decimal debtMonthCountMax)
        {
            // Same decimal-to-Bigint pairing as the minimum. Whole month counts are expected.
            return new NpgsqlParameter
                {
                    ParameterName = "_debtmonthcountmax",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = debtMonthCountMax
                };
        }

        /// <summary>
        /// Добавить признак расчета "вкл. посл. начисления" к параметрам запроса
        /// </summary>
        /// <param name="isIncludeLastCharge">Включая последние начисления</param>
        public static NpgsqlParameter AddIsIncludeLastCharge(bool isIncludeLastCharge)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_isincludelastcharge",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = isIncludeLastCharge
                };
        }

        /// <summary>
        /// Добавить признак "Отображать ли начисления, совпадающие с поставщиком данных" к параметрам запроса
        /// </summary>
        /// <param name="isHeatingBySuppliers"> признак "Отображать ли начисления, совпадающие с поставщиком данных" </param>
        public static NpgsqlParameter AddIsHeatingBySuppliers(bool isHeatingBySuppliers)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_is_heating_by_suppliers",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = isHeatingBySuppliers
                };
        }

        /// <summary>
        /// Добавляет в запрос признак исключения судебных лицевых счетов, если выбранный ЦТ - не является получателем платежа для услуги
        /// </summary>
        /// <param name="isExcludeSuits">Исключать судебные с/ч</param>
        public static NpgsqlParameter AddIsExcludeSuits(bool isExcludeSuits)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_isExcludeSuits",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = isExcludeSuits
                };
        }

        /// <summary>
        /// Параметры лицевого счета
        /// </summary>
        public static NpgsqlParameter AddAccountsParam(AccountsParam param)
        {
            // The enum is sent as its underlying integer value. Renumbering or reordering
            // AccountsParam members changes what the database receives, even though the C# names
            // stay the same.
            return new NpgsqlParameter
                {
                    ParameterName = "_accountsParam",
                    NpgsqlDbType = NpgsqlDbType.Integer,
                    Value = (int) param
                };
        }

        /// <summary> Табельный номер </summary>
        public static NpgsqlParameter AddClockNumber(string clock_number)
        {
            return new NpgsqlParameter { ParameterName = "_clock_number", NpgsqlDbType = NpgsqlDbType.Text, Value = clock_number };
        }
        /// <summary> Организация </summary>
        public static NpgsqlParameter AddOrganization(string organization)
        {
            return new NpgsqlParameter { ParameterName = "_organization", NpgsqlDbType = NpgsqlDbType.Text, Value = organization };
        }
        /// <summary> Отдел </summary>
        public static NpgsqlParameter AddDepartment(string department)
        {
            return new NpgsqlParameter { ParameterName = "_department", NpgsqlDbType = NpgsqlDbType.Text, Value = department };
        }
        /// <summary> Должность </summary>
        public static NpgsqlParameter AddJob(string job)
        {
            return new NpgsqlParameter { ParameterName = "_job", NpgsqlDbType = NpgsqlDbType.Text, Value = job };
        }

        /// <summary>
        /// Numeric area with no rounding.
        /// </summary>
        public static NpgsqlParameter AddSquare(decimal square)
        {
            // Area as numeric, with no rounding applied here.
            return new NpgsqlParameter { ParameterName = "_square", NpgsqlDbType = NpgsqlDbType.Numeric, Value = square };
        }

        /// <summary>
        /// Numeric living area with no rounding.
        /// </summary>
        public static NpgsqlParameter AddLivingSquare(decimal livingsquare)
        {
            return new NpgsqlParameter { ParameterName = "_livingsquare", NpgsqlDbType = NpgsqlDbType.Numeric, Value = livingsquare };
        }

        /// <summary> Статус активности </summary>
        public static NpgsqlParameter AddStatus(bool status)
        {
            return new NpgsqlParameter { ParameterName = "_status", NpgsqlDbType = NpgsqlDbType.Boolean, Value = status };
        }

        /// <summary> Сезонное отключение </summary>
        public static NpgsqlParameter AddSeasonOff(bool seasonOff)
        {
            return new NpgsqlParameter { ParameterName = "_season_off", NpgsqlDbType = NpgsqlDbType.Boolean, Value = seasonOff };
        }

        /// <summary>
        /// Добавить фильтр по закрытым лицевым счетам к параметрам запроса
        /// </summary>
        /// <param name="accountStatus">строковое представление фильтра по закрытым лицевым счетам</param>
        public static NpgsqlParameter AddFilterClosed(string accountStatus)
        {
            // Despite the method name, the parameter is "_account_status" and carries the caller's
            // string unchanged.
            return new NpgsqlParameter { ParameterName = "_account_status", NpgsqlDbType = NpgsqlDbType.Text, Value = accountStatus };
        }

		/// <summary>
		/// Добавить фильтр по условию передачи
		/// </summary>
		/// <param name="sendWay">условие передачи</param>
		public static NpgsqlParameter AddFilterSendWay(string sendWay)
		{
		    return new NpgsqlParameter { ParameterName = "_send_way", NpgsqlDbType = NpgsqlDbType.Text, Value = sendWay };
		}

        /// <summary>
        /// Добавить фильтр по статусу договора теплоснабжения
        /// </summary>
        /// <param name="val">Значение фильтра</param>
        public static NpgsqlParameter AddFilterDebitContractStatus(string val)
        {
            // Status filter string passed through as text.
            return new NpgsqlParameter { ParameterName = "_debit_contract_status", NpgsqlDbType = NpgsqlDbType.Text, Value = val };
        }

        /// <summary> Входящее сальдо </summary>
        public static NpgsqlParameter AddOpeningBalance(decimal openingbalance)
        {
            // Opening balance as numeric, unrounded.
            return new NpgsqlParameter
                {
                    ParameterName = "_openingbalance",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value =
                        openingbalance
                };
        }

        /// <summary> Исходящее сальдо </summary>
        public static NpgsqlParameter AddClosingBalance(decimal closingbalance)
        {
            // Closing balance as numeric, unrounded.
            return new NpgsqlParameter
                {
                    ParameterName = "_closingbalance",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = closingbalance
                };
        }

        /// <summary>
        /// Bigint id under "_accountserviceperiodid".
        /// </summary>
        public static NpgsqlParameter AddAccountServicePeriodId(long accountServicePeriodId)
        {
            return new NpgsqlParameter
            {
                ParameterName = "_accountserviceperiodid",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = accountServicePeriodId
            };
        }

        /// <summary>
        /// Добавляет id объекта "Тип перерасчета" к параметрам запроса
        /// </summary>
        public static NpgsqlParameter AddRecalculationTypeId(long recalculationTypeId)
        {
            return new NpgsqlParameter
            {
                ParameterName = "_recalculationTypeId",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = recalculationTypeId
            };
        }

        /// <summary>
        /// Добавляет id объекта "Причина перерасчета" к параметрам запроса
        /// </summary>
        public static NpgsqlParameter AddRecalculationReasonId(long recalculationReasonId)
        {
            return new NpgsqlParameter
            {
                ParameterName = "_recalculationReasonId",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = recalculationReasonId
            };
        }

        /// <summary>
        /// Добавляет признак акта к параметрам запроса
        /// </summary>
        /// <param name="isAct"> признак акта</param>
        public static NpgsqlParameter AddIsAct(bool isAct)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_isAct",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = isAct
                };
        }

        /// <summary>
        /// Добавляет признак актуальности к параметрам запроса
        /// </summary>
        /// <param name="isIndividual"> признак актуальности </param>
        public static NpgsqlParameter AddIsIndividual(bool isIndividual)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_isIndividual",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = isIndividual
                };
        }

        /// <summary> Добавить признак необходимости расчета </summary>
        /// <param name="val"> признак необходимости расчета </param>
        public static NpgsqlParameter AddIsCalculate(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_is_calculate",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary>
        /// Generic "_typeid" bigint, shared by whichever caller uses it.
        /// </summary>
        public static NpgsqlParameter AddType(long id)
        {
            return new NpgsqlParameter
            {
                ParameterName = "_typeid",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = id
            };
        }

        /// <summary>
        /// Text under "_base_document", passed unchanged.
        /// </summary>
        public static NpgsqlParameter AddBaseDocument(string baseDocument)
        {
            return new NpgsqlParameter
            {
                ParameterName = "_base_document",
                NpgsqlDbType = NpgsqlDbType.Text,
                Value = baseDocument
            };
        }

		/// <summary> Добавить признак системного документа к параметрам запроса </summary>
		/// <param name="isSystem">признак</param>
		public static NpgsqlParameter AddIsSystem(bool isSystem)
		{
		    return new NpgsqlParameter
		        {
		            ParameterName = "_isSystem",
		            NpgsqlDbType = NpgsqlDbType.Boolean,
		            Value = isSystem
		        };
		}

        /// <summary>
        /// Bigint id under "_documentTypeId".
        /// </summary>
        public static NpgsqlParameter AddDocumentTypeId(long val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_documentTypeId",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = val
                };
        }

        public static NpgsqlParameter AddDocumentTypeId(DocumentType documentType)
        {
            // Delegates to the long overload. A null documentType throws.
            return AddDocumentTypeId(documentType.Id);
        }

        public static NpgsqlParameter AddDocumentEventId(DocumentEvent documentEvent)
        {
            // Sends documentEvent.Id. A null argument throws.
            return new NpgsqlParameter
                {
                    ParameterName = "_documentEventId",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = documentEvent.Id
                };
        }

        /// <summary>
        /// Добавляет "Дата документа"
        /// </summary>
        /// <param name="documentDate">"Дата документа"</param>
        public static NpgsqlParameter AddDocumentDate(DateTime documentDate)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_document_Date",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = documentDate
                };
        }

        /// <summary>
        /// Добавляет Дата создания к параметрам запроса
        /// </summary>
        /// <param name="val">Дата создания</param>
        public static NpgsqlParameter AddCreateDate(DateTime val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_createDate",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = val
                };
        }

        /// <summary>
        /// Добавляет фильтр "Дата закрытия" 
        /// </summary>
        /// <param name="date">Дата закрытия"</param>
        public static NpgsqlParameter AddDocumentDateClosed(DateTime date)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_document_Date_closed",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = date
                };
        }

        /// <summary>
        /// Добавляет в параметры запроса "Номер документа"
        /// </summary>
        /// <param name="documentNumber">"Номер документа"</param>
        public static NpgsqlParameter AddDocumentNumber(string documentNumber)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_documentNumber",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = documentNumber
                };
        }
        
        /// <summary>
        /// Добавляет в параметры запроса название документа
        /// </summary>
        /// <param name="documentName">"Название документа"</param>
        public static NpgsqlParameter AddDocumentName(string documentName)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_documentName",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = documentName
                };
        }

        /// <summary> Добавить телефонный номер к параметрам запроса </summary>
        /// <param name="val">телефонный номер</param>
        public static NpgsqlParameter AddPhoneNumber(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_phone_number",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }

        /// <summary> Добавить имя партнера к параметрам запроса </summary>
        /// <param name="name">имя партнера</param>
        public static NpgsqlParameter AddPartnerName(string name)
        {
            // "_partner_name" is also produced by AddImportPartnerName, with the same text type.
            return new NpgsqlParameter
                {
                    ParameterName = "_partner_name",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = name
                };
        }

        /// <summary> документ редактируемый </summary>
        /// <param name="editable">параметр редактируемости документа</param>
        public static NpgsqlParameter AddEditable(bool editable)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_editable",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = editable
                };
        }

        /// <summary> Признак утвержденности </summary>
        public static NpgsqlParameter AddIsApproved(bool isApproved)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_is_approved",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = isApproved
                };
        }

        /// <summary> Признак списания </summary>
        public static NpgsqlParameter AddIsDidWriteoff(bool isDidWriteoff)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_is_did_writeoff",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = isDidWriteoff
                };
        }

        /// <summary> Основание </summary>
        ///  <param name="writeoffDocument">Основание</param>
        public static NpgsqlParameter AddWriteoffDocumentId(DocumentPeriod writeoffDocument)
        {
            // Sends writeoffDocument.Id. A null document throws.
            return new NpgsqlParameter
                {
                    ParameterName = "_writeoff_document_id",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = writeoffDocument.Id
                };
        }

        /// <summary> Приказ </summary>
        /// <param name="writeoffOrder">Приказ</param>
        public static NpgsqlParameter AddWriteoffOrderId(DocumentPeriod writeoffOrder)
        {
            // Sends writeoffOrder.Id. A null order throws.
            return new NpgsqlParameter
                {
                    ParameterName = "_writeoff_order_id",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = writeoffOrder.Id
                };
        }

        /// <summary> Признак "Только новые
        /// </summary>
        public static NpgsqlParameter AddIsOnlyNew(bool isonlynew)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_isonlynew",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = isonlynew
                };
        }

        /// <summary> Факт содержания мест общего пользования </summary>
        public static NpgsqlParameter AddIsHouseService(bool? ishouseservice)
        {
            // Nullable bool. A null ishouseservice leaves Value as a null reference instead of
            // DBNull.Value.
            return new NpgsqlParameter
                {
                    ParameterName = "_ishouseservice",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = ishouseservice
                };
        }

        /// <summary> Признак выгруженности в отчет </summary>
        public static NpgsqlParameter AddIsUsed(bool isReport)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_is_used",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = isReport
                };
        }

        /// <summary>
		/// Добавляет признак выгружаемости данных в отчет
		/// true - выводить
		/// </summary>
		public static NpgsqlParameter AddIsForAdd(bool forAdd)
		{
		    return new NpgsqlParameter
		        {
		            ParameterName = "_for_add",
		            NpgsqlDbType = NpgsqlDbType.Boolean,
		            Value = forAdd
		        };
		}

        /// <summary> Признак "Приемка в списания" </summary>
        /// <param name="val">Признак</param>
        public static NpgsqlParameter AddIsWriteOff(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_is_write_off",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

		/// <summary> Добавляет признак "Есть прикрепленный файл" </summary>
		public static NpgsqlParameter AddIsFileExist(bool val)
		{
		    return new NpgsqlParameter
		        {
		            ParameterName = "_is_file_exist",
		            NpgsqlDbType = NpgsqlDbType.Boolean,
		            Value = val
		        };
		}

        /// <summary>
        /// Добавляет "Уникальный код документа, содержащего операции с периодом"
        /// </summary>
        /// <param name="documentPeriod">"Уникальный код документа, содержащего операции с периодом"</param>
        public static NpgsqlParameter AddDocumentPeriod(DocumentPeriod documentPeriod)
        {
            // Goes through AddDocumentPeriodId, so the result is "_document_period_id" bigint. A
            // null documentPeriod throws.
            return AddDocumentPeriodId(documentPeriod.Id);
        }

        /// <summary>
        /// Добавляет "Уникальный код документа, содержащего операции с периодом"
        /// </summary>
        /// <param name="documentPeriodId">"Уникальный код документа, содержащего операции с периодом"</param>
        public static NpgsqlParameter AddDocumentPeriodId(long documentPeriodId)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_document_period_id",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = documentPeriodId
                };
        }

        /// <summary> Добавить документ основание закрытия периода </summary>
        public static NpgsqlParameter AddDocumentPeriod4Close(DocumentPeriod documentPeriod)
        {
            // Same source object as AddDocumentPeriod but a different name,
            // "_document_period_id_4close". Both can appear on one command.
            return new NpgsqlParameter
            {
                ParameterName = "_document_period_id_4close",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = documentPeriod.Id
            };
        }

        /// <summary>
        /// Добавить наименование услуги содержания поставщика к параметрам запроса
        /// </summary>
        /// <param name="obtainServiceName"> Наименование услуги содержания поставщика</param>
        public static NpgsqlParameter AddObtainServiceName(string obtainServiceName)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_obtainServiceName",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = obtainServiceName
                };
        }
        /// <summary>
        /// Добавляет в запрос Номер(bigint)
        /// </summary>
        /// <param name="number">Номер(bigint)</param>
        public static NpgsqlParameter AddNumberBigint(Int64 number)
        {
            // "_number" is also used by AddNumberText (text) and AddNumberInt32 (integer). Pick
            // the helper whose type matches the target function's argument, and use only one per
            // command.
            return new NpgsqlParameter
                {
                    ParameterName = "_number",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = number
                };
        }
        /// <summary>
        /// Добавляет в запрос Номер(integer)
        /// </summary>
        /// <param name="number">Номер(integer)</param>
        public static NpgsqlParameter AddNumberInt32(Int32 number)
        {
            // Integer variant of "_number". Int32 covers -2,147,483,648 to 2,147,483,647, and
            // larger numbers need AddNumberBigint.
            return new NpgsqlParameter
                {
                    ParameterName = "_number",
                    NpgsqlDbType = NpgsqlDbType.Integer,
                    Value = number
                };
        }

        /// <summary>
        /// Добавляет в параметры запроса "Фамилия"
        /// </summary>
        /// <param name="surname">"Фамилия"</param>
        public static NpgsqlParameter AddSurname(string surname)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_surname",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = surname
                };
        }

        /// <summary>
        /// Добавляет в параметры запроса "Отчество"
        /// </summary>
        /// <param name="middlename">"Отчество"</param>
        public static NpgsqlParameter AddMiddlename(string middlename)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_middlename",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = middlename
                };
        }

        /// <summary>
        /// Добавляет в параметры запроса "Номер сотового телефона"
        /// </summary>
        /// <param name="cellPhoneNumber">"Номер сотового телефона"</param>
        public static NpgsqlParameter AddCellPhoneNumber(string cellPhoneNumber)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_cellPhoneNumber",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = cellPhoneNumber
                };
        }

        /// <summary>
        /// Добавляет в параметры запроса "Номер домашнего телефона"
        /// </summary>
        /// <param name="homePhoneNumber"> "Номер домашнего телефона"</param>
        public static NpgsqlParameter AddHomePhoneNumber(string homePhoneNumber)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_homePhoneNumber",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = homePhoneNumber
                };
        }

        /// <summary>
        /// Добавить количество месяцев начислений к параметрам запроса.
        /// </summary>
        /// <param name="val">Количество месяцев начислений</param>
        public static NpgsqlParameter AddChargeMonthCount(int val)
        {
            // Integer, sent as given.
            return new NpgsqlParameter
                {
                    ParameterName = "_charge_month_count",
                    NpgsqlDbType = NpgsqlDbType.Integer,
                    Value = val
                };
        }

        /// <summary>
        /// Добавить к параметрам запроса к-во мес. задолженности
        /// </summary>
        /// <param name="debtMonthCount">К-во мес. задолженности</param>
        public static NpgsqlParameter AddDebtMonthCount(int debtMonthCount)
        {
            // Integer month count. AddDebtMonthCountMin and AddDebtMonthCountMax use different
            // names and the Bigint type.
            return new NpgsqlParameter
                {
                    ParameterName = "_debtmonthcount",
                    NpgsqlDbType = NpgsqlDbType.Integer,
                    Value = debtMonthCount
                };
        }

        /// <summary>
        /// Добавить сумму задолженности к параметрам запроса.
        /// </summary>
        /// <param name="debtSum">Сумма задолженности</param>
        public static NpgsqlParameter AddDebt(decimal debtSum)
        {
            // Math.Round(decimal, 2) uses banker's rounding (MidpointRounding.ToEven), so only an
            // exact half goes to the even digit. For example, 10.125 becomes 10.12, 10.135 becomes
            // 10.14, and 10.126 becomes 10.13. The rounded value is what reaches the database, not
            // the caller's value.
            return new NpgsqlParameter
                {
                    ParameterName = "_debtsum",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = Math.Round(debtSum, 2)
                };
        }

        /// <summary>
        /// Добавить сумму госпошлины к параметрам запроса.
        /// </summary>
        /// <param name="dutySum">Сумма госпошлины</param>
        public static NpgsqlParameter AddDuty(decimal dutySum)
        {
            // Same banker's rounding to two places as AddDebt. For example, 2.345 becomes 2.34 and
            // 2.355 becomes 2.36. Callers that compare against the stored duty should round the
            // same way.
            return new NpgsqlParameter
                {
                    ParameterName = "_dutysum",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = Math.Round(dutySum, 2)
                };
        }

        /// <summary>
        /// Добавить сумму начисленной пени к параметрам запроса.
        /// </summary>
        /// <param name="penalty">Сумма начисленной пени</param>
        public static NpgsqlParameter AddPenalty(decimal penalty)
        {
            // Penalty is rounded to two places with banker's rounding before sending. For example,
            // 0.005 becomes 0.00 and 0.015 becomes 0.02.
            return new NpgsqlParameter
                {
                    ParameterName = "_penalty",
                    NpgsqlDbType = NpgsqlDbType.Numeric,
                    Value = Math.Round(penalty, 2)
                };
        }
        /// <summary> Добавить параметр, передаваемый в старую запись выплаты по иску </summary>
        public static NpgsqlParameter AddOldSuitPaymentAmount(decimal value, string paramTarget)
        {
            // Builds the parameter name from paramTarget. "duty" gives "p_paid_amount_duty" and
            // "penalty" gives "p_paid_amount_penalty". Any other text, including null or a
            // different letter case, leaves the plain "p_paid_amount". A C# switch on a null
            // string falls through to no case and does not throw.
            var paramName = new StringBuilder("p_paid_amount");
            switch (paramTarget)
            {
                // Only these two exact, case-sensitive labels add a suffix. Adding a new target
                // means adding a case here, or the amount is bound under the plain name.
                case "duty":
                case "penalty":
                    // The char '_' plus a string is a string concatenation, so "duty" appends
                    // "_duty". The separator is needed because the prefix has no trailing
                    // underscore.
                    paramName.Append('_' + paramTarget);
                    break;
            }
            // The amount is passed as given, with no rounding. This differs from AddDebt, AddDuty
            // and AddPenalty, which round to two places first.
            return new NpgsqlParameter {ParameterName = paramName.ToString(), NpgsqlDbType = NpgsqlDbType.Numeric, Value = value};
        }

        /// <summary> Добавить состояние иска </summary>
        ///<param name="suitStateId"> id состояния иска </param>
        ///
        public static NpgsqlParameter AddSuitStateId(long suitStateId)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_suitstateid",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = suitStateId
                };
        }

        /// <summary> Добавить дату (и время) начала интервала рассмотрения заседаний </summary>
        ///<param name="suitDateBeg">Дата (и время) начала интервала рассмотрения заседаний</param>
        ///
        public static NpgsqlParameter AddSuitDateBegin(DateTime suitDateBeg)
        {
            // The parameter type is Date, so any time of day in suitDateBeg is not sent. Only the
            // calendar day bounds the interval.
            return new NpgsqlParameter
                {
                    ParameterName = "p_suit_date_begin",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = suitDateBeg
                };
        }

        /// <summary> Добавить дату (и время) конца интервала рассмотрения заседаний </summary>
        ///<param name="suitDateEnd">Дата (и время) конца интервала рассмотрения заседаний</param>
        ///
        public static NpgsqlParameter AddSuitDateEnd(DateTime suitDateEnd)
        {
            // As with the begin bound, the Date type keeps only the day. An end value of 18:00
            // reaches the database as that whole date.
            return new NpgsqlParameter
                {
                    ParameterName = "p_suit_date_end",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = suitDateEnd
                };
        }

        /// <summary> Добавить фильтр поиска по дате "Дата исковой давности" </summary>
        ///<param name="filterStr">Фильтр поиска по дате "Дата исковой давности"</param>
        ///
        public static NpgsqlParameter AddSuitFilterString(string filterStr)
        {
            // Sent as varchar, not text, under "p_options". The "p_" prefix differs from the "_"
            // prefix used by most parameters here, and the name must match the function argument
            // exactly.
            return new NpgsqlParameter
                {
                    ParameterName = "p_options",
                    NpgsqlDbType = NpgsqlDbType.Varchar,
                    Value = filterStr
                };
        }

        /// <summary> Добавить состояние иска </summary>
        ///<param name="suitStateId"> id нового состояния иска </param>
        ///
        public static NpgsqlParameter AddSuitNewStateId(long suitStateId)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_newStateId",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = suitStateId
                };
        }

        /// <summary>
        /// Bigint id.
        /// </summary>
        public static NpgsqlParameter AddTransactionId(long transactionId)
        {
            // "transaction_id" has no leading underscore. Binding relies on that exact spelling.
            return new NpgsqlParameter
                {
                    ParameterName = "transaction_id",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = transactionId
                };
        }

        /// <summary>
        /// Text user name. It is bound as a value and not spliced into SQL.
        /// </summary>
        public static NpgsqlParameter AddCurrentUserName(string currentUserName)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_currentusername",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = currentUserName
                };
        }

        /// <summary>
        /// Добавить Логин пользователя к параметрам запроса
        /// </summary>
        /// <param name="val">Логин пользователя</param>
        public static NpgsqlParameter AddUserName(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_user_name",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }

        /// <summary> Добавить тип судебного иска </summary>
        /// <param name="suitType"> тип судебного иска</param>
        public static NpgsqlParameter AddSuitType(string suitType)
        {
            // Shares "_suit_type" with AddSuitTypeText. Both build identical text parameters.
            return new NpgsqlParameter
                {
                    ParameterName = "_suit_type",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = suitType
                };
        }

        /// <summary>
        /// Добавить id иска
        /// </summary>
        /// <param name="suitId">id иска</param>
        public static NpgsqlParameter AddSuitId(long suitId)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_suitId",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = suitId
                };
        }

        /// <summary>
        /// Добавляет id "Источник"
        /// </summary>
        /// <param name="sourceId">id "Источник"</param>
        public static NpgsqlParameter AddSourceId(long sourceId)
        {
            // Same "_sourceid" name as AddHeatRegionId, declared Integer here. The long argument
            // has to fit the integer range, -2,147,483,648 to 2,147,483,647, for the value to be
            // sent.
            return new NpgsqlParameter
                {
                    ParameterName = "_sourceid",
                    NpgsqlDbType = NpgsqlDbType.Integer,
                    Value = sourceId
                };
        }

        /// <summary>
        /// Добавляет id Источника в параметр p_sourceid
        /// </summary>
        /// <param name="sourceId">id Источника</param>
        public static NpgsqlParameter AddPSourceId(long sourceId)
        {
            // Integer type with the "p_sourceid" name. It follows the same fitting rule as
            // AddSourceId for long values.
            return new NpgsqlParameter
                {
                    ParameterName = "p_sourceid",
                    NpgsqlDbType = NpgsqlDbType.Integer,
                    Value = sourceId
                };
        }

		/// <summary>
		/// Добавляет Условие в параметр p_condition
		/// </summary>
		/// <param name="condtion">Условие</param>
		public static NpgsqlParameter AddCondition(string condtion)
		{
		    // Varchar parameter "p_condition". The condition string is passed as a value, so its
		    // content is bound as data and not spliced into SQL text by this method.
		    return new NpgsqlParameter
		        {
		            ParameterName = "p_condition",
		            NpgsqlDbType = NpgsqlDbType.Varchar,
		            Value = condtion
		        };
		}

        /// <summary>
        /// Bigint id under "_debitContractId".
        /// </summary>
        public static NpgsqlParameter AddDebitContractId(long debitContractId)
        {
            return new NpgsqlParameter
            {
                ParameterName = "_debitContractId",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = debitContractId
            };
        }

        /// <summary>
        /// Добавляет множитель в параметры запроса
        /// </summary>
        /// <param name="multiplier">Значение</param>
        public static NpgsqlParameter AddMultiplier(long multiplier)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_multiplier",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = multiplier
                };
        }

		/// <summary>
		/// Добавляет уровень предупреждения в параметры запроса
		/// </summary>
		/// <param name="val">Значение</param>
		public static NpgsqlParameter AddWarningLevel(int val)
		{
		    return new NpgsqlParameter
		        {
		            ParameterName = "_warning_level",
		            NpgsqlDbType = NpgsqlDbType.Integer,
		            Value = val
		        };
		}

		/// <summary>
		/// Добавляет  признак "Исключать не подписанных интеграторов" в параметры запроса
		/// </summary>
		/// <param name="val">Значение</param>
		public static NpgsqlParameter AddExceptWithSignaturer(bool val)
		{
		    return new NpgsqlParameter
		        {
		            ParameterName = "_except_with_signature",
		            NpgsqlDbType = NpgsqlDbType.Boolean,
		            Value = val
		        };
		}

        /// <summary>
        /// Добавляет признак обработки лицевых счетов Теплоснабжения без затрат в параметры запроса
        /// </summary>
        /// <param name="val">Значение</param>
        public static NpgsqlParameter AddWithOffBalance(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_with_off_balance",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary>
        /// Добавляет признак "Подписан" к параметрам запроса
        /// </summary>
        /// <param name="val">признак</param>
        public static NpgsqlParameter AddIsSignature(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_signature",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary>
        /// Добавляет признак "Отображать только активные файлы" к параметрам запроса
        /// </summary>
        /// <param name="val">признак</param>
        public static NpgsqlParameter AddIsActive(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_isActive",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

		/// <summary>
		/// Добавляет признак "есть файлы начислений ОФД" к параметрам запроса
		/// </summary>
		/// <param name="val">признак</param>
		public static NpgsqlParameter AddIsImportOfd(bool val)
	    {
	        return new NpgsqlParameter
	            {
	                ParameterName = "_is_import_ofd",
	                NpgsqlDbType = NpgsqlDbType.Boolean,
	                Value = val
	            };
	    }

        /// <summary>
        /// Добавляет признак "есть файлы начислений из ГИС ГКХ" к параметрам запроса
        /// </summary>
        /// <param name="val">признак</param>
        public static NpgsqlParameter AddIsImportGisGkh(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_is_import_gis_gkh",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary> Добавить признак "Нужно отображать только лицевые счета Теплоснабжения без затрат" к параметрам запроса </summary>
        /// <param name="val"> признак </param>
		public static NpgsqlParameter AddIsNullOffbalance(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_is_null_offbalance",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

		/// <summary> Добавить признак интерактивного значения к параметрам запроса </summary>
		/// <param name="val"> признак интерактивногозначения </param>
		public static NpgsqlParameter AddInteractiveCounterValue(bool val)
		{
			return new NpgsqlParameter
				{
					ParameterName = "_isInteractive",
					NpgsqlDbType = NpgsqlDbType.Boolean,
					Value = val
				};
		}

        /// <summary> Добавить признак Boolean к параметрам запроса </summary>
        /// <param name="value">Boolean параметр</param>
        public static NpgsqlParameter AddBooleanValue(bool value)
        {
            // The name is the plain word "boolean" rather than an underscored argument name. It
            // matches the naming of the "bigint", "date" and "text" helpers below.
            return new NpgsqlParameter
                {
                    ParameterName = "boolean",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = value
                };
        }

		/// <summary> Добавить тип справочника  к параметрам запроса </summary>
		/// <param name="handbookId"> тип справочника</param>
		public static NpgsqlParameter AddDestinationId(long handbookId)
		{
			// The method is called AddDestinationId, but it binds the value under "handbook_id".
			// Callers look it up by that name.
			return new NpgsqlParameter
				{
					ParameterName = "handbook_id",
					NpgsqlDbType = NpgsqlDbType.Bigint,
					Value = handbookId
				};
		}

		/// <summary> NULL значение  к параметрам запроса </summary>
		public static NpgsqlParameter BigintNullValue
		{
			// Builds a new parameter on every read, so each command gets its own instance.
			// Changing one returned object never affects another caller.
			get
			{
				// Returns a typed NULL so the database can resolve the argument type even without
				// a value.
				return new NpgsqlParameter
					{
						ParameterName = "bigint",
						NpgsqlDbType = NpgsqlDbType.Bigint,
						Value = DBNull.Value
					};
			}
		}

		/// <summary> Добавить дату к параметрам запроса </summary>
		/// <param name="periodDate">дата периода</param>
		public static NpgsqlParameter AddDateValue(DateTime periodDate)
		{
			// Named "date", a generic name that AddDateValue and any other "date" parameter would
			// share within one command. Only the day part of periodDate is sent.
			return new NpgsqlParameter
				{
					ParameterName = "date",
					NpgsqlDbType = NpgsqlDbType.Date,
					Value = periodDate
				};
		}

		/// <summary> Добавить параметр типа "строка" к параметрам запроса </summary>
		/// <param name="text">текст</param>
		public static NpgsqlParameter AddTextValue(string text)
		{
			// Named "text", a generic name. Two calls on the same command produce two parameters
			// with the same name.
			return new NpgsqlParameter
				{
					ParameterName = "text",
					NpgsqlDbType = NpgsqlDbType.Text,
					Value = text
				};
		}

		/// <summary>
		/// Уникальный код
		/// </summary>
		public static NpgsqlParameter AddCodeText(string code)
		{
			return new NpgsqlParameter
				{
					ParameterName = "_code",
					NpgsqlDbType = NpgsqlDbType.Text,
					Value = code
				};
		}

        /// <summary>
        /// Добавить путь к файлу в параметры Пары
        /// </summary>
        /// <param name="filePath">Путь к файлу</param>
        public static NpgsqlParameter AddFilePath(string filePath)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_file_path",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = filePath
                };
        }
        /// <summary>
        /// Добавить имя файла в параметры запроса
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        public static NpgsqlParameter AddFileName(string fileName)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_filename",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = fileName
                };
        }
        /// <summary>
        /// Добавить в строке дату приложения файла
        /// </summary>
        /// <param name="val">дата приложения</param>
        public static NpgsqlParameter AddFileDate(DateTime val)
        {
            // Date only. The file's time of day is not sent.
            return new NpgsqlParameter
                {
                    ParameterName = "_filedate",
                    NpgsqlDbType = NpgsqlDbType.Date,
                    Value = val
                };
        }
        /// <summary>
        /// Добавить имя файла в параметры запроса
        /// </summary>
        /// <param name="fileToString">Имя файла</param>
        public static NpgsqlParameter AddFileToString(string fileToString)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_file_to_string",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = fileToString
                };
        }

		/// <summary> Добавить индекс строки к параметрам запроса </summary>
		/// <param name="rowIndex">индекс строки</param>
		public static NpgsqlParameter AddRowIndex(Int64 rowIndex)
		{
			// Integer typed, taking an Int64 row index. Indices above 2,147,483,647 do not fit.
			return new NpgsqlParameter
				{
					ParameterName = "_rowIndex",
					NpgsqlDbType = NpgsqlDbType.Integer,
					Value = rowIndex
				};
		}

	    /// <summary>
	    /// Integer-typed, taking a long. The same Int32 fitting rule as the other such helpers
	    /// applies.
	    /// </summary>
	    public static NpgsqlParameter AddPaymentOrderID(long id)
	    {
            // Integer typed, taking a long id. The same Int32 range limit applies.
            return new NpgsqlParameter
                {
                    ParameterName = "_payment_order_id",
                    NpgsqlDbType = NpgsqlDbType.Integer,
                    Value = id
                };
	    }

	    /// <summary>
	    /// Bigint-typed, holding the parameter object's Id.
	    /// </summary>
	    public static NpgsqlParameter AddAccountAdditionalParameter(AccountAdditionalParameter val)
	    {
	        // Sends val.Id. A null val throws.
	        return new NpgsqlParameter
	            {
	                ParameterName = "_account_additional_parameter_id",
	                NpgsqlDbType = NpgsqlDbType.Bigint,
	                Value = val.Id
	            };
	    }

        /// <summary>
        /// Добавляет количество месяцев, по которым не производилась регистрация в параметры запроса
        /// </summary>
        /// <param name="rowIndex">количество месяцев, по которым не производилась регистрация</param>
        public static NpgsqlParameter AddCountMonthNotReg(Int64 rowIndex)
        {
            // Integer type with an Int64 argument. Counts must stay within Int32.
            return new NpgsqlParameter
                {
                    ParameterName = "_count_month_not_reg",
                    NpgsqlDbType = NpgsqlDbType.Integer,
                    Value = rowIndex
                };
        }

		/// <summary>
		/// Добавляет количество месяцев_по которым не производилась регистрация, количество которых равно
		/// </summary>
		/// <param name="rowIndex">количество месяцев, по которым не производилась регистрация, количество которых равно</param>
		public static NpgsqlParameter AddCountMonthNotRegEqual(Int64 rowIndex)
		{
			// Integer type with an Int64 argument, following the same Int32 range rule as
			// AddCountMonthNotReg.
			return new NpgsqlParameter
				{
					ParameterName = "_count_month_not_reg_equal",
					NpgsqlDbType = NpgsqlDbType.Integer,
					Value = rowIndex
				};
		}

		/// <summary>
		/// Добавить множитель к таблице
		/// </summary>
		/// <param name="val">множитель</param>
		public static NpgsqlParameter AddRateText(string val)
		{
		    return new NpgsqlParameter
		        {
		            ParameterName = "_rate",
		            NpgsqlDbType = NpgsqlDbType.Text,
		            Value = val
		        };
		}

		/// <summary>
		/// Добавить тип к таблице
		/// </summary>
		/// <param name="val">тип</param>
		public static NpgsqlParameter AddTypeText(string val)
		{
			return new NpgsqlParameter
				{
					ParameterName = "_type",
					NpgsqlDbType = NpgsqlDbType.Text,
					Value = val
				};
		}


		/// <summary>
		/// Добавить тип судебного иска к таблице
		/// </summary>
		/// <param name="val">тип судебного иска</param>
		public static NpgsqlParameter AddSuitTypeText(string val)
		{
			// Same name and type as AddSuitType, so only one of them belongs on a command.
			return new NpgsqlParameter
			{
				ParameterName = "_suit_type",
				NpgsqlDbType = NpgsqlDbType.Text,
				Value = val
			};
		}

		/// <summary>
		/// Добавить итоговую строку к параметрам запроса
		/// </summary>
		/// <param name="val">порядковый номер</param>
		public static NpgsqlParameter AddOrdinalNumberText(string val)
		{
			return new NpgsqlParameter
				{
					ParameterName = "_ordinal_number",
					NpgsqlDbType = NpgsqlDbType.Text,
					Value = val
				};
		}

		/// <summary>
		/// Добавляет количество колонок в параметры запроса
		/// </summary>
		/// <param name="val">количество колонок</param>
		public static NpgsqlParameter AddColumnCount(Int32 val)
		{
			// Integer column count, not range-checked here.
			return new NpgsqlParameter
				{
					ParameterName = "_column_count",
					NpgsqlDbType = NpgsqlDbType.Integer,
					Value = val
				};
		}

	    #region   [ Импорт начислений ] Услуга,поставщик,организация,подразделение,партнер
        /// <summary>
        /// "Код-1с услуги"
        /// </summary>
        public static NpgsqlParameter AddImportServiceCode(string val)
        {
            // Import helpers in this region all bind raw text. Values from the imported file are
            // not trimmed or validated here.
            return new NpgsqlParameter
                {
                    ParameterName = "_service_code",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }
        /// <summary>
        /// "Ед.изм-тариф(ная единица) по умолчанию"
        /// </summary>
        public static NpgsqlParameter AddImportServiceUnit(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_service_unit",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }
        /// <summary>
        /// "НДС облагается(Есть услуги,для которых НДС не рассчитывается)"
        /// </summary>
        public static NpgsqlParameter AddImportServiceVat(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_service_vat",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }
        /// <summary>
        /// "С1с группа ХО"
        /// </summary>
        public static NpgsqlParameter AddImportServiceGroup(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_service1c_group",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }

	    /// <summary>
	    /// "Код-1с л.с."
	    /// </summary>
	    public static NpgsqlParameter AddImportLchet(string val)
	    {
	        return new NpgsqlParameter
	            {
	                ParameterName = "_lchet",
	                NpgsqlDbType = NpgsqlDbType.Text,
	                Value = val
	            };
	    }
	    /// <summary>
	    /// "Наименование услуги на русском"
	    /// </summary>
	    public static NpgsqlParameter AddImportServiceName(string val)
	    {
	        return new NpgsqlParameter
	            {
	                ParameterName = "_service_name",
	                NpgsqlDbType = NpgsqlDbType.Text,
	                Value = val
	            };
	    }

	    /// <summary>
	    /// "Место"
	    /// </summary>
	    public static NpgsqlParameter AddImportPlace(string val)
	    {
	        return new NpgsqlParameter
	            {
	                ParameterName = "_place",
	                NpgsqlDbType = NpgsqlDbType.Text,
	                Value = val
	            };
	    }
		/// <summary>
		/// "Название улицы"
		/// </summary>
    	public static NpgsqlParameter AddImportStreet(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_street",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }
	    /// <summary>
	    /// "Номер Дома"
	    /// </summary>
    	public static NpgsqlParameter AddImportHouse(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_house",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }
	    /// <summary>
	    /// "Номер корпуса"
	    /// </summary>
    	public static NpgsqlParameter AddImportCorpus(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_corpus",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };

        }
	    /// <summary>
	    /// "Номер квартиры"
	    /// </summary>
    	public static NpgsqlParameter AddImportFlat(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_flat",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }
	    /// <summary>
	    /// "Номер комнаты"
	    /// </summary>
    	public static NpgsqlParameter AddImportRoom(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_room",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }

	    /// <summary>
	    /// "Код-1с ПКУ"
	    /// </summary>
    	public static NpgsqlParameter AddImportPku(string val)
        {
            // Same text binding as the other import fields, written on one line.
            return new NpgsqlParameter {ParameterName = "_pku", NpgsqlDbType = NpgsqlDbType.Text, Value = val};
        }
	    /// <summary>
	    /// "Код района площади улицы"
	    /// </summary>
    	public static NpgsqlParameter AddImportKodterotde(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_kodterotde",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }

    	/// <summary>
    	/// Import organization name as text.
    	/// </summary>
    	public static NpgsqlParameter AddImportOrganizationName(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_organization_name",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }
    	/// <summary>
    	/// Import organization code as text.
    	/// </summary>
    	public static NpgsqlParameter AddImportOrganizationCode(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_organization_code",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }

    	/// <summary>
    	/// Import subdivision name as text.
    	/// </summary>
    	public static NpgsqlParameter AddImportSubdivisionName(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_subdivision_name",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }
    	/// <summary>
    	/// Import subdivision code as text.
    	/// </summary>
    	public static NpgsqlParameter AddImportSubdivisionCode(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_subdivision_code",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }

    	public static NpgsqlParameter AddImportPartnerName(string val)
        {
            // Same name as AddPartnerName. Use one or the other per command.
            return new NpgsqlParameter
                {
                    ParameterName = "_partner_name",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }
    	/// <summary>
    	/// Import partner code as text.
    	/// </summary>
    	public static NpgsqlParameter AddImportPartnerCode(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_partner_code",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }

    	/// <summary>
    	/// Import contract name as text.
    	/// </summary>
    	public static NpgsqlParameter AddImportContractName(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_contract_name",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }
    	/// <summary>
    	/// Import contract code as text.
    	/// </summary>
    	public static NpgsqlParameter AddImportContractCode(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_contract_code",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }

        #endregion

        /// <summary>
        /// Добавляет название базы данных в параметры запроса
        /// </summary>
        /// <param name="databaseName">название базы данных</param>
        public static NpgsqlParameter AddDatabaseName(string databaseName)
        {
            // The database name is bound as a text value, not inserted into SQL.
            return new NpgsqlParameter
                {
                    ParameterName = "_database_name",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = databaseName
                };
        }

        /// <summary>
        /// Добавляет название отчета в параметры запроса
        /// </summary>
        /// <param name="name">название отчета</param>
        public static NpgsqlParameter AddReportName(string name)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_report_Name",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = name
                };
        }

        /// <summary>
        /// Добавить признак фильтрации услуг по группе параметров к параметрам запроса
        /// </summary>
        public static NpgsqlParameter AddFilterByParametersGroup(bool val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_filterByParametersGroup",
                    NpgsqlDbType = NpgsqlDbType.Boolean,
                    Value = val
                };
        }

        /// <summary>
        /// Добавляет параметр по количест дней в параметры запроса
        /// </summary>
        /// <param name="daysQuantity">количество дней в параметры запроса</param>
        public static NpgsqlParameter AddDaysQuantity(Int32 daysQuantity)
        {
            // Integer day count, sent as given, including zero or negative values.
            return new NpgsqlParameter
                {
                    ParameterName = "_days_quantity",
                    NpgsqlDbType = NpgsqlDbType.Integer,
                    Value = daysQuantity
                };
        }
		
		/// <summary>
		/// Добавляет структуру функции в параметры запроса
		/// </summary>
		/// <param name="functionStructure">структура функции</param>
		public static NpgsqlParameter AddFunctionStructure(string functionStructure)
		{
			// The function structure string is sent as a text value, with no parsing in C#.
			return new NpgsqlParameter
			{
				ParameterName = "_function_structure",
				NpgsqlDbType = NpgsqlDbType.Text,
				Value = functionStructure
			};
		}

		/// <summary> Добавить параметр использования headers для колонок таблицы в отчетах к параметрам запроса </summary>
		/// <param name="useHeaders">параметр использования headers для колонок таблицы в отчетах</param>
		public static NpgsqlParameter AddUseHeaders(bool useHeaders)
	    {
			return new NpgsqlParameter
			{
				ParameterName = "_use_headers",
				NpgsqlDbType = NpgsqlDbType.Boolean,
				Value = useHeaders
			};
	    }

		/// <summary> Добавить параметр типа "Массив строк" к параметрам запроса </summary>
		/// <param name="data"> массив объектов </param>
		public static NpgsqlParameter AddStringArray(string[] data)
	    {
			// "_data" is also the name used by AddBooleanArray and AddLongArray. Each command can
			// carry only one "_data" array.
			return new NpgsqlParameter
			{
				ParameterName = "_data",
				NpgsqlDbType = NpgsqlDbType.Array | NpgsqlDbType.Text,
				Value = data
			};
	    }

		/// <summary> Добавить параметр типа "Массив booleen" к параметрам запроса </summary>
		/// <param name="data"> массив объектов </param>
		public static NpgsqlParameter AddBooleanArray(bool[] data)
	    {
			// Boolean array under the shared "_data" name. An empty array sends an empty
			// boolean[].
			return new NpgsqlParameter
			{
				ParameterName = "_data",
				NpgsqlDbType = NpgsqlDbType.Array | NpgsqlDbType.Boolean,
				Value = data
			};
	    }

		/// <summary>
		/// Добавить параметр типа "Массив long" к параметрам запроса
		/// </summary>
		/// <param name="data"> массив long</param>
		public static NpgsqlParameter AddLongArray(long[] data)
	    {
			// bigint[] under the shared "_data" name. Compare AddBigintArray, which lets the
			// caller pick the name.
			return new NpgsqlParameter
			{
				ParameterName = "_data",
				NpgsqlDbType = NpgsqlDbType.Array | NpgsqlDbType.Bigint,
				Value = data
			};
	    }

        /// <summary>
        /// Добавить групповое основание к параметрам запроса
        /// </summary>
        /// <param name="val">групповое основание</param>
        public static NpgsqlParameter AddGroupType(string val)
        {
            return new NpgsqlParameter
                {
                    ParameterName = "_group_type",
                    NpgsqlDbType = NpgsqlDbType.Text,
                    Value = val
                };
        }

        #region "Array"
        /// <summary> Добавить параметр типа "Массив int64" к параметрам запроса </summary>
        /// <param name="data"> массив объектов </param>
        /// <param name="columnName"> имя столбца</param>
        public static NpgsqlParameter AddBigintArray(long[] data, string columnName = "_long_parameter_array")
        {
            // columnName defaults to "_long_parameter_array". Passing another name lets several
            // bigint arrays go on one command without clashing.
            return new NpgsqlParameter
            {
                ParameterName = columnName,
                NpgsqlDbType = GetArrayType(NpgsqlDbType.Bigint),
                Value = data
            };
        }

        /// <summary>
        /// Добавить параметр типа "Массив decimal" к параметрам запроса
        /// </summary>
        /// <param name="data"> массив объектов </param>
        /// <param name="columnName"> имя столбца</param>
        public static NpgsqlParameter AddNumericArray(decimal[] data, string columnName = "_decimal_parameter_array")
	    {
            // numeric[] with a caller-chosen name, defaulting to "_decimal_parameter_array".
            // decimal elements are sent as they are, with no rounding.
            return new NpgsqlParameter
            {
                ParameterName = columnName,
                NpgsqlDbType = GetArrayType(NpgsqlDbType.Numeric),
                Value = data
            };
	    }

        /// <summary>
        /// Добавить параметр типа "Массив string" к параметрам запроса
        /// </summary>
        /// <param name="data"> массив объектов </param>
        /// <param name="columnName"> имя столбца</param>
        public static NpgsqlParameter AddTextArray(string[] data, string columnName = "_text_parameter_array")
	    {
            // text[] with a caller-chosen name, defaulting to "_text_parameter_array". It has the
            // same element type as AddStringArray but a different default name.
            return new NpgsqlParameter
            {
                ParameterName = columnName,
                NpgsqlDbType = GetArrayType(NpgsqlDbType.Text),
                Value = data
            };
        }
        #endregion

    }
}
