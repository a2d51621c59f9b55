using System;
using System.Linq;

namespace Solvotia.Prometheus.JuristModule.Constants
{
    public static class ProcessingsFunctionNames
    {
        /// <summary>
        /// Each constant holds "{function name}|{user-facing name}"; only the part before the first
        /// '|' is the function name, so the description must not add another '|'.
        /// </summary>
        public const string AddressesSearchOfDebtorsList = "jurist.processing_addresses_search_of_debtors_list|Поиск адресов имущественного списка должников ОСП";
        public const string ShowCurrentDebtOfDebtorsList = "jurist.processing_show_current_debt_of_debtors_list|Установка текущего дебета по списку должников ОСП";

        
        /// <summary>
        /// Возвращает имя функции процессинга
        /// </summary>
        /// <param name="nameConstant">{имя функции процессинга}|{имя для пользователя}</param>
        /// <returns></returns>
        public static string ProcessingFunctionName(string nameConstant)
        {
            // Without a '|' the whole string is returned, so a bare function name passes through
            // unchanged.
            if (nameConstant.Contains("|"))
                return nameConstant.Split('|').First();
            return nameConstant;
        }

        /// <summary>
        /// Возвращает человекоудобное имя функции процессинга
        /// </summary>
        /// <param name="nameConstant">{имя функции процессинга}|{имя для пользователя}</param>
        /// <returns></returns>
        public static string ProcessingDescription(string nameConstant)
        {
            // With several '|' only the text after the last one is returned; for "a|b|c" the
            // result is "c".
            if (nameConstant.Contains("|"))
                return nameConstant.Split('|').Last();
            return nameConstant;
        }
    }
}
