using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
	/// <summary>
	/// Иск (судебный приказ)
	/// </summary>
	public class Suit
	{
		/// <summary>
		/// ID иска
		/// </summary>
		public long SuitId { get; set; }

		/// <summary>
		/// ID лицевого счета
		/// </summary>
		public long AccountId { get; set; }

		/// <summary>
		/// ID служебной группы
		/// </summary>
		public long ServiceGroupId { get; set; }

		/// <summary>
		/// Служебная группа объекта учета является полем внутри ЛС
		/// </summary>
		public string ServiceGroupName { get; set; }

		/// <summary>
		/// № (ID) иска
		/// </summary>
		public string Number { get; set; }

		/// <summary>
		/// Полный адрес (прибавляем основной дом № дом буква к улице)
		/// </summary>
		public string Address { get; set; }

		/// <summary>
		/// ФИО
		/// </summary>
		public string Fio { get; set; }

		/// <summary>
		/// Длительность задолженности
		/// </summary>
		public int DebtMonthCount { get; set; }

		/// <summary>
		/// Ссылка на судебный участок
		/// </summary>
		public long CourtDepartmentId { get; set; }

		/// <summary>
		/// Задолженность c
		/// </summary>
		public DateTime PaymentPeriodStart { get; set; }

		/// <summary>
		/// Задолженность по
		/// </summary>
		public DateTime PaymentPeriodEnd { get; set; }
		
		/// <summary>
		/// Период первичной регистрации задолженности c
		/// </summary>
		public DateTime FirstPaymentPeriodStart { get; set; }

		/// <summary>
		/// Период первичной регистрации задолженности по
		/// </summary>
		public DateTime FirstPaymentPeriodEnd { get; set; }

		/// <summary>
		/// Сумма по долгу
		/// </summary>
		public decimal DebtSum { get; set; }

		/// <summary>
		/// Отопление
		/// </summary>
		public decimal HeatingDebt { get; set; }

		/// <summary>
		/// ГВС
		/// </summary>
		public decimal HotWaterDebt { get; set; }

		/// <summary>
		/// Сумма госпошлины
		/// </summary>
		public decimal DutySum { get; set; }

		/// <summary>
		/// Сумма пени
		/// </summary>
		public decimal Penalty { get; set; }

		/// <summary>
		/// Сумма долга того, что начислено за предыдущий период
		/// </summary>
		public decimal FirstDebtSum { get; set; }

		/// <summary>
		/// Сумма пошлины того, что начислено за предыдущий период
		/// </summary>
		public decimal FirstDutySum { get; set; }

		/// <summary>
		/// Сумма пени того, что начислено за предыдущий период
		/// </summary>
		public decimal FirstPenalty { get; set; }

		/// <summary>
		/// Задолженность по иску
		/// </summary>
		public decimal Balance { get; set; }

		/// <summary>
		/// Остаток по госпошлине
		/// </summary>
		public decimal duty_balance { get; set; }

		/// <summary>
		/// Остаток по пени
		/// </summary>
		public decimal penalty_balance { get; set; }

		/// <summary>
		/// Госпошлина уплачена
		/// </summary>
		public bool IsDutyPaid { get; set; }

		/// <summary>
		/// Погашенная часть в рублях
		/// </summary>
		public decimal paidAmount { get; set; }

		/// <summary>
		/// Погашенная часть пошлины
		/// </summary>
		public decimal paidAmountDuty { get; set; }

		/// <summary>
		/// Погашенная часть пени
		/// </summary>
		public decimal paidAmountPenalty { get; set; }

		/// <summary>
		/// Номер иска
		/// </summary>
		public string SuitNumber { get; set; }

		/// <summary>
		/// Номер дела
		/// </summary>
		public string NumberCaseCourt { get; set; }

		/// <summary>
		/// Полная сумма иска
		/// </summary>
		public decimal FullSuitAmount { get { return DebtSum + Penalty + DutySum; } }

		/// <summary>
		/// Состояние иска
		/// </summary>
		public long SuitStateId { get; set; }

		/// <summary>
		/// Название состояния иска
		/// </summary>
		public string SuitState { get; set; }

		/// <summary>
		/// Общая площадь по иску
		/// </summary>
		public decimal Square { get; set; }

		/// <summary>
		/// Примечание
		/// </summary>
		public string Comments { get; set; }

		/// <summary>
		/// Иск создан
		/// </summary>
		public DateTime CreatedDate { get; set; }

		/// <summary>
		/// Пользователь, создавший иск
		/// </summary>
		public string CreatedBy { get; set; }

		/// <summary>
		/// Оплачено по иску при создании
		/// </summary>
		public decimal? StartPaidAmount { get; set; }

		/// <summary>
		/// является ли старым делом (сформированным до 2011 года)
		/// </summary>
		public bool IsOldSuit { get; set; }

		/// <summary>
		/// С какой даты сканировать платежи
		/// </summary>
		public DateTime ScanPaymentsFromDate { get; set; }

		/// <summary>
		/// является ли новым делом (созданным после 2011 года)
		/// </summary>
		public bool IsNewSuit { get { return !IsOldSuit; } set { IsOldSuit = !value; } }

		
		/// <summary>
		/// Числитель
		/// </summary>
		public int Numerator { get;set; }

		/// <summary>
		/// Знаменатель
		/// </summary>
		public int Denominator { get; set; }

		/// <summary>
		/// Id судебного приказа, из которого был сформирован этот иск
		/// </summary>
		public long FromWritStatementId { get; set; }

		/// <summary>
		/// Shablon dokumenta, sgenerivannogo programmnim obespeceniem
		/// </summary>
		public long DeclarativeTemplate { get; set; }

		/// <summary>
		/// Shablon posluzjnogo dokumenta v sud
		/// </summary>
		public long PetitionaryTemplate { get; set; }

		/// <summary>
		/// Shablon prilojeniya bez iskushemix dokumentov
		/// </summary>
		public long AttachTemplate { get; set; }

		/// <summary>
		/// Тип иска
		/// </summary>
		public ESuitType suitType
		{
			get
			{
				// The default covers any unrecognised stored value.
				ESuitType result = ESuitType.estSuitUnknown;
				// Maps the stored string to the enum. Only the two constants below are recognised;
				// any other value, including the null the backing field holds before SuitType is
				// first set, yields estSuitUnknown.
				switch (_suitType)
				{
					case SuitTypeSuitStatement:
						result = ESuitType.estPleaStatement;
						break;
					case SuitTypeWritStatement:
						result = ESuitType.estWritStatement;
						break;
					default:
						break;
				}
				return result;
			}
		}
		/// <summary>
		/// Тип иска
		/// </summary>
		public string SuitType 
		{ 
			get { return _suitType; }
			set
			{
				// Exact, case-sensitive comparison against the two constants. The setter is the
				// only place _suitType is assigned, so once set, the field only ever holds one of
				// them.
				if (value == SuitTypeSuitStatement || value == SuitTypeWritStatement)
				{
					_suitType = value;
				}
				else
				{
					// A value that is not one of the constants is rejected and the field keeps its
					// previous value. A null passed here also fails both comparisons and ends up
					// here. Note that the text is passed as the paramName argument of
					// ArgumentOutOfRangeException, not as the message.
					throw new ArgumentOutOfRangeException(
						String.Format(
							"Значение {0} не относится к разрешенным значениям для поля \"Тип иска\"",
							value));
				}
			}
		}

		/// <summary>
		/// Описание типа иска
		/// </summary>
		public string SuitTypeDescription
		{
			get
			{
				// Anything other than SuitTypeSuitStatement is described as a court order. This
				// includes a SuitType that was never set, so an unset suit reads as "судебный
				// приказ" here, while suitType above reports it as estSuitUnknown.
				return (SuitType == SuitTypeSuitStatement)?
					"исковое заявление"
					: "судебный приказ";
			}
		}

		/// <summary>
		/// Можно выполнять проверку пересечений с периодом других дел
		/// (да, только если период не менялся)
		/// </summary>
		public bool CanCheckOverlaps = true;

		/// <summary>
		/// Ответчики привязаны к иску
		/// </summary>
		public bool DefendantsIsAssigned { get; set; }

		/// <summary>
		/// Output is for diagnostics. It includes the debtor's name, account id, debt and period,
		/// and leaves out duty and penalty.
		/// </summary>
		public override string ToString()
		{
			// The doubled braces produce literal { and } in the output. The amount always has two
			// decimals, so a debt of 1234.5 prints as 1234.50. The dates use the current culture's
			// short date format.
			return String.Format(
				"Suit {{ФИО={0}, account_id={1}, amount={2}, period={3} - {4}}}",
				Fio, AccountId, DebtSum.ToString("0.00"), PaymentPeriodStart.ToShortDateString(), PaymentPeriodEnd.ToShortDateString());
		}

		#region Constants
		/// <summary>
		/// These strings are the only values SuitType accepts. They are compared as stored values,
		/// so changing their text changes which incoming values are accepted.
		/// </summary>
		public const string SuitTypeSuitStatement = "suit statement";
		public const string SuitTypeWritStatement = "writ statement";
		#endregion

		#region Private variables
		/// <summary>
		/// Starts as null. It stays null until SuitType is assigned, because the class has no
		/// constructor that sets it.
		/// </summary>
		private string _suitType;

		#endregion
	}

	/// <summary>
	/// Судебное дело
	/// </summary>
	public class SSuit
	{		
		/// <summary>
		/// ID иска
		/// </summary>
		public long suit_id { get; set; }
		
		/// <summary>
		/// ID лицевого счета
		/// </summary>
		public long account_id { get; set; }

		/// <summary>
		/// № л/с
		/// </summary>
		public string acc_number { get; set; }

		/// <summary>
		/// Дата формирования судебного дела
		/// </summary>
		public DateTime create_date { get; set; }

		/// <summary>
		/// ID судебного участка
		/// </summary>
		public long court_id { get; set; }

		/// <summary>
		/// № судебного участка
		/// </summary>
		public string court_number { get; set; }

		/// <summary>
		/// № судебного заявления
		/// </summary>
		public string writ_number { get; set; }

		/// <summary>
		/// ФИО должника
		/// </summary>
		public string suit_fio { get; set; }

		/// <summary>
		/// Адрес должника
		/// </summary>
		public string suit_address { get; set; }

		/// <summary>
		/// Тип документа
		/// </summary>
		public string suit_type { get; set; }

		/// <summary>
		/// Состояние дела
		/// </summary>
		public string suit_state { get; set; }

		/// <summary>
		/// Дата начала задолженности
		/// </summary>
		public DateTime suit_begin { get; set; }

		/// <summary>
		/// Дата конца задолженности
		/// </summary>
		public DateTime suit_end { get; set; }

		/// <summary>
		/// Является ли старым документом
		/// </summary>
		public bool suit_is_old { get; set; }

		/// <summary>
		/// Долг
		/// </summary>
		public decimal suit_debt { get; set; }

		/// <summary>
		/// Госпошлина 
		/// </summary>
		public decimal suit_duty { get; set; }

		/// <summary>
		/// Пеня 
		/// </summary>
		public decimal suit_penalty { get; set; }

		/// <summary>
		/// Числитель
		/// </summary>
		public int numerator { get; set; }

		/// <summary>
		/// Знаменатель
		/// </summary>
		public int denominator { get; set; }

	}

	/// <summary>
	/// Writ of execution
	/// </summary>
	public class WSuit
	{
		/// <summary>
		/// ID иска
		/// </summary>
		public long suit_id { get; set; }

		/// <summary>
		/// ID лицевого счета
		/// </summary>
		public long account_id { get; set; }

		/// <summary>
		/// ФИО должника
		/// </summary>
		public string suit_fio { get; set; }

		/// <summary>
		/// Initialised to an empty string, so the address reads as "" rather than null until it is
		/// assigned.
		/// </summary>
		private string _suit_address_str = String.Empty;

		/// <summary>
		/// Адрес должника
		/// </summary>
		public string suit_address_str
		{
			get { return _suit_address_str; }
			set { _suit_address_str = value; }
		}

		/// <summary>
		/// № исполнительного документа (в случае формирования судебного дела - № исполнительного документа)
		/// </summary>
		public string writ_number { get; set; }

		/// <summary>
		/// Дата вынесения судебного решения
		/// </summary>
		public DateTime suit_date_decision { get; set; }

		/// <summary>
		/// Дата начала задолженности
		/// </summary>
		public DateTime suit_period_start { get; set; }

		/// <summary>
		/// Дата конца задолженности
		/// </summary>
		public DateTime suit_period_end { get; set; }

		/// <summary>
		/// Длительность задолженности
		/// </summary>
		public int suit_debt_month_count { get; set; }

		/// <summary>
		/// Сумма иска
		/// </summary>
		public decimal suit_sum { get; set; }

		/// <summary>
		/// Сумма долга
		/// </summary>
		public decimal suit_debt_sum { get; set; }

		/// <summary>
		/// Сумма госпошлины
		/// </summary>
		public decimal suit_duty_sum { get; set; }

		/// <summary>
		/// Сумма пени
		/// </summary>
		public decimal suit_penalty_sum { get; set; }

		/// <summary>
		/// Остаток
		/// </summary>
		public decimal suit_balance { get; set; }

		/// <summary>
		/// Остаток долга
		/// </summary>
		public decimal suit_debt_balance { get; set; }

		/// <summary>
		/// Остаток госпошлины
		/// </summary>
		public decimal suit_duty_balance { get; set; }

		/// <summary>
		/// Остаток пени
		/// </summary>
		public decimal suit_penalty_balance { get; set; }

		/// <summary>
		/// Тип иска
		/// </summary>
		public string suit_type { get; set; }

		/// <summary>
		/// Состояние иска
		/// </summary>
		public string suit_state { get; set; }

		/// <summary>
		/// Является ли старым иском
		/// </summary>
		public bool suit_is_old { get; set; }

		/// <summary>
		/// Текущий комментарий к иску
		/// </summary>
		public string suit_commentary_current { get; set; }

		/// <summary>
		/// Комментарий к иску
		/// </summary>
		public string suit_commentary
		{
			get
			{
				// The fallback is used only when the current comment equals the empty string
				// exactly. For example, with suit_id 42 and an empty comment, this returns "ID
				// иска (42)". Any other value is returned unchanged.
				return (suit_commentary_current != "") ? suit_commentary_current : String.Format("ID иска ({0})", suit_id);
			}
		}

		/// <summary>
		/// Числитель
		/// </summary>
		public int numerator { get; set; }

		/// <summary>
		/// Знаменатель
		/// </summary>
		public int denominator { get; set; }
	}

	/// <summary>
	/// Простенький класс для лицевого счета
	/// для отображения на форме выбора лс для предварительного возбуждения дела
	/// </summary>
	public class SmallAccount
	{
		public long account_id { get; set; }
		public string imported_number { get; set; }
		public string fullnumber_formatted { get; set; }
		public string account_fio { get; set; }
		public bool is_closed { get; set; }
		public DateTime opened { get; set; }
		public DateTime closed { get; set; }

		/// <summary>
		/// Получает значения свойств из объекта
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		public static SmallAccount GetFromDataRow(System.Data.DataRow row)
		{
			// Each column is unboxed with a direct cast. The row must contain every named column
			// with exactly these CLR types: bigint to long, bit to bool, and so on. A DBNull value
			// or a different numeric type throws InvalidCastException. A missing column throws
			// ArgumentException. Because "closed" is cast to DateTime, the row must carry a date
			// even for an open account.
			return new SmallAccount
				{
					account_id = (long)row["account_id"],
					imported_number = (string)row["imported_number"],
					fullnumber_formatted = (string)row["fullnumber_formatted"],
					account_fio = (string)row["account_fio"],
					is_closed = (bool)row["is_closed"],
					opened = (DateTime)row["opened"],
					closed = (DateTime)row["closed"]
				};
		}
	}

	/// <summary>
	/// Информация о судебном приказе, который мигрируется в иск
	/// </summary>
	public class SCInfo
	{
		/// <summary>
		/// ID судебного приказа
		/// </summary>
		public long suit_id { get; set; }

		/// <summary>
		/// Номер дела (номер основного документа)
		/// </summary>
		public string number_case_court{ get; set; }

		/// <summary>
		/// Подготовлен
		/// </summary>
		public DateTime date_of_decision { get; set; }

		/// <summary>
		/// Зарегистрирован у мирового судьи
		/// </summary>
		public DateTime date_of_decision_receipt { get; set; }

		/// <summary>
		/// Решение от
		/// </summary>
		public string court_decision { get; set; }

		/// <summary>
		/// Задолженность c
		/// </summary>
		public DateTime period_start { get; set; }

		/// <summary>
		/// Задолженность по
		/// </summary>
		public DateTime period_end { get; set; }

		/// <summary>
		/// Сумма долга
		/// </summary>
		public decimal debt { get; set; }

		/// <summary>
		/// Сумма пени
		/// </summary>
		public decimal penalty { get; set; }

		/// <summary>
		/// Сумма госпошлины
		/// </summary>
		public decimal duty { get; set; }

		/// <summary>
		/// Числитель
		/// </summary>
		public int numerator { get; set; }

		/// <summary>
		/// Знаменатель
		/// </summary>
		public int denominator { get; set; }

		/// <summary>
		/// Получает значения свойств из объекта
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		public static SCInfo GetFromDataRow(System.Data.DataRow row)
		{
			// Same rule as the other loaders: every column must be present, non-null and of the
			// exact type. numerator and denominator must arrive as int, not as smallint or bigint.
			// debt, penalty and duty must arrive as decimal, not double. Otherwise the unboxing
			// cast throws.
			return new SCInfo
				{
					suit_id = (long)row["suit_id"],
					number_case_court = (string)row["number_case_court"],
					date_of_decision = (DateTime)row["date_of_decision"],
					date_of_decision_receipt = (DateTime)row["date_of_decision_receipt"],
					court_decision = (string)row["court_decision"],
					period_start = (DateTime)row["period_start"],
					period_end = (DateTime)row["period_end"],
					debt = (decimal)row["debt"],
					penalty = (decimal)row["penalty"],
					duty = (decimal)row["duty"],
					numerator = (int)row["numerator"],
					denominator = (int)row["denominator"]
				};
		}
	}

	/// <summary>
	/// Информация об исполнительном листе
	/// </summary>
	public class SOInfo
	{
		/// <summary>
		/// ID судебного приказа
		/// </summary>
		public long suit_id { get; set; }

		/// <summary>
		/// Дата последней модификации
		/// </summary>
		public DateTime last_modify_date { get; set; }

		/// <summary>
		/// Кем последний раз изменень документ
		/// </summary>
		public string who_last_modify { get; set; }

		/// <summary>
		/// № исполнительного документа
		/// </summary>
		public string writ_of_execution_number { get; set; }

		/// <summary>
		/// Комментарий
		/// </summary>
		public string suit_comment { get; set; }

		/// <summary>
		/// Договор №
		/// </summary>
		public string contract_document { get; set; }

		/// <summary>
		/// Получает значения свойств из объекта
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		public static SOInfo GetFromDataRow(System.Data.DataRow row)
		{
			// Every column is required and must be non-null. For example, a NULL suit_comment or
			// contract_document in the row makes the string cast throw, because DBNull cannot be
			// cast to string.
			return new SOInfo
				{
					suit_id = (long)row["suit_id"],
					last_modify_date = (DateTime)row["last_modify_date"],
					who_last_modify = (string)row["who_last_modify"],
					writ_of_execution_number = (string)row["writ_of_execution_number"],
					suit_comment = (string)row["suit_comment"],
					contract_document = (string)row["contract_document"],
				};
		}
	}

	/// <summary>
	/// данные о свойствах дела (в том числе и полях рассмотренных в справочнике)
	/// </summary>
	public class SuitAttribute
	{
		/// <summary>
		/// внутренний id свойства
		/// </summary>
		public long Id { get; set; }
		
		/// <summary>
		/// внешний id свойства
		/// </summary>
		public string StrId { get; set; }
		
		/// <summary>
		/// Имя свойства
		/// </summary>
		public string Title { get; set; }
		
		/// <summary>
		/// Тип свойства
		/// </summary>
		public AttributeTypes Type { get; set; }
		
		/// <summary>
		/// Значение свойства
		/// </summary>
		public string Value { get; set; }

		/// <summary>
		/// id записи в справочнике
		/// </summary>
		public long HandbookId { get; set; }

		/// <summary>
		/// свойство скрыто
		/// </summary>
		public bool IsHidden { get; set; }

		/// <summary>
		/// свойство является полем дела в справочнике исков
		/// </summary>
		public bool IsSuitPriceItem { get; set; }
	}

	/// <summary>
	/// временной отрезок в периоде возникновения задолженности дела
	/// </summary>
	public class SuitDebtPeriod
	{
		/// <summary>
		/// Id записи
		/// </summary>
		public long Id { get; set; }
		
		/// <summary>
		/// id дела
		/// </summary>
		public long SuitId { get; set; }
		
		/// <summary>
		/// дата начала диапазона
		/// </summary>
		public DateTime StartDate  { get; set; }

		/// <summary>
		/// дата конца диапазона
		/// </summary>
		public DateTime EndDate { get; set; }

		/// <summary>
		/// задолженность за данный диапазон
		/// </summary>
		public decimal Debt { get; set; }
	}

	/// <summary>
	/// параметры фильтра исков
	/// </summary>
	public class SuitFilter
	{
		/// <summary>
		/// минимальное колличество месяцев по задолженности
		/// </summary>
		public int MinDebtMonthCount { get; set; }

		/// <summary>
		/// минимальная сумма задолженности
		/// </summary>
		public decimal MinDebtSum { get; set; }

		/// <summary>
		/// id состояния иска
		/// </summary>
		public long SuitStateId { get; set; }

		/// <summary>
		/// адрес,по которому подбираютя иски
		/// </summary>
		public string Address { get; set; }

		/// <summary>
		/// id формы собственности
		/// </summary>
		public int OwnershipTypeId { get; set; }

		/// <summary>
		/// начало периода задолженности
		/// </summary>
		public DateTime DateStart { get; set; }

		/// <summary>
		/// конец периода задолженности
		/// </summary>
		public DateTime DateEnd{ get; set; }

		/// <summary>
		/// id дела
		/// </summary>
		public long SuitId { get; set; }

		/// <summary>
		/// id Источника
		/// </summary>
		public long SourceId { get; set; }
	}

	/// <summary>
	/// параметры отчета по работе с исками в разрезе адресных групп 
	/// </summary>
	public class SuitWorkReportAddressGroup
	{
		#region Constructor(s)
		/// <summary>
		/// Defaults describe a report by heat region with no particular region chosen. -1 is used
		/// for the region id, and an empty string for the address group, so Filter below can always
		/// be formatted without null handling.
		/// </summary>
		public SuitWorkReportAddressGroup()
		{
			ReportType = SuitWorkReportType.srtHeatRegion;
			HeatRegionId = -1;
			AddressGroup = String.Empty;
		}
		#endregion

		/// <summary>
		/// тип отчета
		/// </summary>
		public SuitWorkReportType ReportType { get; set; }

		/// <summary>
		/// id тепло-района
		/// </summary>
		public long HeatRegionId { get; set; }

		/// <summary>
		/// адресная группа
		/// </summary>
		public string AddressGroup { get; set; }

		/// <summary>
		/// текствое описание параметров фильтра
		/// </summary>
		public string Filter
		{
			// Computed on every read from the current property values and never cached.
			get 
			{
				// Builds a filter string with "~" as the separator between pairs. The report type
				// is written as its integer value, not its name. For example, a report type whose
				// enum value is 0, with region 5 and group "A", gives "_type = 0~ _heat_region_id
				// = 5~ _address = A". With the constructor defaults, the id part reads
				// "_heat_region_id = -1" and the address is empty. A "~" inside AddressGroup is
				// not escaped, so it would appear as an extra separator.
				return String.Format("_type = {0}~ _heat_region_id = {1}~ _address = {2}",
					(int)ReportType, HeatRegionId, AddressGroup);
			}
		}
	}
}
