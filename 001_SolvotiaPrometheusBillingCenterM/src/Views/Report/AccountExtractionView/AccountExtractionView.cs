/*
 * Shows an account statement report: the user picks an account and a month, the view asks its
 * presenter for the data, and the presenter hands it back through UpdateReportViewer for the
 * embedded report viewer to render. OnLoad relies on _presenter already being set through the
 * Presenter setter, and then wires the account picker. Choosing a full account number with a
 * positive id starts generation at once; otherwise focus moves to the Generate button. The two
 * name fields are filled in the click handler and read later in UpdateReportViewer, so every
 * render has to start from that handler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.BillingCenterModule.Properties;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.AccountExtractionView
{
    [SmartPart]
    public partial class AccountExtractionView : PrometheusView, IAccountExtractionView
    {
        AccountExtractionViewPresenter _presenter;
        /// <summary>
        /// Set in btnGenerate_Click and used by UpdateReportViewer both to look up the embedded
        /// report and as the data source name, so it must match the name the report definition
        /// expects.
        /// </summary>
        private string _requestedReportName = "";
        private string _reportSaveAsName = "";

        public AccountExtractionView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            base.ViewTitle = labelTitle.Text;
            _presenter.OnViewReady();
            dateTimePickerStart.MinDate = Infrastructure.Interface.Constants.Base.DatePeriodStart;
            // The picker shows only month and year, so day 1 is used throughout; on any day of a
            // month, both the maximum and the default become the first of that month.
            dateTimePickerStart.MaxDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dateTimePickerStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // The UI data source service is cast to the picker interface, so this line throws if
            // the registered service does not also implement IAccountPickerService.
            accountPicker1.AccountPickerService = (IAccountPickerService) _presenter.WorkItem.Services.Get<IUiDataSourceService>();
            accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
            accountPicker1.SetAccountNumberFocus();
        }

        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            // An AccountId of zero or less is treated as no valid account.
            if (accountPicker1.AccountFullNumber.AccountId > 0)
            {
                btnGenerate_Click(null, new EventArgs());
            }
            else
            {
                btnGenerate.Focus();
            }
        }

        //Вызов отбора
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            //Установка имени отчетов
            _reportSaveAsName = string.Format("{0}.{1}", UtilityBillingCenter.UppercaseFirstForAll(labelTitle.Text, ' ', true), dateTimePickerStart.Value.ToString("dd-MM-yyyy"));
            // The save-as name is the title followed by the chosen date as dd-MM-yyyy, where the
            // day is always 01 because of the picker limits.
            _requestedReportName = "AccountExtractionForDate";
            if (accountPicker1.AccountFullNumber.AccountId > 0)
                _presenter.GetAccountExtraction(accountPicker1.AccountFullNumber, dateTimePickerStart.Value);
            else
            {
                Cursor.Current = Cursors.Default;
                Informant.ShowWarning("Неправильный номер лицевого счета", ButtonsSet.OK);
            }
            // The cursor is reset here for both paths; on the success path the presenter has
            // already called UpdateReportViewer synchronously by this point.
            Cursor.Current = Cursors.Default;
        }

        public void UpdateReportViewer(DataSet dataTable)
        {
            // Reset clears the previous definition and data sources, so repeated generations do
            // not stack a second data source under the same name.
            this.reportViewer.Reset();
            this.reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(_requestedReportName);
            this.reportViewer.LocalReport.EnableExternalImages = true;
            // Only the first table of the DataSet is bound.
            this.reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName, dataTable.Tables[0]));
            this.reportViewer.RefreshReport();
            // The region code from the setting service is prefixed to the display name, which the
            // viewer offers as the default file name on export.
            this.reportViewer.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
            this.reportViewer.SetDisplayMode(DisplayMode.PrintLayout);
            this.reportViewer.ZoomMode = ZoomMode.PageWidth;
            this.reportViewer.ZoomPercent = 100;
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The presenter may be null if injection never ran.
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Методы Согласования Интерфейса IPrintReportView
        [CreateNew]
        public AccountExtractionViewPresenter Presenter
        {
            set
            {
                // Gives the presenter its link back to this view so that GetAccountExtraction can
                // call UpdateReportViewer.
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion
    }
}
