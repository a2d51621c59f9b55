/*
 * Collects filters for a penalty bill report, sends them to the presenter, and shows the returned
 * rows in two report viewers: the bills and a print protocol. OnLoad takes the picker and address
 * services from the presenter, then fills the combo boxes. The presenter must therefore be
 * assigned before the control loads. btnGenerate_Click builds a new FiltersGroup, and
 * IsValidateFilters completes it. The click also sets the report name and the save-as name that
 * UpdateReportViewer later reads. So a successful generate must come before UpdateReportViewer
 * gets its table, or the report name is still empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.FineView
{
    [SmartPart]
    public partial class FineView : PrometheusView, IFineView
    {
        #region Предупреждения

        /// <summary>
        /// These strings are the cbWarningType items and also the switch case labels, so changing
        /// one text changes both what is shown and what is matched. Standard and the settings-text
        /// variant both map to the "BillPenalty" template; only the useCustomWarning parameter
        /// tells them apart.
        /// </summary>
        private const string WarningTypeStandard = "Пеня (стандартный)";
        private const string WarningTypeWithTuning = "Пеня (текст хранится в настройках)";
        private const string WarningTypeWithoutWarning = "Пеня без текста предупреждения";
        private const string WarningTypePenaltyWithDebit = "Пеня и Долг (реализация)";

        #endregion

        /// <summary>
        /// Имя шаблона печати
        /// </summary>
        private const string RequestedReportNameProtocol = "BillPenaltyProtocol";

        /// <summary>
        /// Имя шаблона печати
        /// </summary>
        private string _requestedReportName = "";

        /// <summary>
        /// Имя шаблона для выгрузки файла
        /// </summary>
        string _reportSaveAsName = "";

        /// <summary>
        /// Фильтры на экране
        /// </summary>
        private FiltersGroup _filtersGroup = new FiltersGroup();

        /// <summary>
        /// Presneter of current View.
        /// </summary>
        private FineViewPresenter _presenter;

        /// <summary>
        /// Initializes a new instance of the <see cref="FineView"/> class.
        /// </summary>
        public FineView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Обработчик события прогрузки формы
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The view title shown by the shell is taken from the designer label text.
            ViewTitle = labelTitle.Text;
            // The presenter is used here and just below, so it must already be set through the
            // Presenter property or this throws.
            _presenter.OnViewReady();

            // Date limits are applied before the value is set, so the default month below must
            // fall inside them.
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtMonth);

            // Defaults to day 1 of the previous month; run in any January, AddMonths(-1) gives 1
            // December of the year before.
            dtMonth.Value =
                new DateTime(DateTime.Now.AddMonths(-1).Year,
                             DateTime.Now.AddMonths(-1).Month, 1);

            // Добавить в комбобоксы значения:
            accountPicker1.AccountPickerService = (IAccountPickerService)_presenter.GetAcccounPickerService;
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            // The same presenter object serves as both the account picker service and the address
            // panel service through casts, so it must implement both interfaces.
            addressGroupPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;
            // Checking this raises rbAddress_CheckedChanged, which enables the account picker and
            // disables the address group panel.
            rbAddress.Checked = true;

            cbOmrMarks.Items.AddRange(Infrastructure.Interface.Constants.Base.GetOrmMarkFilterTypes());
            // Selecting index 0 needs the list to have at least one entry; an empty list throws
            // ArgumentOutOfRangeException.
            cbOmrMarks.SelectedIndex = 0;

            var toolTip1 = new ToolTip { AutoPopDelay = 5000, InitialDelay = 1000,
                                         ReshowDelay = 500, ShowAlways = true };

            cbAccountStatus.Items.AddRange(Infrastructure.Interface.Constants.Base.GetAccountStatus);
            cbAccountStatus.SelectedIndex = 0;

            // The hover text on the OMR label explains the mark filter choices.
            toolTip1.SetToolTip(labelOmrMarks,
                                OrmMarkFilter.DesctiptionType);

            cbWarningType.Items.Add(WarningTypeStandard);
            cbWarningType.Items.Add(WarningTypeWithTuning);
            cbWarningType.Items.Add(WarningTypeWithoutWarning);
            cbWarningType.Items.Add(WarningTypePenaltyWithDebit);
            // Selecting the first type fires cbWarningType_SelectedIndexChanged, which disables
            // the debt range because only the debt type uses it.
            cbWarningType.SelectedItem = cbWarningType.Items[0];

            cbOwnerformship.Items.AddRange(Infrastructure.Interface.Constants.Base.GetOwnershipForm());
            cbOwnerformship.SelectedIndex = 0;
        }

        /// <summary>
        /// Обработчик события нажатия кнопки формироания Квитанции
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            var dateTimeNow = DateTime.Now;

            // A new FiltersGroup on each click starts from empty filter values; the debt range is
            // copied even while those inputs are disabled.
            _filtersGroup = new FiltersGroup();
            _filtersGroup.AccountStatus = cbAccountStatus.Text;
            // The cast needs the selected item to be an OwnershipForm, as filled in OnLoad.
            _filtersGroup.OwnershipForm = (Infrastructure.Interface.BusinessEntities.Common.OwnershipForm)cbOwnerformship.SelectedItem;
            _filtersGroup.DebtMax = nudDebtMax.Value;
            _filtersGroup.DebtMin = nudDebtMin.Value;

            // Validation also writes the month, amount, address or group, and heat region into
            // _filtersGroup, so the presenter gets the whole filter set only after it passes.
            if (IsValidateFilters())
            {
                // The save-as name is the capitalised prefix, a dot, then today's date as
                // day-month-year; it later names the exported files.
                _reportSaveAsName = string.Format("{0}.{1}",
                                                  UtilityBillingCenter.UppercaseFirstForAll("Пеня на ", ' ', true),
                                                  dateTimeNow.ToString("dd-MM-yyyy"));

                // Any type not listed, including the settings-text variant, falls to the default
                // template.
                switch ((string)cbWarningType.SelectedItem)
                {
                    case WarningTypeWithoutWarning:
                        _requestedReportName = "BillPenaltyWithoutWarning";
                        break;
                    case WarningTypePenaltyWithDebit:
                        _requestedReportName = "BillPenaltyWithDebt";
                        break;
                    default:
                        _requestedReportName = "BillPenalty";
                        break;
                }

                var ormMark = (OrmMarkFilter)cbOmrMarks.SelectedItem;
                // Only the choice with OMR marks turns the mark filter on. Both two-sided choices
                // show accounts that have such entities.
                var isUseOrmMarkFilter = ormMark.CodeForSearch == OrmMarkFilter.OrmMarkEnum.WithOmrTwoPages;
                var isShowAccountWithOrmEntieties = ormMark.CodeForSearch == OrmMarkFilter.OrmMarkEnum.WithOmrTwoPages ||
                                                    ormMark.CodeForSearch == OrmMarkFilter.OrmMarkEnum.WithOutOmrTwoPages;

                // The last argument is true only for the penalty with debt type.
                _presenter.GetBillPenalty(isUseOrmMarkFilter, isShowAccountWithOrmEntieties, _filtersGroup, 
                                          (string)cbWarningType.SelectedItem == WarningTypePenaltyWithDebit);
            }

            // The cursor is reset even when validation fails and nothing is generated.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Для адреса
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being unchecked; the guard lets only the
            // newly checked button switch the inputs.
            if (rbAddress.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                accountPicker1.SetAccountNumberFocus();
            }
        }

        /// <summary>
        /// Обработчик события изменения значения checkbox группы адресов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbAddressGroup_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard as for the address button, so the panel gets focus only when it becomes
            // checked.
            if (rbAddressGroup.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                addressGroupPanel1.Focus();
            }
        }

        /// <summary>
        /// Установить видимость контроллов
        /// </summary>
        /// <param name="isAddress"></param>
        /// <param name="isAddressGroup"></param>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            // Both radio buttons sit in one group box, so one is checked and the other input is
            // disabled.
            accountPicker1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        /// <summary>
        /// Валидация выбранных пользователем фильтров.
        /// </summary>
        private bool IsValidateFilters()
        {
            var errorMessage = string.Empty;
            _filtersGroup.Month = dtMonth.Value;
            _filtersGroup.Amount = nudPenaltyClosingBalance.Value;

            // Address mode needs text in the account picker; group mode needs a selected address
            // group. The unused field is blanked in each case.
            if (rbAddress.Checked)
            {
                if (!(string.IsNullOrEmpty(accountPicker1.SelectedText)))
                {
                    _filtersGroup.Address = accountPicker1.SelectedText;
                    _filtersGroup.AddressGroup = "";
                    _filtersGroup.HeatRegion = accountPicker1.CurrentHeatRegion;
                }
                else
                {
                    // Errors are collected as text; a non-empty message blocks generation.
                    errorMessage += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            }
            else
            {
                _filtersGroup.Address = "";
                _filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
                _filtersGroup.HeatRegion = addressGroupPanel1.CurrentHeatRegion;

                if (string.IsNullOrEmpty(_filtersGroup.AddressGroup))
                {
                    errorMessage +=
                        Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
                }
            }

            if (!String.IsNullOrEmpty(errorMessage))
            {
                // The user sees the warning and the method returns false, so the presenter is not
                // called.
                Informant.ShowWarning(errorMessage);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Обработчик получения данных
        /// </summary>
        /// <param name="dataTable"></param>
        public void UpdateReportViewer(DataTable dataTable)
        {
            // Reset clears the data sources of the last run, so the Add calls below do not pile
            // up.
            reportViewer.Reset();
            reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation("Bill", _requestedReportName);
            reportViewer.LocalReport.EnableExternalImages = true;
            // The data source name equals the template name, so each template's dataset must carry
            // that same name.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName, dataTable));

            // The combo is read at render time; "true" only for the variant whose warning text
            // lives in settings.
            reportViewer.LocalReport.SetParameters(new ReportParameter("useCustomWarning",
                                                                       (cbWarningType.Text == WarningTypeWithTuning) ?
                                                                       "true" : "false"));

            // Format puts argument 1 first and then the line break, giving the title text followed
            // by CRLF.
            string headerText = string.Format("Протокол печати {1}{0}", "\r\n", "предупреждений по пени");
            reportViewerProtocol.Reset();
            reportViewerProtocol.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation("Bill", RequestedReportNameProtocol);
            reportViewerProtocol.LocalReport.EnableExternalImages = true;
            // The protocol uses the same table as the bills, plus a one-title table under
            // "tCommon".
            reportViewerProtocol.LocalReport.DataSources.Add(new ReportDataSource(RequestedReportNameProtocol, dataTable));
            reportViewerProtocol.LocalReport.DataSources.Add(new ReportDataSource("tCommon", ReportCommonTable.GetTitle(headerText)));
            reportViewerProtocol.ZoomMode = ZoomMode.PageWidth;
            reportViewerProtocol.ZoomPercent = 100;
            reportViewerProtocol.SetDisplayMode(DisplayMode.PrintLayout);
            reportViewerProtocol.RefreshReport();
            // DisplayName becomes the default file name when the report is exported.
            reportViewerProtocol.LocalReport.DisplayName = _reportSaveAsName + "Протокол";
            reportViewerProtocol.ZoomMode = ZoomMode.PageWidth;
            reportViewerProtocol.ZoomPercent = 100;

            reportViewer.RefreshReport();
            // The heat region was set during validation; its code prefixes the export name.
            reportViewer.LocalReport.DisplayName = _filtersGroup.HeatRegion.RegionCode + "_" + _reportSaveAsName;
            reportViewer.ZoomMode = ZoomMode.PageWidth;
            reportViewer.ZoomPercent = 100;
        }

        private void cbWarningType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The debt range is enabled only for the penalty with debt type, the one case whose
            // flag tells the presenter to use debt.
            nudDebtMin.Enabled = nudDebtMax.Enabled = (string)cbWarningType.SelectedItem == WarningTypePenaltyWithDebit;
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            // Closing hides the view rather than building it again.
            HideView();
        }
    }
}
