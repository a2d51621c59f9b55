/*
 * Collects filter choices for an aggregated debtor report, fetches the data through the
 * presenter's report service and renders it with FastReport in an embedded preview. The presenter
 * is injected through the Presenter setter before OnLoad runs. OnLoad then wires the address
 * panels to the presenter's services and fills the combo boxes and the service list. On generate,
 * IsValidateFilters fills the shared _filtersGroup with services and address, and
 * btnGenerate_Click adds dates and other filters, queries the table and loads an embedded report
 * template. Check-box and radio handlers keep the service ticks and the enabled address panel in
 * step with the user's choices.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorAggView
{
    using System;
    using System.IO;
    using System.Data;
    using System.Linq;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using Solvotia.Prometheus.BillingCenterModule.Constants;
    using Solvotia.Prometheus.Infrastructure.Library.Utility;
    using Solvotia.Prometheus.Infrastructure.Interface.Constants;
    using Solvotia.Prometheus.Infrastructure.Components;
    using FastReport;
    using Solvotia.Prometheus.Infrastructure.Interface;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.ObjectBuilder;

    [SmartPart]
    public class DebtorAggView : PrometheusView, IDebtorAggView
    {
        #region Объявление переменных
    	/// <summary>
    	/// Template name passed to ReportConstants; it is assigned just before the template lookup
    	/// on each generation.
    	/// </summary>
    	private string _requestedReportName = "";
	    /// <summary>
	    /// Base save name built from the title and the report date; the region code is prefixed to
	    /// it later.
	    /// </summary>
	    private string _reportSaveAsName = "";

        private FastReport.Report reportFR;

        /// <summary>
        /// Reused across generations: IsValidateFilters resets the services and address fields each
        /// time, and btnGenerate_Click overwrites the remaining fields.
        /// </summary>
        private FiltersGroup _filtersGroup = new FiltersGroup();

        /// <summary>
        /// Filled by cbPhysicalGroup_SelectedIndexChanged, which first runs when OnLoad sets
        /// SelectedIndex to 0.
        /// </summary>
        private PhysicalFilter _physicalFilter;

        private DebtorAggViewPresenter _presenter;
        #endregion

        #region Конструктор
        public DebtorAggView()
        {            
            InitializeComponent();
        }
#endregion

        #region Свойства

        /// <summary>
        /// The ObjectBuilder creates a new presenter and injects it here, and the setter gives the
        /// presenter a back-reference to this view; OnLoad dereferences _presenter, so the
        /// injection must happen before loading.
        /// </summary>
        [CreateNew]
        public DebtorAggViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
#endregion

        #region Методы        

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            base.ViewTitle = labelTitle.Text;

            _presenter.OnViewReady();

            addressPanel1.ServiceSettingService = _presenter.GetSettingService;
            // The account picker service is cast to the address panel interface, and the cast
            // throws if the object does not implement it.
            addressPanel1.AddressService = (Infrastructure.Interface.Services.Common.IAddressPanelService)_presenter.GetAcccounPickerService;

            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = (Infrastructure.Interface.Services.Common.IAddressPanelService)_presenter.GetAcccounPickerService;

            // This raises rbAddress_CheckedChanged, which enables the single-address panel and
            // disables the group panel.
            rbAddress.Checked = true;

            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtDatePeriodStart);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtDatePeriodEnd);
            dtDatePeriodStart.Value = new DateTime(2008, 3, 1);
            // The end is the first day of the previous month: run in May, it shows April 1 of the
            // same year; run in January, it shows December 1 of the prior year, because year and
            // month both come from AddMonths(-1).
            dtDatePeriodEnd.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);

            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtDateReport);
            dtDateReport.Value = DateTime.Now;

            cbPhysicalGroup.Items.AddRange(Infrastructure.Interface.Constants.Base.GetPhysicalTypes());
            // Moving from no selection to index 0 fires cbPhysicalGroup_SelectedIndexChanged,
            // which sets _physicalFilter; without it the filter would stay null.
            cbPhysicalGroup.SelectedIndex = 0;

            cbReportType.Items.Add(Infrastructure.Library.Utility.Reports.DebtorStructureReport);
            cbReportType.SelectedIndex = 0;

            cbIsGovernmentFilter.Items.AddRange(Infrastructure.Interface.Constants.Base.GetGovernmentTypes());
            cbIsGovernmentFilter.SelectedIndex = 0;

            cbServiceList.Items.AddRange(_presenter.GetServiceService.GetServiceses(null, true).ToArray());
            // The items must be added first, because the cbServiceAll handler only ticks items
            // already in the list.
            cbServiceAll.Checked = true;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // On a validation failure the method also reaches the cursor reset at the end.
            Cursor.Current = Cursors.WaitCursor;

            if (IsValidateFilters())
            {
                DateTime reportDate = dtDateReport.Value;
                // The header shows the single address if one was chosen and the address group
                // otherwise; this works because IsValidateFilters clears both fields and fills
                // only the one for the active mode.
                string selectableInterval = string.Format("Сформировано на дату {0} по {1}; {2}: с {3} по {4}; {5} {6}; {7} {8}",
                    reportDate.ToString("yyyy-MM-dd"),
                    string.IsNullOrEmpty(_filtersGroup.Address) ? _filtersGroup.AddressGroup : _filtersGroup.Address,
                    labelDatePeriod.Text,
                    dtDatePeriodStart.Value.ToString("yyyy-MM-dd"),
                    dtDatePeriodEnd.Value.ToString("yyyy-MM-dd"),
                    labelPhysicalGroup.Text, cbPhysicalGroup.SelectedItem, lblIsGovernmentFilter.Text, cbIsGovernmentFilter.SelectedItem
                    );

                string reportTitleName = cbReportType.SelectedItem.ToString();

                _filtersGroup.ReportTitleName = reportTitleName;
                _filtersGroup.PhysicalFilter = _physicalFilter;
                _filtersGroup.GovernmentFilter = (GovernmentFilter) cbIsGovernmentFilter.SelectedItem; ;
                _filtersGroup.Date = dtDateReport.Value;
                _filtersGroup.PeriodStart = dtDatePeriodStart.Value;
                _filtersGroup.PeriodEnd = dtDatePeriodEnd.Value;
                _filtersGroup.ReportType = cbReportType.SelectedItem.ToString();
                _filtersGroup.Tuning = "";
                _filtersGroup.UserName = Environment.UserName;

                // The save name is the transformed title, then "на", then the report date as
                // yyyy-MM-dd.
                _reportSaveAsName = string.Format("{0}на{1}", reportTitleName.UppercaseFirstForAll(' ', true), reportDate.ToString("yyyy-MM-dd"));

                _presenter.GetSettingService.DsUpdateAddress(_filtersGroup);

                //Вызов БД

                _requestedReportName = "DebtorStructureAggregateByMonth";

                string returnMessage;
                var table = _presenter.GetReportService.GetDebtorStructureAggregateByMonth(_filtersGroup, out returnMessage);

                // Second data source, holding the title and the filter text, registered as
                // "Common" for the template.
                var reportTable = ReportCommonTable.GetFastReportTitleAndFilters(_filtersGroup.ReportTitleName, selectableInterval);

                // A fresh Report is built on each click, so no data from an earlier report carries
                // over.
                reportFR = new FastReport.Report();
                reportFR.Refresh();

                string reportLocationFr = ReportConstants.GetReportLocationFr("Debtor", _requestedReportName);
                // The template is read as an embedded resource from the module assembly in the
                // application base directory. Its name comes from ReportConstants with the
                // "Debtor" folder and _requestedReportName. The names registered below, "Balance"
                // and "Common", must match the data sources the template uses.
                Stream tableTemplate = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(reportLocationFr);
                reportFR.Load(tableTemplate);
                reportFR.RegisterData(table, "Balance");
                reportFR.RegisterData(reportTable, "Common");
                // Output goes to the embedded preview control rather than a separate window.
                reportFR.Preview = previewControl1;

                reportFR.FileName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;

                // The report is shown only if Prepare reports success; otherwise the preview is
                // left unchanged.
                if (reportFR.Prepare())
                {
                    reportFR.ShowPrepared(false, this);
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Проверяет выбраные параметры отбора
        /// </summary>
        /// <returns></returns>
        private bool IsValidateFilters()
        {
            // Each missing filter appends its own error text, so a single warning lists every
            // problem at once.
            string message = "";

            // The list is rebuilt from the currently checked items on each call, so services
            // unticked since the last run drop out.
            _filtersGroup.ServiceList = new List<Service>();
            foreach (var serviceseValue in cbServiceList.CheckedItems.Cast<Service>())
            {
                _filtersGroup.ServiceList.Add(serviceseValue);
            }

            if (_filtersGroup.ServiceList.Count < 1)
            {
                message += Filters.GetErrorTextIfFilterNotSelect("Услуга");
            }

            // Both fields are cleared first, so only the active mode's value survives;
            // btnGenerate_Click relies on this to choose the header text.
            _filtersGroup.Address = "";
            _filtersGroup.AddressGroup = "";

            if (rbAddress.Checked)
            {
                if (!string.IsNullOrEmpty(addressPanel1.SelectedText))
                {
                    _filtersGroup.Address = addressPanel1.SelectedText;
                    _filtersGroup.HeatRegion = addressPanel1.CurrentHeatRegion;
                }
                else
                {
                    message += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            }
            else if (rbAddressGroup.Checked)
            {
                // In group mode the text is assigned before it is checked, so an empty group still
                // leaves HeatRegion updated.
                _filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
                _filtersGroup.HeatRegion = addressGroupPanel1.CurrentHeatRegion;

                if (string.IsNullOrEmpty(_filtersGroup.AddressGroup))
                {
                    message += Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
                }
            }

            if (!string.IsNullOrEmpty(message))
            {
                Informant.ShowWarning(message, ButtonsSet.Ok);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck; the guard lets only the newly checked
        /// button switch the panels.
        /// </summary>
        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddress.Checked)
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
            this.addressPanel1.Enabled = isAddress;
            this.addressGroupPanel1.Enabled = isAddressGroup;
        }              

        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection falls back to a new PhysicalFilter rather than leaving the field
            // null.
            _physicalFilter = cbPhysicalGroup.SelectedItem != null ? (PhysicalFilter)cbPhysicalGroup.SelectedItem : new PhysicalFilter();
        }

        /// <summary>
        /// Every item takes the state of the "all" box, so unchecking it also clears services
        /// ticked through cbServiceHot.
        /// </summary>
        private void cbServiceAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < cbServiceList.Items.Count; i++)
            {
                cbServiceList.SetItemChecked(i, cbServiceAll.Checked);
            }
        }

        /// <summary>
        /// Only services whose Id is in Service.ServiceIdHot are toggled; all other items keep
        /// their state.
        /// </summary>
        private void cbServiceHot_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < cbServiceList.Items.Count; i++)
            {
                var service = (Service) cbServiceList.Items[i];
                if (Service.ServiceIdHot.Contains(service.Id))
                {
                    cbServiceList.SetItemChecked(i, cbServiceHot.Checked);
                }
            }
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The presenter and components are released only on explicit disposal, not from a
            // finalizer.
            if (disposing)
            {
                if (this._presenter != null)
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

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Designer layout that also wires every event handler, so renaming a handler means
        /// updating its subscription here.
        /// </summary>
        private void InitializeComponent()
        {
            this.ofdSocPaymentWays = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnIsGovernmentFilterHelp = new System.Windows.Forms.Button();
            this.lblIsGovernmentFilter = new System.Windows.Forms.Label();
            this.cbIsGovernmentFilter = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dtDatePeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.labelDatePeriod = new System.Windows.Forms.Label();
            this.dtDatePeriodStart = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.labelShear = new System.Windows.Forms.Label();
            this.labelReportType = new System.Windows.Forms.Label();
            this.dtDateReport = new System.Windows.Forms.DateTimePicker();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.labelPhysicalGroup = new System.Windows.Forms.Label();
            this.cbPhysicalGroup = new System.Windows.Forms.ComboBox();
            this.addressPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.btHide = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.previewControl1 = new FastReport.Preview.PreviewControl();
            this.groupBoxService = new System.Windows.Forms.GroupBox();
            this.cbServiceHot = new System.Windows.Forms.CheckBox();
            this.cbServiceAll = new System.Windows.Forms.CheckBox();
            this.cbServiceList = new System.Windows.Forms.CheckedListBox();
            this.groupBox2.SuspendLayout();
            this.groupBoxService.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(7, 207);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(92, 23);
            this.btnGenerate.TabIndex = 55;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnIsGovernmentFilterHelp);
            this.groupBox2.Controls.Add(this.lblIsGovernmentFilter);
            this.groupBox2.Controls.Add(this.cbIsGovernmentFilter);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.dtDatePeriodEnd);
            this.groupBox2.Controls.Add(this.labelDatePeriod);
            this.groupBox2.Controls.Add(this.dtDatePeriodStart);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.labelShear);
            this.groupBox2.Controls.Add(this.labelReportType);
            this.groupBox2.Controls.Add(this.dtDateReport);
            this.groupBox2.Controls.Add(this.addressGroupPanel1);
            this.groupBox2.Controls.Add(this.rbAddressGroup);
            this.groupBox2.Controls.Add(this.cbReportType);
            this.groupBox2.Controls.Add(this.labelPhysicalGroup);
            this.groupBox2.Controls.Add(this.cbPhysicalGroup);
            this.groupBox2.Controls.Add(this.addressPanel1);
            this.groupBox2.Controls.Add(this.rbAddress);
            this.groupBox2.Location = new System.Drawing.Point(241, 24);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(606, 190);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Фильтры:";
            // 
            // btnIsGovernmentFilterHelp
            // 
            this.btnIsGovernmentFilterHelp.Location = new System.Drawing.Point(446, 113);
            this.btnIsGovernmentFilterHelp.Name = "btnIsGovernmentFilterHelp";
            this.btnIsGovernmentFilterHelp.Size = new System.Drawing.Size(21, 21);
            this.btnIsGovernmentFilterHelp.TabIndex = 81;
            this.btnIsGovernmentFilterHelp.Text = "?";
            this.btnIsGovernmentFilterHelp.UseVisualStyleBackColor = true;
            this.btnIsGovernmentFilterHelp.Click += new System.EventHandler(this.btnIsGovernmentFilterHelp_Click);
            // 
            // lblIsGovernmentFilter
            // 
            this.lblIsGovernmentFilter.AutoSize = true;
            this.lblIsGovernmentFilter.Location = new System.Drawing.Point(7, 117);
            this.lblIsGovernmentFilter.Name = "lblIsGovernmentFilter";
            this.lblIsGovernmentFilter.Size = new System.Drawing.Size(108, 13);
            this.lblIsGovernmentFilter.TabIndex = 80;
            this.lblIsGovernmentFilter.Text = "Незаселенный ж.ф:";
            // 
            // cbIsGovernmentFilter
            // 
            this.cbIsGovernmentFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIsGovernmentFilter.FormattingEnabled = true;
            this.cbIsGovernmentFilter.Location = new System.Drawing.Point(121, 115);
            this.cbIsGovernmentFilter.Name = "cbIsGovernmentFilter";
            this.cbIsGovernmentFilter.Size = new System.Drawing.Size(319, 21);
            this.cbIsGovernmentFilter.TabIndex = 79;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(169, 144);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(13, 13);
            this.label8.TabIndex = 78;
            this.label8.Text = "с";
            // 
            // dtDatePeriodEnd
            // 
            this.dtDatePeriodEnd.CustomFormat = "MMMM yyyy";
            this.dtDatePeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDatePeriodEnd.Location = new System.Drawing.Point(322, 141);
            this.dtDatePeriodEnd.Name = "dtDatePeriodEnd";
            this.dtDatePeriodEnd.ShowUpDown = true;
            this.dtDatePeriodEnd.Size = new System.Drawing.Size(105, 20);
            this.dtDatePeriodEnd.TabIndex = 53;
            this.dtDatePeriodEnd.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // labelDatePeriod
            // 
            this.labelDatePeriod.AutoSize = true;
            this.labelDatePeriod.Location = new System.Drawing.Point(6, 144);
            this.labelDatePeriod.Name = "labelDatePeriod";
            this.labelDatePeriod.Size = new System.Drawing.Size(141, 13);
            this.labelDatePeriod.TabIndex = 77;
            this.labelDatePeriod.Text = "Период обработки данных";
            // 
            // dtDatePeriodStart
            // 
            this.dtDatePeriodStart.CustomFormat = "MMMM yyyy";
            this.dtDatePeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDatePeriodStart.Location = new System.Drawing.Point(188, 141);
            this.dtDatePeriodStart.Name = "dtDatePeriodStart";
            this.dtDatePeriodStart.ShowUpDown = true;
            this.dtDatePeriodStart.Size = new System.Drawing.Size(105, 20);
            this.dtDatePeriodStart.TabIndex = 52;
            this.dtDatePeriodStart.Value = new System.DateTime(2008, 3, 1, 0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(297, 144);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 13);
            this.label3.TabIndex = 76;
            this.label3.Text = "по";
            // 
            // labelShear
            // 
            this.labelShear.AutoSize = true;
            this.labelShear.Location = new System.Drawing.Point(6, 170);
            this.labelShear.Name = "labelShear";
            this.labelShear.Size = new System.Drawing.Size(126, 13);
            this.labelShear.TabIndex = 71;
            this.labelShear.Text = "Сформировать на дату:";
            // 
            // labelReportType
            // 
            this.labelReportType.AutoSize = true;
            this.labelReportType.Location = new System.Drawing.Point(7, 66);
            this.labelReportType.Name = "labelReportType";
            this.labelReportType.Size = new System.Drawing.Size(65, 13);
            this.labelReportType.TabIndex = 73;
            this.labelReportType.Text = "Тип отчета:";
            // 
            // dtDateReport
            // 
            this.dtDateReport.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDateReport.Location = new System.Drawing.Point(188, 164);
            this.dtDateReport.Name = "dtDateReport";
            this.dtDateReport.Size = new System.Drawing.Size(105, 20);
            this.dtDateReport.TabIndex = 54;
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(111, 42);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(492, 23);
            this.addressGroupPanel1.TabIndex = 49;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(5, 42);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 56;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // cbReportType
            // 
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.FormattingEnabled = true;
            this.cbReportType.Location = new System.Drawing.Point(111, 66);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(356, 21);
            this.cbReportType.TabIndex = 50;
            // 
            // labelPhysicalGroup
            // 
            this.labelPhysicalGroup.AutoSize = true;
            this.labelPhysicalGroup.Location = new System.Drawing.Point(8, 90);
            this.labelPhysicalGroup.Name = "labelPhysicalGroup";
            this.labelPhysicalGroup.Size = new System.Drawing.Size(81, 13);
            this.labelPhysicalGroup.TabIndex = 66;
            this.labelPhysicalGroup.Text = "Учет физ. лиц:";
            // 
            // cbPhysicalGroup
            // 
            this.cbPhysicalGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysicalGroup.FormattingEnabled = true;
            this.cbPhysicalGroup.Location = new System.Drawing.Point(111, 90);
            this.cbPhysicalGroup.Name = "cbPhysicalGroup";
            this.cbPhysicalGroup.Size = new System.Drawing.Size(356, 21);
            this.cbPhysicalGroup.TabIndex = 51;
            this.cbPhysicalGroup.SelectedIndexChanged += new System.EventHandler(this.cbPhysicalGroup_SelectedIndexChanged);
            // 
            // addressPanel1
            // 
            this.addressPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel1.CurrentAddressTop = null;
            this.addressPanel1.CurrentHeatRegion = null;
            this.addressPanel1.IsDisplayAllAddress = false;
            this.addressPanel1.IsDisplayAllFlatAddress = false;
            this.addressPanel1.Location = new System.Drawing.Point(111, 16);
            this.addressPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel1.Name = "addressPanel1";
            this.addressPanel1.Size = new System.Drawing.Size(492, 22);
            this.addressPanel1.TabIndex = 48;
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(5, 16);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 51;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(103, 207);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(92, 23);
            this.btHide.TabIndex = 46;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(427, 22);
            this.labelTitle.TabIndex = 45;
            this.labelTitle.Text = "Отчет о дебиторской задолженности (сводный)";
            // 
            // previewControl1
            // 
            this.previewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.previewControl1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.previewControl1.Buttons = ((FastReport.PreviewButtons)((((((FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save) 
            | FastReport.PreviewButtons.Find) 
            | FastReport.PreviewButtons.Zoom) 
            | FastReport.PreviewButtons.PageSetup) 
            | FastReport.PreviewButtons.Navigator)));
            this.previewControl1.Clouds = FastReport.PreviewClouds.None;
            this.previewControl1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.previewControl1.Location = new System.Drawing.Point(6, 233);
            this.previewControl1.Name = "previewControl1";
            this.previewControl1.PageOffset = new System.Drawing.Point(10, 10);
            this.previewControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.previewControl1.Size = new System.Drawing.Size(841, 308);
            this.previewControl1.TabIndex = 76;
            // 
            // groupBoxService
            // 
            this.groupBoxService.Controls.Add(this.cbServiceHot);
            this.groupBoxService.Controls.Add(this.cbServiceAll);
            this.groupBoxService.Controls.Add(this.cbServiceList);
            this.groupBoxService.Location = new System.Drawing.Point(4, 24);
            this.groupBoxService.Name = "groupBoxService";
            this.groupBoxService.Size = new System.Drawing.Size(237, 177);
            this.groupBoxService.TabIndex = 78;
            this.groupBoxService.TabStop = false;
            this.groupBoxService.Text = "Услуги";
            // 
            // cbServiceHot
            // 
            this.cbServiceHot.AutoSize = true;
            this.cbServiceHot.Location = new System.Drawing.Point(91, 14);
            this.cbServiceHot.Name = "cbServiceHot";
            this.cbServiceHot.Size = new System.Drawing.Size(100, 17);
            this.cbServiceHot.TabIndex = 46;
            this.cbServiceHot.Tag = "";
            this.cbServiceHot.Text = "Услуги (тепло)";
            this.cbServiceHot.UseVisualStyleBackColor = true;
            this.cbServiceHot.CheckedChanged += new System.EventHandler(this.cbServiceHot_CheckedChanged);
            // 
            // cbServiceAll
            // 
            this.cbServiceAll.AutoSize = true;
            this.cbServiceAll.Location = new System.Drawing.Point(9, 14);
            this.cbServiceAll.Name = "cbServiceAll";
            this.cbServiceAll.Size = new System.Drawing.Size(81, 17);
            this.cbServiceAll.TabIndex = 45;
            this.cbServiceAll.Tag = "";
            this.cbServiceAll.Text = "Все услуги";
            this.cbServiceAll.UseVisualStyleBackColor = true;
            this.cbServiceAll.CheckedChanged += new System.EventHandler(this.cbServiceAll_CheckedChanged);
            // 
            // cbServiceList
            // 
            this.cbServiceList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbServiceList.CheckOnClick = true;
            this.cbServiceList.FormattingEnabled = true;
            this.cbServiceList.Location = new System.Drawing.Point(6, 33);
            this.cbServiceList.Name = "cbServiceList";
            this.cbServiceList.Size = new System.Drawing.Size(225, 139);
            this.cbServiceList.TabIndex = 47;
            // 
            // DebtorAggView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.groupBoxService);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.previewControl1);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBox2);
            this.Name = "DebtorAggView";
            this.Size = new System.Drawing.Size(853, 544);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxService.ResumeLayout(false);
            this.groupBoxService.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog ofdSocPaymentWays;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelPhysicalGroup;
        private System.Windows.Forms.ComboBox cbPhysicalGroup;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel1;
        private System.Windows.Forms.RadioButton rbAddress;
        private System.Windows.Forms.Label labelShear;
        private System.Windows.Forms.DateTimePicker dtDateReport;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.Label labelReportType;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Button btHide;
        private FastReport.Preview.PreviewControl previewControl1;
        private System.Windows.Forms.GroupBox groupBoxService;
        private System.Windows.Forms.CheckBox cbServiceHot;
        private System.Windows.Forms.CheckBox cbServiceAll;
        private System.Windows.Forms.CheckedListBox cbServiceList;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dtDatePeriodEnd;
        private System.Windows.Forms.Label labelDatePeriod;
        private System.Windows.Forms.DateTimePicker dtDatePeriodStart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblIsGovernmentFilter;
        private System.Windows.Forms.ComboBox cbIsGovernmentFilter;
        private System.Windows.Forms.Button btnIsGovernmentFilterHelp;

        #endregion

        /// <summary>
        /// Shows a help text for the government filter and changes no state.
        /// </summary>
        private void btnIsGovernmentFilterHelp_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation("Отбор по признаку \"Незаселенный жилой фонд\"",
                "Признак \"Незаселенный жилой фонд\" присваивается физ. лицу\r\nна форме \"Справочники -> Физ. лица\" (флаг \"государственный орган управления\")");
        }
    }
}
