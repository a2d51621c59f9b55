/*
 * Shows a report on flats for a chosen month, filtered by one address or by an address group, in
 * an embedded ReportViewer. On load, the view links the address pickers to services taken from its
 * injected presenter and sets default filter values. Clicking Generate validates the filters into
 * a fresh FiltersGroup, picks a report name from the grouping choice, and builds the title and the
 * export name. It then asks the presenter for data. The presenter calls back UpdateReportViewer
 * with a two-table DataSet, bound by table position. The report name picked in the click handler
 * is kept in a field so the callback loads the matching report definition.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Microsoft.Reporting.WinForms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.FlatEmptyView
{
    [SmartPart]
    public partial class FlatEmptyView : PrometheusView, IFlatEmptyView
    {
        /// <summary>
        /// Rebuilt on every validation pass, then given the month and title before it is handed to
        /// the presenter.
        /// </summary>
        private FiltersGroup _filtersGroup;

        /// <summary>
        /// Связь с Presenter
        /// </summary>
        private FlatEmptyViewPresenter _presenter;

        /// <summary>
        /// Set on each click from the grouping combo. It names both the report definition to load
        /// and the data source bound to the first table, so it must be set before the presenter
        /// calls back.
        /// </summary>
        private string _requestedReportName = "";
        
        /// <summary>
        /// Export name for the viewer, built from the title with the first letter of each word
        /// raised.
        /// </summary>
        private string _reportSaveAsName = "";


        /// <summary>
        /// конструктор
        /// </summary>
        public FlatEmptyView()
        {
            InitializeComponent();
        }        

        /// <summary>
        /// Инициирование загрузки формы
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // This runs before base.OnLoad and the service reads below, so the Presenter setter
            // must already have injected the presenter.
            _presenter.OnViewReady();

            base.OnLoad(e);
            ViewTitle = this.labelTitle.Text; 
            this.addressPanel1.ServiceSettingService = _presenter.GetSettingService;
            this.addressPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;
            Base.ControlDateTimeLimitSet(this.dtReportMonth);
            // First day of the previous month. AddMonths(-1) also rolls the year back, so in
            // January this gives the first of December of the prior year.
            this.dtReportMonth.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);

            cbGroupType.Items.Add(Filters.GroupByAccount);
            cbGroupType.Items.Add(Filters.GroupTotal);
            // Index 1 is the second item added, so grouping by total is the default.
            cbGroupType.SelectedIndex = 1;

            this.addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            this.addressGroupPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;

            rbAddress.Checked = true;
        }

        private void buttonGenerate_Click(object sender, EventArgs e)
        {
            // The wait cursor covers validation and the synchronous report fetch. It is reset at
            // the end whether or not validation passed.
            Cursor.Current = Cursors.WaitCursor;
            if(IsValidateFilters())
            {
                if (cbGroupType.SelectedItem.ToString() == Filters.GroupByAccount)
                {
                    _requestedReportName = "FlatEmptyByAccount";
                }
                else if (cbGroupType.SelectedItem.ToString() == Filters.GroupTotal)
                {
                    _requestedReportName = "FlatEmptyByTotal";
                }

                _filtersGroup.Month = dtReportMonth.Value;
                // Slot {4} comes right after the title, so a total report reads "title
                // summary-word (month label: yyyy-MM, filter)", while by-account grouping leaves
                // that slot empty. The filter slot takes the address or the group text, depending
                // on the radio button that validation has just read.
                _filtersGroup.ReportTitleName = string.Format("{0} {4} ({1}: {2}, {3})",
                    labelTitle.Text, labelReportMonth.Text.ToLower(), dtReportMonth.Value.ToString("yyyy-MM"),
                    (rbAddress.Checked) ? _filtersGroup.Address : _filtersGroup.AddressGroup,
                    (cbGroupType.SelectedItem.ToString() == Filters.GroupTotal) ? "Сводный" : "");

                _reportSaveAsName = string.Format("{0}", UtilityBillingCenter.UppercaseFirstForAll(_filtersGroup.ReportTitleName, ' ', true));

                _presenter.GetReportByFilters(_filtersGroup);
            }
            Cursor.Current = Cursors.Default;
        }

        private bool IsValidateFilters()
        {
            var strErrors = "";
            // A new instance per click keeps values from an earlier run out. Blanking the inactive
            // field leaves only the chosen filter's text.
            _filtersGroup = new FiltersGroup();
            if(rbAddress.Checked)
            {
                _filtersGroup.Address = addressPanel1.SelectedText;
                _filtersGroup.AddressGroup = "";
                if(string.IsNullOrEmpty(_filtersGroup.Address))
                    strErrors += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
            }
            else if(rbAddressGroup.Checked)
            {
                _filtersGroup.Address = "";
                _filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
                if(string.IsNullOrEmpty(_filtersGroup.AddressGroup))
                    strErrors += Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
            }

            // Messages are appended into one string, so every missing filter appears in a single
            // warning.
            if (!string.IsNullOrEmpty(strErrors))
            {
                Informant.ShowWarning(strErrors);
                return false;
            }
            return true;
        }

        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires for the button being cleared. Acting only when Checked is
            // true gives one panel switch per change.
            if(rbAddress.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                addressPanel1.Focus();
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

        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            addressPanel1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        public void UpdateReportViewer(DataSet dataSet)
        {
            try
            {
                // Reset drops the previous run's data sources; otherwise the Add calls below would
                // stack a second source with the same name.
                this.reportViewer.Reset();
                this.reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(_requestedReportName);
                this.reportViewer.LocalReport.EnableExternalImages = true;

                // Table 0 is the service result and table 1 is the title table, the order in which
                // the presenter adds them. Each ReportDataSource name has to match a dataset in
                // the report definition.
                this.reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName, dataSet.Tables[0]));
                this.reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[1]));

                this.reportViewer.RefreshReport();
                // ReportViewer offers DisplayName as the default file name on export, here
                // prefixed with the region code and an underscore.
                this.reportViewer.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
                this.reportViewer.ZoomMode = ZoomMode.Percent;
                this.reportViewer.ZoomPercent = 100;
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            MessageBoxConstant.HelpInformation("Отчет по незаселенному жилому фонду", "Выбирает лицевые, у которых форма собственности = муниципальная собственность и нет прописанных физлиц, на конец месяца. ");
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        /// <summary>
        /// <see cref="FlatEmptyViewPresenter"/> is getter and setter class for public dependency property.
        /// </summary>
        [CreateNew]
        public FlatEmptyViewPresenter Presenter
        {
            set
            {
                // Setting View links the presenter back, so GetReportByFilters can call
                // UpdateReportViewer on this instance.
                _presenter = value;
                _presenter.View = this;
            }
        }
    }
}
