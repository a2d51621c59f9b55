/*
 * Builds a report on individuals and their personal data from filters chosen on a WinForms smart
 * part, then shows it in an embedded FastReport preview. The combo box and date handlers write
 * each choice into one shared FiltersGroup as it changes. The generate handler then validates the
 * address choice, fills in the address fields and sends the group to the report service. The
 * returned table is bound to a template loaded from the module's embedded resources. The presenter
 * setter must run before OnLoad, because OnLoad and generation read services through the
 * presenter.
 */
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.PhysicalPersonAndPersonalDataView
{
    [SmartPart]
    public class PhysicalPersonAndPersonalDataView : PrometheusView, IPhysicalPersonAndPersonalDataView
    {
        #region Constants

        /// <summary>
        /// Used twice: as the template's resource key part and as the data source name registered
        /// with the report.
        /// </summary>
        private const string RequestedReportName = "PhysicalPersonAndPersonalData";

        #endregion Constants

        #region Private Members
        /// <summary>
        /// A new report instance replaces this one on every generation.
        /// </summary>
        private FastReport.Report _reportFr;
        private string _reportSaveAsName = string.Empty;
        /// <summary>
        /// Set by IsValidateFilters just before each generation and then copied into the filter
        /// group. Only one of _address and _addressGroup is non-empty after a successful check.
        /// </summary>
        private string _address;
        private string _addressGroup;
        private HeatRegion _heatRegion;
        /// <summary>
        /// Shared filter state. The selection handlers update it one field at a time, and
        /// btnGenerate_Click passes the whole object to the report service.
        /// </summary>
        private FiltersGroup _filtersGroup = new FiltersGroup();
        private PhysicalPersonAndPersonalDataViewPresenter _presenter;
        private IContainer components;
        private Button btnGenerate;
        private GroupBox groupBox2;
        private Label labelTitle;
        private Label labelPhysicalGroup;
        private ComboBox cbPhysicalGroup;
        private RadioButton rbAddressGroup;
        private AddressPanel addressPanel1;
        private RadioButton rbAddress;
        private Label labelShear;
        private DateTimePicker dtShear;
        private AddressGroupPanel addressGroupPanel1;
        private Button btHide;
        private FastReport.Preview.PreviewControl previewControl1;
        private ComboBox cbOwnerShipForm;
        private Label lblOwnerShipForm;
        private Label lblAccountStatus;
        private ComboBox cbAccountStatus;
        private Button btnReportHelp;
        #endregion Private Members
        #region SmartPart

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;
            // Runs before the combo boxes are filled below.
            _presenter.OnViewReady();

            #region Тип начислений физ.лиц

            cbPhysicalGroup.Items.AddRange(Infrastructure.Interface.Constants.Base.GetPhysicalTypes());
            // The combo box starts at -1, so setting the index fires SelectedIndexChanged. The
            // handler stores the second physical type in the filter group, so PhysicalFilter is
            // set before any report is generated.
            cbPhysicalGroup.SelectedIndex = 1;

            #endregion
            #region Состояние л.с.

            // Index 0 fires the handler, which stores the item's display text (not the item
            // object) as the account status.
            cbAccountStatus.Items.AddRange(Infrastructure.Interface.Constants.Base.GetAccountStatus);
            cbAccountStatus.SelectedIndex = 0;

            #endregion
            #region Форма собственности

            cbOwnerShipForm.Items.AddRange(Infrastructure.Interface.Constants.Base.GetOwnershipForm());
            cbOwnerShipForm.SelectedIndex = 0;

            #endregion
            #region DateTimePicker - Date shear

            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtShear);
            // DateShear is first set to the full current time. Later picker changes store only the
            // date part through dtShear_ValueChanged.
            dtShear.Value = _filtersGroup.DateShear = DateTime.Now;

            #endregion
            #region AddressPanel

            addressPanel1.ServiceSettingService = _presenter.GetSettingService;
            // The data source service must also implement IAddressPanelService, or this cast
            // throws.
            addressPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;

            #endregion
            #region AddressGroupPanel

            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;

            #endregion
            #region RbOptions

            // Checking the button fires rbAddress_CheckedChanged. That enables the address panel
            // and disables the group panel, so address mode is the starting state.
            rbAddress.Checked = true;

            #endregion
        }

        #endregion

        #region .ctor

        public PhysicalPersonAndPersonalDataView()
        {
            // The designer code also hooks up every event handler. That is why the selections in
            // OnLoad reach the filter group.
            InitializeComponent();
        }

        #endregion
        #region Events

        /// <summary>
        /// Validates first and generates nothing if the address filter is missing. Otherwise it
        /// completes the filters, fetches data, loads the template, binds two data sources and
        /// shows the prepared report in previewControl1.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (IsValidateFilters())
            {
                // The filter summary comes from the current selections. Example: "Адрес:
                // <address>; Учет физ. лиц: <type title>; Состояние лс: <status>; Форма
                // собственности: <form>; На дату: <short date>".
                string reportFilterTitle = $"{(rbAddress.Checked ? $"{rbAddress.Text}: {addressPanel1.SelectedText}" : $"{rbAddressGroup.Text}: {addressGroupPanel1.SelectedAddressGroupText}")}; {labelPhysicalGroup.Text} {_filtersGroup.PhysicalFilter.Title}; {lblAccountStatus.Text} {_filtersGroup.AccountStatus}; {lblOwnerShipForm.Text} {_filtersGroup.OwnershipForm.Name}; На дату: {_filtersGroup.DateShear.ToShortDateString()}";
                _filtersGroup.Address = _address;
                _filtersGroup.AddressGroup = _addressGroup;
                _filtersGroup.HeatRegion = _heatRegion;
                _filtersGroup.ReportTitleName = labelTitle.Text;
                // The save name is the transformed title followed by "на" and the date as
                // yyyy-MM-dd.
                _reportSaveAsName = $@"{UtilityBillingCenter.UppercaseFirstForAll(_filtersGroup.ReportTitleName, ' ', true)}на{_filtersGroup.DateShear.ToString("yyyy-MM-dd")}";
                var dt = _presenter.GetReportService.GetPhysicalPersonAndPersonalData(_filtersGroup);
                // Builds the table behind the template's "Common" data source: report title plus
                // filter summary.
                var dtFilters = ReportCommonTable.GetFastReportTitleAndFilters(_filtersGroup.ReportTitleName, reportFilterTitle);

                _reportFr = new FastReport.Report();
                _reportFr.Refresh();

                var reportPath = ReportConstants.GetReportLocationFr("PhysicalPerson", RequestedReportName);
                // The template is read from an embedded resource in the module assembly, found by
                // file name in the application's base directory; a wrong name gives a null stream.
                var stream = Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(reportPath);
                _reportFr.Load(stream);
                // These names must match the data source names the template refers to.
                _reportFr.RegisterData(dt, RequestedReportName);
                _reportFr.RegisterData(dtFilters, "Common");

                // With the preview set, ShowPrepared draws into this embedded control.
                _reportFr.Preview = previewControl1;

                // The file name gets the current region code as a prefix, for example
                // "<code>_<save name>".
                _reportFr.FileName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;

                // The report is shown only if preparation succeeds.
                if(_reportFr.Prepare())
                {
                    _reportFr.ShowPrepared(false, this);
                }
            }

            Cursor.Current = Cursors.Default;
        }

        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbPhysicalGroup.SelectedItem != null)
            {
                // The items come from GetPhysicalTypes and are cast back to PhysicalFilter. Its
                // Title goes into the filter summary.
                _filtersGroup.PhysicalFilter = (PhysicalFilter)cbPhysicalGroup.SelectedItem;
            }
        }

        private void cbAccountStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbAccountStatus.SelectedItem != null)
            {
                _filtersGroup.AccountStatus = cbAccountStatus.Text;
            }
        }

        private void cbOwnerShipForm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbOwnerShipForm.SelectedItem != null)
            {
                // OwnershipForm items are stored as objects, and their Name appears in the filter
                // summary.
                _filtersGroup.OwnershipForm = (OwnershipForm)cbOwnerShipForm.SelectedItem;
            }
        }

        private void dtShear_ValueChanged(object sender, EventArgs e)
        {
            // Only the date part is kept, so the time of day never reaches the report service.
            _filtersGroup.DateShear = dtShear.Value.Date;
        }

        private void btnReportHelp_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation(labelTitle.Text, "Данный отчет выводит информацию о физ. лицах с персональными данными (отчёт о персональных  данных)");
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        #endregion Events

        /// <summary>
        /// Checks the filter for the active mode. It sets _address or _addressGroup and the heat
        /// region for generation, and warns and returns false if the selection is empty.
        /// </summary>
        private bool IsValidateFilters()
        {
            var strMessege = "";
            // Both are cleared on each call, so a value from the mode that is no longer active is
            // not sent.
            _address = _addressGroup = "";

            if (rbAddress.Checked)
            {
                if (!String.IsNullOrEmpty(addressPanel1.SelectedText))
                {
                    _address = addressPanel1.SelectedText;
                    // In address mode the heat region is taken only when an address is selected.
                    _heatRegion = addressPanel1.CurrentHeatRegion;
                }
                else
                {
                    strMessege += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            }
            else if (rbAddressGroup.Checked)
            {
                _addressGroup = addressGroupPanel1.SelectedAddressGroupText;
                // In group mode the heat region is read even if no group is selected.
                _heatRegion = addressGroupPanel1.CurrentHeatRegion;

                if (string.IsNullOrEmpty(_addressGroup))
                {
                    strMessege += Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
                }
            }

            // Error texts are added up and shown in a single warning.
            if (!string.IsNullOrEmpty(strMessege))
            {
                Informant.ShowWarning(strMessege, ButtonsSet.OK);
                return false;
            }

            return true;
        }

        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            // Switching buttons fires CheckedChanged on both, and this guard lets only the newly
            // checked one act.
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
        /// Enables only the panel that matches the checked button, so the user can change just the
        /// active filter.
        /// </summary>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            addressPanel1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The presenter is disposed with the view.
                _presenter?.Dispose();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Designer generated code

        /// <summary>
        /// Designer-generated layout. Each handler is attached here, and all filter controls sit
        /// inside groupBox2.
        /// </summary>
        private void InitializeComponent()
        {
            btnGenerate = new Button();
            groupBox2 = new GroupBox();
            cbAccountStatus = new ComboBox();
            lblAccountStatus = new Label();
            lblOwnerShipForm = new Label();
            cbOwnerShipForm = new ComboBox();
            btHide = new Button();
            labelShear = new Label();
            dtShear = new DateTimePicker();
            addressGroupPanel1 = new AddressGroupPanel();
            rbAddressGroup = new RadioButton();
            labelPhysicalGroup = new Label();
            cbPhysicalGroup = new ComboBox();
            addressPanel1 = new AddressPanel();
            rbAddress = new RadioButton();
            labelTitle = new Label();
            previewControl1 = new FastReport.Preview.PreviewControl();
            btnReportHelp = new Button();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // btnGenerate
            // 
            btnGenerate.Location = new System.Drawing.Point(4, 115);
            btnGenerate.Name = "btnGenerate";
            btnGenerate.Size = new System.Drawing.Size(92, 23);
            btnGenerate.TabIndex = 9;
            btnGenerate.Text = "Сформировать";
            btnGenerate.UseVisualStyleBackColor = true;
            btnGenerate.Click += btnGenerate_Click;
            // 
            // groupBox2
            // 
            groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox2.Controls.Add(cbAccountStatus);
            groupBox2.Controls.Add(lblAccountStatus);
            groupBox2.Controls.Add(lblOwnerShipForm);
            groupBox2.Controls.Add(cbOwnerShipForm);
            groupBox2.Controls.Add(btHide);
            groupBox2.Controls.Add(btnGenerate);
            groupBox2.Controls.Add(labelShear);
            groupBox2.Controls.Add(dtShear);
            groupBox2.Controls.Add(addressGroupPanel1);
            groupBox2.Controls.Add(rbAddressGroup);
            groupBox2.Controls.Add(labelPhysicalGroup);
            groupBox2.Controls.Add(cbPhysicalGroup);
            groupBox2.Controls.Add(addressPanel1);
            groupBox2.Controls.Add(rbAddress);
            groupBox2.Location = new System.Drawing.Point(6, 32);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(841, 144);
            groupBox2.TabIndex = 18;
            groupBox2.TabStop = false;
            groupBox2.Text = "Фильтры:";
            // 
            // cbAccountStatus
            // 
            cbAccountStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAccountStatus.FormattingEnabled = true;
            cbAccountStatus.Location = new System.Drawing.Point(85, 40);
            cbAccountStatus.Name = "cbAccountStatus";
            cbAccountStatus.Size = new System.Drawing.Size(235, 21);
            cbAccountStatus.TabIndex = 77;
            cbAccountStatus.SelectedIndexChanged += cbAccountStatus_SelectedIndexChanged;
            // 
            // lblAccountStatus
            // 
            lblAccountStatus.AutoSize = true;
            lblAccountStatus.Location = new System.Drawing.Point(4, 43);
            lblAccountStatus.Name = "lblAccountStatus";
            lblAccountStatus.Size = new System.Drawing.Size(79, 13);
            lblAccountStatus.TabIndex = 76;
            lblAccountStatus.Text = "Состояние лс:";
            // 
            // lblOwnerShipForm
            // 
            lblOwnerShipForm.AutoSize = true;
            lblOwnerShipForm.Location = new System.Drawing.Point(3, 67);
            lblOwnerShipForm.Name = "lblOwnerShipForm";
            lblOwnerShipForm.Size = new System.Drawing.Size(126, 13);
            lblOwnerShipForm.TabIndex = 75;
            lblOwnerShipForm.Text = "Форма собственности:";
            // 
            // cbOwnerShipForm
            // 
            cbOwnerShipForm.DropDownStyle = ComboBoxStyle.DropDownList;
            cbOwnerShipForm.FormattingEnabled = true;
            cbOwnerShipForm.Location = new System.Drawing.Point(130, 64);
            cbOwnerShipForm.Name = "cbOwnerShipForm";
            cbOwnerShipForm.Size = new System.Drawing.Size(190, 21);
            cbOwnerShipForm.TabIndex = 74;
            cbOwnerShipForm.SelectedIndexChanged += cbOwnerShipForm_SelectedIndexChanged;
            // 
            // btHide
            // 
            btHide.Location = new System.Drawing.Point(100, 115);
            btHide.Name = "btHide";
            btHide.Size = new System.Drawing.Size(92, 23);
            btHide.TabIndex = 46;
            btHide.Text = "Закрыт&ь";
            btHide.UseVisualStyleBackColor = true;
            btHide.Click += btHide_Click;
            // 
            // labelShear
            // 
            labelShear.AutoSize = true;
            labelShear.Location = new System.Drawing.Point(4, 91);
            labelShear.Name = "labelShear";
            labelShear.Size = new System.Drawing.Size(126, 13);
            labelShear.TabIndex = 71;
            labelShear.Text = "Сформировать на дату:";
            // 
            // dtShear
            // 
            dtShear.Format = DateTimePickerFormat.Short;
            dtShear.Location = new System.Drawing.Point(130, 89);
            dtShear.Name = "dtShear";
            dtShear.Size = new System.Drawing.Size(190, 20);
            dtShear.TabIndex = 67;
            dtShear.ValueChanged += dtShear_ValueChanged;
            // 
            // addressGroupPanel1
            // 
            addressGroupPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            addressGroupPanel1.CurrentAddressTop = null;
            addressGroupPanel1.CurrentHeatRegion = null;
            addressGroupPanel1.Location = new System.Drawing.Point(464, 44);
            addressGroupPanel1.Margin = new Padding(0);
            addressGroupPanel1.Name = "addressGroupPanel1";
            addressGroupPanel1.Size = new System.Drawing.Size(370, 23);
            addressGroupPanel1.TabIndex = 73;
            addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // rbAddressGroup
            // 
            rbAddressGroup.AutoSize = true;
            rbAddressGroup.Location = new System.Drawing.Point(356, 45);
            rbAddressGroup.Name = "rbAddressGroup";
            rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            rbAddressGroup.TabIndex = 56;
            rbAddressGroup.TabStop = true;
            rbAddressGroup.Text = "Группа адресов";
            rbAddressGroup.UseVisualStyleBackColor = true;
            rbAddressGroup.CheckedChanged += rbAddressGroup_CheckedChanged;
            // 
            // labelPhysicalGroup
            // 
            labelPhysicalGroup.AutoSize = true;
            labelPhysicalGroup.Location = new System.Drawing.Point(4, 17);
            labelPhysicalGroup.Name = "labelPhysicalGroup";
            labelPhysicalGroup.Size = new System.Drawing.Size(81, 13);
            labelPhysicalGroup.TabIndex = 66;
            labelPhysicalGroup.Text = "Учет физ. лиц:";
            // 
            // cbPhysicalGroup
            // 
            cbPhysicalGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPhysicalGroup.FormattingEnabled = true;
            cbPhysicalGroup.Location = new System.Drawing.Point(85, 15);
            cbPhysicalGroup.Name = "cbPhysicalGroup";
            cbPhysicalGroup.Size = new System.Drawing.Size(235, 21);
            cbPhysicalGroup.TabIndex = 65;
            cbPhysicalGroup.SelectedIndexChanged += cbPhysicalGroup_SelectedIndexChanged;
            // 
            // addressPanel1
            // 
            addressPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            addressPanel1.CurrentAddressTop = null;
            addressPanel1.CurrentHeatRegion = null;
            addressPanel1.IsDisplayAllAddress = false;
            addressPanel1.IsDisplayAllFlatAddress = false;
            addressPanel1.Location = new System.Drawing.Point(464, 18);
            addressPanel1.Margin = new Padding(0);
            addressPanel1.Name = "addressPanel1";
            addressPanel1.Size = new System.Drawing.Size(370, 22);
            addressPanel1.TabIndex = 52;
            // 
            // rbAddress
            // 
            rbAddress.AutoSize = true;
            rbAddress.Location = new System.Drawing.Point(356, 19);
            rbAddress.Name = "rbAddress";
            rbAddress.Size = new System.Drawing.Size(56, 17);
            rbAddress.TabIndex = 51;
            rbAddress.TabStop = true;
            rbAddress.Text = "Адрес";
            rbAddress.UseVisualStyleBackColor = true;
            rbAddress.CheckedChanged += rbAddress_CheckedChanged;
            // 
            // labelTitle
            // 
            labelTitle.AutoSize = true;
            labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            labelTitle.ForeColor = System.Drawing.Color.Navy;
            labelTitle.Location = new System.Drawing.Point(6, 4);
            labelTitle.Margin = new Padding(10, 10, 3, 0);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new System.Drawing.Size(392, 22);
            labelTitle.TabIndex = 45;
            labelTitle.Text = "Отчет о физ. лицах и персональных данных";
            // 
            // previewControl1
            // 
            previewControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            previewControl1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            previewControl1.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Find | FastReport.PreviewButtons.Zoom | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Navigator;
            previewControl1.Clouds = default(FastReport.PreviewClouds);
            previewControl1.Font = new System.Drawing.Font("Tahoma", 8F);
            previewControl1.Location = new System.Drawing.Point(6, 182);
            previewControl1.Name = "previewControl1";
            previewControl1.PageOffset = new System.Drawing.Point(10, 10);
            previewControl1.RightToLeft = RightToLeft.No;
            previewControl1.Size = new System.Drawing.Size(841, 359);
            previewControl1.TabIndex = 76;
            // 
            // btnReportHelp
            // 
            btnReportHelp.Location = new System.Drawing.Point(404, 4);
            btnReportHelp.Name = "btnReportHelp";
            btnReportHelp.Size = new System.Drawing.Size(23, 23);
            btnReportHelp.TabIndex = 78;
            btnReportHelp.Text = "?";
            btnReportHelp.UseVisualStyleBackColor = true;
            btnReportHelp.Click += btnReportHelp_Click;
            // 
            // PhysicalPersonAndPersonalDataView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnReportHelp);
            Controls.Add(previewControl1);
            Controls.Add(labelTitle);
            Controls.Add(groupBox2);
            Name = "PhysicalPersonAndPersonalDataView";
            Size = new System.Drawing.Size(853, 544);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        /// <summary>
        /// The object builder creates a new presenter per view and injects it here.
        /// </summary>
        [CreateNew]
        public PhysicalPersonAndPersonalDataViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // This back-reference links the presenter to its view.
                _presenter.View = this;
            }
        }
    }
    #region Presenter

    /// <summary>
    /// Supplies the three injected services the view uses: settings and address data in OnLoad,
    /// report data in btnGenerate_Click. Closing delegates to CloseView.
    /// </summary>
    public class PhysicalPersonAndPersonalDataViewPresenter : Presenter<IPhysicalPersonAndPersonalDataView>
    {
        #region Overrides

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// Получение данных сервиса AcccounPicker
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        /// <summary>
        /// Получение данных сервиса "SettingService"
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IReportService GetReportService { get; set; }

        public override void OnCloseView()
        {
            CloseView();
        }

        #endregion
    }

    #endregion
}
