namespace Solvotia.Prometheus.BillingCenterModule.Views.References.AddQuotaView
{
    partial class AddQuotaView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            this.cbService = new Solvotia.Prometheus.Infrastructure.Components.TextSearchCombobox.TextSearchCombobox(this.components);
            this.dtFilterEnd = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.dtFilterStart = new System.Windows.Forms.DateTimePicker();
            this.cbDateFilterEnable = new System.Windows.Forms.CheckBox();
            this.lvQuota = new System.Windows.Forms.ListView();
            this.chStartDate = new System.Windows.Forms.ColumnHeader();
            this.chQuantityAndUnit = new System.Windows.Forms.ColumnHeader();
            this.chIncreasingFactor = new System.Windows.Forms.ColumnHeader();
            this.chQuantityHigherAndUnit = new System.Windows.Forms.ColumnHeader();
            this.chQuotaType = new System.Windows.Forms.ColumnHeader();
            this.chQuontatyFloors = new System.Windows.Forms.ColumnHeader();
            this.chHeatRegion = new System.Windows.Forms.ColumnHeader();
            this.chAddress = new System.Windows.Forms.ColumnHeader();
            this.chTransactionRegisterId = new System.Windows.Forms.ColumnHeader();
            this.chMaterialType = new System.Windows.Forms.ColumnHeader();
            this.chNote = new System.Windows.Forms.ColumnHeader();
            this.chQuantity4heatAlt = new System.Windows.Forms.ColumnHeader();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.groupBoxEdit = new System.Windows.Forms.GroupBox();
            this.labelQuotaValueOdn4openHeat = new System.Windows.Forms.Label();
            this.nudQuotaValue4HeatWaterOdn = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.labelHeatRegions = new System.Windows.Forms.Label();
            this.cbHeatRegions = new System.Windows.Forms.ComboBox();
            this.labelQuotaValueAlt = new System.Windows.Forms.Label();
            this.nudQuotaValueAlt = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.nudIncreasingFactor = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.lblIncreasingFactor = new System.Windows.Forms.Label();
            this.labelQuotaValueJuridical = new System.Windows.Forms.Label();
            this.nudQuotaValueJuridical = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.nudQuotaValueHigher = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.gbOnlyForService1 = new System.Windows.Forms.GroupBox();
            this.cbMaterialType = new System.Windows.Forms.ComboBox();
            this.labelMaterialType = new System.Windows.Forms.Label();
            this.labelQuantityFloors = new System.Windows.Forms.Label();
            this.numQuantityFloors = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.labelRec4HeatQuotatype3 = new System.Windows.Forms.Label();
            this.btnRec4HeatQuotatype3 = new System.Windows.Forms.Button();
            this.btnRec4HeatQuotatype3Delete = new System.Windows.Forms.Button();
            this.labelQuotaHigher = new System.Windows.Forms.Label();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.lbNote = new System.Windows.Forms.Label();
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
            this.nudQuotaValue = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.cbQuotaType = new System.Windows.Forms.ComboBox();
            this.labelQuotaType = new System.Windows.Forms.Label();
            this.labelStatistica = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelFilterService = new System.Windows.Forms.Label();
            this.labelFilterAddress = new System.Windows.Forms.Label();
            this.gbFilters = new System.Windows.Forms.GroupBox();
            this.btHide = new System.Windows.Forms.Button();
            this.cbHideEmpty = new System.Windows.Forms.CheckBox();
            this.addressPanel = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbUtilityFilter = new System.Windows.Forms.TextBox();
            this.btnUtilityFilterClear = new System.Windows.Forms.Button();
            this.btnFilterUtility = new System.Windows.Forms.Button();
            this.AddQuotaViewToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuotaValue4HeatWaterOdn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuotaValueAlt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIncreasingFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuotaValueJuridical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuotaValueHigher)).BeginInit();
            this.gbOnlyForService1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantityFloors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuotaValue)).BeginInit();
            this.gbFilters.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbService
            // 
            this.cbService.DropDownWidth = 400;
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new System.Drawing.Point(73, 44);
            this.cbService.Name = "cbService";
            this.cbService.Size = new System.Drawing.Size(297, 21);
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
            this.chStartDate,
            this.chQuantityAndUnit,
            this.chIncreasingFactor,
            this.chQuantityHigherAndUnit,
            this.chQuotaType,
            this.chQuontatyFloors,
            this.chHeatRegion,
            this.chAddress,
            this.chTransactionRegisterId,
            this.chMaterialType,
            this.chNote,
            this.chQuantity4heatAlt});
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
            this.lvQuota.Location = new System.Drawing.Point(3, 150);
            this.lvQuota.MultiSelect = false;
            this.lvQuota.Name = "lvQuota";
            this.lvQuota.Size = new System.Drawing.Size(965, 206);
            this.lvQuota.TabIndex = 9;
            this.lvQuota.UseCompatibleStateImageBehavior = false;
            this.lvQuota.View = System.Windows.Forms.View.Details;
            this.lvQuota.SelectedIndexChanged += new System.EventHandler(this.lvQuota_SelectedIndexChanged);
            // 
            // chStartDate
            // 
            this.chStartDate.Text = "Период действия";
            this.chStartDate.Width = 130;
            // 
            // chQuantityAndUnit
            // 
            this.chQuantityAndUnit.Text = "Норматив";
            this.chQuantityAndUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chQuantityAndUnit.Width = 134;
            // 
            // chIncreasingFactor
            // 
            this.chIncreasingFactor.Text = "Пов. коэф.";
            this.chIncreasingFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chIncreasingFactor.Width = 84;
            // 
            // chQuantityHigherAndUnit
            // 
            this.chQuantityHigherAndUnit.Text = "Норматив повышенный";
            this.chQuantityHigherAndUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chQuantityHigherAndUnit.Width = 135;
            // 
            // chQuotaType
            // 
            this.chQuotaType.Text = "Тип";
            this.chQuotaType.Width = 180;
            // 
            // chQuontatyFloors
            // 
            this.chQuontatyFloors.Text = "Этажность";
            this.chQuontatyFloors.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chQuontatyFloors.Width = 50;
            // 
            // chHeatRegion
            // 
            this.chHeatRegion.Text = "ТР";
            // 
            // chAddress
            // 
            this.chAddress.Text = "Адрес";
            this.chAddress.Width = 350;
            // 
            // chTransactionRegisterId
            // 
            this.chTransactionRegisterId.Text = "Перерасчет";
            this.chTransactionRegisterId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chTransactionRegisterId.Width = 140;
            // 
            // chMaterialType
            // 
            this.chMaterialType.Text = "Материал";
            this.chMaterialType.Width = 120;
            // 
            // chNote
            // 
            this.chNote.Text = "Комментарий";
            this.chNote.Width = 300;
            // 
            // chQuantity4heatAlt
            // 
            this.chQuantity4heatAlt.Text = "по отоплению для альтернативщика";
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
            this.btnDelete.Location = new System.Drawing.Point(309, 166);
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
            this.groupBoxEdit.Controls.Add(this.labelQuotaValueOdn4openHeat);
            this.groupBoxEdit.Controls.Add(this.nudQuotaValue4HeatWaterOdn);
            this.groupBoxEdit.Controls.Add(this.labelHeatRegions);
            this.groupBoxEdit.Controls.Add(this.cbHeatRegions);
            this.groupBoxEdit.Controls.Add(this.labelQuotaValueAlt);
            this.groupBoxEdit.Controls.Add(this.nudQuotaValueAlt);
            this.groupBoxEdit.Controls.Add(this.nudIncreasingFactor);
            this.groupBoxEdit.Controls.Add(this.lblIncreasingFactor);
            this.groupBoxEdit.Controls.Add(this.labelQuotaValueJuridical);
            this.groupBoxEdit.Controls.Add(this.nudQuotaValueJuridical);
            this.groupBoxEdit.Controls.Add(this.nudQuotaValueHigher);
            this.groupBoxEdit.Controls.Add(this.gbOnlyForService1);
            this.groupBoxEdit.Controls.Add(this.labelQuotaHigher);
            this.groupBoxEdit.Controls.Add(this.tbNote);
            this.groupBoxEdit.Controls.Add(this.lbNote);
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
            this.groupBoxEdit.Controls.Add(this.nudQuotaValue);
            this.groupBoxEdit.Controls.Add(this.cbQuotaType);
            this.groupBoxEdit.Controls.Add(this.labelQuotaType);
            this.groupBoxEdit.Location = new System.Drawing.Point(3, 362);
            this.groupBoxEdit.Name = "groupBoxEdit";
            this.groupBoxEdit.Size = new System.Drawing.Size(965, 196);
            this.groupBoxEdit.TabIndex = 1;
            this.groupBoxEdit.TabStop = false;
            this.groupBoxEdit.Text = "Редактор";
            // 
            // labelQuotaValueOdn4openHeat
            // 
            this.labelQuotaValueOdn4openHeat.AutoSize = true;
            this.labelQuotaValueOdn4openHeat.Location = new System.Drawing.Point(104, 120);
            this.labelQuotaValueOdn4openHeat.Name = "labelQuotaValueOdn4openHeat";
            this.labelQuotaValueOdn4openHeat.Size = new System.Drawing.Size(307, 13);
            this.labelQuotaValueOdn4openHeat.TabIndex = 85;
            this.labelQuotaValueOdn4openHeat.Text = "Для ОДН (только в откр. системе участвует в начислении)";
            this.labelQuotaValueOdn4openHeat.Visible = false;
            // 
            // nudQuotaValue4HeatWaterOdn
            // 
            this.nudQuotaValue4HeatWaterOdn.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudQuotaValue4HeatWaterOdn.DecimalPlaces = 8;
            this.nudQuotaValue4HeatWaterOdn.ForeColor = System.Drawing.Color.Black;
            this.nudQuotaValue4HeatWaterOdn.Location = new System.Drawing.Point(417, 116);
            this.nudQuotaValue4HeatWaterOdn.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudQuotaValue4HeatWaterOdn.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudQuotaValue4HeatWaterOdn.Name = "nudQuotaValue4HeatWaterOdn";
            this.nudQuotaValue4HeatWaterOdn.Size = new System.Drawing.Size(106, 20);
            this.nudQuotaValue4HeatWaterOdn.TabIndex = 84;
            this.nudQuotaValue4HeatWaterOdn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AddQuotaViewToolTip.SetToolTip(this.nudQuotaValue4HeatWaterOdn, "При расчете юр. лиц значение норматива берется\r\nисключительно из данного поля с коэффициентом\r\nвсегда равным 1 (независимо от значения поля\r\n\"Повыш. коэффициент\")");
            this.nudQuotaValue4HeatWaterOdn.Value = new decimal(new int[] {
            0,
            0,
            0,
            524288});
            this.nudQuotaValue4HeatWaterOdn.Visible = false;
            // 
            // labelHeatRegions
            // 
            this.labelHeatRegions.AutoSize = true;
            this.labelHeatRegions.Location = new System.Drawing.Point(213, 47);
            this.labelHeatRegions.Name = "labelHeatRegions";
            this.labelHeatRegions.Size = new System.Drawing.Size(89, 13);
            this.labelHeatRegions.TabIndex = 82;
            this.labelHeatRegions.Text = "Тепловой район";
            // 
            // cbHeatRegions
            // 
            this.cbHeatRegions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatRegions.FormattingEnabled = true;
            this.cbHeatRegions.Location = new System.Drawing.Point(309, 44);
            this.cbHeatRegions.Name = "cbHeatRegions";
            this.cbHeatRegions.Size = new System.Drawing.Size(241, 21);
            this.cbHeatRegions.TabIndex = 83;
            this.cbHeatRegions.SelectedIndexChanged += new System.EventHandler(this.cbHeatRegions_SelectedIndexChanged);
            // 
            // labelQuotaValueAlt
            // 
            this.labelQuotaValueAlt.AutoSize = true;
            this.labelQuotaValueAlt.Location = new System.Drawing.Point(1, 45);
            this.labelQuotaValueAlt.Name = "labelQuotaValueAlt";
            this.labelQuotaValueAlt.Size = new System.Drawing.Size(88, 13);
            this.labelQuotaValueAlt.TabIndex = 81;
            this.labelQuotaValueAlt.Text = "Норматив Альт.";
            // 
            // nudQuotaValueAlt
            // 
            this.nudQuotaValueAlt.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudQuotaValueAlt.DecimalPlaces = 8;
            this.nudQuotaValueAlt.ForeColor = System.Drawing.Color.Black;
            this.nudQuotaValueAlt.Location = new System.Drawing.Point(100, 43);
            this.nudQuotaValueAlt.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudQuotaValueAlt.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudQuotaValueAlt.Name = "nudQuotaValueAlt";
            this.nudQuotaValueAlt.Size = new System.Drawing.Size(106, 20);
            this.nudQuotaValueAlt.TabIndex = 80;
            this.nudQuotaValueAlt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudQuotaValueAlt.Value = new decimal(new int[] {
            0,
            0,
            0,
            524288});
            // 
            // nudIncreasingFactor
            // 
            this.nudIncreasingFactor.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudIncreasingFactor.DecimalPlaces = 1;
            this.nudIncreasingFactor.ForeColor = System.Drawing.Color.Black;
            this.nudIncreasingFactor.Location = new System.Drawing.Point(135, 92);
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
            this.nudIncreasingFactor.Size = new System.Drawing.Size(71, 20);
            this.nudIncreasingFactor.TabIndex = 76;
            this.nudIncreasingFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudIncreasingFactor.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.nudIncreasingFactor.ValueChanged += new System.EventHandler(this.QuotaControlsValue_Set);
            this.nudIncreasingFactor.Leave += new System.EventHandler(this.QuotaControlsValue_Set);
            // 
            // lblIncreasingFactor
            // 
            this.lblIncreasingFactor.AutoSize = true;
            this.lblIncreasingFactor.Location = new System.Drawing.Point(3, 95);
            this.lblIncreasingFactor.Name = "lblIncreasingFactor";
            this.lblIncreasingFactor.Size = new System.Drawing.Size(118, 13);
            this.lblIncreasingFactor.TabIndex = 75;
            this.lblIncreasingFactor.Text = "Повыш. коэффициент";
            // 
            // labelQuotaValueJuridical
            // 
            this.labelQuotaValueJuridical.AutoSize = true;
            this.labelQuotaValueJuridical.Location = new System.Drawing.Point(1, 68);
            this.labelQuotaValueJuridical.Name = "labelQuotaValueJuridical";
            this.labelQuotaValueJuridical.Size = new System.Drawing.Size(72, 13);
            this.labelQuotaValueJuridical.TabIndex = 74;
            this.labelQuotaValueJuridical.Text = "Для Юр. Лиц";
            // 
            // nudQuotaValueJuridical
            // 
            this.nudQuotaValueJuridical.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudQuotaValueJuridical.DecimalPlaces = 8;
            this.nudQuotaValueJuridical.ForeColor = System.Drawing.Color.Black;
            this.nudQuotaValueJuridical.Location = new System.Drawing.Point(100, 66);
            this.nudQuotaValueJuridical.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudQuotaValueJuridical.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudQuotaValueJuridical.Name = "nudQuotaValueJuridical";
            this.nudQuotaValueJuridical.Size = new System.Drawing.Size(106, 20);
            this.nudQuotaValueJuridical.TabIndex = 73;
            this.nudQuotaValueJuridical.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AddQuotaViewToolTip.SetToolTip(this.nudQuotaValueJuridical, "При расчете юр. лиц значение норматива берется\r\nисключительно из данного поля с коэффициентом\r\nвсегда равным 1 (независимо от значения поля\r\n\"Повыш. коэффициент\")");
            this.nudQuotaValueJuridical.Value = new decimal(new int[] {
            0,
            0,
            0,
            524288});
            // 
            // nudQuotaValueHigher
            // 
            this.nudQuotaValueHigher.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudQuotaValueHigher.DecimalPlaces = 9;
            this.nudQuotaValueHigher.Enabled = false;
            this.nudQuotaValueHigher.ForeColor = System.Drawing.Color.Black;
            this.nudQuotaValueHigher.Location = new System.Drawing.Point(417, 92);
            this.nudQuotaValueHigher.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudQuotaValueHigher.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudQuotaValueHigher.Name = "nudQuotaValueHigher";
            this.nudQuotaValueHigher.Size = new System.Drawing.Size(107, 20);
            this.nudQuotaValueHigher.TabIndex = 38;
            this.nudQuotaValueHigher.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudQuotaValueHigher.Value = new decimal(new int[] {
            0,
            0,
            0,
            589824});
            // 
            // gbOnlyForService1
            // 
            this.gbOnlyForService1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOnlyForService1.Controls.Add(this.cbMaterialType);
            this.gbOnlyForService1.Controls.Add(this.labelMaterialType);
            this.gbOnlyForService1.Controls.Add(this.labelQuantityFloors);
            this.gbOnlyForService1.Controls.Add(this.numQuantityFloors);
            this.gbOnlyForService1.Controls.Add(this.labelRec4HeatQuotatype3);
            this.gbOnlyForService1.Controls.Add(this.btnRec4HeatQuotatype3);
            this.gbOnlyForService1.Controls.Add(this.btnRec4HeatQuotatype3Delete);
            this.gbOnlyForService1.Location = new System.Drawing.Point(561, 17);
            this.gbOnlyForService1.Name = "gbOnlyForService1";
            this.gbOnlyForService1.Size = new System.Drawing.Size(368, 172);
            this.gbOnlyForService1.TabIndex = 72;
            this.gbOnlyForService1.TabStop = false;
            this.gbOnlyForService1.Text = "Только для отопления";
            // 
            // cbMaterialType
            // 
            this.cbMaterialType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaterialType.FormattingEnabled = true;
            this.cbMaterialType.Location = new System.Drawing.Point(114, 42);
            this.cbMaterialType.Name = "cbMaterialType";
            this.cbMaterialType.Size = new System.Drawing.Size(239, 21);
            this.cbMaterialType.TabIndex = 70;
            // 
            // labelMaterialType
            // 
            this.labelMaterialType.AutoSize = true;
            this.labelMaterialType.Location = new System.Drawing.Point(1, 44);
            this.labelMaterialType.Name = "labelMaterialType";
            this.labelMaterialType.Size = new System.Drawing.Size(112, 13);
            this.labelMaterialType.TabIndex = 71;
            this.labelMaterialType.Text = "Материал стен дома";
            // 
            // labelQuantityFloors
            // 
            this.labelQuantityFloors.AutoSize = true;
            this.labelQuantityFloors.Location = new System.Drawing.Point(1, 20);
            this.labelQuantityFloors.Name = "labelQuantityFloors";
            this.labelQuantityFloors.Size = new System.Drawing.Size(106, 13);
            this.labelQuantityFloors.TabIndex = 51;
            this.labelQuantityFloors.Text = "Количество этажей";
            // 
            // numQuantityFloors
            // 
            this.numQuantityFloors.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numQuantityFloors.ForeColor = System.Drawing.Color.Black;
            this.numQuantityFloors.Location = new System.Drawing.Point(114, 18);
            this.numQuantityFloors.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numQuantityFloors.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numQuantityFloors.Name = "numQuantityFloors";
            this.numQuantityFloors.Size = new System.Drawing.Size(65, 20);
            this.numQuantityFloors.TabIndex = 50;
            this.numQuantityFloors.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numQuantityFloors.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // labelRec4HeatQuotatype3
            // 
            this.labelRec4HeatQuotatype3.AutoSize = true;
            this.labelRec4HeatQuotatype3.ForeColor = System.Drawing.Color.DarkRed;
            this.labelRec4HeatQuotatype3.Location = new System.Drawing.Point(4, 68);
            this.labelRec4HeatQuotatype3.Name = "labelRec4HeatQuotatype3";
            this.labelRec4HeatQuotatype3.Size = new System.Drawing.Size(257, 26);
            this.labelRec4HeatQuotatype3.TabIndex = 78;
            this.labelRec4HeatQuotatype3.Text = "Внимание перерасчеты создаются по всему ТР, \r\nдля каждого дома и месяца отдельно";
            this.labelRec4HeatQuotatype3.Visible = false;
            // 
            // btnRec4HeatQuotatype3
            // 
            this.btnRec4HeatQuotatype3.Location = new System.Drawing.Point(8, 100);
            this.btnRec4HeatQuotatype3.Name = "btnRec4HeatQuotatype3";
            this.btnRec4HeatQuotatype3.Size = new System.Drawing.Size(345, 34);
            this.btnRec4HeatQuotatype3.TabIndex = 77;
            this.btnRec4HeatQuotatype3.Text = "Создать перерасчеты по среднегодовому 12 мес нормативу\r\n";
            this.btnRec4HeatQuotatype3.UseVisualStyleBackColor = true;
            this.btnRec4HeatQuotatype3.Visible = false;
            this.btnRec4HeatQuotatype3.Click += new System.EventHandler(this.btnRec4HeatQuotatype3_Click);
            // 
            // btnRec4HeatQuotatype3Delete
            // 
            this.btnRec4HeatQuotatype3Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRec4HeatQuotatype3Delete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnRec4HeatQuotatype3Delete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRec4HeatQuotatype3Delete.Location = new System.Drawing.Point(8, 137);
            this.btnRec4HeatQuotatype3Delete.Name = "btnRec4HeatQuotatype3Delete";
            this.btnRec4HeatQuotatype3Delete.Size = new System.Drawing.Size(345, 29);
            this.btnRec4HeatQuotatype3Delete.TabIndex = 79;
            this.btnRec4HeatQuotatype3Delete.Text = "Удалить перерасчеты по 12 мес нормативу по отоплению\r\n";
            this.btnRec4HeatQuotatype3Delete.UseVisualStyleBackColor = true;
            this.btnRec4HeatQuotatype3Delete.Visible = false;
            this.btnRec4HeatQuotatype3Delete.Click += new System.EventHandler(this.btnRec4HeatQuotatype3Delete_Click);
            // 
            // labelQuotaHigher
            // 
            this.labelQuotaHigher.AutoSize = true;
            this.labelQuotaHigher.Location = new System.Drawing.Point(215, 95);
            this.labelQuotaHigher.Name = "labelQuotaHigher";
            this.labelQuotaHigher.Size = new System.Drawing.Size(127, 13);
            this.labelQuotaHigher.TabIndex = 39;
            this.labelQuotaHigher.Text = "Норматив повышенный";
            // 
            // tbNote
            // 
            this.tbNote.Location = new System.Drawing.Point(100, 142);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(450, 20);
            this.tbNote.TabIndex = 37;
            // 
            // lbNote
            // 
            this.lbNote.AutoSize = true;
            this.lbNote.Location = new System.Drawing.Point(1, 144);
            this.lbNote.Name = "lbNote";
            this.lbNote.Size = new System.Drawing.Size(77, 13);
            this.lbNote.TabIndex = 36;
            this.lbNote.Text = "Комментарий";
            // 
            // labelRecalculation
            // 
            this.labelRecalculation.AutoSize = true;
            this.labelRecalculation.Location = new System.Drawing.Point(1, 172);
            this.labelRecalculation.Name = "labelRecalculation";
            this.labelRecalculation.Size = new System.Drawing.Size(67, 13);
            this.labelRecalculation.TabIndex = 35;
            this.labelRecalculation.Text = "Перерасчет";
            // 
            // labelPeriod
            // 
            this.labelPeriod.AutoSize = true;
            this.labelPeriod.Location = new System.Drawing.Point(215, 23);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Size = new System.Drawing.Size(60, 13);
            this.labelPeriod.TabIndex = 34;
            this.labelPeriod.Text = "Период   с";
            // 
            // btnSetMonth
            // 
            this.btnSetMonth.Location = new System.Drawing.Point(476, 18);
            this.btnSetMonth.Name = "btnSetMonth";
            this.btnSetMonth.Size = new System.Drawing.Size(75, 21);
            this.btnSetMonth.TabIndex = 33;
            this.btnSetMonth.Text = "за Месяц";
            this.btnSetMonth.UseVisualStyleBackColor = true;
            this.btnSetMonth.Click += new System.EventHandler(this.btnSetMonth_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(364, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "по";
            // 
            // dtPeriodEndDate
            // 
            this.dtPeriodEndDate.CustomFormat = "DD.MM.yyyy";
            this.dtPeriodEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPeriodEndDate.Location = new System.Drawing.Point(387, 19);
            this.dtPeriodEndDate.Name = "dtPeriodEndDate";
            this.dtPeriodEndDate.Size = new System.Drawing.Size(82, 20);
            this.dtPeriodEndDate.TabIndex = 2;
            // 
            // dtPeriodStartDate
            // 
            this.dtPeriodStartDate.CustomFormat = "DD.MM.yyyy";
            this.dtPeriodStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPeriodStartDate.Location = new System.Drawing.Point(281, 19);
            this.dtPeriodStartDate.Name = "dtPeriodStartDate";
            this.dtPeriodStartDate.Size = new System.Drawing.Size(79, 20);
            this.dtPeriodStartDate.TabIndex = 3;
            // 
            // tbTransactionRegisterId
            // 
            this.tbTransactionRegisterId.Location = new System.Drawing.Point(100, 168);
            this.tbTransactionRegisterId.Name = "tbTransactionRegisterId";
            this.tbTransactionRegisterId.ReadOnly = true;
            this.tbTransactionRegisterId.Size = new System.Drawing.Size(104, 20);
            this.tbTransactionRegisterId.TabIndex = 30;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(395, 166);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // btnSaveQuota
            // 
            this.btnSaveQuota.Location = new System.Drawing.Point(476, 166);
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
            this.labelQuota.Location = new System.Drawing.Point(1, 19);
            this.labelQuota.Name = "labelQuota";
            this.labelQuota.Size = new System.Drawing.Size(58, 13);
            this.labelQuota.TabIndex = 11;
            this.labelQuota.Text = "Норматив";
            // 
            // nudQuotaValue
            // 
            this.nudQuotaValue.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudQuotaValue.DecimalPlaces = 8;
            this.nudQuotaValue.ForeColor = System.Drawing.Color.Black;
            this.nudQuotaValue.Location = new System.Drawing.Point(100, 17);
            this.nudQuotaValue.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudQuotaValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudQuotaValue.Name = "nudQuotaValue";
            this.nudQuotaValue.Size = new System.Drawing.Size(106, 20);
            this.nudQuotaValue.TabIndex = 10;
            this.nudQuotaValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudQuotaValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            524288});
            this.nudQuotaValue.ValueChanged += new System.EventHandler(this.QuotaControlsValue_Set);
            this.nudQuotaValue.Leave += new System.EventHandler(this.QuotaControlsValue_Set);
            // 
            // cbQuotaType
            // 
            this.cbQuotaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQuotaType.FormattingEnabled = true;
            this.cbQuotaType.Location = new System.Drawing.Point(309, 68);
            this.cbQuotaType.Name = "cbQuotaType";
            this.cbQuotaType.Size = new System.Drawing.Size(241, 21);
            this.cbQuotaType.TabIndex = 3;
            // 
            // labelQuotaType
            // 
            this.labelQuotaType.AutoSize = true;
            this.labelQuotaType.Location = new System.Drawing.Point(213, 71);
            this.labelQuotaType.Name = "labelQuotaType";
            this.labelQuotaType.Size = new System.Drawing.Size(84, 13);
            this.labelQuotaType.TabIndex = 2;
            this.labelQuotaType.Text = "Тип норматива";
            // 
            // labelStatistica
            // 
            this.labelStatistica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelStatistica.AutoSize = true;
            this.labelStatistica.Location = new System.Drawing.Point(628, 19);
            this.labelStatistica.Name = "labelStatistica";
            this.labelStatistica.Size = new System.Drawing.Size(68, 13);
            this.labelStatistica.TabIndex = 39;
            this.labelStatistica.Text = "Статистика:";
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
            this.gbFilters.Controls.Add(this.cbHideEmpty);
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
            this.gbFilters.Size = new System.Drawing.Size(965, 72);
            this.gbFilters.TabIndex = 38;
            this.gbFilters.TabStop = false;
            this.gbFilters.Text = "Фильтры";
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(731, 42);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(75, 23);
            this.btHide.TabIndex = 39;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // cbHideEmpty
            // 
            this.cbHideEmpty.AutoSize = true;
            this.cbHideEmpty.Checked = true;
            this.cbHideEmpty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHideEmpty.Location = new System.Drawing.Point(818, 47);
            this.cbHideEmpty.Name = "cbHideEmpty";
            this.cbHideEmpty.Size = new System.Drawing.Size(132, 17);
            this.cbHideEmpty.TabIndex = 38;
            this.cbHideEmpty.Text = "скрыть пустые бл-ва";
            this.cbHideEmpty.UseVisualStyleBackColor = true;
            this.cbHideEmpty.CheckedChanged += new System.EventHandler(this.dtFilterDate_ValueChanged);
            // 
            // addressPanel
            // 
            this.addressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addressPanel.CurrentAddressTop = null;
            this.addressPanel.CurrentHeatRegion = null;
            this.addressPanel.IsDisplayAllAddress = false;
            this.addressPanel.IsDisplayAllFlatAddress = false;
            this.addressPanel.Location = new System.Drawing.Point(73, 15);
            this.addressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.Size = new System.Drawing.Size(877, 22);
            this.addressPanel.TabIndex = 13;
            this.addressPanel.SelectedAddressChanged += new System.EventHandler(this.addressPanel_AddressChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.tbUtilityFilter);
            this.groupBox1.Controls.Add(this.btnUtilityFilterClear);
            this.groupBox1.Controls.Add(this.labelStatistica);
            this.groupBox1.Controls.Add(this.btnFilterUtility);
            this.groupBox1.Location = new System.Drawing.Point(3, 102);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(965, 42);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Фильтр по названию благоустройства";
            // 
            // tbUtilityFilter
            // 
            this.tbUtilityFilter.Location = new System.Drawing.Point(7, 16);
            this.tbUtilityFilter.Name = "tbUtilityFilter";
            this.tbUtilityFilter.Size = new System.Drawing.Size(450, 20);
            this.tbUtilityFilter.TabIndex = 48;
            this.tbUtilityFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbUtilityFilter_KeyDown);
            this.tbUtilityFilter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbUtilityFilter_KeyUp);
            // 
            // btnUtilityFilterClear
            // 
            this.btnUtilityFilterClear.Location = new System.Drawing.Point(547, 13);
            this.btnUtilityFilterClear.Name = "btnUtilityFilterClear";
            this.btnUtilityFilterClear.Size = new System.Drawing.Size(75, 23);
            this.btnUtilityFilterClear.TabIndex = 47;
            this.btnUtilityFilterClear.Text = "Сбросить";
            this.btnUtilityFilterClear.UseVisualStyleBackColor = true;
            this.btnUtilityFilterClear.Click += new System.EventHandler(this.btnUtilityFilterClear_Click);
            // 
            // btnFilterUtility
            // 
            this.btnFilterUtility.Location = new System.Drawing.Point(463, 13);
            this.btnFilterUtility.Name = "btnFilterUtility";
            this.btnFilterUtility.Size = new System.Drawing.Size(75, 23);
            this.btnFilterUtility.TabIndex = 45;
            this.btnFilterUtility.Text = "Обновить";
            this.btnFilterUtility.UseVisualStyleBackColor = true;
            this.btnFilterUtility.Click += new System.EventHandler(this.btnFilterUtility_Click);
            // 
            // AddQuotaViewToolTip
            // 
            this.AddQuotaViewToolTip.AutoPopDelay = 3000;
            this.AddQuotaViewToolTip.InitialDelay = 300;
            this.AddQuotaViewToolTip.IsBalloon = true;
            this.AddQuotaViewToolTip.ReshowDelay = 3000;
            this.AddQuotaViewToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // AddQuotaView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbFilters);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBoxEdit);
            this.Controls.Add(this.lvQuota);
            this.Name = "AddQuotaView";
            this.Size = new System.Drawing.Size(971, 559);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuotaValue4HeatWaterOdn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuotaValueAlt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIncreasingFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuotaValueJuridical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuotaValueHigher)).EndInit();
            this.gbOnlyForService1.ResumeLayout(false);
            this.gbOnlyForService1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantityFloors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuotaValue)).EndInit();
            this.gbFilters.ResumeLayout(false);
            this.gbFilters.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Label labelQuotaType;
        private System.Windows.Forms.ListView lvQuota;
        private System.Windows.Forms.ColumnHeader chQuotaType;
        private Solvotia.Prometheus.Infrastructure.Components.TextSearchCombobox.TextSearchCombobox cbService;
        private System.Windows.Forms.ColumnHeader chQuantityAndUnit;
        private System.Windows.Forms.ColumnHeader chStartDate;
        private System.Windows.Forms.DateTimePicker dtPeriodStartDate;
        private System.Windows.Forms.ComboBox cbQuotaType;
        private System.Windows.Forms.Label labelQuota;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudQuotaValue;
        private System.Windows.Forms.DateTimePicker dtPeriodEndDate;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSaveQuota;
        private System.Windows.Forms.DateTimePicker dtFilterStart;
        private System.Windows.Forms.DateTimePicker dtFilterEnd;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox cbDateFilterEnable;
        private System.Windows.Forms.Label label3;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel;
        private System.Windows.Forms.ColumnHeader chAddress;
        private System.Windows.Forms.TextBox tbTransactionRegisterId;
        private System.Windows.Forms.ColumnHeader chTransactionRegisterId;
        private System.Windows.Forms.Label labelPeriod;
        private System.Windows.Forms.Button btnSetMonth;
        private System.Windows.Forms.Label labelRecalculation;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelFilterService;
        private System.Windows.Forms.Label labelFilterAddress;
        private System.Windows.Forms.GroupBox gbFilters;
        private System.Windows.Forms.Label labelStatistica;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnFilterUtility;
        private System.Windows.Forms.Button btnUtilityFilterClear;
        private System.Windows.Forms.CheckBox cbHideEmpty;
        private System.Windows.Forms.Label lbNote;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.ColumnHeader chNote;
        private System.Windows.Forms.ColumnHeader chQuontatyFloors;
        private System.Windows.Forms.Label labelQuotaHigher;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudQuotaValueHigher;
        private System.Windows.Forms.Label labelQuantityFloors;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numQuantityFloors;
        private System.Windows.Forms.Label labelMaterialType;
        private System.Windows.Forms.ComboBox cbMaterialType;
        private System.Windows.Forms.ColumnHeader chMaterialType;
        private System.Windows.Forms.GroupBox gbOnlyForService1;
        private System.Windows.Forms.Label labelQuotaValueJuridical;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudQuotaValueJuridical;
        private System.Windows.Forms.Button btHide;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudIncreasingFactor;
        private System.Windows.Forms.Label lblIncreasingFactor;
        private System.Windows.Forms.ColumnHeader chIncreasingFactor;
        private System.Windows.Forms.ColumnHeader chQuantityHigherAndUnit;
        private System.Windows.Forms.ToolTip AddQuotaViewToolTip;
        private System.Windows.Forms.Button btnRec4HeatQuotatype3;
        private System.Windows.Forms.Label labelRec4HeatQuotatype3;
        private System.Windows.Forms.Button btnRec4HeatQuotatype3Delete;
        private System.Windows.Forms.Label labelQuotaValueAlt;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudQuotaValueAlt;
        private System.Windows.Forms.ColumnHeader chQuantity4heatAlt;
        private System.Windows.Forms.Label labelHeatRegions;
        private System.Windows.Forms.ComboBox cbHeatRegions;
        private System.Windows.Forms.ColumnHeader chHeatRegion;
        private System.Windows.Forms.Label labelQuotaValueOdn4openHeat;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudQuotaValue4HeatWaterOdn;
        private System.Windows.Forms.TextBox tbUtilityFilter;
    }
}
