/*
 * Holds one dated value of an address parameter: a decimal quantity and a yes/no flag, tied to an
 * address object, a parameter type and a start and end date, plus base-document and note text.
 * GetObjFromDataReader builds an instance from the current reader row on top of the parameterless
 * constructor's defaults, and hands the same reader to AddressParameterType.GetObjFromDataReader
 * to fill the nested type from that row. ToString and QuantityBooleanToString turn the values into
 * display text.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Параметр адреса 
    /// </summary>
    public class AddressParameterPeriod : VersionedBusinessObject
    {
        /// <summary>
        /// Тип параметра
        /// </summary>
        public AddressParameterType AddressParameterType { get; set; }

        /// <summary>
        /// Key of the address object, kept as text; read from the addressobjectid column and empty
        /// by default.
        /// </summary>
        public string AddressObjectid { get; set; }
        /// <summary>
        /// Полное смысловое название адресного объекта, из которого возник данный параметр
        /// </summary>

        public string Address { get; set; }

        /// <summary>
        /// Числовое значение параметра
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Flag form of the value, read from quantity_boolean; a NULL in that column is read as
        /// true, not false.
        /// </summary>
        public bool QuantityBoolean { get; set; }

        /// <summary>
        /// Base.RusNameYes when QuantityBoolean is true, Base.RusNameNo otherwise.
        /// </summary>
        public string QuantityBooleanToString { get { return !QuantityBoolean ? Base.RusNameNo : Base.RusNameYes; } }


        /// <summary>
        /// Дата начала действия параметра
        /// </summary>

        public DateTime PeriodStart { get; set; }
        /// <summary>
        /// Дата окончания действия параметра
        /// </summary>

        public DateTime PeriodEnd { get; set; }
        /// <summary>
        /// БД
        /// </summary>
        public string BaseDocument { get; set; }

        /// <summary>
        /// Прочие замечания
        /// </summary>
        public string Note { get; set; }


        #region Конструкторы

        /// <summary>
        /// Passes id -1 to the base, uses empty strings and a fresh type object instead of nulls,
        /// and sets the period to Base.DatePeriodStart through Base.DatePeriodMax, the same values
        /// the reader uses for NULL dates.
        /// </summary>
        public AddressParameterPeriod()
            : base(-1)
        {
            AddressParameterType = new AddressParameterType();
            Address = string.Empty;
            AddressObjectid = string.Empty;
            BaseDocument = string.Empty;
            Note = string.Empty;
            PeriodStart = Base.DatePeriodStart;
            PeriodEnd = Base.DatePeriodMax;
        }

        public AddressParameterPeriod(long id)
            : base(id)
        {
            AddressParameterType = new AddressParameterType();
            Address = string.Empty;
            AddressObjectid = string.Empty;
            BaseDocument = string.Empty;
            Note = string.Empty;
            PeriodStart = Base.DatePeriodStart;
            PeriodEnd = Base.DatePeriodMax;
        }

        /// <summary>
        /// The type object is assigned by reference, so the copy and obj share one
        /// AddressParameterType.
        /// </summary>
        public AddressParameterPeriod(AddressParameterPeriod obj)
        {
            AddressParameterType = obj.AddressParameterType;
            Address = obj.Address;
            AddressObjectid = obj.AddressObjectid;
            BaseDocument = obj.BaseDocument;
            Note = obj.Note;
            PeriodStart = obj.PeriodStart;
            PeriodEnd = obj.PeriodEnd;
        }

        #endregion

        #region Методы

        /// <summary>
        /// Заполнение полей объекта
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static AddressParameterPeriod GetObjFromDataReader(IDataReader dr)
        {
            var result = new AddressParameterPeriod();
            // Columns are matched by name, so their order does not matter; other names are
            // ignored, and fields whose columns are absent keep the constructor defaults.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "address_parameter_period_id":
                        // Id, addressobjectid, address and version are unboxed without a DBNull
                        // check, so a NULL or a value of another type there throws
                        // InvalidCastException.
                        result.Id = (long)dr[i];
                        break;
                    case "addressobjectid":
                        result.AddressObjectid = (string)dr[i];
                        break;
                    case "address":
                        result.Address = (string)dr[i];
                        break;
                    case "address_parameter_type_id":
                        // The whole reader is passed, not this column's value: the type's reader
                        // scans every column of the same row for its own names, including version,
                        // which it also stores as the type's Version.
                        result.AddressParameterType = AddressParameterType.GetObjFromDataReader(dr);
                        break;
                    case "quantity":
                        result.Quantity = dr[i] != DBNull.Value ? (decimal)dr[i] : -1;
                        break;
                    case "quantity_boolean":
                        result.QuantityBoolean = (dr[i] == DBNull.Value || (bool)dr[i]);
                        break;
                    case "periodstartdate":
                        result.PeriodStart = dr[i] != DBNull.Value ? (DateTime)dr[i] : Base.DatePeriodStart;
                        break;
                    case "periodenddate":
                        result.PeriodEnd = dr[i] != DBNull.Value ? (DateTime)dr[i] : Base.DatePeriodMax;
                        break;
                    case "base_document":
                        result.BaseDocument = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "note":
                        result.Note = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "version":
                        result.Version = (System.DateTime)dr[i];
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Создание копии объекта
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Представление объекта в строковом формате
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Quantity first, then both dates in parentheses; for example, quantity 12.5 prints as
            // 12.5 or 12,5 depending on the current culture, and the dates use that culture's
            // default DateTime format.
            return string.Format("{0} ({1}-{2})", Quantity, PeriodStart, PeriodEnd);
        }

        #endregion
    }
}
