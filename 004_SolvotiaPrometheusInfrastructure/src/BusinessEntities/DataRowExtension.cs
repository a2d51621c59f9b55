using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities {
    /// <summary>
    /// Расширение методов для DataRow
    /// </summary>
    public static class DataRowExtension {
        /// <summary>
        /// Separate static format state from the DataReader helpers, with the same culture cloning
        /// rule.
        /// </summary>
        static DataRowExtension() {
            NumberFormatInfo = (System.Globalization.NumberFormatInfo)
                               System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone();
    }
        
        private static System.Globalization.NumberFormatInfo NumberFormatInfo {
            get; set;
        }

        private static decimal Convert2Decimal(string inValue) {
            var numberFormat = (System.Globalization.NumberFormatInfo)NumberFormatInfo.Clone();
            if (inValue.IndexOf(".") > 0) {
                numberFormat.NumberDecimalSeparator = ".";
            } else
            if (inValue.IndexOf(",") > 0)  {
                numberFormat.NumberDecimalSeparator = ",";
            }
            // Unlike the reader version, text that cannot be parsed throws here.
            return decimal.Parse( inValue, numberFormat );
        }

        /// <summary>
        /// Перечитать значение string по имени столбца
        /// </summary>
        /// <param name="row"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static string GetString( this DataRow row, string columnName ) {
            return row[ columnName ].ToString();
        }
        
        /// <summary>
        /// Перечитать значение long по имени столбца
        /// </summary>
        /// <param name="row"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static long GetLong( this DataRow row, string columnName ) {
            // DBNull makes Convert throw InvalidCastException.
            return Convert.ToInt64( row[ columnName ] );
        }

        /// <summary>
        /// Перечитать значение int по имени столбца
        /// </summary>
        /// <param name="row"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static int GetInt( this DataRow row, string columnName ) {
            return Convert.ToInt32( row[ columnName ] );
        }

        /// <summary>
        /// Перечитать значение decimal по имени столбца
        /// </summary>
        /// <param name="row"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static decimal GetDecimal( this DataRow row, string columnName ) {
            var value_ = row[ columnName ].ToString();
            if( string.IsNullOrEmpty( value_ ) )
                return 0;
            // Only the text before the first space is parsed, so "12,5 руб" gives 12.5. DBNull
            // becomes "" and gives 0.
            return Convert2Decimal( value_.Split( ' ' ).First() );
        }

        /// <summary>
        /// Перечитать значение DateTime? по имени столбца
        /// </summary>
        /// <param name="row"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static DateTime? GetDateTime(this DataRow row, string columnName)
        {
            var value_ = row[columnName].ToString();
            // DBNull or text that is not a date gives null.
            if (!DateTime.TryParse(value_, out DateTime dat))
                return null;
            return (DateTime?) dat;
        }

        /// <summary>
        /// Перечитать значение bool? по имени столбца
        /// </summary>
        /// <param name="row"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static bool? GetBool( this DataRow row, string columnName ) {
            var value_ = row[ columnName ].ToString();
            return bool.TryParse( value_, out bool vRes ) ? (bool?)vRes : null;
        }

        /// <summary>
        /// Проверка, что строки равны
        /// </summary>
        /// <param name="row"></param>
        /// <param name="rowCompare"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static bool IsEqual( this DataRow row, System.Data.DataRow rowCompare, string columnName ) {
            // Compares values by object.Equals, so boxed values of different types (int and long)
            // are unequal even when the numbers match.
            return row[ columnName ].Equals( rowCompare[ columnName ] );
        }

        /// <summary>
        /// Проверка, что строки равны после преобразования в string
        /// </summary>
        /// <param name="row"></param>
        /// <param name="rowCompare"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static bool IsEqualAsString( this DataRow row, System.Data.DataRow rowCompare, string columnName ) {
            return row[ columnName ].ToString().Equals( rowCompare[ columnName ].ToString() );
        }
    }
}
