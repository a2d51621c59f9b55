/*
 * Hosts the instalment-agreement report screen: the user picks a report type, a month, an account
 * status, a minimum plan-minus-fact payment delta and either one address or an address group, then
 * asks the presenter for data. btnGenerate_Click and btnDebitcontractDissolution_Click both call
 * IsValidateFilters first, which rebuilds the shared _filtersGroup from the controls and stops the
 * action when the chosen address mode has no selection. btnGenerate_Click also records the report
 * name and export name, which UpdateReportViewer reads later to load the embedded report and bind
 * the returned DataSet. OnLoad must run after the presenter is injected, because it pulls services
 * from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;

// ReSharper disable once CheckNamespace
namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebitContractPaymentView
{
    /// <summary>
    /// Представление для отчета по соглашениям о рассрочке.
    /// </summary>
    [SmartPart]
    public partial class DebitContractPaymentView : PrometheusView, IDebitContractPaymentView
    {
        #region Переменные

        /// <summary>
        /// Caption of the dialog opened by the "?" button next to the report-type list.
        /// </summary>
        private const string ReportHelpTextHeader = "Описание выбранного отчета";
        /// <summary>
        /// Replaced with a new instance on every IsValidateFilters call, so presenter and service
        /// calls always get the values the controls held at that moment.
        /// </summary>
        private FiltersGroup _filtersGroup;
        private DebitContractPaymentViewPresenter _presenter;
        /// <summary>
        /// Set by btnGenerate_Click and read by UpdateReportViewer both to locate the embedded
        /// report and to name the first data source, so it must be set before that method runs.
        /// </summary>
        private string _requestedReportName = "";
        /// <summary>
        /// Becomes the part of the viewer's display name after the region code.
        /// </summary>
        private string _reportSaveAsName = "";

        #endregion

        #region Конструктор

        /// <summary>
        /// Конструктор класса <see cref="DebitContractPaymentView"/>.
        /// </summary>
        public DebitContractPaymentView()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Свойства

        /// <summary>
        /// Презентер представления.
        /// </summary>
        [CreateNew]
        public DebitContractPaymentViewPresenter Presenter
        {
            // Besides storing the presenter, this links it back to this view; OnLoad dereferences
            // _presenter, so injection has to happen before the view loads.
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion

        #region События

        /// <summary>
        /// Событие при загрузке.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The window title reuses the designer label text, so renaming the label renames the
            // view.
            base.ViewTitle = labelTitle.Text;
            _presenter.OnViewReady();

            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtMonth);
            // Picks the first day of the previous month; AddMonths handles the year change, so in
            // January this yields December of the prior year.
            dtMonth.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);

            // The same presenter object is cast to both IAccountPickerService and
            // IAddressPanelService; if it does not implement one of them, the cast throws
            // InvalidCastException and loading stops.
            accountPicker1.AccountPickerService = (IAccountPickerService)_presenter.GetAcccounPickerService;
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;
            cbAccountStatus.Items.AddRange(Infrastructure.Interface.Constants.Base.GetAccountStatus);
            // Selecting index 0 requires GetAccountStatus to return at least one entry, otherwise
            // the combo box throws ArgumentOutOfRangeException.
            cbAccountStatus.SelectedIndex = 0;
            // The order of these five items matters: index 3, used here and after a forced close,
            // is ContractsOverdue.
            cbReportType.Items.Add(Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.Payments);
            cbReportType.Items.Add(Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.PaymentsMonth);
            cbReportType.Items.Add(Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.Contracts);
            cbReportType.Items.Add(Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.ContractsOverdue);
            cbReportType.Items.Add(Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.ContractDissolution);

            // Setting the index raises SelectedIndexChanged, so cbGroupType_SelectedIndexChanged
            // disables the account-status list for this default report.
            cbReportType.SelectedIndex = 3;

            // Raises rbAddress_CheckedChanged, which enables the account picker and disables the
            // address-group panel.
            rbAddress.Checked = true;
        }

        /// <summary>
        /// Событие при нажатии на кнопку "Сформировать".
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // The wait cursor stays until the presenter call below returns, then the default
            // cursor is restored at the end.
            Cursor.Current = Cursors.WaitCursor;
            if (IsValidateFilters())
            {
                string requestedReportFullName = "";
                // The report is chosen by comparing the selected item's text with the Reports
                // constants; an item matching none of them requests nothing.
                if (Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.Payments == cbReportType.SelectedItem.ToString())
                {
                    _requestedReportName = "DebitContractPayment";
                    requestedReportFullName = "Отчет об оплатах по соглашениям о рассрочке";
                    _reportSaveAsName =
                        String.Format("Информация по соглашениям о рассрочке платежа с физическими лицами за {0}",
                                      dtMonth.Value.ToString("MM-yyyy"));
                    // Both payment reports use GetDebitContractPayment; they differ by report name
                    // and by _filtersGroup.IsActive, which IsValidateFilters sets only for
                    // PaymentsMonth. Only these two pass the account status.
                    _presenter.GetDebitContractPayment(requestedReportFullName, _filtersGroup, cbAccountStatus.Text);
                }
                else if (Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.PaymentsMonth == cbReportType.SelectedItem.ToString())
                {
                    _requestedReportName = "DebitContractPaymentMonth";
                    requestedReportFullName = "Отчёт об оплатах активных договоров за " + dtMonth.Value.Date.ToString("MM.yyyy");
                    // The month is already inside the full name as MM.yyyy, so unlike the other
                    // reports no ".MM-yyyy" suffix is appended.
                    _reportSaveAsName = requestedReportFullName.UppercaseFirstForAll(' ', true);
                    _presenter.GetDebitContractPayment(requestedReportFullName, _filtersGroup, cbAccountStatus.Text);
                }
                else if (Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.Contracts == cbReportType.SelectedItem.ToString())
                {
                    _requestedReportName = "DebitContractMonth";
                    requestedReportFullName = "Договора о рассрочке платежа";
                    _reportSaveAsName = String.Format("{0}.{1}", requestedReportFullName.UppercaseFirstForAll(' ', true), dtMonth.Value.ToString("MM-yyyy"));
                    _presenter.GetDebitContractMonth(requestedReportFullName, _filtersGroup);
                }
                else if (Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.ContractsOverdue == cbReportType.SelectedItem.ToString())
                {
                    _requestedReportName = "DebitContractOverdue";
                    requestedReportFullName = "Отчет о договорах (не оплаченных вовремя)";
                    _reportSaveAsName = String.Format("{0}.{1}", requestedReportFullName.UppercaseFirstForAll(' ', true), dtMonth.Value.ToString("MM-yyyy"));
                    _presenter.GetDebitContractOverdue(requestedReportFullName, _filtersGroup);
                }
                else if (Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.ContractDissolution == cbReportType.SelectedItem.ToString())
                {
                    _requestedReportName = "DebitContractDissolution";
                    requestedReportFullName = "Уведомления о расторжении договоров";
                    _reportSaveAsName = String.Format("{0}.{1}", requestedReportFullName.UppercaseFirstForAll(' ', true), dtMonth.Value.ToString("MM-yyyy"));
                    _presenter.GetDebitContractDissolution(requestedReportFullName, _filtersGroup);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Returns true only when the active address mode has a selection; otherwise it shows one
        /// warning built from the radio button's caption and returns false.
        /// </summary>
        private bool IsValidateFilters()
        {
            var errorText = "";
            _filtersGroup = new FiltersGroup();
            _filtersGroup.Month = dtMonth.Value;
            _filtersGroup.Amount = nudDebitcontractDissolutionLimitation.Value;
            // IsActive is true only for PaymentsMonth, which counts only agreements active in the
            // report month.
            _filtersGroup.IsActive = cbReportType.SelectedItem.ToString() == Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.PaymentsMonth;
            //Проверку заполнения фильтров указывать в последнюю очередь со списком "поЛовленных" полей
            if (rbAddress.Checked)
            {
                // Exactly one of Address and AddressGroup is filled; the other is cleared so the
                // presenter can tell which filter applies.
                if (!String.IsNullOrEmpty(accountPicker1.SelectedText))
                {
                    _filtersGroup.Address = accountPicker1.SelectedText;
                    _filtersGroup.AddressGroup = "";
                    _filtersGroup.HeatRegion = accountPicker1.CurrentHeatRegion;
                }
                else
                {
                    errorText += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            }
            else
            {
                _filtersGroup.Address = "";
                _filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
                // Unlike the address branch, group and region are stored before the check, but an
                // empty group still makes the method return false.
                _filtersGroup.HeatRegion = addressGroupPanel1.CurrentHeatRegion;
                if (String.IsNullOrEmpty(_filtersGroup.AddressGroup))
                {
                    errorText += Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
                }
            }
            if (!String.IsNullOrEmpty(errorText))
            {
                Informant.ShowWarning(errorText);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Событие при измении RadioButton.
        /// </summary>
        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the button being cleared and the one being set; this
            // guard lets only the newly checked one react.
            if (rbAddress.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                accountPicker1.SetAccountNumberFocus();
            }
        }

        private void rbAddressGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddressGroup.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                addressGroupPanel1.Focus();
            }

        }

        /// <summary>
        /// Enables only the picker that belongs to the selected mode.
        /// </summary>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            accountPicker1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        #endregion

        #region Методы

        public void UpdateReportViewer(DataSet dataSet)
        {
            try
            {
                // Reset drops the previous report definition and data sources, so the Add calls
                // below do not pile up across runs.
                reportViewer.Reset();
                reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(_requestedReportName);
                reportViewer.LocalReport.EnableExternalImages = true;
                // The DataSet must have at least two tables: table 0 under the report's own name
                // and table 1 as "tCommon". A missing table throws, and the catch shows the error.
                reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(_requestedReportName, dataSet.Tables[0]));
                reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("tCommon", dataSet.Tables[1]));
                reportViewer.RefreshReport();
                // ReportViewer uses the display name as the default file name on export, for
                // example "<region code>_<save-as name>".
                reportViewer.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
                reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
                reportViewer.ZoomPercent = 100;
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }

        #endregion

        #region Реализация IDisposable

        /// <summary>
        /// Освобождение управляемых ресурсов, которые используются формой.
        /// </summary>
        /// <param name="disposing">Признак того, что управляемые ресурсы должны быть освобождены.</param>
        protected override void Dispose(bool disposing)
        {
            // The presenter is disposed together with the designer components.
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region События связанные с панелью

        /// <summary>
        /// Событие при изменении выбранной группы фильтров.
        /// </summary>
        private void cbGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Account status applies only to the two payment reports, so the list is enabled just
            // for them.
            cbAccountStatus.Enabled = (Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.Payments == cbReportType.SelectedItem.ToString() ||
                                       Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.PaymentsMonth == cbReportType.SelectedItem.ToString());
        }

        private void btnDebitcontractDissolution_Click(object sender, EventArgs e)
        {
            // A forced close is allowed only while the overdue-contracts report is selected;
            // otherwise the user is told to run that report first.
            if (Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.ContractsOverdue != cbReportType.SelectedItem.ToString())
            {
                MessageBoxConstant.CloseObjectAbort("соглашения о рассрочке платежей", String.Format("Сначала сформируйте отчет {0}", Solvotia.Prometheus.Infrastructure.Library.Utility.Reports.ContractsOverdue));
                return;
            }
            if (IsValidateFilters())
            {
                if (MessageBoxConstant.CloseObjectConfirm("соглашения о рассрочке платежей", ""))
                {
                    // The service receives the same filters, including the payment-delta Amount,
                    // that an overdue report would use; an empty string result means success.
                    var result = _presenter.GetDebitContractService.SaveDebitContractManualClose(_filtersGroup);
                    if (result == String.Empty)
                    {
                        MessageBoxConstant.CloseObjectCompleted("соглашения о рассрочке платежей", "");
                        // Reselecting index 3 and calling the generate handler directly rebuilds
                        // the overdue report, so closed agreements drop out of the view. The
                        // handler validates the filters again.
                        cbReportType.SelectedIndex = 3;
                        btnGenerate_Click(null, new EventArgs());
                    }
                    else
                    {
                        MessageBoxConstant.CloseObjectAbort("соглашения о рассрочке платежей", "");
                    }
                }
            }
        }

        private void btnReportHelp_Click(object sender, EventArgs e)
        {
            // The help text is the report name, with two extra notes appended only for
            // PaymentsMonth.
            MessageBoxConstant.HelpInformation(ReportHelpTextHeader, cbReportType.SelectedItem +
                (cbReportType.SelectedItem.ToString() == Infrastructure.Library.Utility.Reports.PaymentsMonth
                ? "\r\n\r\n1. Учитываются только активные в отчетном месяце соглашения\r\n2. Суммы фактической оплаты и начисления берутся только за один месяц"
                : String.Empty));
        }

        private void btnOpenUserManual_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualNameForDebitContractView);
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        #endregion
    }
}
