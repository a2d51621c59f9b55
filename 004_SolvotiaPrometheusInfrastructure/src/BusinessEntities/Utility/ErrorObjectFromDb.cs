using System.Collections.Generic;
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Utility
{
    /// <summary>
    /// Строка ответа функции базы данных об ошибке (или об успехе: отрицательный ErrorSordId).
    /// </summary>
    public class ErrorObjectFromDb
    {
        public ErrorObjectFromDb(string errorValue, long errorSordId)
        {
            ErrorValue = errorValue;
            ErrorSordId = errorSordId;
        }

        /// <summary>
        /// Текст ошибки
        /// </summary>
        public string ErrorValue { get; set; }

        /// <summary>
        /// Порядковый номер ошибки; отрицательный - ошибок нет
        /// </summary>
        public long ErrorSordId { get; set; }

        /// <summary>
        /// Строки таблицы с колонками errorvalue и errorsordid (с префиксом).
        /// </summary>
        public static List<ErrorObjectFromDb> GetErrorObjectFromDb(DataTable table, string prefixColumnName)
        {
            var result = new List<ErrorObjectFromDb>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                result.Add(new ErrorObjectFromDb(
                    ParserObjectFromDataBase.GetValueFromRow("errorvalue", prefixColumnName, table, i),
                    ParserObjectFromDataBase.GetValueFromRowInt64("errorsordid", prefixColumnName, table, i)));
            }
            return result;
        }
    }
}
