/*
 * Builds and shows reports on building-level meters in an embedded report viewer, using the user's
 * choice of report type, period or date, address or address group, and a physical-person filter.
 * OnLoad fills the combo boxes and default dates, then hands the presenter's services to both
 * address panels. The generate click checks the address choice and fills a new filter object. It
 * then picks a report function name and a save-as name and passes the filter to one of two
 * presenter methods. UpdateReportViewer later renders a data set using the name, save-as name and
 * filter kept from that click, so it relies on a generate click having run first.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.HouseCounterView
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Infrastructure.Components;
    using Constants;
    using Infrastructure.Interface.BusinessEntities;
    using Infrastructure.Interface.BusinessEntities.Admin;
    using Infrastructure.Interface.BusinessEntities.Common;
    using Infrastructure.Interface.Constants;
    using Infrastructure.Interface.Services.Common;
    using Infrastructure.Library.Utility;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.ObjectBuilder;
    using Microsoft.Reporting.WinForms;
    using Solvotia.Prometheus.Infrastructure.Interface;
    using PrometheusView = Solvotia.Prometheus.Infrastructure.Interface.PrometheusView;

    [SmartPart]
    public class HouseCounterView : PrometheusView, IHouseCounterView
    {
        /// <summary>
        /// These captions are both what the report combo shows and the keys compared against
        /// SelectedItem text in the generate, help and selection-change handlers. Editing one
        /// string changes the dispatch in all of those places at once.
        /// </summary>
        private const string ReportHouseCounterByTheory = "Перечень счетчиков, без начислений";
        private const string ReportHouseCounterByCharge = "Перечень счетчиков, с учетом начислений";
        private const string ReportHouseCounterCharge = "По начислениям ОДПУ";
        private const string ReportCountersAggregate = "Сводный (по кол-ву приборов учета)";
        private const string ReportHouseCounterChargePeriod = "Потребление отопления для ОДПУ";
        private const string ReportHouseCounterChargePeriodAgr = "Потребление отопления для ОДПУ, сводный";

        /// <summary>
        /// Serves as the filter's function name, the key passed to
        /// ReportConstants.GetReportLocation, and the name of the first report data source. All
        /// three must therefore agree for each report.
        /// </summary>
        private string _requestedReportName = string.Empty;
        /// <summary>
        /// Becomes part of the viewer's display name, after the heat region and an underscore.
        /// </summary>
        private string _reportSaveAsName = string.Empty;
        private PhysicalFilter _physicalFilter;
        /// <summary>
        /// Replaced with a fresh instance on every generate click, and read again by
        /// UpdateReportViewer for its HeatRegion.
        /// </summary>
        private FiltersGroup _filtersGroup = new FiltersGroup();
        private HouseCounterViewPresenter _presenter;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.RadioButton rbAddress;
        private System.Windows.Forms.GroupBox groupBoxAccNum;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel1;
        private System.Windows.Forms.DateTimePicker dtDateMonthEnd;
        private System.Windows.Forms.DateTimePicker dtDateMonthStart;
        private System.Windows.Forms.Label labelPeriod;
        private System.Windows.Forms.Label labelDateMonthEnd;
        private System.Windows.Forms.Label labelDateMonthStart;
        private System.Windows.Forms.Label labelPhysicalGroup;
        private System.Windows.Forms.ComboBox cbPhysicalGroup;
        private System.Windows.Forms.Button btnHouseCounterChargeReportInfo;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel;
        private System.Windows.Forms.DateTimePicker dtpCountersAggregateDate;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label labelReportType;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Button btHide;

        /// <summary>
        /// Injected through ObjectBuilder's CreateNew. The setter links the presenter back to this
        /// view, so it must run before OnLoad, which calls the presenter straight away.
        /// </summary>
        [CreateNew]
        public HouseCounterViewPresenter Presenter
        {
            set
            {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        /// <summary>
        /// Инициализирует экземпляр класса <see cref="HouseCounterView"/>.
        /// </summary>
        public HouseCounterView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Обрабатывает событие <see cref="E:System.Windows.Forms.Form.Load"/>.
        /// </summary>
        /// <param name="e">Объект, содержащий данные о событии.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.ViewTitle = this.labelTitle.Text;
            this._presenter.OnViewReady();

            // Установка ограничений
            dtDateMonthStart.ControlDateTimeLimitSet();
            dtDateMonthEnd.ControlDateTimeLimitSet();
            dtpCountersAggregateDate.ControlDateTimeLimitSet();

            // Setting SelectedIndex to 0 raises SelectedIndexChanged, which stores the first
            // physical type in _physicalFilter. This needs GetPhysicalTypes to return at least one
            // item, or the setter throws.
            cbPhysicalGroup.Items.AddRange(Infrastructure.Interface.Constants.Base.GetPhysicalTypes());
            cbPhysicalGroup.SelectedIndex = 0;

            cbReportType.Items.Add(ReportHouseCounterByTheory);
            cbReportType.Items.Add(ReportHouseCounterByCharge);
            cbReportType.Items.Add(ReportHouseCounterCharge);
            cbReportType.Items.Add(ReportCountersAggregate);
            cbReportType.Items.Add(ReportHouseCounterChargePeriod);
            cbReportType.Items.Add(ReportHouseCounterChargePeriodAgr);
            // Moving the selection from -1 to 1 raises cbReportType_SelectedIndexChanged. That
            // handler sets which date pickers, the physical filter and the group option are
            // enabled for the default report.
            cbReportType.SelectedIndex = 1;

            // Sets the first day of the previous month. AddMonths handles the year change, so in
            // January this gives December 1 of the year before. The end picker starts on the same
            // value, which the save-as naming treats as a single-month period.
            dtDateMonthStart.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
            dtDateMonthEnd.Value = dtDateMonthStart.Value;

            this.dtpCountersAggregateDate.Value = this._presenter.GetSettingService.GetLastChargeDate;

            // Both address panels get the same setting service and the same account picker
            // service, cast to IAddressPanelService. The cast throws if that service does not
            // implement the interface.
            this.addressPanel1.ServiceSettingService = this.addressGroupPanel.ServiceSettingService = this._presenter.GetSettingService;
            this.addressPanel1.AddressService = this.addressGroupPanel.AddressService = (IAddressPanelService)this._presenter.GetAcccounPickerService;

            this.rbAddress.Checked = true; // Это так же заставляет сработать связанное событие
        }

        /// <summary>
        /// Обрабатывает событие <see cref="E:System.Windows.Forms.Button.Click"/>.
        /// </summary>
        /// <param name="sender">Источник ("отправитель") события.</param>
        /// <param name="e">Объект, содержащий данные о событии.</param>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            string reportTitleName = "Отчет";
            // The new filter is created before the address check because
            // IsAccountDataFilledCorrectly writes Address, AddressGroup and HeatRegion into it.
            // The save-as name below reads those fields.
            this._filtersGroup = new FiltersGroup();

            if (this.IsAccountDataFilledCorrectly())
            {
                // Every branch below relies on SelectedItem being non-null. OnLoad always selects
                // an item, and the drop-down list style stops free text.
                reportTitleName = this.cbReportType.SelectedItem.ToString();

                //определение какой отчет будет сформирован.
                if (cbReportType.SelectedItem.ToString() == ReportHouseCounterCharge)
                {
                    this._requestedReportName = "HouseCounterCharge";
                }
                else if (cbReportType.SelectedItem.ToString() == ReportCountersAggregate)
                {
                    this._requestedReportName = "CountersAggregate";
                }
                else if (cbReportType.SelectedItem.ToString() == ReportHouseCounterChargePeriod)
                {
                    this._requestedReportName = "HouseCounterChargePeriod";
                }
                else if (cbReportType.SelectedItem.ToString() == ReportHouseCounterChargePeriodAgr)
                {
                    this._requestedReportName = "HouseCounterChargePeriodAgr";
                }
                else
                {
                    // Both "without charges" and "with charges" counter lists map to the same
                    // function name. They are told apart only by the flag passed to
                    // GetHouseCounter below.
                    this._requestedReportName = "HouseCounter";
                }

                //название файла для сохранения
                if (cbReportType.SelectedItem.ToString() == ReportCountersAggregate)
                {
                    // IsAccountDataFilledCorrectly leaves one of Address and AddressGroup empty,
                    // so the concatenation yields whichever was chosen. The aggregate report uses
                    // its single date with "на". Other reports use the month period, with "за" for
                    // one month or "с…по…" for a range, in MM-yyyy form.
                    this._reportSaveAsName = string.Format("{0}({2})на{1}", reportTitleName.UppercaseFirstForAll(' ', true), this.dtpCountersAggregateDate.Value.ToShortDateString(), this._filtersGroup.Address + this._filtersGroup.AddressGroup);
                }
                else
                {
                    // Если выбран один месяц.
                    if (this.dtDateMonthStart.Value == this.dtDateMonthEnd.Value)
                    {
                        this._reportSaveAsName = string.Format("{0}({2})за{1}", reportTitleName.UppercaseFirstForAll(' ', true), this.dtDateMonthStart.Value.ToString("MM-yyyy"), this._filtersGroup.Address + this._filtersGroup.AddressGroup);
                    }
                    else
                    {
                        this._reportSaveAsName = string.Format("{0}({3})с{1}по{2}", reportTitleName.UppercaseFirstForAll(' ', true), this.dtDateMonthStart.Value.ToString("MM-yyyy"), this.dtDateMonthEnd.Value.ToString("MM-yyyy"), this._filtersGroup.Address + this._filtersGroup.AddressGroup);
                    }
                }

                // Заполнение фильтра
                this._filtersGroup.ReportTitleName = reportTitleName;
                this._filtersGroup.FunctionName = this._requestedReportName;
                // The filter always carries both the aggregate date and the period, whichever
                // report is chosen. Only the pickers' enabled state reflects which of them
                // applies.
                this._filtersGroup.Date = this.dtpCountersAggregateDate.Value;
                this._filtersGroup.PeriodStart = this.dtDateMonthStart.Value;
                this._filtersGroup.PeriodEnd = this.dtDateMonthEnd.Value;
                this._filtersGroup.PhysicalFilter = this._physicalFilter;

                // The two heating-consumption reports go to GetOdpuCharge. All other reports go to
                // GetHouseCounter, whose flag is true only for the ODPU-charges report.
                if (cbReportType.SelectedItem.ToString() == ReportHouseCounterChargePeriod || cbReportType.SelectedItem.ToString() == ReportHouseCounterChargePeriodAgr)
                {
                    _presenter.GetOdpuCharge(_filtersGroup);
                }
                else
                {
                    this._presenter.GetHouseCounter(this._filtersGroup, (this.cbReportType.SelectedItem.ToString() == ReportHouseCounterCharge));
                }
            }
            // The wait cursor is reset here, after the presenter call returns, whether or not
            // validation passed.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Обрабатывает событие CheckedChanged.
        /// </summary>
        /// <param name="sender">Элемент управления (<see cref="T:System.Windows.Forms.Control"/>), связанный с событием.</param>
        /// <param name="e">Объект, содержащий данные о событии.</param>
        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            // Only the button that becomes checked changes the panel states, since both buttons
            // raise CheckedChanged on a switch. Focus is moved to the panel in either case.
            if (rbAddress.Checked)
            {
                this.SetRadioButtonChanged(true, false);
            }
            this.addressPanel1.Focus();
        }

        /// <summary>
        /// Обрабатывает событие CheckedChanged.
        /// </summary>
        /// <param name="sender">Элемент управления (<see cref="T:System.Windows.Forms.Control"/>), связанный с событием.</param>
        /// <param name="e">Объект, содержащий данные о событии.</param>
        private void rbAddressGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddressGroup.Checked)
            {
                this.SetRadioButtonChanged(false, true);
            }
            this.addressGroupPanel.Focus();
        }

        /// <summary>
        /// Настройка доступности полей на форме
        /// </summary>
        /// <param name="isAddress">флаг адреса</param>
        /// <param name="isAddressGroup">флаг группы адресов</param>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            // Exactly one panel is enabled at a time, matching the checked radio button.
            this.addressPanel1.Enabled = isAddress;
            this.addressGroupPanel.Enabled = isAddressGroup;
        }

        /// <summary>
        /// проверка заполения полей для формирования отчета
        /// </summary>
        /// <returns>Заполенны ли верно поля с фильтрами по лиц/счетам</returns>
        private bool IsAccountDataFilledCorrectly()
        {
            // For the chosen mode, an empty selection shows a warning and returns false, so no
            // report is requested. If neither radio button is checked, the method returns true and
            // leaves the address fields unset.
            if (rbAddress.Checked)
            {
                if (!string.IsNullOrEmpty(this.addressPanel1.SelectedText))
                {
                    this._filtersGroup.Address = this.addressPanel1.SelectedText;
                    this._filtersGroup.AddressGroup = string.Empty;
                    this._filtersGroup.HeatRegion = this.addressPanel1.CurrentHeatRegion;
                }
                else
                {
                    Informant.ShowWarning("Не указан адрес", ButtonsSet.OK);
                    return false;
                }
            }
            else if (rbAddressGroup.Checked)
            {
                if (!string.IsNullOrEmpty(this.addressGroupPanel.SelectedAddressGroupText))
                {
                    this._filtersGroup.Address = string.Empty;
                    // Presence is checked through SelectedAddressGroupText, but the stored value
                    // comes from SelectedAddressGroup.FullNameForControl.
                    this._filtersGroup.AddressGroup = this.addressGroupPanel.SelectedAddressGroup.FullNameForControl;
                    this._filtersGroup.HeatRegion = this.addressGroupPanel.CurrentHeatRegion;
                }
                else
                {
                    Informant.ShowWarning("Не выбрана группа адресов", ButtonsSet.OK);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// обновление ReportViewer
        /// </summary>
        /// <param name="dataSet">Датасет с данными</param>
        public void UpdateReportViewer(DataSet dataSet)
        {
            try   
            {
            // Reset clears the previous report definition and its data sources before the new
            // embedded report is loaded. Without it, the sources added below would pile up across
            // runs.
            reportViewer.Reset();
            reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(this._requestedReportName);
            reportViewer.LocalReport.EnableExternalImages = true;

            //зарегистирируем все источники данных
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource(this._requestedReportName, dataSet.Tables[0]));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", (dataSet.Tables[1])));

            reportViewer.RefreshReport();

            // The display name combines the heat region from the last filter with the save-as
            // name, joined by an underscore.
            reportViewer.LocalReport.DisplayName = this._filtersGroup.HeatRegion + "_" + this._reportSaveAsName;
            reportViewer.ZoomMode = ZoomMode.Percent;
            reportViewer.ZoomPercent = 100;
            }
            catch (Exception ex)
            {
                // Any failure while loading, binding or rendering is shown to the user instead of
                // being thrown further.
                Informant.ShowError(ex);
            }
        }

        /// <summary>
        /// Обработка изменения выбранного типа физ. лиц.
        /// </summary>
        /// <param name="sender">Source of event.</param>
        /// <param name="e">Event arguments.</param>
        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This guard skips the cast when the selection is cleared, so _physicalFilter keeps
            // its last value.
            if (this.cbPhysicalGroup.SelectedItem != null)
            {
                this._physicalFilter = (PhysicalFilter)cbPhysicalGroup.SelectedItem;
            }
        }

        /// <summary>
        /// Обрабатывает событие <see cref="E:System.Windows.Forms.Button.Click"/>.
        /// </summary>
        /// <param name="sender">Источник ("отправитель") события.</param>
        /// <param name="e">Объект, содержащий данные о событии.</param>
        private void btnHelpInformation_Click(object sender, EventArgs e)
        {
            string messageText = "";

            // Only the "with charges" list and the aggregate report have their own help text. For
            // any other type the message just repeats the label and the selected caption.
            if (cbReportType.SelectedItem.ToString() == ReportHouseCounterByCharge)
            {
                messageText = "Учитывается расчет только по дифференцированному типу норматива";
            }
            else if (cbReportType.SelectedItem.ToString() == ReportCountersAggregate)
            {
                messageText = "1) При наличии в доме группового ИПУ счетчика на несколько квартир\r\n" +
                "в колонках \"Кол-во квартир с ИПУ, пользующихся ...\" и\r\n" +
                "\"Кол-во индивидуальных приборов учета\" учитывается количество\r\n" +
                "базовых (физических) счетчиков, а не их \"составляющих\".\r\n" +
                "Например, если в доме 3 групповых счетчика, то внезависимости от\r\n" +
                "того, сколько квартир входит в каждый из них, количество будет равно 3.\r\n\r\n" +
                "2) В колонках \"Кол-во прописанных, пользующихся ...\" учитываются\r\n" +
                "только постоянные прописки абонентов.";
            }
            else
            {
                messageText = this.labelReportType.Text + ": "+ this.cbReportType.SelectedItem;
            }

            Constants.MessageBoxConstant.HelpInformation(this.labelReportType.Text, messageText);
        }

        /// <summary>
        /// Настройка полей выбора периодов формирования отчета
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Аргументы</param>
        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The aggregate report uses a single date, so the month pickers are disabled for it
            // and the aggregate date picker is enabled only for it. The physical filter is
            // disabled for the aggregate report and both heating-consumption reports.
            this.dtDateMonthStart.Enabled = this.dtDateMonthEnd.Enabled = (this.cbReportType.SelectedItem.ToString() != ReportCountersAggregate);
            this.cbPhysicalGroup.Enabled = (this.cbReportType.SelectedItem.ToString() != ReportCountersAggregate && this.cbReportType.SelectedItem.ToString() != ReportHouseCounterChargePeriod && this.cbReportType.SelectedItem.ToString() != ReportHouseCounterChargePeriodAgr);
            this.dtpCountersAggregateDate.Enabled = (this.cbReportType.SelectedItem.ToString() == ReportCountersAggregate);
            // The heating-consumption reports allow only a single address. The address option is
            // forced on, which raises its CheckedChanged and enables the address panel. The group
            // option is then disabled until another report type is chosen.
            if (this.cbReportType.SelectedItem.ToString() == ReportHouseCounterChargePeriod || this.cbReportType.SelectedItem.ToString() == ReportHouseCounterChargePeriodAgr)
            {
                this.rbAddress.Checked = true;
                this.rbAddressGroup.Enabled = false;
            }
            else
            {
                this.rbAddressGroup.Enabled = true;
            }

        }

        /// <summary>
        /// Закрытие вкладки.
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Аргументы</param>
        private void btHide_Click(object sender, EventArgs e)
        {
            this.HideView();
        }

        /// <summary>
        /// Освобождение используемых ресурсов.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The presenter and the designer components are disposed only on an explicit dispose,
            // before the base class releases its own resources.
            if (disposing)
            {
                if (this._presenter != null)
                {
                    this._presenter.Dispose();
                }

                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and attaches every event handler used above. The handlers are
        /// attached here so that the selection and checked changes made later in OnLoad raise them.
        /// The aggregate date picker starts disabled until a report type enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpCountersAggregateDate = new System.Windows.Forms.DateTimePicker();
            this.labelTitle = new System.Windows.Forms.Label();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.groupBoxAccNum = new System.Windows.Forms.GroupBox();
            this.addressGroupPanel = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.addressPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.dtDateMonthEnd = new System.Windows.Forms.DateTimePicker();
            this.dtDateMonthStart = new System.Windows.Forms.DateTimePicker();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.labelDateMonthEnd = new System.Windows.Forms.Label();
            this.labelDateMonthStart = new System.Windows.Forms.Label();
            this.labelPhysicalGroup = new System.Windows.Forms.Label();
            this.cbPhysicalGroup = new System.Windows.Forms.ComboBox();
            this.btnHouseCounterChargeReportInfo = new System.Windows.Forms.Button();
            this.labelReportType = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.btHide = new System.Windows.Forms.Button();
            this.groupBoxAccNum.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(3, 83);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(49, 13);
            this.lblDate.TabIndex = 68;
            this.lblDate.Text = "На дату:";
            // 
            // dtpCountersAggregateDate
            // 
            this.dtpCountersAggregateDate.Enabled = false;
            this.dtpCountersAggregateDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpCountersAggregateDate.Location = new System.Drawing.Point(88, 81);
            this.dtpCountersAggregateDate.Name = "dtpCountersAggregateDate";
            this.dtpCountersAggregateDate.Size = new System.Drawing.Size(102, 20);
            this.dtpCountersAggregateDate.TabIndex = 68;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 3);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(145, 22);
            this.labelTitle.TabIndex = 58;
            this.labelTitle.Text = "Отчеты по ОПУ";
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(6, 44);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(127, 17);
            this.rbAddressGroup.TabIndex = 31;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "по группам адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.DocumentMapWidth = 1;
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Bill201105.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(3, 163);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(670, 310);
            this.reportViewer.TabIndex = 55;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(6, 134);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(92, 23);
            this.btnGenerate.TabIndex = 57;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(6, 17);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(75, 17);
            this.rbAddress.TabIndex = 13;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "по адресу";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // groupBoxAccNum
            // 
            this.groupBoxAccNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAccNum.Controls.Add(this.addressGroupPanel);
            this.groupBoxAccNum.Controls.Add(this.addressPanel1);
            this.groupBoxAccNum.Controls.Add(this.rbAddressGroup);
            this.groupBoxAccNum.Controls.Add(this.rbAddress);
            this.groupBoxAccNum.Location = new System.Drawing.Point(330, 24);
            this.groupBoxAccNum.Name = "groupBoxAccNum";
            this.groupBoxAccNum.Size = new System.Drawing.Size(343, 67);
            this.groupBoxAccNum.TabIndex = 56;
            this.groupBoxAccNum.TabStop = false;
            this.groupBoxAccNum.Text = "Фильтр лицевым счетам";
            // 
            // addressGroupPanel
            // 
            this.addressGroupPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel.CurrentAddressTop = null;
            this.addressGroupPanel.CurrentHeatRegion = null;
            this.addressGroupPanel.Location = new System.Drawing.Point(133, 42);
            this.addressGroupPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel.Name = "addressGroupPanel";
            this.addressGroupPanel.Size = new System.Drawing.Size(207, 23);
            this.addressGroupPanel.TabIndex = 68;
            this.addressGroupPanel.WithMergeObjectCompany = false;
            // 
            // addressPanel1
            // 
            this.addressPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel1.CurrentAddressTop = null;
            this.addressPanel1.CurrentHeatRegion = null;
            this.addressPanel1.IsDisplayAllAddress = false;
            this.addressPanel1.IsDisplayAllFlatAddress = false;
            this.addressPanel1.Location = new System.Drawing.Point(133, 16);
            this.addressPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel1.Name = "addressPanel1";
            this.addressPanel1.Size = new System.Drawing.Size(207, 22);
            this.addressPanel1.TabIndex = 46;
            // 
            // dtDateMonthEnd
            // 
            this.dtDateMonthEnd.CustomFormat = "MMMM yyyy";
            this.dtDateMonthEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDateMonthEnd.Location = new System.Drawing.Point(218, 55);
            this.dtDateMonthEnd.Name = "dtDateMonthEnd";
            this.dtDateMonthEnd.ShowUpDown = true;
            this.dtDateMonthEnd.Size = new System.Drawing.Size(102, 20);
            this.dtDateMonthEnd.TabIndex = 64;
            this.dtDateMonthEnd.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // dtDateMonthStart
            // 
            this.dtDateMonthStart.CustomFormat = "MMMM yyyy";
            this.dtDateMonthStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDateMonthStart.Location = new System.Drawing.Point(88, 55);
            this.dtDateMonthStart.Name = "dtDateMonthStart";
            this.dtDateMonthStart.ShowUpDown = true;
            this.dtDateMonthStart.Size = new System.Drawing.Size(102, 20);
            this.dtDateMonthStart.TabIndex = 63;
            this.dtDateMonthStart.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // labelPeriod
            // 
            this.labelPeriod.AutoSize = true;
            this.labelPeriod.Location = new System.Drawing.Point(3, 58);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Size = new System.Drawing.Size(48, 13);
            this.labelPeriod.TabIndex = 62;
            this.labelPeriod.Text = "Период:";
            // 
            // labelDateMonthEnd
            // 
            this.labelDateMonthEnd.AutoSize = true;
            this.labelDateMonthEnd.Location = new System.Drawing.Point(196, 58);
            this.labelDateMonthEnd.Name = "labelDateMonthEnd";
            this.labelDateMonthEnd.Size = new System.Drawing.Size(19, 13);
            this.labelDateMonthEnd.TabIndex = 61;
            this.labelDateMonthEnd.Text = "по";
            // 
            // labelDateMonthStart
            // 
            this.labelDateMonthStart.AutoSize = true;
            this.labelDateMonthStart.Location = new System.Drawing.Point(54, 58);
            this.labelDateMonthStart.Name = "labelDateMonthStart";
            this.labelDateMonthStart.Size = new System.Drawing.Size(13, 13);
            this.labelDateMonthStart.TabIndex = 60;
            this.labelDateMonthStart.Text = "с";
            // 
            // labelPhysicalGroup
            // 
            this.labelPhysicalGroup.AutoSize = true;
            this.labelPhysicalGroup.Location = new System.Drawing.Point(4, 110);
            this.labelPhysicalGroup.Name = "labelPhysicalGroup";
            this.labelPhysicalGroup.Size = new System.Drawing.Size(81, 13);
            this.labelPhysicalGroup.TabIndex = 66;
            this.labelPhysicalGroup.Text = "Учет физ. лиц:";
            // 
            // cbPhysicalGroup
            // 
            this.cbPhysicalGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysicalGroup.FormattingEnabled = true;
            this.cbPhysicalGroup.Location = new System.Drawing.Point(87, 107);
            this.cbPhysicalGroup.Name = "cbPhysicalGroup";
            this.cbPhysicalGroup.Size = new System.Drawing.Size(233, 21);
            this.cbPhysicalGroup.TabIndex = 65;
            this.cbPhysicalGroup.SelectedIndexChanged += new System.EventHandler(this.cbPhysicalGroup_SelectedIndexChanged);
            // 
            // btnHouseCounterChargeReportInfo
            // 
            this.btnHouseCounterChargeReportInfo.Location = new System.Drawing.Point(53, 26);
            this.btnHouseCounterChargeReportInfo.Name = "btnHouseCounterChargeReportInfo";
            this.btnHouseCounterChargeReportInfo.Size = new System.Drawing.Size(23, 23);
            this.btnHouseCounterChargeReportInfo.TabIndex = 67;
            this.btnHouseCounterChargeReportInfo.Text = "?";
            this.btnHouseCounterChargeReportInfo.UseVisualStyleBackColor = true;
            this.btnHouseCounterChargeReportInfo.Click += new System.EventHandler(this.btnHelpInformation_Click);
            // 
            // labelReportType
            // 
            this.labelReportType.AutoSize = true;
            this.labelReportType.Location = new System.Drawing.Point(5, 30);
            this.labelReportType.Name = "labelReportType";
            this.labelReportType.Size = new System.Drawing.Size(39, 13);
            this.labelReportType.TabIndex = 70;
            this.labelReportType.Text = "Отчет:";
            // 
            // cbReportType
            // 
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.FormattingEnabled = true;
            this.cbReportType.Location = new System.Drawing.Point(87, 28);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(233, 21);
            this.cbReportType.TabIndex = 69;
            this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(101, 134);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(92, 23);
            this.btHide.TabIndex = 71;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // HouseCounterView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.labelPhysicalGroup);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.cbPhysicalGroup);
            this.Controls.Add(this.btnHouseCounterChargeReportInfo);
            this.Controls.Add(this.labelReportType);
            this.Controls.Add(this.cbReportType);
            this.Controls.Add(this.dtpCountersAggregateDate);
            this.Controls.Add(this.dtDateMonthEnd);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelDateMonthStart);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.dtDateMonthStart);
            this.Controls.Add(this.labelDateMonthEnd);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.labelPeriod);
            this.Controls.Add(this.groupBoxAccNum);
            this.Name = "HouseCounterView";
            this.Size = new System.Drawing.Size(677, 475);
            this.groupBoxAccNum.ResumeLayout(false);
            this.groupBoxAccNum.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
