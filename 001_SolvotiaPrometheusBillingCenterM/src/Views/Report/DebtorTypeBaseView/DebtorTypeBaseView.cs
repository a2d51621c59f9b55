/*
 * Shows a WinForms smart part that collects filters for the debtor-change report and displays the
 * result in a ReportViewer. OnLoad hands the presenter's services to the account picker and
 * address group panel, then fills the combo boxes. btnGenerate_Click builds a FiltersGroup from
 * the controls and records the report name in _requestedReportName. It then calls the presenter
 * method for the chosen report type, and the presenter calls back into UpdateReportViewer. That
 * callback relies on both fields set during generation. The two radio buttons decide which of the
 * picker or group panel is enabled and which one supplies the address and heat region.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Components;
using Utility = Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorTypeBaseView
{
    [SmartPart]
    public class DebtorTypeBaseView : PrometheusView, IDebtorTypeBaseView
    {
        /// <summary>
        /// Written only by cbPhysicalGroup_SelectedIndexChanged. Setting SelectedIndex in OnLoad
        /// fires that handler, so this field holds a value before the first generation.
        /// </summary>
        Solvotia.Prometheus.Infrastructure.Interface.Constants.PhysicalFilter _physicalFilter;
        /// <summary>
        /// Kept after generation so that UpdateReportViewer can build the report's display name
        /// from its ReportTitleName.
        /// </summary>
        FiltersGroup _filtersGroup;
        /// <summary>
        /// Set just before the presenter call. UpdateReportViewer uses it both as the embedded
        /// report key and as the name of the first data source, so it must match the chosen report.
        /// </summary>
        string _requestedReportName = "";
        /// <summary>
        /// Injected as a new instance. The setter also gives the presenter its back-reference to
        /// this view, which it needs in order to call UpdateReportViewer.
        /// </summary>
        [Microsoft.Practices.ObjectBuilder.CreateNew]
        public DebtorTypeBaseViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
        DebtorTypeBaseViewPresenter _presenter;
        public DebtorTypeBaseView()
        {
            InitializeComponent();
        }

        #region " Init "
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;
            // Runs after base.OnLoad and before the controls are filled.
            _presenter.OnViewReady();
            Base.ControlDateTimeLimitSet(dtMonth);
            cbPhysicalGroup.Items.AddRange(Base.GetPhysicalTypes());
            cbPhysicalGroup.SelectedIndex = 1;
            // Defaults to the first day of the previous month; for example, any day in January
            // yields December 1 of the prior year.
            dtMonth.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);

            // The picker service is cast to two different interfaces here, so it must implement
            // both IAccountPickerService and IAddressPanelService.
            accountPicker1.AccountPickerService = (IAccountPickerService)_presenter.GetAcccounPickerService;
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;

            cbReportType.Items.Add(Utility.Reports.DebtorTypeBaseMonth);
            cbReportType.Items.Add(Utility.Reports.DebtorTypeBaseYear);
            cbReportType.Items.Add(Utility.Reports.DebtorTypeBaseAggregate);
            cbReportType.SelectedIndex = 0;

            cbGroupType.Items.Add(Filters.GroupByHeatregion);
            cbGroupType.Items.Add(Filters.GroupByBoiler);
            cbGroupType.SelectedIndex = 0;

            cbIsGovernmentFilter.Items.AddRange(Base.GetGovernmentTypes());
            cbIsGovernmentFilter.SelectedIndex = 0;

            // rbAddress is already checked by the designer, so this assignment raises no
            // CheckedChanged. The group panel therefore has to be disabled explicitly on the next
            // line.
            rbAddress.Checked = true;
            addressGroupPanel1.Enabled = false;
        }

        #endregion

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            _filtersGroup = new FiltersGroup();
            // Only the active radio button contributes an address value; the other field is left
            // as an empty string.
            _filtersGroup.Address = rbAddress.Checked ? accountPicker1.SelectedText : "";
            _filtersGroup.AddressGroup = rbAddressGroup.Checked ? addressGroupPanel1.SelectedAddressGroupText : "";
            _filtersGroup.Month = dtMonth.Value;
            _filtersGroup.HeatRegion = rbAddress.Checked ? accountPicker1.CurrentHeatRegion : addressGroupPanel1.CurrentHeatRegion;
            _filtersGroup.PhysicalFilter = _physicalFilter;
            // Assumes every item added from GetGovernmentTypes is a GovernmentFilter, otherwise
            // the cast throws.
            _filtersGroup.GovernmentFilter = (Solvotia.Prometheus.Infrastructure.Interface.Constants.GovernmentFilter)cbIsGovernmentFilter.SelectedItem;
            _filtersGroup.WithOffBalance = cbWithOffBalance.Checked;
            _filtersGroup.ReportType = cbReportType.SelectedItem.ToString();
            _filtersGroup.ReportGroupType = cbGroupType.SelectedItem.ToString();
            // Title is the report-type text plus " за " and the month formatted as yyyy-MM.
            _filtersGroup.ReportTitleName = String.Format("{0} за {1}", (string)cbReportType.SelectedItem, dtMonth.Value.ToString("yyyy-MM"));

            // Each branch pairs a report name with its presenter method. If no branch matches,
            // neither the name nor the viewer changes.
            if (_filtersGroup.ReportType == Utility.Reports.DebtorTypeBaseMonth)
            {
                _requestedReportName = "DebtorTypeBase_Month";
                _presenter.GetDebitBaseTypeMonth(_filtersGroup);
            }
            else if (_filtersGroup.ReportType == Utility.Reports.DebtorTypeBaseYear)
            {
                _requestedReportName = "DebtorTypeBase_Year";
                _presenter.GetDebitBaseTypeYear(_filtersGroup);
            }
            else if (_filtersGroup.ReportType == Utility.Reports.DebtorTypeBaseAggregate)
            {
                _requestedReportName = "DebtorTypeBase_Aggregate";
                _presenter.GetDebitBaseTypeAggregate(_filtersGroup);
            }

            Cursor.Current = Cursors.Default;
        }

        private bool IsValidateFilters()
        {
            string errMes = "";
            if (!String.IsNullOrEmpty(errMes))
            {
                Informant.ShowWarning(errMes, ButtonsSet.OK);
                return false;
            }
            return true;
        }

        public void UpdateReportViewer(DataSet dataSet)
        {
            // Reset drops the previous report and its data sources, so the Add calls below do not
            // pile up across runs.
            reportViewer.Reset();
            reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(_requestedReportName);
            reportViewer.LocalReport.EnableExternalImages = true;

            // The presenter must supply the report data as table 0 and the common table as table
            // 1, and the report must name its data sets to match.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName, dataSet.Tables[0]));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[1]));
            reportViewer.RefreshReport();
            // The display name is the default heat region's code, an underscore and the title
            // passed through UppercaseFirstForAll with a space as separator.
            reportViewer.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_"+UtilityBillingCenter.UppercaseFirstForAll(_filtersGroup.ReportTitleName,' ',true);
            // Overrides the designer's PageWidth zoom on every refresh.
            reportViewer.ZoomMode = ZoomMode.Percent;
            reportViewer.ZoomPercent = 100;
        }

        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected; in that case the previous filter
            // value is kept.
            if (cbPhysicalGroup.SelectedItem != null)
            {
                _physicalFilter = (Solvotia.Prometheus.Infrastructure.Interface.Constants.PhysicalFilter)cbPhysicalGroup.SelectedItem;
            }
        }

        #region IDebtorTypeBaseView Members


        private void btnHelperFilter_Click(object sender, EventArgs e)
        {
            // Explains the report's terms: the opening debt is taken on the last day of the month
            // before the reporting month, the closing debt on the last day of the reporting month.
            // It adds that only debtors are counted and that these reports cannot be reconciled
            // with turnover reports.
            Informant.ShowInformation(String.Concat(
                    "ДЗ на начало - это ДЗ сформированное на последний день Пред-отчетного месяца", "\r\n",
                    "ДЗ на конец это - это ДЗ сформированное на последний день отчетного месяца", "\r\n",
                    "текущее потребление- это потребление за отчетный месяц", "\r\n",
                    "\r\n",
                    "Рассматриваются только ДЕБИТОРЫ", "\r\n",
                    "\r\n",
                    "Данные отчеты нельзя сравнивать с отчетами по оборотам: например складывать начисления, оплаты  и перерасчеты и ожидать что это и будет увеличение дебиторской задолженности (Существует множество нюансов распределения сумм). Отчеты о изменении дебиторской задолженности анализируют долг по лицевом на момент окончания месяца.", "\r\n"
                    )
                    );
        }

        private void btnIsGovernmentFilterHelp_Click(object sender, EventArgs e)
        {
            // Tells where the "unoccupied housing stock" flag is set for an individual.
            Informant.ShowInformation("Отбор по признаку \"Незаселенный жилой фонд\"",
                    "Признак \"Незаселенный жилой фонд\" присваивается физ. лицу" + Environment.NewLine +
                    "на форме \"Справочники -> Физ. лица\" (флаг \"государственный орган управления\")");
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            // Hides the view instead of closing it.
            HideView();
        }

        #endregion

        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            // Switching radio buttons raises CheckedChanged on both, so acting only on the one
            // becoming checked keeps the enable and focus logic from running twice.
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
        /// Enables exactly one of the two address inputs, matching the checked radio button.
        /// </summary>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            accountPicker1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The view owns its presenter and disposes of it along with the designer
                // components.
                if (_presenter != null)
                    _presenter.Dispose();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private System.Windows.Forms.OpenFileDialog ofdSocPaymentWays;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button btnGenerate;
        /// <summary>
        /// The designer value is overwritten in OnLoad.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtMonth;
        private System.Windows.Forms.Label labelMonth;
        /// <summary>
        /// The designer's embedded report is replaced on each UpdateReportViewer call.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelPhysicalGroup;
        private System.Windows.Forms.ComboBox cbPhysicalGroup;
        private System.Windows.Forms.Label labelReportType;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Button btnHelperFilter;
        private System.Windows.Forms.CheckBox cbWithOffBalance;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Label labelGroupType;
        private System.Windows.Forms.ComboBox cbGroupType;
        private System.Windows.Forms.RadioButton rbAddress;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private System.Windows.Forms.ComboBox cbIsGovernmentFilter;
        private System.Windows.Forms.Label lblIsGovernmentFilter;
        private System.Windows.Forms.Button btnIsGovernmentFilterHelp;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ofdSocPaymentWays = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.dtMonth = new System.Windows.Forms.DateTimePicker();
            this.labelMonth = new System.Windows.Forms.Label();
            this.labelReportType = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.labelPhysicalGroup = new System.Windows.Forms.Label();
            this.cbPhysicalGroup = new System.Windows.Forms.ComboBox();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnHelperFilter = new System.Windows.Forms.Button();
            this.cbWithOffBalance = new System.Windows.Forms.CheckBox();
            this.btHide = new System.Windows.Forms.Button();
            this.labelGroupType = new System.Windows.Forms.Label();
            this.cbGroupType = new System.Windows.Forms.ComboBox();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.cbIsGovernmentFilter = new System.Windows.Forms.ComboBox();
            this.lblIsGovernmentFilter = new System.Windows.Forms.Label();
            this.btnIsGovernmentFilterHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(8, 207);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(92, 23);
            this.btnGenerate.TabIndex = 9;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // dtMonth
            // 
            this.dtMonth.CustomFormat = "MMMM yyyy";
            this.dtMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonth.Location = new System.Drawing.Point(95, 83);
            this.dtMonth.Name = "dtMonth";
            this.dtMonth.ShowUpDown = true;
            this.dtMonth.Size = new System.Drawing.Size(105, 20);
            this.dtMonth.TabIndex = 2;
            this.dtMonth.Value = new System.DateTime(2008, 3, 1, 0, 0, 0, 0);
            // 
            // labelMonth
            // 
            this.labelMonth.AutoSize = true;
            this.labelMonth.Location = new System.Drawing.Point(7, 85);
            this.labelMonth.Name = "labelMonth";
            this.labelMonth.Size = new System.Drawing.Size(40, 13);
            this.labelMonth.TabIndex = 17;
            this.labelMonth.Text = "Месяц";
            // 
            // labelReportType
            // 
            this.labelReportType.AutoSize = true;
            this.labelReportType.Location = new System.Drawing.Point(7, 110);
            this.labelReportType.Name = "labelReportType";
            this.labelReportType.Size = new System.Drawing.Size(65, 13);
            this.labelReportType.TabIndex = 73;
            this.labelReportType.Text = "Тип отчета:";
            // 
            // cbReportType
            // 
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.FormattingEnabled = true;
            this.cbReportType.Location = new System.Drawing.Point(95, 107);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(466, 21);
            this.cbReportType.TabIndex = 72;
            // 
            // labelPhysicalGroup
            // 
            this.labelPhysicalGroup.AutoSize = true;
            this.labelPhysicalGroup.Location = new System.Drawing.Point(8, 158);
            this.labelPhysicalGroup.Name = "labelPhysicalGroup";
            this.labelPhysicalGroup.Size = new System.Drawing.Size(81, 13);
            this.labelPhysicalGroup.TabIndex = 66;
            this.labelPhysicalGroup.Text = "Учет физ. лиц:";
            // 
            // cbPhysicalGroup
            // 
            this.cbPhysicalGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysicalGroup.FormattingEnabled = true;
            this.cbPhysicalGroup.Location = new System.Drawing.Point(95, 155);
            this.cbPhysicalGroup.Name = "cbPhysicalGroup";
            this.cbPhysicalGroup.Size = new System.Drawing.Size(167, 21);
            this.cbPhysicalGroup.TabIndex = 65;
            this.cbPhysicalGroup.SelectedIndexChanged += new System.EventHandler(this.cbPhysicalGroup_SelectedIndexChanged);
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Fine.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(5, 233);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(760, 187);
            this.reportViewer.TabIndex = 19;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(433, 22);
            this.labelTitle.TabIndex = 45;
            this.labelTitle.Text = "Отчет о изменении дебиторской задолженности";
            // 
            // btnHelperFilter
            // 
            this.btnHelperFilter.Location = new System.Drawing.Point(445, 4);
            this.btnHelperFilter.Name = "btnHelperFilter";
            this.btnHelperFilter.Size = new System.Drawing.Size(20, 20);
            this.btnHelperFilter.TabIndex = 76;
            this.btnHelperFilter.Text = "?";
            this.btnHelperFilter.UseVisualStyleBackColor = true;
            this.btnHelperFilter.Click += new System.EventHandler(this.btnHelperFilter_Click);
            // 
            // cbWithOffBalance
            // 
            this.cbWithOffBalance.AutoSize = true;
            this.cbWithOffBalance.Location = new System.Drawing.Point(287, 158);
            this.cbWithOffBalance.Name = "cbWithOffBalance";
            this.cbWithOffBalance.Size = new System.Drawing.Size(138, 17);
            this.cbWithOffBalance.TabIndex = 77;
            this.cbWithOffBalance.Text = "Учитывать внебаланс";
            this.cbWithOffBalance.UseVisualStyleBackColor = true;
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(116, 207);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(92, 23);
            this.btHide.TabIndex = 78;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // labelGroupType
            // 
            this.labelGroupType.AutoSize = true;
            this.labelGroupType.Location = new System.Drawing.Point(8, 134);
            this.labelGroupType.Name = "labelGroupType";
            this.labelGroupType.Size = new System.Drawing.Size(75, 13);
            this.labelGroupType.TabIndex = 80;
            this.labelGroupType.Text = "Группировка:";
            // 
            // cbGroupType
            // 
            this.cbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupType.FormattingEnabled = true;
            this.cbGroupType.Location = new System.Drawing.Point(95, 131);
            this.cbGroupType.Name = "cbGroupType";
            this.cbGroupType.Size = new System.Drawing.Size(167, 21);
            this.cbGroupType.TabIndex = 79;
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Checked = true;
            this.rbAddress.Location = new System.Drawing.Point(6, 36);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 81;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = false;
            this.accountPicker1.IsGkhNumberVisible = false;
            this.accountPicker1.IsImportedNumberVisible = false;
            this.accountPicker1.Location = new System.Drawing.Point(110, 29);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(657, 23);
            this.accountPicker1.TabIndex = 82;
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(111, 57);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(657, 23);
            this.addressGroupPanel1.TabIndex = 84;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(5, 60);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 83;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // cbIsGovernmentFilter
            // 
            this.cbIsGovernmentFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIsGovernmentFilter.FormattingEnabled = true;
            this.cbIsGovernmentFilter.Location = new System.Drawing.Point(116, 179);
            this.cbIsGovernmentFilter.Name = "cbIsGovernmentFilter";
            this.cbIsGovernmentFilter.Size = new System.Drawing.Size(119, 21);
            this.cbIsGovernmentFilter.TabIndex = 85;
            // 
            // lblIsGovernmentFilter
            // 
            this.lblIsGovernmentFilter.AutoSize = true;
            this.lblIsGovernmentFilter.Location = new System.Drawing.Point(8, 182);
            this.lblIsGovernmentFilter.Name = "lblIsGovernmentFilter";
            this.lblIsGovernmentFilter.Size = new System.Drawing.Size(108, 13);
            this.lblIsGovernmentFilter.TabIndex = 86;
            this.lblIsGovernmentFilter.Text = "Незаселенный ж.ф:";
            // 
            // btnIsGovernmentFilterHelp
            // 
            this.btnIsGovernmentFilterHelp.Location = new System.Drawing.Point(241, 179);
            this.btnIsGovernmentFilterHelp.Name = "btnIsGovernmentFilterHelp";
            this.btnIsGovernmentFilterHelp.Size = new System.Drawing.Size(21, 21);
            this.btnIsGovernmentFilterHelp.TabIndex = 87;
            this.btnIsGovernmentFilterHelp.Text = "?";
            this.btnIsGovernmentFilterHelp.UseVisualStyleBackColor = true;
            this.btnIsGovernmentFilterHelp.Click += new System.EventHandler(this.btnIsGovernmentFilterHelp_Click);
            // 
            // DebtorTypeBaseView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnIsGovernmentFilterHelp);
            this.Controls.Add(this.lblIsGovernmentFilter);
            this.Controls.Add(this.cbIsGovernmentFilter);
            this.Controls.Add(this.rbAddress);
            this.Controls.Add(this.accountPicker1);
            this.Controls.Add(this.addressGroupPanel1);
            this.Controls.Add(this.rbAddressGroup);
            this.Controls.Add(this.labelGroupType);
            this.Controls.Add(this.cbGroupType);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.cbWithOffBalance);
            this.Controls.Add(this.btnHelperFilter);
            this.Controls.Add(this.labelReportType);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.cbReportType);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.labelPhysicalGroup);
            this.Controls.Add(this.cbPhysicalGroup);
            this.Controls.Add(this.dtMonth);
            this.Controls.Add(this.labelMonth);
            this.Name = "DebtorTypeBaseView";
            this.Size = new System.Drawing.Size(768, 423);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
