using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Design;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
	/// <summary>
	/// Список услуг
	/// </summary>
	public sealed class Service : BusinessObject
	{
		/// <summary>
		/// Наименование пени.
		/// </summary>
		public static string PenaltyName = "Пеня";

		/// <summary>
		/// Наименование пошлины.
		/// </summary>
		public static string DutyName = "Судебные расходы"; 

		#region Конструкторы

		/// <summary>
		/// Создает новый экземпляр объекта.
		/// </summary>
		public Service() : this(-1) {}

		/// <summary>
		/// Создает экземпляр объекта с указанным идентификатором.
		/// </summary>
		/// <param name="serviceId">Идентификатор услуги.</param>
		public Service(long serviceId)
		{
			// Strings start empty rather than null.
			QuantityFromServiceId = -1;
			UnitId = -1;
			Name = string.Empty;
			Id = serviceId;
			Content = Content.OnlyId;
			SbCode = string.Empty;
			SbCode2013 = string.Empty;
			PbCode = string.Empty;
			ServiceUnit = string.Empty;
			QuotaUnit = string.Empty;
			RateUnit = string.Empty;
		}

		/// <summary>
		/// Создает новый экземпляр объекта.
		/// </summary>
		/// <param name="obj">Объект, данные котоого надо скопировать в новый экземпляр 
		/// объекта.</param>
		public Service(Service obj) : base(obj)
		{
			UnitId = obj.UnitId;
			Name = obj.Name;
			IsQuotaPerPerson = obj.IsQuotaPerPerson;
			QuantityFromServiceId = obj.QuantityFromServiceId;
			SbCode = obj.SbCode;
			SbCode2013 = obj.SbCode2013;
			PbCode = obj.PbCode;
			IsHouseService = obj.IsHouseService;
			CanMountOdpu = obj.CanMountOdpu;
			IsElectro = obj.IsElectro;
			ServiceUnit = obj.ServiceUnit;
			QuotaUnit = obj.QuotaUnit;
			RateUnit = obj.RateUnit;
			IsHigherQuotaPermit = obj.IsHigherQuotaPermit;
			IsObsolete = obj.IsObsolete;
			IsComputable = obj.IsComputable;
			IsAnimal = obj.IsAnimal;
			IsVirtual = obj.IsVirtual;
			IsCoolWater = obj.IsCoolWater;
			IsCounterInstallation = obj.IsCounterInstallation;
		}
		#endregion

		#region Методы (StoreProcedure)

		/// <summary>
		/// Загружает данные из хранимых процедур в объект.
		/// </summary>
		/// <param name="dr">Строка, полученная из хранимой процедуры </param>
		/// <returns>Возвращает загруженный объект.</returns>
		public static Service GetObjFromDataReader(IDataReader dr)
		{
			// Starts from the parameterless constructor, so any column the row lacks keeps Id -1
			// and empty strings.
			var objReturn = new Service();

			// Columns are matched by exact, case-sensitive name, and unknown columns are skipped.
			// Only quantityfromserviceid and the three unit columns accept DBNull. A NULL in any
			// other matched column makes its cast throw InvalidCastException.
			for (var i = 0; i < dr.FieldCount; i++)
			{
				switch (dr.GetName(i))
				{
					case "serviceid":
					// Either column name fills Id. If both are present, the later column wins.
					case "service_id":
						objReturn.Id = (long)dr[i];
						break;
					case "unitid":
						objReturn.UnitId = (long)dr[i];
						break;
					case "name":
						objReturn.Name = (string)dr[i];
						break;
					case "isquotaperperson":
						objReturn.IsQuotaPerPerson = (bool)dr[i];
						break;
					case "quantityfromserviceid":
						// NULL maps to -1, the same value the constructor sets.
						objReturn.QuantityFromServiceId = dr[i] != DBNull.Value ? (long)dr[i] : -1;
						break;
					case "service_unit":
						objReturn.ServiceUnit = dr[i] != DBNull.Value ? (string)dr[i] : "";
						break;
					case "quota_unit":
						objReturn.QuotaUnit = dr[i] != DBNull.Value ? (string)dr[i] : "";
						break;
					case "rate_unit":
						objReturn.RateUnit = dr[i] != DBNull.Value ? (string)dr[i] : "";
						break;
					case "ishouseservice":
						objReturn.IsHouseService = (bool)dr[i];
						break;
					case "sbcode":
						objReturn.SbCode = (string)dr[i];
						break;
					case "sbcode2013":
						objReturn.SbCode2013 = (string)dr[i];
						break;
					case "pbcode":
						objReturn.PbCode = (string)dr[i];
						break;
					case "is_obsolete":
						objReturn.IsObsolete = (bool)dr[i];
						break;
					case "is_computable":
						objReturn.IsComputable = (bool)dr[i];
						break;
					case "is_animal":
						objReturn.IsAnimal = (bool)dr[i];
						break;
					case "is_virtual":
						objReturn.IsVirtual = (bool)dr[i];
						break;
					case "is_cool_water":
						objReturn.IsCoolWater = (bool)dr[i];
						break;
					case "is_counter_installation":
						objReturn.IsCounterInstallation = (bool)dr[i];
						break;
					case "can_mount_odpu":
						objReturn.CanMountOdpu = (bool)dr[i];
						break;
					case "is_electro":
						objReturn.IsElectro = (bool)dr[i];
						break;
					case "is_higher_quota_permit":
						objReturn.IsHigherQuotaPermit = (bool)dr[i];
						break;
				}
			}

			return objReturn;
		}

		#endregion

		#region Свойства

		/// <summary>
		/// Единицы измерения норматива 
		/// </summary>
		public string QuotaUnit { get; set; }

		/// <summary>
		/// Единицы измерения тарифа 
		/// </summary>
		public string RateUnit { get; set; }

		/// <summary>
		/// Единицы измерения расходов
		/// </summary>
		public string ServiceUnit { get; set; }

		/// <summary>
		/// Является ли услуга устаревенной
		/// </summary>
		public bool IsObsolete { get; set; }

		/// <summary>
		/// Единица измерения норматива
		/// </summary>
		public long UnitId { get; set; }

		/// <summary>
		/// Название услуги
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Usluga nachislaghemaja po normative na odnogo cheloveka
		/// </summary>
		public bool IsQuotaPerPerson { get; set; }

		/// <summary>
		/// Является ли услуга расчетной
		/// </summary>
		public bool IsComputable { get; set; }

		/// <summary>
		/// Является ли услуга животных
		/// </summary>
		public bool IsAnimal { get; set; }

		/// <summary>
		/// Является ли услуга виртуальной
		/// </summary>
		public bool IsVirtual { get; set; }


		///<summary>
		/// Является ли услуга холодной водой?
		///</summary>
		public bool IsCoolWater { get; set; }

		/// <summary>
		/// Идентикатор услуги, от которой будет зависить платеж за текущуу
		/// Sm. tablu SERVICES, stolbets QUANTITY_FROM_SERVICEID
		/// </summary>
		public long QuantityFromServiceId { get; set; }

		/// <summary>
		/// SB_CODE - kod SBYTOYTA
		/// </summary>
		public string SbCode { get; set; }

		/// <summary>
		/// SB_CODE 2013
		/// </summary>
		public string SbCode2013 { get; set; }

		/// <summary>
		/// PB_CODE - kod KOMMUNALNYH PLATEGEY
		/// </summary>
		public string PbCode { get; set; }

		/// <summary>
		/// Является ли услуга жилищной
		/// </summary>
		public bool IsHouseService { get; set; }

		#region Расчет пени

		/// <summary>
		/// Является ли услуга отопление
		/// </summary>
		public bool IsServiceHeating
		{
			// The IsService* checks compare only Id with the static fields below, and read those
			// fields at call time.
			get { return Id == ServiceId4Heating; }
		}

		/// <summary>
		/// Является ли услуга горячая вода
		/// </summary>
		public bool IsServiceHeatWater
		{
			get { return Id == ServiceId4HeatWater; }
		}

		public bool IsServiceColdForHeatWater
		{
			get { return Id == ServiceId4ColdForHeatWater; }
		}

		/// <summary>
		/// Является ли услуга холодная вода
		/// </summary>
		public bool IsServiceColdWater
		{
			get { return Id == ServiceId4ColdWater; }
		}

		/// <summary>
		/// Является ли услуга водоотведение
		/// </summary>
		public bool IsServiceSewage
		{
			get { return Id == ServiceId4Sewage; }
		}

		/// <summary>
		/// Compares with the literal 14 rather than a static field, so reassigning the fields below
		/// leaves this unchanged.
		/// </summary>
		public bool IsServiceDuty
		{
			get { return Id == 14; }
		}
		#endregion

		public bool IsCounterInstallation { get; set; }

		/// <summary>
		/// Является ли услуга электроэнергией
		/// </summary>
		public bool IsElectro { get; set; }

		/// <summary>
		/// Услуга разрешена для повышенной квоты 
		/// </summary>
		public bool IsHigherQuotaPermit { get; set; }

		/// <summary>
		/// Built with the parameterless constructor, so Id is -1. GetServicePenalty below gets the
		/// same Id.
		/// </summary>
		public static Service GetUnionService()
		{ return new Service {Name = "Все", QuantityFromServiceId = 0, IsQuotaPerPerson = false}; }

		/// <summary>
		/// Id -1000 keeps this entry apart from the -1 carried by services built without an id.
		/// </summary>
		public static Service GetNotExistService()
		{ return new Service(-1000) {Name = "Нет выбора", QuantityFromServiceId = 0, IsQuotaPerPerson = false }; }

		public static Service GetServicePenalty()
		{ return new Service { Name = PenaltyName, QuantityFromServiceId = 0, IsQuotaPerPerson = false }; }

		/// <summary>
		/// These are mutable static fields, not constants. Assigning one changes the IsService*
		/// properties for every instance.
		/// </summary>
		public static long ServiceId4Heating = 1;
		public static long ServiceId4ColdWater = 3;
		public static long ServiceId4ColdForHeatWater = 8;
		public static long ServiceId4HeatWater = 2;
		public static long ServiceId4ColdForHotWaterBoiler = 58;
		/// <summary>
		/// Holds the same id 2 as ServiceId4HeatWater.
		/// </summary>
		public static long ServiceId2HeatOfWater = 2;
		public static long ServiceId28ColdForHotWaterOdn = 28;
		public static long ServiceId29HeatOfWaterOdn = 29;
		public static long ServiceId52HeatOfWater = 52;
		public static long ServiceId4HotWater = 9;
		public static long ServiceId4HotWaterOdn = 37;
		public static long ServiceId4HotWaterBoiler = 59;
		public static long ServiceId4Sewage = 50;
		public static long ServiceId4ColdWaterKrsYoung = 101;
		public static long ServiceId4ColdWaterPigYoung = 102;
		public static long ServiceId4ColdWaterSheepYoung = 103;
		public static long ServiceId4ColdWaterHorseYoung = 104;
		public static long ServiceId4ColdWaterGoatYoung = 105;
		public static long ServiceId4ColdWaterBirdYoung = 106;
		public static long ServiceId4ColdWaterKrs = 111;
		public static long ServiceId4ColdWaterPig = 112;
		public static long ServiceId4ColdWaterSheep = 113;
		public static long ServiceId4ColdWaterHorse = 114;
		public static long ServiceId4ColdWaterGoat = 115;
		public static long ServiceId4ColdWaterBird = 116;

		/// <summary>
		/// Each read builds a new list from literals. Changes to a returned list or to the fields
		/// above do not carry over. 1, 2, 29 and 52 match ServiceId4Heating, ServiceId4HeatWater,
		/// ServiceId29HeatOfWaterOdn and ServiceId52HeatOfWater.
		/// </summary>
		public static List<long> ServiceIdHot => new List<long> { 1, 2, 29, 52 };
		/// <summary>
		/// Id 2 appears in both lists. 8, 29 and 28 match ServiceId4ColdForHeatWater,
		/// ServiceId29HeatOfWaterOdn and ServiceId28ColdForHotWaterOdn.
		/// </summary>
		public static List<long> ServiceIdOfHotWater => new List<long> { 8, 2, 29, 28 };

		public bool CanMountOdpu { get; set; }

		#endregion

		#region BusinessObject Members

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public override object Clone()
		{
			// Copies through the copy constructor, which also runs the BusinessObject copy.
			return new Service(this);
		}

		/// <summary>
		/// Переопределение стандартого метода.
		/// </summary>
		public override bool Equals(object obj)
		{ return (obj is Service) ? (this == (Service)obj) : false; }

		/// <summary>
		/// Переопределение стандартого метода.
		/// </summary>
		public override int GetHashCode()
		{
			// Only the base fields, the ones == compares, so equal services hash equally.
			return base.GetHashCode();
		}

		/// <summary>
		/// Переопределение стандартого метода.
		/// </summary>
		public static bool operator ==(Service obj1, Service obj2)
		{
			// The casts send the first comparison to the BusinessObject operator instead of back
			// into this one. The object cast does the same for the null test. When the base
			// operator reports a match, two nulls give true, and otherwise the operands are
			// compared by Id.
			return ((BusinessObject)obj1 == (BusinessObject)obj2)
							? ((object)obj1 == null) ? true : (obj1.Id == obj2.Id)
							: false;
		}

		/// <summary>
		/// Переопределение стандартого метода.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static bool operator !=(Service obj1, Service obj2)
		{
			// Defined through == so the two operators cannot disagree.
			return !(obj1 == obj2);
		}

		/// <summary>
		/// Переопределение стандартого метода.
		/// </summary>
		public override string ToString()
		{ return Name; }

		#endregion
	}
}
