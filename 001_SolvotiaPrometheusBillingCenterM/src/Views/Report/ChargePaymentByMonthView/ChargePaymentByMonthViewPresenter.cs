/*
 * Presenter for the charge/payment-by-month report. Its services are injected as [Dependency]
 * properties, and it builds the report data set and pushes it straight back to the view.
 */
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.JuristModule.Interface;
using Microsoft.Practices.ObjectBuilder;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ChargePaymentByMonthView
{
    public class ChargePaymentByMonthViewPresenter : Presenter<IChargePaymentByMonthView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// The view casts this service to IAddressPanelService, so the injected object must
        /// implement that interface too.
        /// </summary>
        [Dependency] public IUiDataSourceService GetAcccounPickerService { get; set; }
        [Dependency] public IAccountService GetAccountService { get; set; }
        [Dependency] public ISettingService GetSettingService { get; set; }
        [Dependency] public IReportService GetReportService { get; set; }
        public override void OnCloseView()
        {
            base.CloseView();
        }
        /// <summary>
        /// Table order matters: the view binds Tables[0] as the report data and Tables[1] as
        /// "tCommon". The service result must therefore be added before the title table.
        /// </summary>
        public void GetChargePayment4AccountServiceMonth(FiltersGroup filtersGroup)
        {
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(GetReportService.GetChargePayment4AccountServiceMonth(filtersGroup));
            dataSet.Tables.Add(ReportCommonTable.GetTitle(filtersGroup.ReportTitleName));
            View.UpdateReportViewer(dataSet);
        }
    }
}
