using System;
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Значение настройки предприятия
    /// </summary>
    [Serializable]
    public class SettingValue : VersionedBusinessObject
    {
        /// <summary>
        /// Конструктор
        /// </summary> 
        public SettingValue()
            : base(-1)
        {
            Value = string.Empty;
            // The default start is midnight on day 1 of the current month by the local clock.
            StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            SettingType = new SettingType(-1);
        }
        
        /// <summary>
        /// Получить значения объекта из DataReader
        /// </summary>
        public static SettingValue GetObjFromDataReader(IDataReader dr)
        {
            var obj = new SettingValue();

            // Columns are matched by name, and any column absent from the row keeps its
            // constructor default.
            for (var i = 0; i < dr.FieldCount; i++)
                switch (dr.GetName(i))
                {
                    case "valueid":
                        obj.Id = dr[i] != DBNull.Value ? (long)dr[i] : -1;
                        break;
                    case "settingvalue":
                        // This column has no DBNull check, and casting DBNull to string throws, so
                        // the column must be non-null.
                        obj.Value = (string)dr[i];
                        break;
                    case "valuedate":
                        // A null date falls back to the first of the current month, the same
                        // default as the constructor.
                        obj.StartDate = dr[i] != DBNull.Value
                                            ? (DateTime)dr[i]
                                            : new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                        break;
                    case "settingid":
                        // Only the setting id is read. The SettingType keeps empty names and
                        // default category and value type.
                        obj.SettingType = new SettingType(dr[i] != DBNull.Value ? (long)dr[i] : -1);
                        break;
                }

            return obj;

        }

        /// <summary>
        /// Значение настройки
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Дата начала действия настройки
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Настройка
        /// </summary>
        public SettingType SettingType { get; set; }

        /// <summary>
        /// Операция класса Object: определяет равенство текущего и заданного объектов.
        /// </summary>
        /// <param name="obj">объект для сравнения</param>
        /// <returns>true, если объекты равны, иначе - false</returns>
        public override bool Equals(object obj)
        {
            // Equality goes through ==, which compares Id, Value and SettingType.SettingId.
            // StartDate is not compared, so two values that differ only in start date are equal.
            return obj is SettingValue && this == (SettingValue)obj;
        }

        /// <summary>
        /// Перегрузка метода GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = base.GetHashCode();

            hashCode = (hashCode * 397) ^ Id.GetHashCode();
            hashCode = (hashCode * 397) ^ Value.GetHashCode();
            hashCode = (hashCode * 397) ^ SettingType.SettingId.GetHashCode();

            return hashCode;
        }

        /// <summary>
        /// Переопределение оператора ==
        /// </summary>
        /// <param name="obj1">первый объект</param>
        /// <param name="obj2">второй объект</param>
        public static bool operator ==(SettingValue obj1, SettingValue obj2)
        {
            if (obj1 is null && obj2 is null)
                return true;

            if (obj1 is null || obj2 is null)
                return false;

            // SettingType is matched by SettingId alone, not by its own == operator. Value is
            // compared ordinally and case-sensitively.
            return obj1.Id == obj2.Id
                   && obj1.Value == obj2.Value
                   && obj1.SettingType.SettingId == obj2.SettingType.SettingId;
        }

        /// <summary>
        /// Переопределение оператора !=
        /// </summary>
        /// <param name="obj1">первый объект</param>
        /// <param name="obj2">второй объект</param>
        public static bool operator !=(SettingValue obj1, SettingValue obj2)
        {
            return !(obj1 == obj2);
        }


        /// <summary>
        /// Операция класса Object: возвращает строковое представление текущего объекта.
        /// </summary>
        public override string ToString()
        {
            // Returns the raw setting text, so an unset value prints as an empty string.
            return Value;
        }
    }
}
