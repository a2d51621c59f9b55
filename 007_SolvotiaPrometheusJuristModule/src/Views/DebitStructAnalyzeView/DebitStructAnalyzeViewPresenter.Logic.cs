/*
 * Builds the data for a printed debt-structure report for one account. When the view is ready, the
 * presenter fetches its services from work items and creates the settings object. Both report
 * methods depend on these, so they must not run before OnViewReady. GenerateReportData combines
 * three tables into one DataSet: account details, charges and payments for the chosen period, and
 * a one-row title table from GetReportTitle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.JuristModule.Interface.Services;
using IReportService = Solvotia.Prometheus.JuristModule.Interface.Services.IReportService;


namespace Solvotia.Prometheus.JuristModule.Views.DebitStructAnalyzeView
{
    public class DebitStructAnalyzeViewPresenter : Presenter<IDebitStructAnalyzeView>
    {
        /// <summary>
        /// Set in OnViewReady and also passed into the PleaSettings constructor there.
        /// </summary>
        public ISuitService SuitService;

        /// <summary>
        /// Сервис отчетов
        /// </summary>
        public IReportService ReportService;

        /// <summary>
        /// Сервис для сохранения и получения настроек
        /// </summary>
        private ISettingService _serviceSettingService;

        public IUiDataSourceService DataSourceService;

        /// <summary>
        /// Stays null until OnViewReady runs, and GetReportTitle reads BillSigner from it.
        /// </summary>
        private PleaSettings _setting;

        private string _defaultAddressCompany = String.Empty;

        #region events

        /// <summary>
        /// Обработчик события по готовности вьюшки к работе
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();

            //сервисы работы с данными
            _serviceSettingService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<ISettingService>();
            // Suit and report services come from this presenter's own work item, while settings
            // and data source come from the BillingCenterModule work item.
            SuitService = WorkItem.Services.Get<ISuitService>();
            ReportService = WorkItem.Services.Get<IReportService>();
            DataSourceService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IUiDataSourceService>();
            // Must come after the lookups above, because the constructor takes both services.
            _setting = new PleaSettings(_serviceSettingService, SuitService);
        }

        /// <summary>
        /// Обработчик события по закрытию вью
        /// </summary>
        public override void OnCloseView()
        {
            base.CloseView();
        }
        #endregion

        #region Report

        /// <summary>
        /// Заполнение пустой формы общей для отчета
        /// </summary>
        /// <returns></returns>
        internal DataTable GetReportTitle(string tableName)
        {
            // All columns are untyped, so every cell holds a string or DBNull.
            DataTable tCommon = new DataTable(tableName);
            tCommon.Columns.Add("filterDateStart");
            tCommon.Columns.Add("filterDateEnd");
            tCommon.Columns.Add("filterDateShear");
            tCommon.Columns.Add("claimant");
            tCommon.Columns.Add("beneficiary");
            tCommon.Columns.Add("sign_company_string");
            tCommon.Columns.Add("sign_position");
            tCommon.Columns.Add("sign_fio");
            tCommon.Columns.Add("provider");
            tCommon.Columns.Add("provider_address");

            // The date-range columns are never set, so they stay DBNull in the single row.
            DataRow dr = tCommon.NewRow();
            // The print date is formatted as day, month and four-digit year separated by dots.
            dr["filterDateShear"] = DateTime.Now.ToString("dd.MM.yyyy");
            dr["claimant"] = String.Empty;
            dr["beneficiary"] = String.Empty;
            dr["sign_company_string"] = _setting.BillSigner;
            dr["sign_position"] = String.Empty;
            dr["sign_fio"] = String.Empty;
            dr["provider"] = String.Empty;
            dr["provider_address"] = String.Empty;
            tCommon.Rows.Add(dr);
            return tCommon;

        }

        /// <summary>
        /// Сформировать данные для вывода печатной формы
        /// </summary>
        public DataSet GenerateReportData(AccountFullNumber account, DateTime start, DateTime end, bool isServiceCombined, DateTime actualDate)
        {
            DataSet ds = new DataSet();
            // Account details are taken as of the current moment, while the charge data uses the
            // given period and actualDate.
            DataTable account_info = ReportService.GetPleaAccountView(DateTime.Now, account.AccountId, account.ServiceGroupId, -1);
            DataTable data = ReportService.GetChargePayment(account.AccountId, account.ServiceGroupId, start, end, isServiceCombined, actualDate, -1);
            // Only the first row's name is cleaned, and only when that row exists. For example,
            // "<b>Name</b>" becomes "Name". The string cast throws if the cell is DBNull.
            if ((null != account_info) && (0 < account_info.Rows.Count))
                // удаляем из ФИО все, содержащее html
                account_info.Rows[0]["account_fio"] = ((string)account_info.Rows[0]["account_fio"]).Replace("<b>", "").Replace("</b>", "").Replace("/", "").Replace("<", "").Replace(">", "");

            // The title table is named "tCommon". The report layout presumably looks tables up by
            // name, so they are added under their own names.
            ds.Tables.AddRange(new DataTable[] {
                data, account_info, GetReportTitle("tCommon")
            });
            
            return ds;
        }

        #endregion
    }
}
