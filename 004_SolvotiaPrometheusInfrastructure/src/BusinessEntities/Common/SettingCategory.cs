using System;
using System.Data;
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Класс "категория настройки"
    /// </summary>
    [Serializable]
    public class SettingCategory
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public SettingCategory()
        {            
            // Empty strings rather than null let == and GetHashCode run on a fresh object.
            SettingCategoryId = string.Empty;
            Description = string.Empty;
        }

        /// <summary>
        /// Конструктор с параметрами
        /// </summary>
        /// <param name="settingCategoryId">Идентификатор категории настройки</param>
        public SettingCategory(string settingCategoryId)
        {
            // The id is trimmed, and a null argument throws, because Trim is called on it.
            SettingCategoryId = settingCategoryId.Trim();
            Description = string.Empty;
            OnlyAdminAdit = false;
        }

        /// <summary>
        /// Получить значения объекта из DataReader
        /// </summary>
        public static SettingCategory GetObjFromDataReader(IDataReader dr)
        {
            var obj = new SettingCategory();

            // Columns are matched by name, and a missing column keeps its default.
            for (var i = 0; i < dr.FieldCount; i++)
                switch (dr.GetName(i))
                {
                    case "categoryid":
                        // Unlike the string constructor, this path does not trim. A padded id read
                        // here differs from a trimmed one, and a null column throws on the cast.
                        obj.SettingCategoryId = (string)dr[i];
                        break;
                    case "categoryname":
                        obj.Description = (string)dr[i];
                        break;
                    case "only_admin_edit":
                        // A null flag counts as false.
                        obj.OnlyAdminAdit = dr[i] != DBNull.Value ? (bool)dr[i] : false;
                        break;
                }

            return obj;
        }

#region Свойства
        /// <summary>
        /// Идентификатор категории настройки
        /// </summary>
        public string SettingCategoryId { get; set; }

        /// <summary>
        /// Описание категории настройки
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Только для редактирования Администратору
        /// </summary>
        public bool OnlyAdminAdit { get; set; }
        #endregion

        /// <summary>
        /// Операция класса Object: определяет равенство текущего и заданного объектов.
        /// </summary>
        /// <param name="obj">объект для сравнения</param>
        /// <returns>true, если объекты равны, иначе - false</returns>
        public override bool Equals(object obj)
        {
            // Equality goes through ==, so Equals and == always agree.
            return obj is SettingCategory && this == (SettingCategory)obj;
        }

        /// <summary>
        /// Перегрузка метода GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 0;

            hashCode = (hashCode * 397) ^ SettingCategoryId.GetHashCode();
            hashCode = (hashCode * 397) ^ Description.GetHashCode();
            hashCode = (hashCode * 397) ^ OnlyAdminAdit.GetHashCode();

            return hashCode;
        }

        /// <summary>
        /// Переопределение оператора ==
        /// </summary>
        /// <param name="obj1">первый объект</param>
        /// <param name="obj2">второй объект</param>
        public static bool operator ==(SettingCategory obj1, SettingCategory obj2)
        {
            if (obj1 is null && obj2 is null)
                return true;

            if (obj1 is null || obj2 is null)
                return false;

            // All three fields must match. A category built from an id alone, with an empty
            // Description and a false flag, is not equal to a loaded category with the same id and
            // a name.
            return obj1.SettingCategoryId == obj2.SettingCategoryId
                   && obj1.Description == obj2.Description
                   && obj1.OnlyAdminAdit == obj2.OnlyAdminAdit;
        }

        /// <summary>
        /// Переопределение оператора !=
        /// </summary>
        /// <param name="obj1">первый объект</param>
        /// <param name="obj2">второй объект</param>
        public static bool operator !=(SettingCategory obj1, SettingCategory obj2)
        {
            // Defined through == so the two operators cannot disagree.
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Операция класса Object: возвращает строковое представление текущего объекта.
        /// </summary>
        public override string ToString()
        {
            // Shows Description, which is empty for a category built from an id alone.
            return Description;
        }
    }
}
