using System;
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Тип значения настройки
    /// </summary>
    [Serializable]
    public class SettingValueType
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public SettingValueType()
        {          
            // Empty strings rather than null let ==, GetHashCode and the isType checks run on a
            // fresh object.
            SettingValueTypeId = string.Empty;
            Description = string.Empty;
        }

        /// <summary>
        /// Конструктор с параметром
        /// </summary>
        /// <param name="settingValueTypeId">идентификатор типа значения настройки</param>
        public SettingValueType(string settingValueTypeId)
        {
            // The code is trimmed, so "BOOL  " passes isTypeBool. A null argument throws, because
            // Trim is called on it.
            SettingValueTypeId = settingValueTypeId.Trim();
            Description = string.Empty;
        }

        /// <summary>
        /// Получить значения объекта из DataReader
        /// </summary>
        public static SettingValueType GetObjFromDataReader(IDataReader dr)
        {
            var obj = new SettingValueType();

            for (var i = 0; i < dr.FieldCount; i++)
                switch (dr.GetName(i))
                {
                    case "settingtypeid":
                        // Unlike the string constructor, this path does not trim. A padded code
                        // read here fails the isType checks, and a null column throws on the cast.
                        obj.SettingValueTypeId = (string)dr[i];
                        break;
                    case "typedescription":
                        // typedescription must be non-null, because casting DBNull to string
                        // throws.
                        obj.Description = (string)dr[i];
                        break;
                }

            return obj;
        }


#region Свойства
        /// <summary>
        /// Идентификатор типа значения настройки
        /// </summary>
        public string SettingValueTypeId { get; set; }

        /// <summary>
        /// Описание типа значения
        /// </summary>
        public string Description { get; set; }
        #endregion

        /// <summary>
        /// b вполне понятнЪ, что типа bool
        /// </summary>
        public bool isTypeBool()
        {
            // The code is compared ordinally and case-sensitively, so "bool" is not treated as
            // BOOL.
            return SettingValueTypeId == "BOOL"; 
        }



        /// <summary>
        /// b а вы слабо проверить на тип INT?
        /// </summary>
        public bool isTypeInt()
        {
            return SettingValueTypeId == "INT";
        }

        /// <summary>
        /// b проверка настройки на тип "DATE"
        /// </summary>
        public bool isTypeDate()
        {
            return SettingValueTypeId == "DATE";
        }

        /// <summary>
        /// b проверка настройки на тип "TEXT"
        /// </summary>
        public bool isTypeText()
        {
            return SettingValueTypeId == "TEXT";
        }

        /// <summary>
        /// b проверка настройки на тип "REGIONCODEAUTOFILL"
        /// </summary>
        public bool isTypeRegioncodeautofill()
        {
            return SettingValueTypeId == "REGIONCODEAUTOFILL";
        }

        /// <summary>
        /// Операция класса Object: определяет равенство текущего и заданного объектов.
        /// </summary>
        /// <param name="obj">объект для сравнения</param>
        /// <returns>true, если объекты равны, иначе - false</returns>
        public override bool Equals(object obj)
        {
            // Equality goes through ==, so Equals and == always agree.
            return obj is SettingValueType && this == (SettingValueType)obj;
        }

        /// <summary>
        /// Перегрузка метода GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 0;

            hashCode = (hashCode * 397) ^ SettingValueTypeId.GetHashCode();
            hashCode = (hashCode * 397) ^ Description.GetHashCode();
          
            return hashCode;
        }

        /// <summary>
        /// Переопределение оператора ==
        /// </summary>
        /// <param name="obj1">первый объект</param>
        /// <param name="obj2">второй объект</param>
        public static bool operator ==(SettingValueType obj1, SettingValueType obj2)
        {
            if (obj1 is null && obj2 is null)
                return true;

            if (obj1 is null || obj2 is null)
                return false;

            // Both the code and Description must match. A type built from a code alone, with an
            // empty Description, is not equal to one loaded with the same code and a description.
            return obj1.SettingValueTypeId == obj2.SettingValueTypeId
                   && obj1.Description == obj2.Description;
        }

        /// <summary>
        /// Переопределение оператора !=
        /// </summary>
        /// <param name="obj1">первый объект</param>
        /// <param name="obj2">второй объект</param>
        public static bool operator !=(SettingValueType obj1, SettingValueType obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Операция класса Object: возвращает строковое представление текущего объекта.
        /// </summary>
        public override string ToString()
        {
            // Shows Description, which is empty for a type built from a code alone.
            return Description;
        }
    }
}
