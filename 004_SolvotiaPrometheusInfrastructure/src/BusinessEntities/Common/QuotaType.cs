using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Класс для хранения данных о типе начислений или показаний.
    /// </summary>
    public sealed class QuotaType : BusinessObject
    {
        #region Constructors

        public QuotaType()
            : this(-1)
        { }

        public QuotaType(long id)
            : base(id)
        {
            Name = string.Empty;
            NameForOSZNService1 = string.Empty;
            NameForOSZNService8 = string.Empty;
        }

        public QuotaType(QuotaType obj)
            : base(obj)
        {
            Name = obj.Name;
            NameForOSZNService1 = obj.NameForOSZNService1;
            NameForOSZNService8 = obj.NameForOSZNService8;
        }
        #endregion Constructors

        #region PublicMethods
        /// <summary>
        /// Возвращает объект типа QuotaType
        /// </summary>
        /// <param name="dr">Строка из таблицы данных.</param>
        /// <returns>Объект типа QuotaType, создаваемый на основе данных из таблицы.</returns>
        public static QuotaType GetObjFromDataReader(IDataReader dr)
        {
            // Columns absent from the row keep the constructor defaults: Id -1 and empty strings
            // for all three names.
            var obj = new QuotaType();
            for (int i = 0; i < dr.FieldCount; i++)
            {
                // Column names are matched exactly and case-sensitively. Any other column in the
                // row is ignored.
                switch (dr.GetName(i))
                {
                    case "quotatypeid":
                        //Идентификатор записи обязательный всегда.
                        obj.Id = (long)dr[i];
                        break;
                    case "name":
                        // The name column must not be NULL. This cast has no DBNull fallback, so a
                        // NULL throws InvalidCastException.
                        obj.Name = (string)dr[i];
                        break;
                    case "name_for_oszn_service1":
                        // NULL in either report-name column becomes an empty string, never null.
                        obj.NameForOSZNService1 = dr[i] != DBNull.Value ? (string)dr[i] : "";
                        break;
                    case "name_for_oszn_service8":
                        obj.NameForOSZNService8 = dr[i] != DBNull.Value ? (string)dr[i] : "";
                        break;
                }
            }
            return obj;
        }
        #endregion PublicMethods

        #region Properties
        /// <summary>
        /// Наименование
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Наименование, используемое при формировании отчетов ОСЗН по форме 1 "Сведения об организации–поставщике жилищно-коммунальных услуг".
        /// </summary>
        public string NameForOSZNService1 { get; set; }

        /// <summary>
        /// Наименование, используемое при формировании отчетов ОСЗН по учёту услуг поставщика жилищно-коммунальных услуг (ЖКУ).
        /// </summary>
        public string NameForOSZNService8 { get; set; }

        #endregion Properties

        #region Statics

        /// <summary>
        /// Возвращает тип квоты - "Счетчик"
        /// </summary>
        public static QuotaType GetCounterQuotaType()
        { return new QuotaType(4){Name = "Счетчик"}; }

        /// <summary>
        /// Возвращает тип квоты - "Сезонный дифференцированный (расчетный)"
        /// </summary>
        public static QuotaType GetCounterHouseQuotaType()
        {
            // Id 14 is not matched by IsCounter, which accepts only id 4.
            return new QuotaType(14) { Name = "Сезонный дифференцированный (расчетный)" };
        }

        /// <summary>
        /// Возвращает тип квоты - "Все" (нужно для выбора всех квот).
        /// </summary>
        public static QuotaType GetUnionQuotaType()
        { return new QuotaType(-1){Name = "Все"}; }

        /// <summary>
        /// Shares id -1 with GetUnionQuotaType and with any unsaved instance. Only Name tells the
        /// two "all" entries apart.
        /// </summary>
        public static QuotaType GetUnionWithoutCounterQuotaType()
        { return new QuotaType(-1){Name = "Все (кроме счетчиков)"}; }

        #endregion Statics

        #region Interface IClonable

        public override object Clone()
        { return new QuotaType(this); }


        #endregion Interface IClonable

        #region Override Pattern

        /// <summary>
        /// Goes through operator ==, so Equals and == always agree.
        /// </summary>
        public override bool Equals(object obj)
        { return obj is QuotaType && this == (QuotaType)obj; }

        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            // Multiply-and-xor by 397 mixes the base hash with Name. Name is also compared by
            // operator ==, so equal objects keep equal hashes.
            hashCode = (hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
            return hashCode;
        }
        #endregion Override Pattern

        #region Operators Pattern

        public static bool operator ==(QuotaType obj1, QuotaType obj2)
        {
            // Casting obj2 to BusinessObject makes the compiler pick the base-class operator;
            // without the cast this operator would call itself forever. When the base check passes
            // and obj1 is null, the result is true without reading Name.
            return obj1 == (BusinessObject)obj2
                ? (object)obj1 != null
                    ? obj1.Name == obj2.Name
                    : true
                : false;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(QuotaType obj1, QuotaType obj2)
        { return !(obj1 == obj2); }

        #endregion Operators Pattern

        /// <summary>
        /// Вернуть объект как строку
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Вернуть индикатор, квота по приборам учета
        /// </summary>
        public bool IsCounter
        {
            get
            {
                return (Id == 4);
            }
        }

        /// <summary>
        /// Вернуть индикатор, квота, идентификатор которой предопределён как "Разовая услуга"
        /// </summary>
        public bool IsOneShot
        {
            get
            {
                return (Id == 5);
            }
        }

    }

}
