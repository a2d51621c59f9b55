/*
 * Builds subsidy reports and matches subsidy records to accounts for the view. The report method
 * puts the report service's table and a title table into one DataSet and passes it to the view's
 * report viewer. Account matching tries up to three lookups in a fixed order and stops at the
 * first positive id. Through an out ObtainSubsidyLink, it reports which lookup matched.
 * ObjectBuilder fills the [Dependency] service properties, so they must be set before any method
 * here runs.
 */
using System;
using System.Data;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView.StructureClasses;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView
{
    public class ObtainSubsidyViewPresenter : Presenter<IObtainSubsidyView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { set; get; }

        [Dependency]
        public IAccountService GetAccountService { set; get; }

        [Dependency]
        public IServiceService GetServiceService { set; get; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IReportService GetReportService { set; get; }

        [Dependency]
        public IBankService GetBankService { get; set; }

        [Dependency]
        public IExcelService GetExcelService { get; set; }

        public override void OnCloseView()
        {
            base.CloseView();
        }

        /// <summary>
        /// The filter arguments go to the report service unchanged; this method adds only the title
        /// table.
        /// </summary>
        public void GetObtainSubsidy(string reportTitle, bool isAggregate, DateTime periodStartDate, HeatRegion heatRegion)
        {
            var dataSet = new DataSet();
            // The report table is added first, so it sits at index 0 and the title table at index
            // 1.
            dataSet.Tables.Add(GetReportService.GetObtainSubsidyPayment(isAggregate, periodStartDate, heatRegion));
            dataSet.Tables.Add(ReportCommonTable.GetTitle(reportTitle));
            View.UpdateReportViewer(dataSet);
        }

        /// <summary>
        /// Поиск совпадения по старой связке (как аккаунт импортирован в биллинг), т.е. по лицевому фио
        /// </summary>
        public long GetObtainSubsidyLinkOld(string lchet, string fio, string address)
        {
            var accountId = 0L;
            var dt = GetBankService.GetObtainSubsidyLinkOld(lchet, fio, address, 1);
            // With no rows or no accountId column the result stays 0. Only the first row is read.
            // A value that doesn't parse as a whole number makes Convert.ToInt64 throw.
            if (dt.Rows.Count > 0 && dt.Columns.Contains("accountId"))
                accountId = Convert.ToInt64(dt.Rows[0]["accountId"].ToString());
            return accountId;
        }

        /// <summary>
        /// В эту функцию добавлены различные связки, по которым программа ищет совпадения в БД аккаунтов
        /// </summary>
        public long GetAccountIdForObtainSubsidy(string lchet, string fio, string address, out ObtainSubsidyLink obtainSubsidyLink)
        {
            var accountId = GetObtainSubsidyLinkOld(lchet, fio, address);
            if (accountId > 0L)
            {
                obtainSubsidyLink = new ObtainSubsidyLink(ObtainSubsidyTypeLink.OldLink);        // это была старая загрузка
                return accountId;
            }

            // lchet goes in the first argument with an empty second one. The next attempt swaps
            // these positions. Any id of 0 or less counts as a miss.
            accountId = GetAccountService.GetAccountIdByNumberFio(lchet, "", fio);
            if (accountId > 0L)
            {
                obtainSubsidyLink = new ObtainSubsidyLink(ObtainSubsidyTypeLink.AccountFio);     // это была Новая загрузка (номер и ФИО узкий поиск)
                return accountId;
            }

            accountId = GetAccountService.GetAccountIdByNumberFio("", lchet, fio);
            if (accountId > 0L)
            {
                obtainSubsidyLink = new ObtainSubsidyLink(ObtainSubsidyTypeLink.ImportedNumberFio);     // это был поиск по Имп Лицевой + ФИО
                return accountId;
            }

            // A return of 0 always comes with Invalid, and any other return is positive.
            obtainSubsidyLink = new ObtainSubsidyLink(ObtainSubsidyTypeLink.Invalid);     // не найден
            return 0L;
        }
    }
}
