using System;
using System.Data;
using System.Diagnostics;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Сущность Адреса услуги
    /// </summary>
    public sealed class HouseServiceAddress : VersionedBusinessObject
    {
        /// <summary> Конструктор без параметров
        /// </summary>
        public HouseServiceAddress()
            : this(-1)
        {
        }

        /// <summary> Конструктор
        /// </summary>
        /// <param name="id">Id объекта</param>
        public HouseServiceAddress(long id)
            : base(id)
        {
            // -1 marks "no id". The reader also maps a DBNull house_service_address_id or
            // houseserviceid to -1, so callers test against -1 rather than 0.
            HouseServiceId = -1;
            // Text fields start as empty strings, and the reader turns DBNull into "" too. Address
            // therefore holds a string after either path.
            Address = string.Empty;
            AddressHouse = string.Empty;
            AddressFlat = string.Empty;
            AddressobjectId = string.Empty;
            // The period starts at the Constants.Base bounds. The reader replaces these only when
            // periodstartdate and periodenddate columns are present.
            PeriodStartDate = Constants.Base.DatePeriodStart;
            PeriodEndDate = Constants.Base.DatePeriodMax;
        }

        /// <summary> Конструктор копирования объекта
        /// </summary>
        /// <param name="obj">Сущность, из которой происходит копирование</param>
        public HouseServiceAddress(HouseServiceAddress obj)
            : base(obj)
        {
            // Id and Version are assigned here explicitly, so the copy carries them whatever
            // base(obj) sets.
            Id = obj.Id;
            HouseServiceId = obj.HouseServiceId;
            Address = obj.Address;
            AddressHouse = obj.AddressHouse;
            AddressFlat = obj.AddressFlat;
            AddressobjectId = obj.AddressobjectId;
            PeriodStartDate = obj.PeriodStartDate;
            PeriodEndDate = obj.PeriodEndDate;
            Version = obj.Version;
        }

        #region Свойства бизнес-объекта (Атрибуты из БД)

        /// <summary>
        /// Идентификатор адреса
        /// </summary>
        public string AddressobjectId { get; set; }

        /// <summary>
        /// Адрес, как строка
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Номер дома
        /// </summary>
        public string AddressHouse { get; set; }

        /// <summary>
        /// Номер квартиры
        /// </summary>
        public string AddressFlat { get; set; }

        /// <summary>
        /// Идентификатор услуги
        /// </summary>
        public long HouseServiceId { get; set; }

        /// <summary>
        /// Дата начала периода
        /// </summary>
        public DateTime PeriodStartDate { get; set; }

        /// <summary>
        /// Дата окончания периода
        /// </summary>
        public DateTime PeriodEndDate { get; set; }

        #endregion Свойства бизнес-объекта (Атрибуты из БД)

        /// <summary> Метод "Склонировать"
        /// </summary>
        /// <returns>Сущность, которая является копией текущего экземпляра</returns>
        public override object Clone()
        {
            // Every field is a string, long or DateTime. These are immutable or value types, so
            // the clone and the original can be changed independently.
            return new HouseServiceAddress(this);
        }

        /// <summary>
        /// Класс для заполнения сущности из Reader-а прямо в entitis.ObjectState.Actual
        /// </summary>
        /// <param name="dr"> Reader из Базы представления</param>
        /// <returns>Сущность Адрес услуги</returns>
        public static HouseServiceAddress GetObjFromDataReader(IDataReader dr)
        {
            var service = new HouseServiceAddress();
            // Columns are matched by exact lowercase name, not by position. Unknown columns are
            // ignored, and absent ones keep the constructor defaults.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "house_service_address_id":
                        // The (long) unboxing requires a bigint column. An int column would throw
                        // InvalidCastException even though the value fits.
                        service.Id = (DBNull.Value == dr[i] ? -1 : (long)dr[i]);
                        break;
                    case "houseserviceid":
                        service.HouseServiceId = (DBNull.Value == dr[i] ? -1 : (long)dr[i]);
                        break;
                    case "addressobjectid":
                        service.AddressobjectId = (DBNull.Value == dr[i] ? "" : (string)dr[i]);
                        break;
                    case "address":
                        service.Address = (DBNull.Value == dr[i] ? "" : (string)dr[i]);
                        break;
                    case "address_house":
                        service.AddressHouse = (DBNull.Value == dr[i] ? "" : (string)dr[i]);
                        break;
                    case "flat":
                        service.AddressFlat = (DBNull.Value == dr[i] ? "" : (string)dr[i]);
                        break;
                    case "periodstartdate":
                        // The date and version columns have no DBNull check, so they must be
                        // non-null in the row; unboxing DBNull to DateTime throws.
                        service.PeriodStartDate = ((DateTime)dr[i]);
                        break;
                    case "periodenddate":
                        service.PeriodEndDate = ((DateTime)dr[i]);
                        break;
                    case "version":
                        service.Version = ((DateTime)dr[i]);
                        break;
                }
            }

            // Freshly read rows count as Actual.
            service.State = State.Actual;

            return service;
        }

        /// <summary> Метод определения совпадения объектов
        /// </summary>
        /// <param name="obj">объект для сравнения</param>
        /// <returns>Истина если объекты эквивалентны</returns>
        public override bool Equals(object obj)
        {
            if (obj is HouseServiceAddress)
            {
                // Equals and == share one rule: equal base state and equal Id.
                return (this == (HouseServiceAddress)obj);
            }

            return false;
        }

        /// <summary> GetHashCode()
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode()
        {
            // Each step multiplies the running hash by 397 and XORs in the next field. Overflow
            // wraps because C# arithmetic is unchecked by default.
            var result = base.GetHashCode();

            result = (result * 397) ^ (Id.GetHashCode());

            return result;
        }

        /// <summary> Оператор ==
        /// </summary>
        /// <param name="obj1"> объект для сравнения</param>
        /// <param name="obj2"> объект для сравнения</param>
        /// <returns> Истина если объекты эквивалентны</returns>
        public static bool operator ==(HouseServiceAddress obj1, HouseServiceAddress obj2)
        {
            // Casting to VersionedBusinessObject calls the base operator instead of recursing into
            // this one.
            if ((VersionedBusinessObject)obj1 == (VersionedBusinessObject)obj2)
            {
                // The object cast compares the reference to null without re-entering this
                // operator.
                if ((object)obj1 == null)
                {
                    return true;
                }

                // Beyond the base comparison, only Id is compared; address text and dates do not
                // affect ==.
                return obj1.Id == obj2.Id;
            }

            return false;
        }

        /// <summary> Оператор !=
        /// </summary>
        /// <param name="obj1"> объект для сравнения</param>
        /// <param name="obj2"> объект для сравнения</param>
        /// <returns> Истина если объекты не эквивалентны</returns>
        [DebuggerStepThrough]
        public static bool operator !=(HouseServiceAddress obj1, HouseServiceAddress obj2)
        {
            // Defined as the negation of == so the two operators can never disagree.
            return !(obj1 == obj2);
        }
    }
}
