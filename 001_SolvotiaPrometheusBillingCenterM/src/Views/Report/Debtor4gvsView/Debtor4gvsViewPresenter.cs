/*
 * Presenter for the debtor report view, given its data services by dependency injection.
 * GetDebtor4gvsWarning asks the report service for the debtor rows at one warning level, adds a
 * title-and-filter table, and hands both tables to the view in a single DataSet. Closing the view
 * goes through the base presenter.
 */
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Reporting.WinForms;

using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.Debtor4gvsView
{
    /// <summary>
    /// Presenter&lt;IDebtor4gvsView&gt; supplies the View property that the report method writes
    /// into.
    /// </summary>
    public class Debtor4gvsViewPresenter : Presenter<IDebtor4gvsView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        // ПОЛУЧЕНИЕ ИСТОЧНИКОВ ДАННЫХ
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        // ПОЛУЧЕНИЕ УСЛУГ
        [Dependency]
        public IServiceService GetServiceService { get; set; }

        // ПОЛУЧЕНИЕ НАСТРОЕК
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        // ПОЛУЧЕНИЕ ОБЪЕКТОВ УЧЕТА
        [Dependency]
        public ICompanyObjectService GetCompanyObjectService { get; set; }

        // ПОЛУЧЕНИЕ ОТЧЁТОВ
        [Dependency]
        public IReportService GetReportService { get; set; }

        // ПОЛУЧЕНИЕ РАСЧЕТОВ
        [Dependency]
        public ICalculationService GetCalculationService { get; set; }

        // ПОЛУЧЕНИЕ ДАННЫХ К БАЗЕ ДАННЫХ
        [Dependency]
        public IDataAccessService GetDataAccessService { get; set; }

        // ПОЛУЧЕНИЕ СЕРВИСА EXCEL-ОБРАБОТКИ ДАННЫХ
        [Dependency]
        public IExcelService GetExcelService { get; set; }

        /// <summary>
        /// Closes the view by calling the base class's CloseView.
        /// </summary>
        public override void OnCloseView()
        {
            base.CloseView();
        }

        #region Дебиторы свернутый в разрезе договоров и предупредительные уведомления

        /// <summary>
        /// The parameter object and warningLevel go to the report service unchanged; reportTitle
        /// and filterText only feed the title table.
        /// </summary>
        public void GetDebtor4gvsWarning(string reportTitle, string filterText, Debtor4gvsParameter debtor4GvsParameter,
                                            int warningLevel)
        {
            // The report rows are added first and the title table second, so they sit at Tables[0]
            // and Tables[1]. DataSet.Tables.Add throws DuplicateNameException if both tables share
            // a name.
            DataSet ds = new DataSet();
            ds.Tables.Add(GetReportService.GetDebtor4gvsWarning(debtor4GvsParameter, warningLevel));
            ds.Tables.Add(Constants.ReportCommonTable.GetTitleAndFilters(reportTitle, filterText));
            View.UpdateReportViewer(ds);
        }

        #endregion Дебиторы свернутый в разрезе договоров и предупредительные уведомления
    }
}
