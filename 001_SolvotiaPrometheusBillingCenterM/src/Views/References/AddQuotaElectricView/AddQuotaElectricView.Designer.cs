namespace Solvotia.Prometheus.BillingCenterModule.Views.References.AddQuotaElectricView
{
    partial class AddQuotaElectricView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.ListView lvQuota;
        private System.Windows.Forms.ComboBox cbService;
        private System.Windows.Forms.ColumnHeader columnHeaderQuantityAndUnit;
        private System.Windows.Forms.ColumnHeader columnHeaderStartDate;
        private System.Windows.Forms.DateTimePicker dtPeriodStartDate;
        private System.Windows.Forms.Label labelQuota;
        private Infrastructure.Components.NumericEdit numQuotaValue;
        private System.Windows.Forms.DateTimePicker dtPeriodEndDate;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSaveQuota;
        private System.Windows.Forms.DateTimePicker dtFilterStart;
        private System.Windows.Forms.DateTimePicker dtFilterEnd;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox cbDateFilterEnable;
        private System.Windows.Forms.Label label3;
        private Infrastructure.UI.AddressPanel addressPanel;
        private System.Windows.Forms.ColumnHeader columnHeaderAddress;
        private System.Windows.Forms.TextBox tbTransactionRegisterId;
        private System.Windows.Forms.ColumnHeader TransactionRegisterId;
        private System.Windows.Forms.Label labelPeriod;
        private System.Windows.Forms.Button btnSetMonth;
        private System.Windows.Forms.Label labelRecalculation;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelFilterService;
        private System.Windows.Forms.Label labelFilterAddress;
        private System.Windows.Forms.GroupBox gbFilters;
        private System.Windows.Forms.ColumnHeader columnHeaderFlatCount;
        private System.Windows.Forms.ColumnHeader columnHeaderRegCount;
        private System.Windows.Forms.Label labelRegPo;
        private System.Windows.Forms.Label labelFlat;
        private Infrastructure.Components.NumericEdit numFlatMax;
        private Infrastructure.Components.NumericEdit numFlatMin;
        private System.Windows.Forms.Label labelFlatPo;
        private System.Windows.Forms.Label labelReg;
        private Infrastructure.Components.NumericEdit numRegMax;
        private Infrastructure.Components.NumericEdit numRegMin;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Label lblIncreasingFactor;
        private Infrastructure.Components.NumericEdit nudIncreasingFactor;
        private System.Windows.Forms.Label lblQuotaHigher;
        private Infrastructure.Components.NumericEdit nudQuotaValueHigher;
        private System.Windows.Forms.ColumnHeader chIncreasingFactor;
        private System.Windows.Forms.ColumnHeader chQuantityHigherAndUnit;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            this.addressPanel = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.cbService = new System.Windows.Forms.ComboBox();
            this.dtFilterEnd = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.dtFilterStart = new System.Windows.Forms.DateTimePicker();
            this.cbDateFilterEnable = new System.Windows.Forms.CheckBox();
            this.lvQuota = new System.Windows.Forms.ListView();
            this.columnHeaderAddress = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStartDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFlatCount = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRegCount = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderQuantityAndUnit = new System.Windows.Forms.ColumnHeader();
            this.chIncreasingFactor = new System.Windows.Forms.ColumnHeader();
            this.chQuantityHigherAndUnit = new System.Windows.Forms.ColumnHeader();
            this.TransactionRegisterId = new System.Windows.Forms.ColumnHeader();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.groupBoxEdit = new System.Windows.Forms.GroupBox();
            this.nudQuotaValueHigher = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
            this.lblQuotaHigher = new System.Windows.Forms.Label();
            this.nudIncreasingFactor = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
            this.lblIncreasingFactor = new System.Windows.Forms.Label();
            this.labelRegPo = new System.Windows.Forms.Label();
            this.labelFlat = new System.Windows.Forms.Label();
            this.numFlatMax = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
            this.numFlatMin = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
            this.labelFlatPo = new System.Windows.Forms.Label();
            this.labelReg = new System.Windows.Forms.Label();
            this.numRegMax = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
            this.numRegMin = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
            this.labelRecalculation = new System.Windows.Forms.Label();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.btnSetMonth = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.dtPeriodEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtPeriodStartDate = new System.Windows.Forms.DateTimePicker();
            this.tbTransactionRegisterId = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveQuota = new System.Windows.Forms.Button();
            this.labelQuota = new System.Windows.Forms.Label();
            this.numQuotaValue = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelFilterService = new System.Windows.Forms.Label();
            this.labelFilterAddress = new System.Windows.Forms.Label();
            this.gbFilters = new System.Windows.Forms.GroupBox();
            this.btHide = new System.Windows.Forms.Button();
            this.groupBoxEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuotaValueHigher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIncreasingFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFlatMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFlatMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuotaValue)).BeginInit();
            this.gbFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // addressPanel
            // 
            this.addressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.addressPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addressPanel.CurrentAddressTop = null;
            this.addressPanel.CurrentHeatRegion = null;
            this.addressPanel.IsDisplayAllAddress = false;
            this.addressPanel.IsDisplayAllFlatAddress = false;
            this.addressPanel.Location = new System.Drawing.Point(73, 15);
            this.addressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.Size = new System.Drawing.Size(882, 22);
            this.addressPanel.TabIndex = 13;
            this.addressPanel.SelectedAddressChanged += new System.EventHandler(this.addressPanel_AddressChanged);
            // 
            // cbService
            // 
            this.cbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbService.DropDownWidth = 400;
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new System.Drawing.Point(73, 44);
            this.cbService.Name = "cbService";
            this.cbService.Size = new System.Drawing.Size(297, 21);
            this.cbService.Sorted = true;
            this.cbService.TabIndex = 10;
            this.cbService.SelectedIndexChanged += new System.EventHandler(this.cbService_SelectedIndexChanged);
            // 
            // dtFilterEnd
            // 
            this.dtFilterEnd.CustomFormat = "MM.yyyy";
            this.dtFilterEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFilterEnd.Location = new System.Drawing.Point(568, 45);
            this.dtFilterEnd.Name = "dtFilterEnd";
            this.dtFilterEnd.Size = new System.Drawing.Size(75, 20);
            this.dtFilterEnd.TabIndex = 17;
            this.dtFilterEnd.ValueChanged += new System.EventHandler(this.dtFilterDate_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(544, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(19, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "по";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(447, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(13, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "с";
            // 
            // dtFilterStart
            // 
            this.dtFilterStart.CustomFormat = "MM.yyyy";
            this.dtFilterStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFilterStart.Location = new System.Drawing.Point(466, 45);
            this.dtFilterStart.Name = "dtFilterStart";
            this.dtFilterStart.Size = new System.Drawing.Size(75, 20);
            this.dtFilterStart.TabIndex = 14;
            this.dtFilterStart.Value = new System.DateTime(2013, 8, 4, 0, 0, 0, 0);
            this.dtFilterStart.ValueChanged += new System.EventHandler(this.dtFilterDate_ValueChanged);
            // 
            // cbDateFilterEnable
            // 
            this.cbDateFilterEnable.AutoSize = true;
            this.cbDateFilterEnable.Checked = true;
            this.cbDateFilterEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDateFilterEnable.Location = new System.Drawing.Point(379, 46);
            this.cbDateFilterEnable.Name = "cbDateFilterEnable";
            this.cbDateFilterEnable.Size = new System.Drawing.Size(64, 17);
            this.cbDateFilterEnable.TabIndex = 15;
            this.cbDateFilterEnable.Text = "по дате";
            this.cbDateFilterEnable.UseVisualStyleBackColor = true;
            this.cbDateFilterEnable.CheckedChanged += new System.EventHandler(this.cbFilterDateEnable_CheckedChanged);
            // 
            // lvQuota
            // 
            this.lvQuota.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvQuota.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvQuota.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAddress,
            this.columnHeaderStartDate,
            this.columnHeaderFlatCount,
            this.columnHeaderRegCount,
            this.columnHeaderQuantityAndUnit,
            this.chIncreasingFactor,
            this.chQuantityHigherAndUnit,
            this.TransactionRegisterId});
            this.lvQuota.FullRowSelect = true;
            this.lvQuota.GridLines = true;
            listViewGroup1.Header = "ListViewGroup";
            listViewGroup1.Name = "listViewGroup1";
            listViewGroup2.Header = "ListViewGroup";
            listViewGroup2.Name = "listViewGroup2";
            this.lvQuota.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.lvQuota.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvQuota.HideSelection = false;
            this.lvQuota.Location = new System.Drawing.Point(3, 107);
            this.lvQuota.MultiSelect = false;
            this.lvQuota.Name = "lvQuota";
            this.lvQuota.Size = new System.Drawing.Size(959, 244);
            this.lvQuota.TabIndex = 9;
            this.lvQuota.UseCompatibleStateImageBehavior = false;
            this.lvQuota.View = System.Windows.Forms.View.Details;
            this.lvQuota.SelectedIndexChanged += new System.EventHandler(this.lvQuota_SelectedIndexChanged);
            this.lvQuota.DoubleClick += new System.EventHandler(this.listViewQuota_DoubleClick);
            // 
            // columnHeaderAddress
            // 
            this.columnHeaderAddress.Text = "Адрес";
            this.columnHeaderAddress.Width = 350;
            // 
            // columnHeaderStartDate
            // 
            this.columnHeaderStartDate.Text = "Период действия";
            this.columnHeaderStartDate.Width = 118;
            // 
            // columnHeaderFlatCount
            // 
            this.columnHeaderFlatCount.Text = "Количество комнат";
            this.columnHeaderFlatCount.Width = 112;
            // 
            // columnHeaderRegCount
            // 
            this.columnHeaderRegCount.Text = "Количество жильцов";
            this.columnHeaderRegCount.Width = 124;
            // 
            // columnHeaderQuantityAndUnit
            // 
            this.columnHeaderQuantityAndUnit.Text = "Норматив";
            this.columnHeaderQuantityAndUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderQuantityAndUnit.Width = 103;
            // 
            // chIncreasingFactor
            // 
            this.chIncreasingFactor.Text = "Повышающий коэффициент";
            this.chIncreasingFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chIncreasingFactor.Width = 155;
            // 
            // chQuantityHigherAndUnit
            // 
            this.chQuantityHigherAndUnit.Text = "Норматив повышенный";
            this.chQuantityHigherAndUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chQuantityHigherAndUnit.Width = 135;
            // 
            // TransactionRegisterId
            // 
            this.TransactionRegisterId.Text = "Перерасчет";
            this.TransactionRegisterId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TransactionRegisterId.Width = 140;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(650, 42);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 7;
            this.buttonRefresh.Text = "Обновить";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.bntFilterRefresh_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(277, 147);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Удалить";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxEdit.Controls.Add(this.nudQuotaValueHigher);
            this.groupBoxEdit.Controls.Add(this.lblQuotaHigher);
            this.groupBoxEdit.Controls.Add(this.nudIncreasingFactor);
            this.groupBoxEdit.Controls.Add(this.lblIncreasingFactor);
            this.groupBoxEdit.Controls.Add(this.labelRegPo);
            this.groupBoxEdit.Controls.Add(this.labelFlat);
            this.groupBoxEdit.Controls.Add(this.numFlatMax);
            this.groupBoxEdit.Controls.Add(this.numFlatMin);
            this.groupBoxEdit.Controls.Add(this.labelFlatPo);
            this.groupBoxEdit.Controls.Add(this.labelReg);
            this.groupBoxEdit.Controls.Add(this.numRegMax);
            this.groupBoxEdit.Controls.Add(this.numRegMin);
            this.groupBoxEdit.Controls.Add(this.labelRecalculation);
            this.groupBoxEdit.Controls.Add(this.labelPeriod);
            this.groupBoxEdit.Controls.Add(this.btnSetMonth);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Controls.Add(this.dtPeriodEndDate);
            this.groupBoxEdit.Controls.Add(this.dtPeriodStartDate);
            this.groupBoxEdit.Controls.Add(this.btnDelete);
            this.groupBoxEdit.Controls.Add(this.tbTransactionRegisterId);
            this.groupBoxEdit.Controls.Add(this.btnCancel);
            this.groupBoxEdit.Controls.Add(this.btnSaveQuota);
            this.groupBoxEdit.Controls.Add(this.labelQuota);
            this.groupBoxEdit.Controls.Add(this.numQuotaValue);
            this.groupBoxEdit.Location = new System.Drawing.Point(3, 357);
            this.groupBoxEdit.Name = "groupBoxEdit";
            this.groupBoxEdit.Size = new System.Drawing.Size(959, 175);
            this.groupBoxEdit.TabIndex = 1;
            this.groupBoxEdit.TabStop = false;
            this.groupBoxEdit.Text = "Редактор";
            // 
            // nudQuotaValueHigher
            // 
            this.nudQuotaValueHigher.DecimalPlaces = 3;
            this.nudQuotaValueHigher.Enabled = false;
            this.nudQuotaValueHigher.Location = new System.Drawing.Point(376, 42);
            this.nudQuotaValueHigher.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudQuotaValueHigher.Name = "nudQuotaValueHigher";
            this.nudQuotaValueHigher.Size = new System.Drawing.Size(106, 20);
            this.nudQuotaValueHigher.TabIndex = 48;
            this.nudQuotaValueHigher.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblQuotaHigher
            // 
            this.lblQuotaHigher.AutoSize = true;
            this.lblQuotaHigher.Location = new System.Drawing.Point(247, 45);
            this.lblQuotaHigher.Name = "lblQuotaHigher";
            this.lblQuotaHigher.Size = new System.Drawing.Size(127, 13);
            this.lblQuotaHigher.TabIndex = 47;
            this.lblQuotaHigher.Text = "Норматив повышенный";
            // 
            // nudIncreasingFactor
            // 
            this.nudIncreasingFactor.DecimalPlaces = 1;
            this.nudIncreasingFactor.Location = new System.Drawing.Point(135, 43);
            this.nudIncreasingFactor.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudIncreasingFactor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudIncreasingFactor.Name = "nudIncreasingFactor";
            this.nudIncreasingFactor.Size = new System.Drawing.Size(106, 20);
            this.nudIncreasingFactor.TabIndex = 46;
            this.nudIncreasingFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudIncreasingFactor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudIncreasingFactor.ValueChanged += new System.EventHandler(this.QuotaControlsValue_Set);
            this.nudIncreasingFactor.Leave += new System.EventHandler(this.QuotaControlsValue_Set);
            // 
            // lblIncreasingFactor
            // 
            this.lblIncreasingFactor.AutoSize = true;
            this.lblIncreasingFactor.Location = new System.Drawing.Point(10, 45);
            this.lblIncreasingFactor.Name = "lblIncreasingFactor";
            this.lblIncreasingFactor.Size = new System.Drawing.Size(118, 13);
            this.lblIncreasingFactor.TabIndex = 45;
            this.lblIncreasingFactor.Text = "Повыш. коэффициент";
            // 
            // labelRegPo
            // 
            this.labelRegPo.AutoSize = true;
            this.labelRegPo.Location = new System.Drawing.Point(247, 98);
            this.labelRegPo.Name = "labelRegPo";
            this.labelRegPo.Size = new System.Drawing.Size(19, 13);
            this.labelRegPo.TabIndex = 44;
            this.labelRegPo.Text = "по";
            // 
            // labelFlat
            // 
            this.labelFlat.AutoSize = true;
            this.labelFlat.Location = new System.Drawing.Point(10, 125);
            this.labelFlat.Name = "labelFlat";
            this.labelFlat.Size = new System.Drawing.Size(119, 13);
            this.labelFlat.TabIndex = 43;
            this.labelFlat.Text = "Количество квартир с";
            // 
            // numFlatMax
            // 
            this.numFlatMax.Location = new System.Drawing.Point(277, 121);
            this.numFlatMax.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numFlatMax.Name = "numFlatMax";
            this.numFlatMax.Size = new System.Drawing.Size(106, 20);
            this.numFlatMax.TabIndex = 42;
            this.numFlatMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numFlatMin
            // 
            this.numFlatMin.Location = new System.Drawing.Point(135, 120);
            this.numFlatMin.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numFlatMin.Name = "numFlatMin";
            this.numFlatMin.Size = new System.Drawing.Size(106, 20);
            this.numFlatMin.TabIndex = 41;
            this.numFlatMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelFlatPo
            // 
            this.labelFlatPo.AutoSize = true;
            this.labelFlatPo.Location = new System.Drawing.Point(247, 125);
            this.labelFlatPo.Name = "labelFlatPo";
            this.labelFlatPo.Size = new System.Drawing.Size(19, 13);
            this.labelFlatPo.TabIndex = 40;
            this.labelFlatPo.Text = "по";
            // 
            // labelReg
            // 
            this.labelReg.AutoSize = true;
            this.labelReg.Location = new System.Drawing.Point(10, 98);
            this.labelReg.Name = "labelReg";
            this.labelReg.Size = new System.Drawing.Size(122, 13);
            this.labelReg.TabIndex = 39;
            this.labelReg.Text = "Количество жильцов с";
            // 
            // numRegMax
            // 
            this.numRegMax.Location = new System.Drawing.Point(277, 93);
            this.numRegMax.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numRegMax.Name = "numRegMax";
            this.numRegMax.Size = new System.Drawing.Size(106, 20);
            this.numRegMax.TabIndex = 38;
            this.numRegMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numRegMin
            // 
            this.numRegMin.Location = new System.Drawing.Point(135, 93);
            this.numRegMin.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numRegMin.Name = "numRegMin";
            this.numRegMin.Size = new System.Drawing.Size(106, 20);
            this.numRegMin.TabIndex = 37;
            this.numRegMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelRecalculation
            // 
            this.labelRecalculation.AutoSize = true;
            this.labelRecalculation.Location = new System.Drawing.Point(247, 20);
            this.labelRecalculation.Name = "labelRecalculation";
            this.labelRecalculation.Size = new System.Drawing.Size(67, 13);
            this.labelRecalculation.TabIndex = 35;
            this.labelRecalculation.Text = "Перерасчет";
            // 
            // labelPeriod
            // 
            this.labelPeriod.AutoSize = true;
            this.labelPeriod.Location = new System.Drawing.Point(64, 72);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Size = new System.Drawing.Size(60, 13);
            this.labelPeriod.TabIndex = 34;
            this.labelPeriod.Text = "Период   с";
            // 
            // btnSetMonth
            // 
            this.btnSetMonth.Location = new System.Drawing.Point(389, 68);
            this.btnSetMonth.Name = "btnSetMonth";
            this.btnSetMonth.Size = new System.Drawing.Size(94, 21);
            this.btnSetMonth.TabIndex = 33;
            this.btnSetMonth.Text = "за Месяц";
            this.btnSetMonth.UseVisualStyleBackColor = true;
            this.btnSetMonth.Click += new System.EventHandler(this.btnSetMonth_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(247, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "по";
            // 
            // dtPeriodEndDate
            // 
            this.dtPeriodEndDate.CustomFormat = "DD.MM.yyyy";
            this.dtPeriodEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPeriodEndDate.Location = new System.Drawing.Point(277, 68);
            this.dtPeriodEndDate.Name = "dtPeriodEndDate";
            this.dtPeriodEndDate.Size = new System.Drawing.Size(106, 20);
            this.dtPeriodEndDate.TabIndex = 2;
            // 
            // dtPeriodStartDate
            // 
            this.dtPeriodStartDate.CustomFormat = "DD.MM.yyyy";
            this.dtPeriodStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPeriodStartDate.Location = new System.Drawing.Point(135, 68);
            this.dtPeriodStartDate.Name = "dtPeriodStartDate";
            this.dtPeriodStartDate.Size = new System.Drawing.Size(106, 20);
            this.dtPeriodStartDate.TabIndex = 3;
            // 
            // tbTransactionRegisterId
            // 
            this.tbTransactionRegisterId.Location = new System.Drawing.Point(376, 17);
            this.tbTransactionRegisterId.Name = "tbTransactionRegisterId";
            this.tbTransactionRegisterId.ReadOnly = true;
            this.tbTransactionRegisterId.Size = new System.Drawing.Size(106, 20);
            this.tbTransactionRegisterId.TabIndex = 30;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(88, 146);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // btnSaveQuota
            // 
            this.btnSaveQuota.Location = new System.Drawing.Point(7, 146);
            this.btnSaveQuota.Name = "btnSaveQuota";
            this.btnSaveQuota.Size = new System.Drawing.Size(75, 23);
            this.btnSaveQuota.TabIndex = 12;
            this.btnSaveQuota.Text = "Сохранить";
            this.btnSaveQuota.UseVisualStyleBackColor = true;
            this.btnSaveQuota.Click += new System.EventHandler(this.btnSaveQuota_Click);
            // 
            // labelQuota
            // 
            this.labelQuota.AutoSize = true;
            this.labelQuota.Location = new System.Drawing.Point(71, 20);
            this.labelQuota.Name = "labelQuota";
            this.labelQuota.Size = new System.Drawing.Size(58, 13);
            this.labelQuota.TabIndex = 11;
            this.labelQuota.Text = "Норматив";
            // 
            // numQuotaValue
            // 
            this.numQuotaValue.DecimalPlaces = 2;
            this.numQuotaValue.Location = new System.Drawing.Point(135, 18);
            this.numQuotaValue.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.numQuotaValue.Name = "numQuotaValue";
            this.numQuotaValue.Size = new System.Drawing.Size(106, 20);
            this.numQuotaValue.TabIndex = 10;
            this.numQuotaValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numQuotaValue.ValueChanged += new System.EventHandler(this.QuotaControlsValue_Set);
            this.numQuotaValue.Leave += new System.EventHandler(this.QuotaControlsValue_Set);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(201, 22);
            this.labelTitle.TabIndex = 15;
            this.labelTitle.Text = "Редактор нормативов";
            // 
            // labelFilterService
            // 
            this.labelFilterService.AutoSize = true;
            this.labelFilterService.Location = new System.Drawing.Point(10, 48);
            this.labelFilterService.Name = "labelFilterService";
            this.labelFilterService.Size = new System.Drawing.Size(43, 13);
            this.labelFilterService.TabIndex = 36;
            this.labelFilterService.Text = "Услуга";
            // 
            // labelFilterAddress
            // 
            this.labelFilterAddress.AutoSize = true;
            this.labelFilterAddress.Location = new System.Drawing.Point(10, 19);
            this.labelFilterAddress.Name = "labelFilterAddress";
            this.labelFilterAddress.Size = new System.Drawing.Size(38, 13);
            this.labelFilterAddress.TabIndex = 37;
            this.labelFilterAddress.Text = "Адрес";
            // 
            // gbFilters
            // 
            this.gbFilters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFilters.Controls.Add(this.btHide);
            this.gbFilters.Controls.Add(this.dtFilterEnd);
            this.gbFilters.Controls.Add(this.label8);
            this.gbFilters.Controls.Add(this.buttonRefresh);
            this.gbFilters.Controls.Add(this.addressPanel);
            this.gbFilters.Controls.Add(this.label9);
            this.gbFilters.Controls.Add(this.cbDateFilterEnable);
            this.gbFilters.Controls.Add(this.dtFilterStart);
            this.gbFilters.Controls.Add(this.labelFilterService);
            this.gbFilters.Controls.Add(this.labelFilterAddress);
            this.gbFilters.Controls.Add(this.cbService);
            this.gbFilters.Location = new System.Drawing.Point(3, 29);
            this.gbFilters.Name = "gbFilters";
            this.gbFilters.Size = new System.Drawing.Size(959, 72);
            this.gbFilters.TabIndex = 38;
            this.gbFilters.TabStop = false;
            this.gbFilters.Text = "Фильтры";
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(731, 42);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(75, 23);
            this.btHide.TabIndex = 38;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // AddQuotaElectricView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbFilters);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBoxEdit);
            this.Controls.Add(this.lvQuota);
            this.Name = "AddQuotaElectricView";
            this.Size = new System.Drawing.Size(965, 535);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuotaValueHigher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIncreasingFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFlatMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFlatMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuotaValue)).EndInit();
            this.gbFilters.ResumeLayout(false);
            this.gbFilters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
