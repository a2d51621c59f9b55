/*
 * Drives a funds-collection plan report screen. The user picks a month, then either one address
 * through the account picker or an address path group, and a grouping; change events copy these
 * choices into one shared FiltersGroup. On Generate the filters are validated, the report and
 * save-as names are derived, a readable filter summary is built, and the presenter is asked for
 * data. The presenter calls back into UpdateReportViewer with a DataSet, which is bound to the
 * viewer. The presenter must be set through the Presenter property before OnLoad runs, because
 * OnLoad and the handlers dereference it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.FundsObtainPlanView
{
    [SmartPart]
    public partial class FundsObtainPlanView : PrometheusView, IFundsObtainPlanView
    {
        private const string ReportHelpTextHeader = "Описание отчета";
        private const string FilterHelpTextHeader = "Описание фильтра";
        /// <summary>
        /// Prefix removed from the selected address when the filter summary is composed, so the
        /// report shows only the part after it.
        /// </summary>
        private const string FirstAddressPart = "Приморский край, ";
        private FundsObtainPlanViewPresenter _presenter;
        /// <summary>
        /// Report definition and data source name chosen by the last successful Generate;
        /// UpdateReportViewer reads it, so it must be set before the presenter calls back, and it
        /// stays empty until then.
        /// </summary>
        private string _requestedReportName = "";
        private string _reportSaveAsName = "";
        /// <summary>
        /// The one filter object that handlers and validation write into and that is passed to the
        /// presenter, so it holds whatever the controls last stored.
        /// </summary>
        private readonly FiltersGroup _filtersGroup = new FiltersGroup();

        public FundsObtainPlanView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            ViewTitle = labelTitle.Text;

            _presenter.OnViewReady();

            // Limits are applied before the value is assigned, so the assigned
            // first-of-current-month value must fall inside them.
            Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtReportMonth);
            dtReportMonth.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // Copied explicitly because ValueChanged fires only when the value actually changes;
            // if the picker already held this date the handler would not run and Month would stay
            // unset.
            _filtersGroup.Month = dtReportMonth.Value.Date;

            _filtersGroup.ReportTitleName = labelTitle.Text;
            cbGroupType.Items.Add(Filters.GroupByAccount);
            cbGroupType.Items.Add(Filters.GroupByAddressPathTotal);
            // Moving the index from -1 to 0 raises SelectedIndexChanged, which stores the
            // by-account grouping into the filters; without it ReportGroupType would remain unset.
            cbGroupType.SelectedIndex = 0;

            // Raises CheckedChanged, which enables the account picker and disables the group
            // panel.
            rbAddress.Checked = true;

            accountPicker.AccountPickerService = _presenter.GetAcccounPickerService;

            addressGroupPanel.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel.AddressService = _presenter.GetAcccounPickerService;
        }

        /// <summary>
        /// Both radio buttons share this handler, so one switch can run it twice; each run reads
        /// the current Checked states, so the outcome is the same either way.
        /// </summary>
        private void rbAddressOrGroup_CheckedChanged(object sender, EventArgs e)
        {
            SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);

            if (rbAddress.Checked)
            {
                accountPicker.SetAccountNumberFocus();
            }
            else
            {
                addressGroupPanel.Focus();
            }
        }

        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            // The radio buttons are exclusive, so exactly one of the two inputs is enabled at a
            // time.
            accountPicker.Enabled = isAddress;
            addressGroupPanel.Enabled = isAddressGroup;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // A month later than the last charge date from settings is an open period: the user is
            // warned, but generation still continues.
            if (_filtersGroup.Month > _presenter.GetSettingService.GetLastChargeDate)
            {
                MessageBoxConstant.HelpInformation("Внимание!", string.Format("Внимание! {0} {1} {2}", "\r\n", "вы выбрали открытый период начисления,", "поэтому отчет может отличаться от отчета собранного после закрытия отчетного месяца"));
            }

            if (IsValidateFilters())
            {
                // Any grouping other than by-account selects the address path report, and this
                // name also names the first data source.
                _requestedReportName = _filtersGroup.ReportGroupType == Filters.GroupByAccount
                                             ? "FundsObtainPlanByAccount"
                                             : "FundsObtainPlanByAddressPath";
                // "MM.yyyy" yields a two-digit month, a dot and a four-digit year; the same string
                // feeds both the save-as name and the summary.
                string month = _filtersGroup.Month.ToString("MM.yyyy");
                _reportSaveAsName =
                    string.Format(
                        "{0}.За_{1}",
                        UtilityBillingCenter.UppercaseFirstForAll(labelTitle.Text + " " + _filtersGroup.ReportGroupType, ' ', true),
                        month);

                // наименование фильтров по которым сгенерирован отчет
                string filterText = string.Format(
                    "{0}: {1}; {2}: {3}; {4}: {5}",
                    labelReportPeriod.Text,
                    month,
                    rbAddress.Checked ? rbAddress.Text : rbAddressGroup.Text,
                    rbAddress.Checked ? _filtersGroup.Address.Replace(FirstAddressPart, "") : _filtersGroup.AddressGroup,
                    labelGroupType.Text,
                    _filtersGroup.ReportGroupType);

                _presenter.GetFundsObtainPlan(_filtersGroup, filterText);
            }
            Cursor.Current = Cursors.Default;
        }

        private void dtReportMonth_ValueChanged(object sender, EventArgs e)
        {
            _filtersGroup.Month = dtReportMonth.Value.Date;
        }

        private void cbGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            _filtersGroup.ReportGroupType = cbGroupType.SelectedItem.ToString();
        }

        private void btnReportMonthHelp_Click(object sender, EventArgs e)
        {
            MessageBoxConstant.HelpInformation(FilterHelpTextHeader,
                                               "Месяц начисления");
        }

        private void btnReportHelp_Click(object sender, EventArgs e)
        {
            MessageBoxConstant.HelpInformation(ReportHelpTextHeader,
                                               string.Format("Отчет определ. плана сбора денежных средств для контролеров.{0}(для групп адресов допустим лишь тип \"Маршруты обхода\"){0}{0}В отчете указывается:{0}{0}1. Количество месяцев долга (всего, с учётом списания на конец месяца, предшествующего месяцу начисления){0}2. Долг (только в случае положительного сальдо) (с учетом списания) на конец месяца, предшествующего месяцу начисления (оплаты учитываются по конец месяца начисления включительно){0}3. Долг (только в случае положительного сальдо) (с учетом списания) на конец аналогичного периода прошлого года (аналогично учитываются и оплаты){0}4. Кредит (только в случае отрицательного сальдо) (с учетом списания) на конец месяца, предшествующего месяцу начисления (оплаты учитываются по конец месяца начисления включительно){0}5. Прирост дебиторской задолженности ((п. 3 – п. 2) в случае «плюсовой» разницы, 0,00 руб. – в случае «минусовой»){0}6. «Итого начислено» за выбранный месяц (с учетом текущих перерасчетов)(исключительно реализация){0}7. План по сбору денежных средств (п. 4 + п. 5 + п. 6) в случае положительной суммы, 0,00 руб. – в случае отрицательной{0}8. Оплачено в плановом месяце (исключительно реализация без учета перерасчетов){0}9. Процент выполнения плана (п. 8 / п. 7 * 100%) (Если п. 7 равен 0,00, то 0,00){0}10. Долг («остаток основного долга»), подготавливаемый к подаче; находящийся в суде; находящийся  в исполнительном производстве; сумму неотработанной дебиторской задолженности с периодом образования 2-35 месяцев; сумму «мертвой» неотработанной задолженности (более 35 месяцев){0}11. Номер телефона; маршрут обхода; тип дебиторской задолженности (на конец месяца начисления); комментарий (для отчёта по лицевым счетам){0}{0}P.S. Данный отчет в большинстве случаев не будет сходиться с такими отчетами как, например, \"Оборотно-сальдовая ведомость\" или \"Отчет о начислении по нормативам\", т.к. в данном отчете у лицевого должна быть как минимум одна незакрытая услуга в месяце начисления и лицевой должен быть открыт как минимум до первого числа месяца начисления{0}Также колонка \"План сбора денежных средств\" может быть не равна сумме указанных колонок (см. п. 7)", "\r\n"));
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        /// <summary>
        /// Besides checking, this fills Address, AddressGroup and HeatRegion for the chosen mode
        /// and clears the other mode's text, so the presenter sees one consistent selection.
        /// </summary>
        private bool IsValidateFilters()
        {
            string message = string.Empty;

            if (rbAddress.Checked)
            {
                if (!string.IsNullOrEmpty(accountPicker.SelectedText))
                {
                    _filtersGroup.Address = accountPicker.SelectedText;
                    _filtersGroup.AddressGroup = string.Empty;
                    _filtersGroup.HeatRegion = accountPicker.CurrentHeatRegion;
                }
                else
                {
                    message += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            }
            else if (!string.IsNullOrEmpty(addressGroupPanel.SelectedAddressGroupText) && addressGroupPanel.CurrentCompanyObjectType.IsAddressPath)
            {
                _filtersGroup.Address = string.Empty;
                _filtersGroup.AddressGroup = addressGroupPanel.SelectedAddressGroupText;
                _filtersGroup.HeatRegion = addressGroupPanel.CurrentHeatRegion;
            }
            else
            {
                message += Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
            }

            if (string.IsNullOrEmpty(message))
            {
                return true;
            }
            // The warning lists the problem and false makes Generate skip naming and the presenter
            // call.
            Informant.ShowWarning(message, ButtonsSet.Ok);
            return false;
        }

        #region Реализация интерфейса IFundsObtainPlanView

        /// <summary>
        /// Обновить отчет
        /// </summary>
        public void UpdateReportViewer(DataSet dataSet)
        {
            try
            {
                // Reset clears earlier data sources; without it each Generate would add sources on
                // top of the previous ones.
                reportViewer.Reset();
                reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(_requestedReportName);
                reportViewer.LocalReport.EnableExternalImages = true;
                // Data source names must match the datasets in the report definition: the first
                // table under the requested report name, the second under "tCommon"; the presenter
                // adds the report rows first and the title table second.
                reportViewer.LocalReport.DataSources.Add(
                      new Microsoft.Reporting.WinForms.ReportDataSource(
                          _requestedReportName,
                          dataSet.Tables[0]));

                reportViewer.LocalReport.DataSources.Add(
                      new Microsoft.Reporting.WinForms.ReportDataSource(
                          "tCommon",
                          dataSet.Tables[1]));

                reportViewer.RefreshReport();
                // DisplayName is the default file name on export, prefixed with the region code
                // from settings.
                reportViewer.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
                reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
                reportViewer.ZoomPercent = 100;
            }
            catch (Exception ex)
            {
                // Any failure here, such as a missing table, is shown to the user instead of being
                // thrown to the caller.
                Informant.ShowError(ex);
            }
        }

        #endregion

        /// <summary>
        /// The setter also wires the presenter's View back to this instance, which
        /// GetFundsObtainPlan needs to deliver its DataSet.
        /// </summary>
        [CreateNew]
        public FundsObtainPlanViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The view owns its presenter and disposes it together with the designer
                // components.
                if (_presenter != null)
                {
                    _presenter.Dispose();
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
