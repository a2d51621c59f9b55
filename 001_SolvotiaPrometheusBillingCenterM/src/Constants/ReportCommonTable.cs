using System;
using System.Data;
using System.Globalization;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Constants
{
    /// <summary>
    /// Общая таблица для стандартных отчетов
    /// Составляет таблицу для вывода в заголовок отчета или фильтрацию
    /// </summary>
    public static class ReportCommonTable
    {

        /// <summary>
        /// Создает таблицу общей информации для отчета. FastReport
        /// </summary>
        /// <param name="reportTitle">Заголовак отчета</param>
        /// <returns>Созданную таблица</returns>
        public static DataTable GetFastReportTitle(string reportTitle)
        {
            // The table name and the column name are what report templates bind to, so renaming
            // them breaks existing layouts.
            DataTable dtIDS = new DataTable("Common");
            dtIDS.Columns.Add("title", System.Type.GetType("System.String"));

            // Добавим первую запись для основных значений
            DataRow row = dtIDS.NewRow();
            row["title"] = reportTitle;
            // The table always has exactly one row, which holds the title.
            dtIDS.Rows.Add(row);
            return dtIDS;
        }

        /// <summary>
        /// Создает таблицу общей информации для отчета. FastReport
        /// </summary>
        /// <param name="reportTitle">Заголовак отчета</param>
        /// <param name="filters">Текст для вывода фильтров</param>
        /// <returns>Созданную таблица</returns>
        public static DataTable GetFastReportTitleAndFilters(string reportTitle, string filters)
        {
            DataTable dtIDS = new DataTable("Common");
            dtIDS.Columns.Add("title", System.Type.GetType("System.String"));
            dtIDS.Columns.Add("filters", System.Type.GetType("System.String"));
            DataRow row = dtIDS.NewRow();
            row["title"] = reportTitle;
            row["filters"] = filters;
            dtIDS.Rows.Add(row);
            return dtIDS;
        }

        /// <summary>
        /// Создает таблицу общей информации для отчета.
        /// </summary>
        /// <param name="reportTitle">Заголовак отчета</param>
        /// <returns>Созданную таблица</returns>
        public static DataTable GetTitle(string reportTitle)
        {
            // The other Get* helpers build on this table, so "tCommon" and "reportTitle" are
            // shared by every header it produces.
            DataTable dtIDS = new DataTable("tCommon");
            dtIDS.Columns.Add("reportTitle", System.Type.GetType("System.String"));

            // Добавим первую запись для основных значений
            DataRow row = dtIDS.NewRow();
            row["reportTitle"] = reportTitle;
            
            dtIDS.Rows.Add(row);
            return dtIDS;
        }
        /// <summary>
        /// Создает таблицу общей информации для отчета.
        /// </summary>
        /// <param name="reportTitle">Заголовак отчета</param>
        /// <param name="filterCurrentMonth">Текущий период отчета</param>
        /// <returns>Созданную таблица</returns>
        public static DataTable GetTitleMonth(string reportTitle, DateTime filterCurrentMonth)
        {
            DataTable dtIDS = GetTitle(reportTitle);
            // Columns added later get filled in through the loop, which touches the single row
            // made by GetTitle.
            dtIDS.Columns.Add("filterCurrentMonth", System.Type.GetType("System.String"));
            foreach (DataRow dr in dtIDS.Rows)
            {
                // The month is stored as text, for example March 2024 becomes "03-2024"; the day
                // is dropped.
                dr["filterCurrentMonth"] = filterCurrentMonth.ToString("MM-yyyy");
            }
            return dtIDS;
        }
        /// <summary>
        /// Создает таблицу общей информации для отчета.
        /// </summary>
        /// <param name="reportTitle">Заголовак отчета</param>
        /// <param name="filterCurrentMonth">Текущий период отчета</param>
        /// <param name="filters">Текст для вывода фильтров</param>
        /// <returns>Созданную таблица</returns>
        public static DataTable GetTitleMonthFilters(string reportTitle, DateTime filterCurrentMonth, string filters)
        {
            // Builds on the month table, so the result has reportTitle, filterCurrentMonth and
            // filters.
            DataTable dtIDS = GetTitleMonth(reportTitle, filterCurrentMonth);
            dtIDS.Columns.Add("filters", System.Type.GetType("System.String"));
            foreach (DataRow dr in dtIDS.Rows)
            {
                dr["filters"] = filters;
            }
            return dtIDS;
        }
        /// <summary>
        /// Создает таблицу общей информации для отчета.
        /// </summary>
        /// <param name="reportTitle">Заголовак отчета</param>
        /// <param name="filters">Текст для вывода фильтров</param>
        /// <returns>Созданную таблица</returns>
        public static DataTable GetTitleAndFilters(string reportTitle, string filters)
        {
            DataTable dtIDS = GetTitle(reportTitle);
            dtIDS.Columns.Add("filters", System.Type.GetType("System.String"));
            foreach (DataRow dr in dtIDS.Rows)
            {
                dr["filters"] = filters;
            }
            return dtIDS;
        }

        /// <summary>
        /// Создает таблицу общей информации для отчета.
        /// </summary>
        /// <param name="reportTitle">Заголовак отчета</param>
        /// <param name="filterCurrentDay">Текущий день отчета</param>
        /// <returns>Созданную таблица</returns>
        public static DataTable GetTitleDay(string reportTitle, DateTime filterCurrentDay)
        {
            DataTable dtIDS = GetTitle(reportTitle);
            dtIDS.Columns.Add("filterCurrentDay", System.Type.GetType("System.String"));
            foreach (DataRow dr in dtIDS.Rows)
            {
                // For example 5 March 2024 gives "05-03-2024".
                dr["filterCurrentDay"] = filterCurrentDay.ToString("dd-MM-yyyy");
            }
            return dtIDS;
        }

        /// <summary>
        /// Создает таблицу общей информации для отчета.
        /// </summary>
        /// <param name="reportTitle">Заголовак отчета</param>
        /// <param name="filterCurrentMonth">Текущий период отчета (месяц)</param>
        /// <param name="address">Строка адреса</param>
        /// <returns>Созданную таблица</returns>
        public static DataTable GetTitleMonthAddress(string reportTitle, DateTime filterCurrentMonth, string address)
        {
            DataTable dtIDS = GetTitleMonth(reportTitle, filterCurrentMonth);
            dtIDS.Columns.Add("filterAddress", System.Type.GetType("System.String"));

            foreach (DataRow dr in dtIDS.Rows)
            {
                dr["filterAddress"] = address;
            }

            return dtIDS;
        }

        /// <summary>
        /// Создает таблицу общей информации для отчета.
        /// </summary>
        /// <param name="reportTitle">Заголовак отчета</param>
        /// <param name="dateShear">Дата отчета</param>
        /// <param name="address">Строка адреса</param>
        /// <param name="filterOthers">Текст прочих фильтров</param>
        /// <returns>Созданную таблица</returns>
        public static DataTable GetTitleMonthAddressOther(string reportTitle, DateTime dateShear, string address, string filterOthers)
        {
            // Despite the name, the date goes into the day column through GetTitleDay, and the
            // period is kept as dd-MM-yyyy.
            DataTable dtIDS = GetTitleDay(reportTitle, dateShear);
            dtIDS.Columns.Add("filterAddress", System.Type.GetType("System.String"));

            foreach (DataRow dr in dtIDS.Rows)
            {
                dr["filterAddress"] = address;
            }

            // The column is named filterOther, not filterOthers; templates bind to this exact
            // name.
            dtIDS.Columns.Add("filterOther", System.Type.GetType("System.String"));

            foreach (DataRow dr in dtIDS.Rows)
            {
                dr["filterOther"] = filterOthers;
            }

            return dtIDS;
        }

        /// <summary>
        /// Создает таблицу общей информации для отчета.
        /// </summary>
        /// <param name="reportTitle">Заголовак отчета</param>
        /// <param name="dateStart">Начало периода отчета</param>
        /// <param name="dateEnd">Конец периода отчета</param>
        /// <returns>Созданную таблица</returns>
        public static DataTable GetTitlePeriodDays(string reportTitle, DateTime dateStart, DateTime dateEnd)
        {
            DataTable dtIDS = GetTitle(reportTitle);
            dtIDS.Columns.Add("filterDateStart", System.Type.GetType("System.String"));
            dtIDS.Columns.Add("filterDateEnd", System.Type.GetType("System.String"));

            foreach (DataRow dr in dtIDS.Rows)
            {
                // Both ends are written in the same dd-MM-yyyy format; the order of the dates is
                // not checked.
                dr["filterDateStart"] = dateStart.ToString("dd-MM-yyyy");
                dr["filterDateEnd"] = dateEnd.ToString("dd-MM-yyyy");
            }
            return dtIDS;
        }
        
        /// <summary>
        /// Создает таблицу общей информации для отчета с указанием месяца словами
        /// </summary>
        /// <param name="reportTitle">Заголовак отчета</param>
        /// <param name="filterCurrentMonth">Текущий период отчета (месяц)</param>
        /// <returns>Созданную таблица</returns>
        public static DataTable GetTitleMonthName(string reportTitle, DateTime filterCurrentMonth)
        {
            DataTable dtIDS = GetTitle(reportTitle);

            dtIDS.Columns.Add("filterReportMonth", System.Type.GetType("System.String"));

            // The month name always comes from ru-RU whatever the thread culture, in the
            // nominative case, for example "Март" for March.
            dtIDS.Rows[0]["filterReportMonth"] = DateTimeFormatInfo.GetInstance(CultureInfo.GetCultureInfo("ru-ru")).GetMonthName(filterCurrentMonth.Month);

            return dtIDS;
        }


        /// <summary>
        /// Создает таблицу общей информации для отчета с указанием месяца словами
        /// </summary>
        /// <param name="reportTitle">Заголовак отчета</param>
        /// <param name="filterCurrentMonth">Текущий период отчета (месяц)</param>
        /// <returns>Созданную таблица</returns>
        public static DataTable GetTitleMonthCurrentDateGenetive(string reportTitle, DateTime filterCurrentMonth)
        {
            DataTable dtIDS = GetTitle(reportTitle);
            DateTime dt = DateTime.Now;

            dtIDS.Columns.Add("currentDate", System.Type.GetType("System.String"));
            dtIDS.Columns.Add("filterReportMonth", System.Type.GetType("System.String"));

            // Uses the current culture's genitive names, so a Russian culture gives for example
            // "\"05\" марта 2024 года" after lower-casing; the month name is placed inside the
            // format string, so any of its letters that are format specifiers would be replaced.
            dtIDS.Rows[0]["currentDate"] = ("\"" + dt.ToString("dd") + "\" " + dt.ToString( DateTimeFormatInfo.CurrentInfo.MonthGenitiveNames[dt.Month-1] + " yyyy года")).ToLower();
            // The month name here follows the current culture, unlike GetTitleMonthName, which
            // always uses ru-RU.
            dtIDS.Rows[0]["filterReportMonth"] = filterCurrentMonth.ToString("MMMM yyyy года").ToLower();
            return dtIDS;
        }


        /// <summary>
        /// Создает таблицу общей информации для отчета.
        /// </summary>
        /// <param name="reportTitle">Заголовак отчета</param>
        /// <param name="heatRegion">Указание филиала</param>
        /// <param name="documentPeriod">Период выставления документа</param>
        /// <param name="setting">Реквизиты выставления</param>
        /// <param name="setting2">Дополнительные реквизиты выставления</param>
        /// <returns>Созданную таблица</returns>
        public static DataTable GetTitleDebtorInventory(string reportTitle, HeatRegion heatRegion, DocumentPeriod documentPeriod,
            DataTable setting,
            DataTable setting2)
        {
            DataTable dtHeaders = GetTitle(reportTitle);

            dtHeaders.Columns.Add("DocumentNumber", System.Type.GetType("System.String"));
            dtHeaders.Columns.Add("DocumentDate", System.Type.GetType("System.String"));
            dtHeaders.Columns.Add("HeatRegionCompany", System.Type.GetType("System.String"));
            dtHeaders.Columns.Add("CompanyDetails", System.Type.GetType("System.String"));
            dtHeaders.Columns.Add("HeatRegionName", System.Type.GetType("System.String"));

            dtHeaders.Rows[0]["DocumentNumber"] = documentPeriod.Number;
            // A document date equal to the maximum period date counts as unset and is printed as
            // an empty string.
            dtHeaders.Rows[0]["DocumentDate"] = documentPeriod.DocumentDate == Base.DatePeriodMax ? string.Empty : documentPeriod.DocumentDate.ToString("dd.MM.yyyy");
            // With no setting rows the three company columns stay DBNull; setting2 and heatRegion
            // are used only inside this branch.
            if (setting.Rows.Count > 0)
            {
                dtHeaders.Rows[0]["HeatRegionCompany"] = setting.Rows[0]["bill_provider_filial"] != null && setting.Rows[0]["bill_provider_filial"] != DBNull.Value ?
                    (string)setting.Rows[0]["bill_provider_filial"] : "";
                dtHeaders.Rows[0]["CompanyDetails"] = setting.Rows[0]["bill_details"] != null && setting.Rows[0]["bill_details"] != DBNull.Value ?
                    (string)setting.Rows[0]["bill_details"] : "";
                // An empty field falls back to the branch name of heatRegion, while the other two
                // fields fall back to an empty string.
                dtHeaders.Rows[0]["HeatRegionName"] = setting.Rows[0]["bill_heatregion_full_name"] != null && setting.Rows[0]["bill_heatregion_full_name"] != DBNull.Value ?
                    (string)setting.Rows[0]["bill_heatregion_full_name"] : heatRegion.FilialName;
            }
            return dtHeaders;
        }



        /// <summary>
        /// Создает таблицу общей информации для отчета.
        /// </summary>
        /// <param name="title1">Заголовак отчета 1 строка</param>
        /// <param name="title2">Заголовак отчета 2 строка</param>
        /// <param name="title3">Заголовак отчета 3 строка</param>
        /// <returns>Созданную таблица</returns>
        public static DataTable GetTitle3(string title1, string title2, string title3)
        {
            // Creates a new table rather than building on GetTitle, so it has no reportTitle
            // column.
            DataTable dtIDS = new DataTable("tCommon");
            dtIDS.Columns.Add("title1", System.Type.GetType("System.String"));
            dtIDS.Columns.Add("title2", System.Type.GetType("System.String"));
            dtIDS.Columns.Add("title3", System.Type.GetType("System.String"));

            // Добавим первую запись для основных значений
            DataRow row = dtIDS.NewRow();
            row["title1"] = title1;
            row["title2"] = title2;
            row["title3"] = title3;
            dtIDS.Rows.Add(row);
            return dtIDS;
        }
    }
}
