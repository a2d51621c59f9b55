using System;
using System.Data;



namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Класс - Типы настроек для Предприятия
    /// </summary>
    [Serializable]
    public class SettingType
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public SettingType()
        {
            // Every reference property starts non-null so == and GetHashCode can read nested ids
            // without null checks. ServiceGroup and HeatRegion get -1 to mean none.
            SettingId = -1;
            Description = string.Empty;
            NameShort = string.Empty;
            NameFull = string.Empty;
            SettingCategory = new SettingCategory();
            SettingValueType = new SettingValueType();
            ServiceGroup = new ServiceGroup(-1);
            HeatRegion = new HeatRegion(-1);
        }

        /// <summary>
        /// Конструктор с параметрами
        /// </summary>
        /// <param name="settingId">Идентификатор типа настройки</param>
        public SettingType(long settingId)
        {
            // These are the same defaults as the parameterless constructor, except for the given
            // id.
            SettingId = settingId;
            Description = string.Empty;
            NameShort = string.Empty;
            NameFull = string.Empty;
            SettingCategory = new SettingCategory();
            SettingValueType = new SettingValueType();
            ServiceGroup = new ServiceGroup(-1);
            HeatRegion = new HeatRegion(-1);
        }

        /// <summary>
        /// Конструктор с параметрами
        /// </summary>
        /// <param name="settingId">Идентификатор типа настройки</param>
        /// <param name="settingCategory">Идентификатор категории типа настройки</param>
        /// <param name="settingValueType">Идентификатор тита значения настройки</param>
        public SettingType(long settingId, string settingCategory, string settingValueType)
        {
            SettingId = settingId;
            Description = string.Empty;
            NameShort = string.Empty;
            NameFull = string.Empty;
            // Both codes are trimmed by these constructors, so a padded code compares equal to its
            // bare form. A null argument throws, because Trim is called on it.
            SettingCategory = new SettingCategory(settingCategory);
            SettingValueType = new SettingValueType(settingValueType);
            ServiceGroup = new ServiceGroup(-1);
            HeatRegion = new HeatRegion(-1);
        }

        /// <summary>
        /// Получить значения объекта из DataReader
        /// </summary>
        public static SettingType GetObjFromDataReader(IDataReader dr)
        {
            var obj = new SettingType();

            // Columns are matched by name. A missing column keeps the default set in the
            // parameterless constructor.
            for (var i = 0; i < dr.FieldCount; i++)
                switch (dr.GetName(i))
                {
                    case "settingid":
                        obj.SettingId = dr[i] != DBNull.Value ? (long)dr[i] : -1;
                        break;
                    case "nameshort":
                        // nameshort, namefull and setting_description have no DBNull check, and
                        // casting DBNull to string throws, so these columns must be non-null.
                        obj.NameShort = (string)dr[i];
                        break;
                    case "namefull":
                        obj.NameFull = (string)dr[i];
                        break;
                    case "setting_description":
                        obj.Description = (string)dr[i];
                        break;
                    case "settingtypeid":
                        // The settingtypeid column holds the value-type code, not SettingId. It
                        // goes through the string constructor, so it is trimmed and must not be
                        // null.
                        obj.SettingValueType = new SettingValueType((string)dr[i]);
                        break;
                    case "categoryid":
                        // categoryid is trimmed the same way, and a null value throws here as
                        // well.
                        obj.SettingCategory = new SettingCategory((string)dr[i]);
                        break;
                    case "sourceid":
                        // The sourceid column fills HeatRegion. A null value gives id -1.
                        obj.HeatRegion = new HeatRegion(dr[i] != DBNull.Value ? (long)dr[i] : -1);
                        break;
                    case "servicegroupid":
                        obj.ServiceGroup = new ServiceGroup(dr[i] != DBNull.Value ? (long)dr[i] : -1);
                        break;
                }

            return obj;
        }

#region Свойства

        /// <summary>
        /// Идентификатор типа настройки
        /// </summary>
        public long SettingId { get; set; }

        /// <summary>
        /// Короткое наименование типа настройки
        /// </summary>
        public string NameShort { get; set; }

        /// <summary>
        /// Полное наименование типа настройки
        /// </summary>
        public string NameFull { get; set; }

        /// <summary>
        /// Описание типа настройки
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Категория типа настройки
        /// </summary>
        public SettingCategory SettingCategory { get; set; }

        /// <summary>
        /// Тип значения настройки
        /// </summary>
        public SettingValueType SettingValueType { get; set; }

        /// <summary>
        /// Типа Свойства Теплоснабжения
        /// </summary>
        public HeatRegion HeatRegion { get; set; }

        /// <summary>
        /// Типа Свойства Жилищного сервиса
        /// </summary>
        public ServiceGroup ServiceGroup { get; set; }
#endregion

        /// <summary>
        /// Операция класса Object: определяет равенство текущего и заданного объектов.
        /// </summary>
        /// <param name="obj">объект для сравнения</param>
        /// <returns>true, если объекты равны, иначе - false</returns>
        public override bool Equals(object obj)
        {
            // Equality goes through ==, so Equals and == always agree.
            return obj is SettingType && this == (SettingType)obj;
        }

        /// <summary>
        /// Перегрузка метода GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 0;

            hashCode = (hashCode * 397) ^ SettingId.GetHashCode();
            hashCode = (hashCode * 397) ^ NameShort.GetHashCode();
            hashCode = (hashCode * 397) ^ SettingCategory.SettingCategoryId.GetHashCode();
            hashCode = (hashCode * 397) ^ SettingValueType.SettingValueTypeId.GetHashCode();
            hashCode = (hashCode * 397) ^ ServiceGroup.Id.GetHashCode();
            hashCode = (hashCode * 397) ^ HeatRegion.Id.GetHashCode();

            return hashCode;
        }

        /// <summary>
        /// Переопределение оператора ==
        /// </summary>
        /// <param name="obj1">первый объект</param>
        /// <param name="obj2">второй объект</param>
        public static bool operator ==(SettingType obj1, SettingType obj2)
        {
            if (obj1 is null && obj2 is null)
                return true;

            if (obj1 is null || obj2 is null)
                return false;

            // Nested objects match by id alone. NameFull and Description are not compared, so two
            // types that differ only in wording are equal.
            return obj1.SettingId == obj2.SettingId
                   && obj1.NameShort == obj2.NameShort
                   && obj1.SettingCategory.SettingCategoryId == obj2.SettingCategory.SettingCategoryId
                   && obj1.SettingValueType.SettingValueTypeId == obj2.SettingValueType.SettingValueTypeId
                   && obj1.HeatRegion.Id == obj2.HeatRegion.Id
                   && obj1.ServiceGroup.Id == obj2.ServiceGroup.Id;
        }

        /// <summary>
        /// Переопределение оператора !=
        /// </summary>
        /// <param name="obj1">первый объект</param>
        /// <param name="obj2">второй объект</param>
        public static bool operator !=(SettingType obj1, SettingType obj2)
        {
            // Defined through == so the two operators cannot disagree.
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Операция класса Object: возвращает строковое представление текущего объекта.
        /// </summary>
        public override string ToString()
        {
            // Shows the full name, which is empty for a type built from an id alone.
            return NameFull;
        }
    }
}
