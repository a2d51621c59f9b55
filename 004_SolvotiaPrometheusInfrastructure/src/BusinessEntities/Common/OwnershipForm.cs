using System;
using System.Data;
using System.Diagnostics;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary> Сущность "Форма собственности"
    /// </summary>
    public class OwnershipForm : BusinessObject
    {
        /// <summary> Тег всех форм собстенности
        /// </summary>
        public static long AllTypes = -1;
        /// <summary> Тег частной собстенности
        /// </summary>
        public static long PrivateCode = 1;
        /// <summary> Тег муниципальной собстенности
        /// </summary>
        public static long MunicipalCode = 2;
        /// <summary> Тег Краевой собстенности
        /// </summary>
        public static long BoundarPropertyCode = 3;
        /// <summary> Тег Федеральной собстенности
        /// </summary>
        public static long FederalPropertyCode = 4;
        /// <summary> Тег не определена
        /// </summary>
        public static long NotDefinedPropertyCode = 5;

        /// <summary> Название всех форм собственности
        /// </summary>
        public static string AllTypesRus = "Все";
        /// <summary> Название частной собс-ти
        /// </summary>
        public static string PrivateRus = "Частная собственность";
        /// <summary> Название муниципальной собс-ти
        /// </summary>
        public static string MunicipalRus = "Муниципальная собственность";
        /// <summary> Название Краевой собс-ти
        /// </summary>
        public static string BoundarProperty = "Краевая собственность";
        /// <summary> Название Федеральной собс-ти
        /// </summary>
        public static string FederalProperty = "Федеральная собственность";
        /// <summary> Название не определена
        /// </summary>
        public static string NotDefinedProperty = "Не определена";

        /// <summary> Конструктор без параметров
        /// </summary>
        public OwnershipForm()
            : base(-1)
        {
            // Unlike OwnershipForm(-1), which names itself AllTypesRus, this leaves Name empty and
            // Private false.
            Name = string.Empty;
            Private = false;
        }

        /// <summary> Конструктор
        /// </summary>
        /// <param name="id"> Id объекта </param>
        public OwnershipForm(long id)
            : base(id)
        {
            // Codes 1 to 5 get their own names. Any other id, including AllTypes -1, 0 or 7, falls
            // through to AllTypesRus.
            if (id == PrivateCode)
                Name = PrivateRus;
            else if (id == MunicipalCode)
                Name = MunicipalRus;
            else if (id == BoundarPropertyCode)
                Name = BoundarProperty;
            else if (id == FederalPropertyCode)
                Name = FederalProperty;
            else if (id == NotDefinedPropertyCode)
                Name = NotDefinedProperty;
            else
                Name = AllTypesRus;
            // Private is true only for PrivateCode (1); every other id gives false.
            Private = id == PrivateCode;
        }

        /// <summary> Конструктор копирования объекта
        /// </summary>
        /// <param name="obj">Сущность, из которой происходит копирование</param>
        public OwnershipForm(OwnershipForm obj)
            : base(obj)
        {
            // Name and Private are copied as values, so the clone keeps them even if the id
            // mapping would give something else.
            Name = obj.Name;
            Private = obj.Private;
        }

        #region Свойства бизнес-объекта (Атрибуты из БД)

        /// <summary> Название формы собственноости
        /// </summary>
        public string Name { get; set; }

        /// <summary> Признак частной собственности
        /// </summary>
        public bool Private { get; set; }

        #endregion Свойства бизнес-объекта (Атрибуты из БД)

        /// <summary>
        /// Класс для заполнения сущности из Reader-а прямо в entitis.ObjectState.Actual
        /// </summary>
        /// <param name="dr"> Reader из Базы представления</param>
        /// <returns>Сущность Форма собственности</returns>
        public static OwnershipForm GetObjFromDataReader(IDataReader dr)
        {
            // The entity starts from the parameterless constructor, so a row without a name column
            // leaves Name empty rather than mapped from the id.
            var ownershipForm = new OwnershipForm();
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "ownershipformid":
                        // Convert.ToInt64 accepts any numeric column type (int, bigint, numeric).
                        // A DBNull value would throw InvalidCastException.
                        ownershipForm.Id = Convert.ToInt64(dr[i]);
                        break;
                    case "name":
                        // Name and Private come from the row as stored, not from the code-to-name
                        // mapping in the id constructor.
                        ownershipForm.Name = (string)dr[i];
                        break;
                    case "private":
                        ownershipForm.Private = (bool)dr[i];
                        break;
                }
            }
            return ownershipForm;
        }

        /// <summary> Метод "Склонировать"
        /// </summary>
        /// <returns>Сущность, которая является копией текущего экземпляра</returns>
        public override object Clone()
        {
            return new OwnershipForm(this);
        }

        /// <summary> Метод определения совпадения объектов
        /// </summary>
        /// <param name="obj">объект для сравнения</param>
        /// <returns>Истина если объекты эквивалентны</returns>
        public override bool Equals(object obj)
        {
            if (obj is OwnershipForm)
            {
                // Equals delegates to ==, so both share one definition.
                return (this == (OwnershipForm)obj);
            }

            return false;
        }

        /// <summary> GetHashCode()
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode()
        {
            var result = base.GetHashCode();

            // A null Name hashes as 0, so hashing never throws on an unset Name.
            result = (result * 397) ^ (Name != null ? Name.GetHashCode() : 0);

            return result;
        }

        /// <summary> Оператор ==
        /// </summary>
        /// <param name="obj1"> объект для сравнения</param>
        /// <param name="obj2"> объект для сравнения</param>
        /// <returns> Истина если объекты эквивалентны</returns>
        public static bool operator ==(OwnershipForm obj1, OwnershipForm obj2)
        {
            // The base operator is checked first, then only Name. Private is not part of equality.
            if ((BusinessObject)obj1 == (BusinessObject)obj2)
            {
                if ((object)obj1 == null)
                {
                    return true;
                }
                return obj1.Name == obj2.Name;
            }
            return false;
        }

        /// <summary> Оператор !=
        /// </summary>
        /// <param name="obj1"> объект для сравнения</param>
        /// <param name="obj2"> объект для сравнения</param>
        /// <returns> Истина если объекты не эквивалентны</returns>
        [DebuggerStepThrough]
        public static bool operator !=(OwnershipForm obj1, OwnershipForm obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        ///  В строку
        /// </summary>
        /// <returns>строка</returns>
        public override string ToString()
        {
            // Returning Name lets lists and combo boxes that display ToString show the ownership
            // form's name.
            return this.Name;
        }
    }
}
