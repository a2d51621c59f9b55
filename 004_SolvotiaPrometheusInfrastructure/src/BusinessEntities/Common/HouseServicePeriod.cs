using System;
using System.Data;
using System.Diagnostics;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>Сущность периода услуги</summary>
    public sealed class HouseServicePeriod : VersionedBusinessObject
    {
        /// <summary> Конструктор без параметра
        /// </summary>
        public HouseServicePeriod() : base()
        {
            // Service, QuotaType and HeatRegion get id -1 placeholders so their Id can be read
            // without a null check. Address may stay null.
            QuotaType = new QuotaType(-1);
            HeatRegion = new HeatRegion(-1);
            // -1 means "no recalculation". IsRecalculation and CompareTo both key on this value.
            TransactionRegisterId = -1;
            Service = new Service(-1);
        }

        /// <summary> Конструктор
        /// </summary>
        /// <param name="id">Id объекта</param>
        public HouseServicePeriod(long id) : base(id)
        {
            QuotaType = new QuotaType(-1);
            HeatRegion = new HeatRegion(-1);
            TransactionRegisterId = -1;
            Service = new Service(-1);
        }

        /// <summary> Конструктор копирования объекта
        /// </summary>
        /// <param name="obj">Сущность, из которой происходит копирование</param>
        public HouseServicePeriod(HouseServicePeriod obj) : base(obj)
        {
            Address = obj.Address;
            Service = obj.Service;
            HeatRegion = obj.HeatRegion;
            QuotaType = obj.QuotaType;
            PeriodStartDate = obj.PeriodStartDate;
            PeriodEndDate = obj.PeriodEndDate;
            IsActive = obj.IsActive;
            TransactionRegisterId = obj.TransactionRegisterId;
            // Id is set explicitly after base(obj). ChangeComment is not part of this copy.
            Id = obj.Id;
        }

        /// <summary>
        /// Класс для заполнения сущности из Reader-а прямо в entitis.ObjectState.Actual
        /// </summary>
        /// <param name="dr"> Reader из Базы представления</param>
        /// <returns>Сущность сервиса</returns>
        public static HouseServicePeriod GetHouseServicePeriod(IDataReader dr)
        {
            var service = new HouseServicePeriod();
            // Columns are matched by exact lowercase name. The sourceid column fills HeatRegion.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "houseserviceid":
                        service.Id = (DBNull.Value == dr[i] ? -1 : (long)dr[i]);
                        break;
                    case "address":
                        // address, serviceid, sourceid, quotatypeid, periodstartdate,
                        // periodenddate and isactive have no DBNull check. They must be non-null
                        // and of the exact type cast to, otherwise the cast throws.
                        service.Address = (string)dr[i];
                        break;
                    case "serviceid":
                        service.Service = new Service((long)dr[i]);
                        break;
                    case "sourceid": service.HeatRegion = new HeatRegion((long)dr[i]);
                        break;
                    case "quotatypeid":
                        service.QuotaType = new QuotaType((long)dr[i]);
                        break;
                    case "periodstartdate":
                        service.PeriodStartDate = ((DateTime)dr[i]);
                        break;
                    case "periodenddate":
                        service.PeriodEndDate = ((DateTime)dr[i]);
                        break;
                    case "isactive":
                        service.IsActive = ((bool)dr[i]);
                        break;
                    case "transactionregisterid":
                        // A DBNull transaction id maps to -1, so the row reads as not a
                        // recalculation.
                        service.TransactionRegisterId = (DBNull.Value == dr[i] ? -1 : (long)dr[i]);
                        break;
                    case "change_comment":
                        // A DBNull comment becomes "" rather than null.
                        service.ChangeComment = (DBNull.Value == dr[i] ? "" : (string)dr[i]);
                        break;
                    case "version":
                        service.Version = ((DateTime)dr[i]);
                        break;
                }
            }

            service.State = State.Actual;

            return service;
        }

        #region Свойства бизнес-объекта (Атрибуты из БД)

        /// <summary>
        /// Адрес
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// Сущность Сервис
        /// </summary>
        public Service Service { get; set; }
        /// <summary>
        /// Сущность Тип квоты
        /// </summary>
        public QuotaType QuotaType { get; set; }
        /// <summary>
        /// Дата начала периода
        /// </summary>
        public DateTime PeriodStartDate { get; set; }
        /// <summary>
        /// Дата окончания периода
        /// </summary>
        public DateTime PeriodEndDate { get; set; }
        /// <summary>
        /// Признак активности
        /// </summary>
        public bool IsActive { get; set; }
        /// <summary>
        /// Идентификатор транзакции перерасчета
        /// </summary>
        public long TransactionRegisterId { get; set; }
        /// <summary>
        /// Признак перерасчета
        /// </summary>
        public bool IsRecalculation
        {
            get
            {
                // Only exactly -1 means "none". Any other value, including 0, counts as a
                // recalculation here.
                if (TransactionRegisterId == -1)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Комментарии к изменению
        /// </summary>
        public string ChangeComment { get; set; }
        /// <summary>
        /// Регион
        /// </summary>
        public HeatRegion HeatRegion { get; set; }

        #endregion

        #region IComparable Members

        ///<summary> Сравнение объектов
        /// </summary>
        ///<returns> Результат сравнения</returns>
        public override int CompareTo(object obj)
        {
            // Two recalculation periods sort by TransactionRegisterId, and every other pair sorts
            // by PeriodStartDate. For example, ids 5 (March) and 3 (January) give 3 first. If only
            // one of them is a recalculation, the start dates decide.
            if (obj is HouseServicePeriod)
            {
                var src = (HouseServicePeriod)obj;
                if (src.IsRecalculation && IsRecalculation)
                {
                    return TransactionRegisterId.CompareTo(src.TransactionRegisterId);
                }
                return PeriodStartDate.CompareTo(src.PeriodStartDate);
            }
            // null or any other type throws instead of sorting first.
            throw new ArgumentException("Object is not an HouseServicePeriod.");
        }

        #endregion

        /// <summary>
        /// Идентификатор перерасчета и его версия
        /// </summary>
        public string GetTransactionRegisterIdToString
        {
            get
            {
                // Ids below 1 yield "". Id 42 yields "42 (" followed by the short Version date and
                // ")".
                if (TransactionRegisterId >= 1)
                {
                    return string.Format("{0} ({1})", TransactionRegisterId, Constants.Base.GetShortDateByDispayLimit(Version));
                }
                return "";
            }
        }

        /// <summary> Метод "Склонировать"
        /// </summary>
        /// <returns>Сущность, которая является копией текущего экземпляра</returns>
        public override object Clone()
        {
            return new HouseServicePeriod(this);
        }

        /// <summary> Метод определения совпадения объектов
        /// </summary>
        /// <param name="obj">объект для сравнения</param>
        /// <returns>Истина если объекты эквивалентны</returns>
        public override bool Equals(object obj)
        {
            // A null argument is never equal, and the same reference is always equal.
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            return Equals(obj as HouseServicePeriod);
        }

        /// <summary> GetHashCode()
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode()
        {
            // Service, HeatRegion and QuotaType contribute through their Id only, matching how ==
            // compares them.
            var result = base.GetHashCode();

            result = (result * 397) ^ (Address != null ? Address.GetHashCode() : 0);
            result = (result * 397) ^ (Service.Id.GetHashCode());
            result = (result * 397) ^ (HeatRegion.Id.GetHashCode());
            result = (result * 397) ^ (QuotaType.Id.GetHashCode());
            result = (result * 397) ^ (PeriodStartDate.GetHashCode());
            result = (result * 397) ^ (PeriodEndDate.GetHashCode());
            result = (result * 397) ^ (IsActive.GetHashCode());
            result = (result * 397) ^ (TransactionRegisterId.GetHashCode());
            result = (result * 397) ^ (Id.GetHashCode());

            return result;
        }

        /// <summary> Оператор ==
        /// </summary>
        /// <param name="obj1"> объект для сравнения</param>
        /// <param name="obj2"> объект для сравнения</param>
        /// <returns> Истина если объекты эквивалентны</returns>
        public static bool operator ==(HouseServicePeriod obj1, HouseServicePeriod obj2)
        {
            // The base comparison runs first. The fields below are then compared, with Service,
            // HeatRegion and QuotaType compared by Id and ChangeComment left out.
            if ((VersionedBusinessObject)obj1 == (VersionedBusinessObject)obj2)
            {
                if ((object)obj1 == null)
                {
                    return true;
                }
                return obj1.Address == obj2.Address
                       && (obj1.Service.Id == obj2.Service.Id)
                       && (obj1.HeatRegion.Id == obj2.HeatRegion.Id)
                       && (obj1.QuotaType.Id == obj2.QuotaType.Id)
                       && (obj1.PeriodStartDate == obj2.PeriodStartDate)
                       && (obj1.PeriodEndDate == obj2.PeriodEndDate)
                       && (obj1.IsActive == obj2.IsActive)
                       && (obj1.TransactionRegisterId == obj2.TransactionRegisterId);
            }
            return false;
        }

        /// <summary> Оператор !=
        /// </summary>
        /// <param name="obj1"> объект для сравнения</param>
        /// <param name="obj2"> объект для сравнения</param>
        /// <returns> Истина если объекты не эквивалентны</returns>
        [DebuggerStepThrough]
        public static bool operator !=(HouseServicePeriod obj1, HouseServicePeriod obj2)
        {
            // Negation of == keeps both operators in step.
            return !(obj1 == obj2);
        }
    }
}
