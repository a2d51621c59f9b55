using System;
using System.Data;
using System.Globalization;
using System.Threading;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities {
    /// <summary>
    /// Расширение методов для DataReader
    /// </summary>
    public static class DataReaderExtension {
        /// <summary>
        /// Works on a clone so that changing the separator never touches the thread's own culture.
        /// The clone is taken from whichever thread first touches the class.
        /// </summary>
        static DataReaderExtension() {
            NumberFormatInfo = (System.Globalization.NumberFormatInfo)
                               System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone();
        }
        
        private static System.Globalization.NumberFormatInfo NumberFormatInfo {
            get; set;
        }

        /// <summary>
        /// Sets the decimal separator from the first "." or "," found after the first character.
        /// For example, "12,5" parses as 12.5. Each call sets it on its own copy of the shared
        /// format, so calls on other threads do not disturb it. Text that cannot be parsed gives 0.
        /// </summary>
        private static decimal Convert2Decimal(string inValue) {
            var numberFormat = (System.Globalization.NumberFormatInfo)NumberFormatInfo.Clone();
            if (inValue.IndexOf(".") > 0) {
                numberFormat.NumberDecimalSeparator = ".";
            } else
            if (inValue.IndexOf(",") > 0)  {
                numberFormat.NumberDecimalSeparator = ",";
            }

            // The Number style allows group separators, so "1.234,5" sets "." as the decimal
            // separator and fails to parse, which gives 0.
            if (!decimal.TryParse( inValue, NumberStyles.Number, numberFormat, out decimal rez ))
                return 0;
            return rez;
        }

        /// <summary>
        /// Перечитать поле reader как Guid
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static Guid GetGuid( this IDataReader reader, string columnName ){
            int ordinal = reader.GetOrdinal( columnName );
            return reader.GetGuid( ordinal );
        }

        /// <summary>
        /// Перечитать поле reader как decimal из поля Numeric
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static decimal? GetSafeDecimalFromNumeric( this IDataReader reader, string columnName ){
            int ordinal = reader.GetOrdinal( columnName );
            return reader.IsDBNull(ordinal) ? (decimal?)null : reader.GetDecimal( ordinal );
        }

        /// <summary>
        /// Перечитать поле reader как decimal из поля Numeric
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static decimal GetDecimalFromNumeric( this IDataReader reader, string columnName ) {
            int ordinal = reader.GetOrdinal( columnName );
            // Throws on DBNull; use the nullable variant for nullable columns.
            return reader.GetDecimal( ordinal );
        }

        /// <summary>
        /// Перечитать поле reader как decimal из поля Text
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static decimal GetDecimalFromText( this IDataReader reader, string columnName ) {
            int ordinal = reader.GetOrdinal( columnName );
            // Null gives 0, the same as text that cannot be parsed, so callers can't tell them
            // apart.
            if (reader.IsDBNull(ordinal))
                return 0;
            string sVal = reader.GetString( ordinal );
            return Convert2Decimal( sVal );
        }

        /// <summary>
        /// Перечитать поле reader как nullable decimal из поля Text
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static decimal? GetSafeDecimalFromText( this IDataReader reader, string columnName ) {
            int ordinal = reader.GetOrdinal( columnName );
            if (reader.IsDBNull(ordinal))
                return null;
            string sVal = reader.GetString( ordinal );
            return Convert2Decimal( sVal );
        }
   
        /// <summary>
        /// Перечитать поле reader как bool из поля Text
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static bool GetBoolFromText( this IDataReader reader, string columnName ) {
            int ordinal = reader.GetOrdinal( columnName );
            // Expects "True" or "False" (any case). Anything else, including DBNull, throws.
            return bool.Parse( reader.GetString( ordinal ) );
        }

        /// <summary>
        /// Перечитать поле reader как int
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static int GetInt( this IDataReader reader, string columnName ) {
            int ordinal = reader.GetOrdinal( columnName );
            return reader.GetInt32( ordinal );
        }

        /// <summary>
        /// Перечитать поле reader как int
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static int GetIntFromText( this IDataReader reader, string columnName ) {
            int ordinal = reader.GetOrdinal( columnName );
            return int.Parse( reader.GetString( ordinal ) );
        }

        /// <summary>
        /// Перечитать поле reader как long
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static long GetLong( this IDataReader reader, string columnName ) {
            int ordinal = reader.GetOrdinal( columnName );
            return reader.GetInt64( ordinal );
        }

        /// <summary>
        /// Перечитать поле reader как string
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static string GetString( this IDataReader reader, string columnName ) {
            int ordinal = reader.GetOrdinal( columnName );
            // DBNull gives an empty string, never null.
            return reader.IsDBNull( ordinal ) ? "" : reader.GetString( ordinal );
        }

        /// <summary>
        /// Перечитать поле reader как DateTime
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static DateTime GetDateTime( this IDataReader reader, string columnName ) {
            int ordinal = reader.GetOrdinal( columnName );
            return reader.GetDateTime( ordinal );
        }

        /// <summary>
        /// Перечитать поле reader как DateTime
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static DateTime? GetSafeDateTime( this IDataReader reader, string columnName ) {
            var ordinal = reader.GetOrdinal( columnName );
            return reader.IsDBNull( ordinal ) ? (DateTime?) null : reader.GetDateTime( ordinal );
        }

        /// <summary>
        /// Перечитать поле reader как DateTime
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static DateTime GetDateTimeFromText( this IDataReader reader, string columnName ) {
            var ordinal = reader.GetOrdinal( columnName );
            // Parsed with the current culture, and throws on DBNull or on text that is not a date.
            return Convert.ToDateTime( reader.GetString( ordinal ) );
        }

        /// <summary>
        /// Перечитать поле reader как DateTime
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static DateTime? GetSafeDateTimeFromText( this IDataReader reader, string columnName ) {
            var ordinal = reader.GetOrdinal( columnName );
            if (reader.IsDBNull(ordinal))
                return null;
            // Text that is not a date gives null, the same as DBNull.
            return DateTime.TryParse(reader.GetString( ordinal ), out DateTime res)
                ? (DateTime?)res
                : null;
        }
    }
}
