/*
 * Keeps PostgreSQL error codes as string constants of the form code, '|', message, and turns
 * caught exceptions into display text. ErrorId and ErrorMessage split a constant at its first '|'.
 * GetErrorMessageType and GetErrorConstant scan the class's public fields by reflection to find
 * the constant whose code equals a given SQLSTATE. ShowError is the entry point: it unwraps one
 * inner exception and sends Npgsql errors through ShowPgError, which builds the text and passes it
 * to Informant.ShowWarning. Other exceptions go to Informant.ShowError, and the text is returned
 * in both cases.
 */
using System.Reflection;
using Npgsql;
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// Коды типовых ошибок PostgreSQL (http://www.postgresql.org/docs)
    /// </summary>
    public class RuPgErrors
    {
        //http://www.postgresql.org/docs/8.2/static/errcodes-appendix.html
        public const string ERRCODE_CONNECTION_EXCEPTION = "08000|Ошибка подключения";
        /// <summary>
        /// Every public field in this class must be a const string with the code before the first
        /// '|'. The reflection lookups call GetRawConstantValue on each public field, and that
        /// throws for a field that is not a constant.
        /// </summary>
        public const string ERRCODE_CONNECTION_DOES_NOT_EXIST = "08003|Подключение не существует";
        public const string ERRCODE_CONNECTION_FAILURE = "08006|Сбой подключения";
        public const string ERRCODE_SQLCLIENT_UNABLE_TO_ESTABLISH_SQLCONNECTION = "08001|Не удалось установить подключение";
        public const string ERRCODE_SQLSERVER_REJECTED_ESTABLISHMENT_OF_SQLCONNECTION = "08004|В подключении отказано";
        public const string ERRCODE_TRANSACTION_RESOLUTION_UNKNOWN = "08007|Разрешение транзакции неизвестно";
        public const string ERRCODE_PROTOCOL_VIOLATION = "08P01|Нарушение протокола";
        public const string ERRCODE_TRIGGERED_ACTION_EXCEPTION = "09000|Ошибка триггера";
        public const string ERRCODE_FEATURE_NOT_SUPPORTED = "0A000|Расширение не поддерживается";
        public const string ERRCODE_INVALID_TRANSACTION_INITIATION = "0B000|Неудачная инициализация транзакции";
        public const string ERRCODE_LOCATOR_EXCEPTION = "0F000|Ошибка курсора";
        public const string ERRCODE_INVALID_LOCATOR_SPECIFICATION = "0F001|Ошибка спецификации курсора";
        public const string ERRCODE_INVALID_GRANTOR = "0L000|Неверный праводатель";
        public const string ERRCODE_INVALID_GRANT_OPERATION = "0LP01|Недопустимая операция передачи прав";
        public const string ERRCODE_INVALID_ROLE_SPECIFICATION = "0P000|Неверное указание роли";
        public const string ERRCODE_INVALID_CATALOG_NAME = "3D000|Неверное имя каталога (базы данных)";
        public const string ERRCODE_INVALID_SCHEMA_NAME = "3F000|Неверное имя схемы";
        /// <summary>
        /// Codes are compared as exact, case-sensitive strings, so codes containing letters, such
        /// as '2202E', must match the case of the incoming SQLSTATE.
        /// </summary>
        public const string ERRCODE_DATA_EXCEPTION = "22000|Ошибка в данных";
        public const string ERRCODE_ARRAY_SUBSCRIPT_ERROR = "2202E|Ошибка в индексе массива";
        public const string ERRCODE_DATETIME_FIELD_OVERFLOW = "22008|Переполнение поля Дата/Время";
        public const string ERRCODE_DIVISION_BY_ZERO = "22012|Деление на ноль";
        public const string ERRCODE_ERROR_IN_ASSIGNMENT = "22005|Ошибка в значении";
        public const string ERRCODE_INDICATOR_OVERFLOW = "22022|Переполнение указателя";
        /// <summary>
        /// The lookups stop at the first field whose code matches, and reflection does not promise
        /// field order, so each code should appear in only one constant.
        /// </summary>
        public const string ERRCODE_SYNTAX_ERROR_OR_ACCESS_RULE_VIOLATION = "42000|Oшибка синтаксиса или нарушение правила доступа";
        public const string ERRCODE_SYNTAX_ERROR = "42601|Oшибка синтаксиса";
        public const string ERRCODE_INSUFFICIENT_PRIVILEGE = "42501|Недостаточно прав";
        public const string ERRCODE_CANNOT_COERCE = "42846|Не может принуждать";
        public const string ERRCODE_GROUPING_ERROR = "42803|Oшибка группировки";
        public const string ERRCODE_WINDOWING_ERROR = "42P20|Ошибка оконной функции";
        public const string ERRCODE_INVALID_RECURSION = "42P19|Недопустимая рекурсия";
        public const string ERRCODE_INVALID_FOREIGN_KEY = "42830|Oшибка внешнего ключа";
        public const string ERRCODE_INVALID_NAME = "42602|Неверное имя";
        public const string ERRCODE_NAME_TOO_LONG = "42622|Слишком длинное имя";
        public const string ERRCODE_RESERVED_NAME = "42939|Имя зарезервировано";
        public const string ERRCODE_DATATYPE_MISMATCH = "42804|Несовпадение типов данных";
        public const string ERRCODE_INDETERMINATE_DATATYPE = "42P18|Тип данных неопределен";
        public const string ERRCODE_COLLATION_MISMATCH = "42P21|Несоответствие сортировки";
        public const string ERRCODE_INDETERMINATE_COLLATION = "42P22|Неопределенные параметры сортировки";
        public const string ERRCODE_WRONG_OBJECT_TYPE = "42809|Неправильный тип объекта";
        public const string ERRCODE_UNDEFINED_COLUMN = "42703|Неопределенная колонка";
        public const string ERRCODE_UNDEFINED_FUNCTION = "42883|Неопределенная функция";
        public const string ERRCODE_UNDEFINED_TABLE = "42P01|Неопределенная таблица";
        public const string ERRCODE_UNDEFINED_PARAMETER = "42P02|Неопределенный параметр";
        public const string ERRCODE_UNDEFINED_OBJECT = "42704|Неопределенный объект";
        public const string ERRCODE_DUPLICATE_COLUMN = "42701|Дубликат колонки";
        public const string ERRCODE_DUPLICATE_CURSOR = "42P03|Дубликат курсора";
        public const string ERRCODE_DUPLICATE_DATABASE = "42P04|Дубликат базы данных";
        public const string ERRCODE_DUPLICATE_FUNCTION = "42723|Дубликат функции";
        public const string ERRCODE_DUPLICATE_PREPARED_STATEMENT = "42P05|Дубликат подготовленного запроса";
        public const string ERRCODE_DUPLICATE_SCHEMA = "42P06|Дубликат схемы";
        public const string ERRCODE_DUPLICATE_TABLE = "42P07|Дубликат таблицы";
        public const string ERRCODE_DUPLICATE_ALIAS = "42712|Дубликат псевдонима";
        public const string ERRCODE_DUPLICATE_OBJECT = "42710|Дубликат объекта";
        public const string ERRCODE_AMBIGUOUS_COLUMN = "42702|Неоднозначная колонка";
        public const string ERRCODE_AMBIGUOUS_FUNCTION = "42725|Неоднозначная функция";
        public const string ERRCODE_AMBIGUOUS_PARAMETER = "42P08|Неоднозначный параметр";
        public const string ERRCODE_AMBIGUOUS_ALIAS = "42P09|Неоднозначный псевдоним";
        public const string ERRCODE_INVALID_COLUMN_REFERENCE = "42P10|Неверная ссылка на столбец";
        public const string ERRCODE_INVALID_COLUMN_DEFINITION = "42611|Неверное определение столбца";
        public const string ERRCODE_INVALID_CURSOR_DEFINITION = "42P11|Неверное определение курсора";
        public const string ERRCODE_INVALID_DATABASE_DEFINITION = "42P12|Неверное определение базы данных";
        public const string ERRCODE_INVALID_FUNCTION_DEFINITION = "42P13|Неверное определение функции";
        public const string ERRCODE_INVALID_PREPARED_STATEMENT_DEFINITION = "42P14|Неверное определение запроса";
        public const string ERRCODE_INVALID_SCHEMA_DEFINITION = "42P15|Неверное определение схемы";
        public const string ERRCODE_INVALID_TABLE_DEFINITION = "42P16|Неверное определение таблицы";
        public const string ERRCODE_INVALID_OBJECT_DEFINITION = "42P17|Неверное определение объекта";
        public const string ERRCODE_INVALID_AUTHORIZATION_SPECIFICATION = "28000|Ошибка идентификации";
        public const string ERRCODE_INVALID_PASSWORD = "28P01|Ошибка идентификации по паролю";
        public const string ERRCODE_INVALID_SQL_STATEMENT_NAME = "26000|Неверное имя SQL-оператора";
        public const string ERRCODE_WITH_CHECK_OPTION_VIOLATION = "44000|Нарушение WITH CHECK OPTION";
        public const string ERRCODE_INSUFFICIENT_RESOURCES = "53000|Не хватает ресурсов";
        public const string ERRCODE_DISK_FULL = "53100|Нет свободного места на диске";
        public const string ERRCODE_OUT_OF_MEMORY = "53200|Переполнение пямяти";
        public const string ERRCODE_TOO_MANY_CONNECTIONS = "53300|Слишком много подключений";
        public const string ERRCODE_CONFIGURATION_LIMIT_EXCEEDED = "53400|Превышен лимит конфигурации";
        public const string ERRCODE_DEPENDENT_PRIVILEGE_DESCRIPTORS_STILL_EXIST = "2B000|Зависимые описания привилегий всё ещё существуют";
        public const string ERRCODE_DEPENDENT_OBJECTS_STILL_EXIST = "2BP01|Зависимые объекты всё ещё существуют";
        public const string ERRCODE_QUERY_CANCELED = "57014|Выполнение оператора отменено";
        public const string ERRCODE_OPERATOR_INTERVENTION = "57000|Вмешательство оператора";
        public const string ERRCODE_NOT_NULL_VIOLATION = "23502|Нарешение значения поля (NOT NULL)";
        /// <summary>
        /// Код ошибки (выделяет код без описания)
        /// </summary>
        public static string ErrorId(string messConstant)
        {
            // Null or empty input gives an empty string. Otherwise the input is trimmed and cut
            // before the first '|', so '22012|Деление на ноль' gives '22012'.
            string result = string.Empty;

            if (!string.IsNullOrEmpty(messConstant))
            {
                result = messConstant.Trim();
                // A '|' at position 0 fails the greater-than-zero test, so the whole trimmed
                // string is returned.
                if (result.IndexOf("|") > 0)
                    result = result.Substring(0, result.IndexOf("|"));
            }
            return result;
        }
        /// <summary>
        /// Обработать ошибку PostgreSQL
        /// </summary>
        private static string ShowPgError(NpgsqlException ex, string sqlCommand)
        {
            // Only a PostgresException carries SqlState. Any other NpgsqlException looks up an
            // empty code, which matches no constant, so the heading comes out empty.
            string ERRMSG = GetErrorMessageType((ex as PostgresException)?.SqlState ?? string.Empty);
            // Визуализация результата
            if (!string.IsNullOrEmpty(sqlCommand))
                ERRMSG = string.Format("{0}{1}в{1}{2}", ERRMSG, Environment.NewLine, sqlCommand);
            else
                ERRMSG = string.Format("{0}{1}содержание:{1}{2}", ERRMSG, Environment.NewLine, (ex as PostgresException)?.MessageText ?? ex.Message);
            // With a command, the text is the heading, a newline, a fixed word, a newline and the
            // command. Without one, a fixed label is followed by the server's message text, or by
            // ex.Message. The warning is shown before the text is returned.
            Informant.ShowWarning("ВНИМАНИЕ!", ERRMSG, Infrastructure.Components.ButtonsSet.OK);
            return ERRMSG;
        }
        // Типовое сообщение о ошибке PostgreSQL
        private static string GetErrorMessageType(string  sqlErrorCode)
        {
            Type errorsType = typeof(RuPgErrors);
            string ERRMSG = string.Empty;
            // Walks the public fields until the code part matches. For '22012' it returns only the
            // message part of the division-by-zero constant.
            foreach (FieldInfo fieldInfo in errorsType.GetFields())
            {
                if (ErrorId(fieldInfo.GetRawConstantValue().ToString()) == sqlErrorCode)
                {
                    ERRMSG = RuPgErrors.ErrorMessage(fieldInfo.GetRawConstantValue().ToString());
                    break;
                }
            }
            // An unknown code is returned unchanged as the message, so '99999' yields '99999'.
            return ERRMSG == string.Empty ? sqlErrorCode : ERRMSG;
        }
        /// <summary>
        /// Часть сообщения 
        /// </summary>
        public static string ErrorMessage(string mesConstant)
        {
            string result = string.Empty;
            // Null, empty, text without '|', or text with '|' at position 0 comes back unchanged.
            // Otherwise everything after the first '|' is returned, untrimmed.
            if (!string.IsNullOrEmpty(mesConstant) && mesConstant.IndexOf("|") > 0)
                result = mesConstant.Substring(mesConstant.IndexOf("|") + 1);
            else
                result = mesConstant;
            return result;
        }
        /// <summary>
        /// Обработать ошибку соединения
        /// </summary>
        public static string ShowError(Exception ex, string sqlCommand = null)
        {
            // Если ошибки не возникало
            if (ex == null)
                return string.Empty;
            // Only one level of InnerException is examined, so an Npgsql error nested deeper is
            // handled as an ordinary exception.
            Exception innerEx = ex.InnerException == null ? ex : ex.InnerException;
            NpgsqlException pgex = innerEx as NpgsqlException;
            string ERRMSG = ex.Message;
            // Ошибка PostgreSQL
            if (pgex != null)
                ERRMSG = ShowPgError(pgex, sqlCommand);
            // Другие ошибки
            else
            {
                // For other errors, the returned text uses the outer exception's type and message
                // even when an inner exception exists. The outer exception is what goes to
                // Informant.ShowError.
                ERRMSG = string.Format("{0}: '{1}'", ex.GetType().ToString(), ex.Message);
                Informant.ShowError(ex);
            }
            return ERRMSG;
        }
        /// <summary>
        /// Константное сообщение об ошибке (по коду ошибки)
        /// </summary>
        public static string GetErrorConstant(string  sqlErrorCode)
        {
            // Works like GetErrorMessageType but returns the whole 'code|message' constant, or the
            // given code itself when no constant matches. A null code matches nothing and is
            // returned as null.
            Type errorsType = typeof(RuPgErrors);
            string ERRCONST = string.Empty;
            foreach (FieldInfo fieldInfo in errorsType.GetFields())
            {
                if (RuPgErrors.ErrorId(fieldInfo.GetRawConstantValue().ToString()) == sqlErrorCode)
                {
                    ERRCONST = fieldInfo.GetRawConstantValue().ToString();
                    break;
                }
            }
            return ERRCONST == string.Empty ? sqlErrorCode : ERRCONST;
        }
    }
}
