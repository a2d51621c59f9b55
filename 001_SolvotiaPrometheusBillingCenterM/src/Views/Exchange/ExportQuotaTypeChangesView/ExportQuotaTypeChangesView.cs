/*
 * Builds one of two FastReport reports on payment-type changes for a chosen month, service and
 * address or address group, and shows it in an embedded preview control. OnLoad wires the address
 * panels to the presenter's services, sets the month to the last charge month, and fills the
 * service and report-type lists. On the build button, IsFilterValid first copies the address
 * filter and heat region into the shared FiltersGroup. The click handler then adds the report
 * type, month and service, gets the matching table from the report service, and loads and prepares
 * the matching template embedded in the module assembly. The presenter must be assigned through
 * the Presenter property before OnLoad runs, since every step reads services from it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.JuristModule.Interface;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Components;
using System.Reflection;
using FastReport;
using System.IO;
using FastReport.Export.Pdf;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExportQuotaTypeChangesView
{
    [SmartPart]
    public class ExportQuotaTypeChangesView : PrometheusView, IExportQuotaTypeChangesView
    {
        #region Fields

        /// <summary>
        /// Template key chosen per report type; GetReportLocationFr turns it into the embedded
        /// resource name.
        /// </summary>
        private string _requestedReportName = "";
        private string _reportSaveAsName = "";
        /// <summary>
        /// One filter object is reused across builds, so every build overwrites the fields it
        /// relies on.
        /// </summary>
        private FiltersGroup _filtersGroup;

        private FastReport.Report reportFR;
        /// <summary>
        /// These two strings are both the report-type list items and the keys compared in the click
        /// handler, so they must stay identical.
        /// </summary>
        private string QuotaTypeRevise = "Изменение периодичности типа оплат";
        private string QuotaTypeReviseByOpu = "Поставлен ОПУ";
        

        #endregion

        #region Consructors

        /// <summary>
        /// Only the controls are built here; _presenter is null until the Presenter setter runs.
        /// </summary>
        public ExportQuotaTypeChangesView()
        {
            InitializeComponent();
        }

        #endregion

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is used first, so it must already have been injected through the
            // Presenter property.
            _presenter.OnViewReady();
            base.OnLoad(e);
            _filtersGroup = new FiltersGroup();
            addressPanel1.ServiceSettingService = _presenter.GetSettingService;
            // The same data source service is cast to IAddressPanelService and given to both
            // panels; the cast throws if the injected object does not implement it.
            addressPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;
            // The designer leaves the group button checked. Checking rbAddress raises its
            // CheckedChanged handler, which enables the address panel and moves focus to it.
            rbAddress.Checked = true;
            ViewTitle = labelTitle.Text;
            // The picker starts on day 1 of the last charge month; a last charge date on the 15th
            // of month 3 gives the 1st of month 3.
            dtQuotaTypeReviseMonth.Value = new DateTime(_presenter.GetSettingService.GetLastChargeDate.Year, _presenter.GetSettingService.GetLastChargeDate.Month, 1);
            foreach (Service service in _presenter.GetServices())
            {
                // Only services whose Id is 1, 2, 3 or 8 are offered; the rest of GetServices is
                // ignored.
                if (service.Id == 1L || service.Id == 2L || service.Id == 8L || service.Id == 3L)
                {
                    cbService.Items.Add(service);
                }
            }
            // Preselecting index 0 assumes at least one of those services was added.
            cbService.SelectedIndex = 0;  
            cbReportType.Items.Add(QuotaTypeRevise);
            cbReportType.Items.Add(QuotaTypeReviseByOpu);
            cbReportType.SelectedIndex = 0;
        }

        private void btnQuotaTypeReviseReport_Click(object sender, EventArgs e)
        {
            // The wait cursor is reset at the end whether or not validation passed.
            Cursor.Current = Cursors.WaitCursor;
            if (IsFilterValid())
            {
                _filtersGroup.ReportType = (string)cbReportType.SelectedItem;
                _filtersGroup.Month = this.dtQuotaTypeReviseMonth.Value;
                // If nothing is selected, a Service built from Id 1 is used instead.
                _filtersGroup.Service = cbService.SelectedIndex >= 0 ? (Service)cbService.SelectedItem : new Service(1L);
                DataTable balanceTable;
                // The report type decides the title, the save-as name, the template key and which
                // report service query fills the data table.
                if (_filtersGroup.ReportType == QuotaTypeRevise)
                {
                    _filtersGroup.ReportTitleName = string.Format("Приложение  № 3. Список граждан у которых в {0}.{1}" +
                                                        "(по сравнению с предыдущим месяцем) изменилась периодичность оплаты по услуге '{2}'.",
                                                        _filtersGroup.Month.Month, _filtersGroup.Month.Year, _filtersGroup.Service.Name);
                    // The month is formatted as a plain integer, so month 3 gives "3", not "03",
                    // in "{prefix} 3.{year}.{service name}".
                    _reportSaveAsName = String.Format("{0} {1}.{2}.{3}",
                       UtilityBillingCenter.UppercaseFirstForAll("Приложение № 3 изменение периодичности оплаты_", ' ', true),
                       _filtersGroup.Month.Month, _filtersGroup.Month.Year, _filtersGroup.Service.Name);
                    _requestedReportName = "QuotaTypeReviseAccount";
                    balanceTable = _presenter.GetReportService.GetQuotaTypeRevise(_filtersGroup);

                }
                else
                {
                    _filtersGroup.ReportTitleName = string.Format("Приложение  № 3. Список граждан у которых в {0}.{1} был установлен ОПУ по услуге '{2}'.",
                                                        _filtersGroup.Month.Month, _filtersGroup.Month.Year, _filtersGroup.Service.Name);
                    _reportSaveAsName = String.Format("{0} {1}.{2}.{3}",
                       UtilityBillingCenter.UppercaseFirstForAll("Приложение № 3 добавленОПУ_", ' ', true),
                       _filtersGroup.Month.Month, _filtersGroup.Month.Year, _filtersGroup.Service.Name);
                    _requestedReportName = "QuotaTypeReviseByOpu";
                    balanceTable = _presenter.GetReportService.GetQuotaTypeReviseByOpu(_filtersGroup);
                }

                // A one-table data set carrying only the report title, registered below as
                // "Common".
                DataTable dt = ReportCommonTable.GetFastReportTitle(_filtersGroup.ReportTitleName);
                reportFR = new FastReport.Report();
                reportFR.Refresh();
                string reportLocation = ReportConstants.GetReportLocationFr("", _requestedReportName);

                // The template is read as a manifest resource from the module DLL next to the
                // application's base directory, using the name built from _requestedReportName.
                Stream rs = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(reportLocation);
                reportFR.Load(rs);
                // The names "Balance" and "Common" must match the data sources the loaded template
                // refers to.
                reportFR.RegisterData(balanceTable, "Balance");
                
                reportFR.RegisterData(dt, "Common");
                
                // Pointing Preview at the embedded control makes the prepared pages appear inside
                // this view.
                reportFR.Preview = previewControl1;

                // HeatRegion comes from whichever panel IsFilterValid read, so validation must run
                // first.
                string region_name = _filtersGroup.HeatRegion.RegionCode;
                reportFR.FileName = region_name + "_" + _reportSaveAsName;

                // The report is shown only when Prepare reports success.
                if (reportFR.Prepare())
                {
                    reportFR.ShowPrepared(false, this);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Clears both address fields, fills the one for the selected radio button along with that
        /// panel's heat region, and collects error text. Any error shows a warning and returns
        /// false. In address mode HeatRegion is only updated when text is selected; in group mode
        /// it is always copied.
        /// </summary>
        private bool IsFilterValid()
        {
            // Both fields are reset so a value left from the other mode in an earlier build is not
            // sent with this one.
            _filtersGroup.Address = ""; _filtersGroup.AddressGroup = "";
            StringBuilder errorText = new StringBuilder();
            if (rbAddress.Checked)
            {
                if (!String.IsNullOrEmpty(addressPanel1.SelectedText))
                {
                    _filtersGroup.Address = addressPanel1.SelectedText;
                    _filtersGroup.HeatRegion = addressPanel1.CurrentHeatRegion;
                }
                else
                {
                    errorText.Append(Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text));
                }
            }
            else
            {
                _filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
                _filtersGroup.HeatRegion = addressGroupPanel1.CurrentHeatRegion;
                if (String.IsNullOrEmpty(_filtersGroup.AddressGroup))
                {
                    errorText.Append(Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text));
                }
            }
            if (String.IsNullOrEmpty(errorText.ToString()))
            {
                return true;
            }
            else
            {
                Informant.ShowWarning(errorText.ToString(), ButtonsSet.OK);
                return false;
            }
        }
        private void bntHelp3_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation("Пояснение к отчету.",
                                        "Выбираются данные по лицевым с типами оплат по состоянию на конец предыдущего месяца и данные с типами оплат на конец выбранного месяца. " +
                                        "Если тип оплаты отличаются, то лицевой попадает в отчет."
                                        );
        }

        /// <summary>
        /// CheckedChanged also fires on the button being unchecked, so only the newly checked
        /// button's handler updates the panels.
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
        /// <summary>
        /// Enables exactly the panel whose radio button is checked and disables the other.
        /// </summary>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            addressPanel1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
        #endregion

         #region IDisposable Members
        /// <summary>
        /// When disposing is true, the presenter and designer components are disposed before the
        /// base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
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
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.bntHelp3 = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.labelService = new System.Windows.Forms.Label();
            this.cbService = new System.Windows.Forms.ComboBox();
            this.dtQuotaTypeReviseMonth = new System.Windows.Forms.DateTimePicker();
            this.btnQuotaTypeReviseReport = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelReportType = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.addressPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.btHide = new System.Windows.Forms.Button();
            this.previewControl1 = new FastReport.Preview.PreviewControl();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(818, 22);
            this.labelTitle.TabIndex = 52;
            this.labelTitle.Text = "Приложение  № 3. Список граждан у которых изменилась периодичность оплаты для усл" +
                "уги";
            // 
            // bntHelp3
            // 
            this.bntHelp3.ForeColor = System.Drawing.Color.Navy;
            this.bntHelp3.Location = new System.Drawing.Point(282, 13);
            this.bntHelp3.Name = "bntHelp3";
            this.bntHelp3.Size = new System.Drawing.Size(21, 21);
            this.bntHelp3.TabIndex = 56;
            this.bntHelp3.Text = "?";
            this.bntHelp3.UseVisualStyleBackColor = true;
            this.bntHelp3.Click += new System.EventHandler(this.bntHelp3_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 18);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(43, 13);
            this.label23.TabIndex = 61;
            this.label23.Text = "Месяц:";
            // 
            // labelService
            // 
            this.labelService.AutoSize = true;
            this.labelService.Location = new System.Drawing.Point(6, 66);
            this.labelService.Name = "labelService";
            this.labelService.Size = new System.Drawing.Size(46, 13);
            this.labelService.TabIndex = 60;
            this.labelService.Text = "Услуга:";
            // 
            // cbService
            // 
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new System.Drawing.Point(74, 63);
            this.cbService.Name = "cbService";
            this.cbService.Size = new System.Drawing.Size(229, 21);
            this.cbService.TabIndex = 59;
            // 
            // dtQuotaTypeReviseMonth
            // 
            this.dtQuotaTypeReviseMonth.CustomFormat = "MMMM yyyy";
            this.dtQuotaTypeReviseMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtQuotaTypeReviseMonth.Location = new System.Drawing.Point(74, 15);
            this.dtQuotaTypeReviseMonth.Name = "dtQuotaTypeReviseMonth";
            this.dtQuotaTypeReviseMonth.ShowUpDown = true;
            this.dtQuotaTypeReviseMonth.Size = new System.Drawing.Size(121, 20);
            this.dtQuotaTypeReviseMonth.TabIndex = 58;
            this.dtQuotaTypeReviseMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // btnQuotaTypeReviseReport
            // 
            this.btnQuotaTypeReviseReport.Location = new System.Drawing.Point(5, 89);
            this.btnQuotaTypeReviseReport.Name = "btnQuotaTypeReviseReport";
            this.btnQuotaTypeReviseReport.Size = new System.Drawing.Size(109, 23);
            this.btnQuotaTypeReviseReport.TabIndex = 57;
            this.btnQuotaTypeReviseReport.Text = "Сформировать";
            this.btnQuotaTypeReviseReport.UseVisualStyleBackColor = true;
            this.btnQuotaTypeReviseReport.Click += new System.EventHandler(this.btnQuotaTypeReviseReport_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.labelReportType);
            this.groupBox1.Controls.Add(this.cbReportType);
            this.groupBox1.Controls.Add(this.addressPanel1);
            this.groupBox1.Controls.Add(this.rbAddress);
            this.groupBox1.Controls.Add(this.addressGroupPanel1);
            this.groupBox1.Controls.Add(this.rbAddressGroup);
            this.groupBox1.Controls.Add(this.btHide);
            this.groupBox1.Controls.Add(this.labelService);
            this.groupBox1.Controls.Add(this.bntHelp3);
            this.groupBox1.Controls.Add(this.btnQuotaTypeReviseReport);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.dtQuotaTypeReviseMonth);
            this.groupBox1.Controls.Add(this.cbService);
            this.groupBox1.Location = new System.Drawing.Point(3, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(789, 118);
            this.groupBox1.TabIndex = 62;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Фильтры:";
            // 
            // labelReportType
            // 
            this.labelReportType.AutoSize = true;
            this.labelReportType.Location = new System.Drawing.Point(6, 41);
            this.labelReportType.Name = "labelReportType";
            this.labelReportType.Size = new System.Drawing.Size(65, 13);
            this.labelReportType.TabIndex = 82;
            this.labelReportType.Text = "Тип отчета:";
            // 
            // cbReportType
            // 
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.FormattingEnabled = true;
            this.cbReportType.Location = new System.Drawing.Point(74, 38);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(229, 21);
            this.cbReportType.TabIndex = 78;
            // 
            // addressPanel1
            // 
            this.addressPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel1.CurrentAddressTop = null;
            this.addressPanel1.CurrentHeatRegion = null;
            this.addressPanel1.IsDisplayAllAddress = false;
            this.addressPanel1.IsDisplayAllFlatAddress = false;
            this.addressPanel1.Location = new System.Drawing.Point(445, 12);
            this.addressPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel1.Name = "addressPanel1";
            this.addressPanel1.Size = new System.Drawing.Size(341, 22);
            this.addressPanel1.TabIndex = 77;
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(336, 15);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 73;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(445, 36);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(341, 23);
            this.addressGroupPanel1.TabIndex = 76;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Checked = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(336, 39);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 75;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(120, 89);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(109, 23);
            this.btHide.TabIndex = 66;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // previewControl1
            // 
            this.previewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.previewControl1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.previewControl1.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Find | FastReport.PreviewButtons.Zoom | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Navigator;
            this.previewControl1.Clouds = FastReport.PreviewClouds.None;
            this.previewControl1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.previewControl1.Location = new System.Drawing.Point(8, 159);
            this.previewControl1.Name = "previewControl1";
            this.previewControl1.PageOffset = new System.Drawing.Point(10, 10);
            this.previewControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.previewControl1.Size = new System.Drawing.Size(781, 299);
            this.previewControl1.TabIndex = 76;
            // 
            // ExportQuotaTypeChangesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.previewControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelTitle);
            this.Name = "ExportQuotaTypeChangesView";
            this.Size = new System.Drawing.Size(795, 461);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            
        }
        #endregion

        #region поля

        private System.ComponentModel.IContainer components;

        private Label labelTitle;
        private Button bntHelp3;
        private Label label23;
        private Label labelService;
        private ComboBox cbService;
        private DateTimePicker dtQuotaTypeReviseMonth;
        private Button btnQuotaTypeReviseReport;
        private GroupBox groupBox1;
        private Button btHide;
        private RadioButton rbAddress;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private RadioButton rbAddressGroup;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel1;
        private FastReport.Preview.PreviewControl previewControl1;
        private ComboBox cbReportType;
        private Label labelReportType;

        #endregion

        #region Properties
        /// <summary>
        /// Создает новый экземпляр локального элемента презентации для модуля
        /// </summary>
        [CreateNew]
        public ExportQuotaTypeChangesViewPresenter Presenter
        {
            // ObjectBuilder creates a fresh presenter here because of [CreateNew]; the setter
            // links the presenter back to this view so the presenter's View refers to it.
            set
            {
                this._presenter = value;
                this._presenter.View = this;
            }
        }
        #endregion

        private ExportQuotaTypeChangesViewPresenter _presenter;
    }
}
