/*
 * A WinForms smart-part view for meter reports. The user picks one of four report types, a month
 * range, and either a single address or an address group, and the view shows the result in an
 * embedded ReportViewer. btnGenerate_Click validates the input through
 * IsAccountDataFilledCorrectly, which fills _address, _addressGroup and _heatRegion. It then
 * chooses the report key and export name and calls the presenter's GetFlatCounter, which calls
 * back into UpdateReportViewer with a two-table DataSet. The presenter must be assigned through
 * the Presenter setter before OnLoad runs, because OnLoad uses it at once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.FlatCounterView
{
    [SmartPart]
    public class FlatCounterView : PrometheusView, IFlatCounterView
    {
        /// <summary>
        /// Taken from whichever picker is active during validation and passed to the presenter,
        /// which reads its Id.
        /// </summary>
        private HeatRegion _heatRegion;
        /// <summary>
        /// Reset to empty on each validation, so after a successful check only the field for the
        /// active filter mode holds text.
        /// </summary>
        private string _address;
        private string _addressGroup;
        /// <summary>
        /// Set on Generate and read again later in UpdateReportViewer as both the embedded-resource
        /// key and the name of the first data source, so both calls must see the same value.
        /// </summary>
        private string _requestedReportName = "";
        /// <summary>
        /// Built before the presenter call and used afterwards as the report's DisplayName suffix.
        /// </summary>
        private string _reportSaveAsName = "";

        private FlatCounterViewPresenter _presenter;

        private IContainer components;
        private ReportViewer reportViewer;
        private Button btnGenerate;
        private AccountPicker accountPicker1;
        private GroupBox groupBoxAccNum;
        private RadioButton rbAddress;
        private Label labelTitle;
        private RadioButton rbFlatCounterCharge;
        private RadioButton rbFlatCounterChargeByBoler;
        private RadioButton rbFlatCounter;
        private GroupBox groupBox1;
        private RadioButton rbFlatCounterByBoiler;
        private Label labelDateMonthStart;
        private Label labelDateMonthEnd;
        private Label labelPeriod;
        private DateTimePicker dtDateMonthStart;
        private DateTimePicker dtDateMonthEnd;
        private AddressGroupPanel addressGroupPanel1;
        private RadioButton rbAddressGroup;
        private Button btHide;

        public FlatCounterView()
        {
            InitializeComponent();
        }

        #region protected members

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The presenter is notified only after base.OnLoad, once the title is known;
            // _presenter must already be set here.
            base.ViewTitle = labelTitle.Text;
            //инициировать действия после загрузки
            _presenter.OnViewReady();

            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtDateMonthStart);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtDateMonthEnd);

            //тут по умолчанию выбранный период - это прошлый месяц
            dtDateMonthStart.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
            // Start and end both default to the first day of the previous month, so the default
            // period is a single month; AddMonths(-1) also handles the year rollover in January.
            dtDateMonthEnd.Value = dtDateMonthStart.Value;

            // One injected service object serves as both IAccountPickerService and
            // IAddressPanelService; either cast throws InvalidCastException if the object lacks
            // that interface.
            accountPicker1.AccountPickerService = (IAccountPickerService)_presenter.GetAcccounPickerService;
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;

            // The designer leaves this button unchecked, so setting it raises CheckedChanged,
            // which in turn selects "by address" mode and enables the account picker.
            rbFlatCounter.Checked = true;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            string titleName = "Отчет";

            // On failed validation a warning has already been shown and nothing is requested; the
            // cursor is restored at the end.
            if (IsAccountDataFilledCorrectly())
            {
                if (rbFlatCounter.Checked)
                {
                    titleName = "Перечень установленных ИПУ";
                    _requestedReportName = "FlatCounter";
                }
                else if (rbFlatCounterByBoiler.Checked)
                {
                    titleName = "Перечень установленных ИПУ (сводный по котельным)";
                    _requestedReportName = "FlatCounterByBoiler";
                }
                else if (rbFlatCounterCharge.Checked)
                {
                    titleName = "Отчет о начислении по ИПУ";
                    _requestedReportName = "FlatCounterCharge";
                }
                else if (rbFlatCounterChargeByBoler.Checked)
                {
                    titleName = "Отчет о начислении по ИПУ (сводный по котельным)";
                    _requestedReportName = "FlatCounterChargeByBoiler";
                }

                // Equal months give a name like "{title}({filter})заMM-yyyy"; different months
                // give "…сMM-yyyyпоMM-yyyy". Only one of _address and _addressGroup is non-empty,
                // so the parentheses hold the active filter.
                if (dtDateMonthStart.Value == dtDateMonthEnd.Value)
                {
                    _reportSaveAsName = string.Format("{0}({2})за{1}",
                                                      titleName.UppercaseFirstForAll(' ', true),
                                                      dtDateMonthStart.Value.ToString("MM-yyyy"), _address + _addressGroup);
                }
                else
                {
                    _reportSaveAsName = string.Format("{0}({3})с{1}по{2}",
                                                      titleName.UppercaseFirstForAll(' ', true),
                                                      dtDateMonthStart.Value.ToString("MM-yyyy"),
                                                      dtDateMonthEnd.Value.ToString("MM-yyyy"),
                                                      _address + _addressGroup);
                }


                // Errors from the presenter or report service are shown to the user; the cursor is
                // reset first so the dialog does not appear under a wait cursor.
                try
                {
                    _presenter.GetFlatCounter(titleName, dtDateMonthStart.Value, dtDateMonthEnd.Value,
                                              _address, _addressGroup, _heatRegion, _requestedReportName);
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    Informant.ShowError(ex);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being cleared and the one being set; the
            // guard makes only the newly checked button act.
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
        /// Exactly one picker is enabled at a time, matching the selected filter mode.
        /// </summary>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            accountPicker1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        #endregion

        #region Report

        private void rbFlatCounter_CheckedChanged(object sender, EventArgs e)
        {
            SetRadioButtonReportChanged(false);
        }

        private void rbFlatCounterByBoiler_CheckedChanged(object sender, EventArgs e)
        {
            // Boiler-summary reports pass true, which locks the filter to address-group mode.
            SetRadioButtonReportChanged(true);
        }

        private void rbFlatCounterCharge_CheckedChanged(object sender, EventArgs e)
        {
            SetRadioButtonReportChanged(false);
        }

        private void rbFlatCounterChargeByBoler_CheckedChanged(object sender, EventArgs e)
        {
            SetRadioButtonReportChanged(true);
        }

        /// <summary>
        /// Summary-by-boiler reports disable both filter radio buttons and force address-group
        /// mode; the other two force single-address mode. Setting Checked raises the filter button
        /// handlers, which move focus to the matching picker.
        /// </summary>
        private void SetRadioButtonReportChanged(bool isBolierFilter)
        {
            rbAddressGroup.Enabled = !isBolierFilter;
            rbAddress.Enabled = !isBolierFilter;
            if (isBolierFilter)
            {
                rbAddressGroup.Checked = true;
            }
            else
            {
                rbAddress.Checked = true;
            }
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Returns false after showing a warning. On success it leaves the filter and heat region
        /// from the active picker in the fields used by btnGenerate_Click.
        /// </summary>
        private bool IsAccountDataFilledCorrectly()
        {
            _address = string.Empty;
            _addressGroup = string.Empty;

            if (rbAddress.Checked)
            {
                if (!string.IsNullOrEmpty(accountPicker1.SelectedText))
                {
                    _address = accountPicker1.SelectedText;
                    _heatRegion = accountPicker1.CurrentHeatRegion;
                }
                else
                {
                    Informant.ShowWarning("Не указан адрес");
                    return false;
                }
            }
            else
            {
                // The group text and heat region are captured before the emptiness check, so they
                // are overwritten even when validation then fails.
                _addressGroup = addressGroupPanel1.SelectedAddressGroupText;
                _heatRegion = addressGroupPanel1.CurrentHeatRegion;

                if (string.IsNullOrEmpty(addressGroupPanel1.SelectedAddressGroupText))
                {
                    Informant.ShowWarning(Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text));
                    return false;
                }
            }

            // Equal start and end months are allowed; only a start after the end is rejected.
            if (dtDateMonthStart.Value > dtDateMonthEnd.Value)
            {
                Informant.ShowWarning("Неправильно выбран период, начало периода должно быть меньше окончаняи периода");
                return false;
            }


            return true;
        }

        #endregion

        #region IReportView

        /// <summary>
        /// Called back from the presenter's GetFlatCounter. Table 0 is the report data and table 1
        /// is the common title table, in the order the presenter adds them.
        /// </summary>
        public void UpdateReportViewer(DataSet dataSet)
        {
            try
            {
                // Resetting first means the data sources added below start on a fresh LocalReport
                // each run instead of piling up across generations.
                reportViewer.Reset();

                // Selects the layout by the report key chosen in btnGenerate_Click, replacing the
                // designer's default resource.
                reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(_requestedReportName);
                reportViewer.LocalReport.EnableExternalImages = true;

                reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName,
                                                                               dataSet.Tables[0]));
                reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[1]));

                reportViewer.RefreshReport();

                // DisplayName becomes the default export file name; it is prefixed with the
                // current heat region's code from the setting service.
                reportViewer.LocalReport.DisplayName = string.Format("{0}_{1}", _presenter.GetSettingService.GetHeatRegion().RegionCode,
                                                                              _reportSaveAsName);
                reportViewer.ZoomMode = ZoomMode.PageWidth;
                reportViewer.ZoomPercent = 100;
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }

        #endregion
        
        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        #region Disposes

        /// <summary>
        /// The presenter is disposed along with the designer components when the view is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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

        #region Component Designer generated code

        /// <summary>
        /// The report resource and picker dates set here are defaults that OnLoad and
        /// UpdateReportViewer replace at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.reportViewer = new ReportViewer();
            this.btnGenerate = new Button();
            this.groupBoxAccNum = new GroupBox();
            this.addressGroupPanel1 = new AddressGroupPanel();
            this.rbAddressGroup = new RadioButton();
            this.accountPicker1 = new AccountPicker();
            this.rbAddress = new RadioButton();
            this.labelTitle = new Label();
            this.rbFlatCounterCharge = new RadioButton();
            this.rbFlatCounterChargeByBoler = new RadioButton();
            this.rbFlatCounter = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.rbFlatCounterByBoiler = new RadioButton();
            this.labelDateMonthStart = new Label();
            this.labelDateMonthEnd = new Label();
            this.labelPeriod = new Label();
            this.dtDateMonthStart = new DateTimePicker();
            this.dtDateMonthEnd = new DateTimePicker();
            this.btHide = new Button();
            this.groupBoxAccNum.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Bill201105.rdlc";
            this.reportViewer.Location = new Point(3, 174);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new Size(678, 297);
            this.reportViewer.TabIndex = 42;
            this.reportViewer.ZoomMode = ZoomMode.FullPage;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new Point(9, 148);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new Size(92, 23);
            this.btnGenerate.TabIndex = 44;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new EventHandler(this.btnGenerate_Click);
            // 
            // groupBoxAccNum
            // 
            this.groupBoxAccNum.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxAccNum.Controls.Add(this.addressGroupPanel1);
            this.groupBoxAccNum.Controls.Add(this.rbAddressGroup);
            this.groupBoxAccNum.Controls.Add(this.accountPicker1);
            this.groupBoxAccNum.Controls.Add(this.rbAddress);
            this.groupBoxAccNum.Location = new Point(284, 51);
            this.groupBoxAccNum.Name = "groupBoxAccNum";
            this.groupBoxAccNum.Size = new Size(401, 94);
            this.groupBoxAccNum.TabIndex = 43;
            this.groupBoxAccNum.TabStop = false;
            this.groupBoxAccNum.Text = "Фильтр лицевым счетам";
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new Point(108, 42);
            this.addressGroupPanel1.Margin = new Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new Size(287, 23);
            this.addressGroupPanel1.TabIndex = 79;
            this.addressGroupPanel1.WithMergeObjectCompany = true;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new Point(6, 46);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new Size(105, 17);
            this.rbAddressGroup.TabIndex = 78;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.accountPicker1.IsAccountIdVisible = false;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = false;
            this.accountPicker1.IsGkhNumberVisible = false;
            this.accountPicker1.IsImportedNumberVisible = false;
            this.accountPicker1.Location = new Point(108, 17);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new Size(287, 23);
            this.accountPicker1.TabIndex = 28;
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new Point(6, 22);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new Size(75, 17);
            this.rbAddress.TabIndex = 13;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "по адресу";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new EventHandler(this.rbAddress_CheckedChanged);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new Font("Arial", 14.25f);
            this.labelTitle.ForeColor = Color.Navy;
            this.labelTitle.Location = new Point(6, 3);
            this.labelTitle.Margin = new Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(144, 22);
            this.labelTitle.TabIndex = 49;
            this.labelTitle.Text = "Отчеты по ИПУ";
            // 
            // rbFlatCounterCharge
            // 
            this.rbFlatCounterCharge.AutoSize = true;
            this.rbFlatCounterCharge.Location = new Point(7, 69);
            this.rbFlatCounterCharge.Name = "rbFlatCounterCharge";
            this.rbFlatCounterCharge.Size = new Size(109, 17);
            this.rbFlatCounterCharge.TabIndex = 52;
            this.rbFlatCounterCharge.TabStop = true;
            this.rbFlatCounterCharge.Text = "По начислениям";
            this.rbFlatCounterCharge.UseVisualStyleBackColor = true;
            this.rbFlatCounterCharge.CheckedChanged += new EventHandler(this.rbFlatCounterCharge_CheckedChanged);
            // 
            // rbFlatCounterChargeByBoler
            // 
            this.rbFlatCounterChargeByBoler.AutoSize = true;
            this.rbFlatCounterChargeByBoler.Location = new Point(7, 91);
            this.rbFlatCounterChargeByBoler.Name = "rbFlatCounterChargeByBoler";
            this.rbFlatCounterChargeByBoler.Size = new Size(240, 17);
            this.rbFlatCounterChargeByBoler.TabIndex = 51;
            this.rbFlatCounterChargeByBoler.TabStop = true;
            this.rbFlatCounterChargeByBoler.Text = "По начислениям (сводный по котельным) ";
            this.rbFlatCounterChargeByBoler.UseVisualStyleBackColor = true;
            this.rbFlatCounterChargeByBoler.CheckedChanged += new EventHandler(this.rbFlatCounterChargeByBoler_CheckedChanged);
            // 
            // rbFlatCounter
            // 
            this.rbFlatCounter.AutoSize = true;
            this.rbFlatCounter.Location = new Point(7, 22);
            this.rbFlatCounter.Name = "rbFlatCounter";
            this.rbFlatCounter.Size = new Size(128, 17);
            this.rbFlatCounter.TabIndex = 50;
            this.rbFlatCounter.Text = "Перечень счетчиков";
            this.rbFlatCounter.UseVisualStyleBackColor = true;
            this.rbFlatCounter.CheckedChanged += new EventHandler(this.rbFlatCounter_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbFlatCounterByBoiler);
            this.groupBox1.Controls.Add(this.rbFlatCounter);
            this.groupBox1.Controls.Add(this.rbFlatCounterCharge);
            this.groupBox1.Controls.Add(this.rbFlatCounterChargeByBoler);
            this.groupBox1.Location = new Point(9, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(270, 121);
            this.groupBox1.TabIndex = 53;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Фильтр по отчетам";
            // 
            // rbFlatCounterByBoiler
            // 
            this.rbFlatCounterByBoiler.AutoSize = true;
            this.rbFlatCounterByBoiler.Location = new Point(7, 45);
            this.rbFlatCounterByBoiler.Name = "rbFlatCounterByBoiler";
            this.rbFlatCounterByBoiler.Size = new Size(262, 17);
            this.rbFlatCounterByBoiler.TabIndex = 53;
            this.rbFlatCounterByBoiler.Text = "Перечень счетчиков  (сводный по котельным) ";
            this.rbFlatCounterByBoiler.UseVisualStyleBackColor = true;
            this.rbFlatCounterByBoiler.CheckedChanged += new EventHandler(this.rbFlatCounterByBoiler_CheckedChanged);
            // 
            // labelDateMonthStart
            // 
            this.labelDateMonthStart.AutoSize = true;
            this.labelDateMonthStart.Location = new Point(396, 28);
            this.labelDateMonthStart.Name = "labelDateMonthStart";
            this.labelDateMonthStart.Size = new Size(13, 13);
            this.labelDateMonthStart.TabIndex = 55;
            this.labelDateMonthStart.Text = "с";
            // 
            // labelDateMonthEnd
            // 
            this.labelDateMonthEnd.AutoSize = true;
            this.labelDateMonthEnd.Location = new Point(542, 28);
            this.labelDateMonthEnd.Name = "labelDateMonthEnd";
            this.labelDateMonthEnd.Size = new Size(19, 13);
            this.labelDateMonthEnd.TabIndex = 56;
            this.labelDateMonthEnd.Text = "по";
            // 
            // labelPeriod
            // 
            this.labelPeriod.AutoSize = true;
            this.labelPeriod.Location = new Point(287, 28);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Size = new Size(104, 13);
            this.labelPeriod.TabIndex = 57;
            this.labelPeriod.Text = "Период обработки:";
            // 
            // dtDateMonthStart
            // 
            this.dtDateMonthStart.CustomFormat = "MMMM yyyy";
            this.dtDateMonthStart.Format = DateTimePickerFormat.Custom;
            this.dtDateMonthStart.Location = new Point(415, 25);
            this.dtDateMonthStart.Name = "dtDateMonthStart";
            this.dtDateMonthStart.ShowUpDown = true;
            this.dtDateMonthStart.Size = new Size(117, 20);
            this.dtDateMonthStart.TabIndex = 58;
            this.dtDateMonthStart.Value = new DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // dtDateMonthEnd
            // 
            this.dtDateMonthEnd.CustomFormat = "MMMM yyyy";
            this.dtDateMonthEnd.Format = DateTimePickerFormat.Custom;
            this.dtDateMonthEnd.Location = new Point(564, 25);
            this.dtDateMonthEnd.Name = "dtDateMonthEnd";
            this.dtDateMonthEnd.ShowUpDown = true;
            this.dtDateMonthEnd.Size = new Size(117, 20);
            this.dtDateMonthEnd.TabIndex = 59;
            this.dtDateMonthEnd.Value = new DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // btHide
            // 
            this.btHide.Location = new Point(106, 148);
            this.btHide.Name = "btHide";
            this.btHide.Size = new Size(92, 23);
            this.btHide.TabIndex = 60;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new EventHandler(this.btHide_Click);
            // 
            // FlatCounterView
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.dtDateMonthEnd);
            this.Controls.Add(this.dtDateMonthStart);
            this.Controls.Add(this.labelPeriod);
            this.Controls.Add(this.labelDateMonthEnd);
            this.Controls.Add(this.labelDateMonthStart);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.groupBoxAccNum);
            this.Controls.Add(this.labelTitle);
            this.Name = "FlatCounterView";
            this.Size = new Size(688, 475);
            this.groupBoxAccNum.ResumeLayout(false);
            this.groupBoxAccNum.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region properties

        /// <summary>
        /// в конструкторе и сет-гет-методах вью НЕ ТРОГАТЬ - важный гарантированный порядок выполнения!
        /// можно в методе ОнЛоад если только НАМ нУжна поддержка в дизайнере
        /// </summary>
        [CreateNew]
        public FlatCounterViewPresenter Presenter
        {
            // ObjectBuilder injects a new presenter here because of [CreateNew]; the
            // back-reference lets the presenter call UpdateReportViewer.
            set
            {
                _presenter = value;
                _presenter.View = this;
            }

        }

        #endregion 

    }
}
