using System;
using System.Linq;
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Utility
{
	/// <summary>
	/// Класс предназначен для извлечения данных из базы данных в виде объектов.
	/// </summary>
	public  static class ParserObjectFromDataBase
	{
		/// <summary>
		/// Этот метод ищет указанную колонку с префиксом в DataTable, если найдена - возвращает ее значение.
		/// </summary>
		public static string GetValueFromRow(string columnName, string prefixColumnName, DataTable tableReader, int rowIndex)
		{
			// The column name is built as the lowercased prefix followed by the lowercased name,
			// e.g. prefix "Acc_" and name "Id" look up "acc_id".
			if (!tableReader.Columns.Contains(prefixColumnName.ToLower() + columnName.ToLower()))
				return String.Empty;

			// A DBNull value yields an empty string, the same as a missing column, so callers
			// cannot tell the two apart.
			return tableReader.Rows[rowIndex][prefixColumnName.ToLower() + columnName.ToLower()].ToString();
		}

		/// <summary>
		/// Этот метод ищет указанную колонку с префиксом в DataTable, если найдена - возвращает ее значение.
		/// </summary>
		public static Int64 GetValueFromRowInt64(string columnName, string prefixColumnName, DataTable tableReader, int rowIndex)
		{
			// A missing column gives 0, so a stored zero and an absent column look the same.
			if (!tableReader.Columns.Contains(prefixColumnName.ToLower() + columnName.ToLower()))
				return new Int64();

			// The value goes through its string form before parsing, so DBNull (an empty string)
			// throws FormatException here and does not give 0.
			return Convert.ToInt64(tableReader.Rows[rowIndex][prefixColumnName.ToLower() + columnName.ToLower()].ToString());
		}

		/// <summary>
		/// Этот метод ищет указанную колонку с префиксом в DataTable, если найдена - возвращает ее значение.
		/// </summary>
		public static decimal GetValueFromRowDecimal(string columnName, string prefixColumnName, DataTable tableReader, int rowIndex)
		{
			if (!tableReader.Columns.Contains(prefixColumnName.ToLower() + columnName.ToLower()))
				return new decimal();

			return Convert.ToDecimal(tableReader.Rows[rowIndex][prefixColumnName.ToLower() + columnName.ToLower()].ToString());
		}

		/// <summary>
		/// Этот метод ищет указанную колонку с префиксом в DataTable, если найдена - возвращает ее значение.
		/// </summary>
		public static DateTime GetValueFromRowDate(string columnName, string prefixColumnName, DataTable tableReader, int rowIndex)
		{
			// A missing column gives Constants.Base.DatePeriodMax rather than a minimum date, so
			// code checking for "no date" must compare against that constant.
			if (!tableReader.Columns.Contains(prefixColumnName.ToLower() + columnName.ToLower()))
				return Constants.Base.DatePeriodMax;

			// The string round trip parses with the current culture, so the thread culture must
			// match the one ToString used.
			return Convert.ToDateTime(tableReader.Rows[rowIndex][prefixColumnName.ToLower() + columnName.ToLower()].ToString());
		}

		/// <summary>
		/// Этот метод ищет указанную колонку с префиксом в DataTable, если найдена - возвращает ее значение.
		/// </summary>
		public static bool GetValueFromRowBoolean(string columnName, string prefixColumnName, DataTable tableReader, int rowIndex)
		{
			if (!tableReader.Columns.Contains(prefixColumnName.ToLower() + columnName.ToLower()))
				return false;

			// Only "True" or "False" text parses, in any case, so a 0/1 numeric column throws
			// FormatException.
			return Convert.ToBoolean(tableReader.Rows[rowIndex][prefixColumnName.ToLower() + columnName.ToLower()].ToString());
		}
	}
}
