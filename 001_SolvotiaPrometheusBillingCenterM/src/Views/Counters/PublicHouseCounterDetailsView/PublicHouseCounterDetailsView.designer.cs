using Solvotia.Prometheus.Infrastructure.Components;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Counters.PublicHouseCounterDetailsView
{
    partial class PublicHouseCounterDetailsView
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lvCounterReg = new BrightIdeasSoftware.ObjectListView();
            this.olvDate = new BrightIdeasSoftware.OLVColumn();
            this.olvValue = new BrightIdeasSoftware.OLVColumn();
            this.olvDelta = new BrightIdeasSoftware.OLVColumn();
            this.olvDeltaWithAverage = new BrightIdeasSoftware.OLVColumn();
            this.olvDeltaOST = new BrightIdeasSoftware.OLVColumn();
            this.olvVersion = new BrightIdeasSoftware.OLVColumn();
            this.olvIrregularDays = new BrightIdeasSoftware.OLVColumn();
            this.olvNote = new BrightIdeasSoftware.OLVColumn();
            this.btnCounterValueAddRec = new System.Windows.Forms.Button();
            this.btnOpenHeatCalculate = new System.Windows.Forms.Button();
            this.helpCounterDeltaOpenHeat = new System.Windows.Forms.Button();
            this.numCounterDeltaOpenHeat = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.labelCounterDeltaOpenHeat = new System.Windows.Forms.Label();
            this.numCounterIrregularDays = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.labelIrregularDays = new System.Windows.Forms.Label();
            this.labelChangeCounterDate = new System.Windows.Forms.Label();
            this.lblComment = new System.Windows.Forms.Label();
            this.btnCounterValueAdd = new System.Windows.Forms.Button();
            this.tbCounerComment = new System.Windows.Forms.TextBox();
            this.btnCounterValueSave = new System.Windows.Forms.Button();
            this.dtCounterDate = new System.Windows.Forms.DateTimePicker();
            this.numCounterValue = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.btnCounterValueDelete = new System.Windows.Forms.Button();
            this.labelCounterValue = new System.Windows.Forms.Label();
            this.rbCurrent6Month = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.btHide = new System.Windows.Forms.Button();
            this.btnOpenUserManual = new System.Windows.Forms.Button();
            this.btnToInstalationView = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnAddressNew = new System.Windows.Forms.Button();
            this.btnAddressUpdate = new System.Windows.Forms.Button();
            this.dtAddressPeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.dtAddressPeriodStart = new System.Windows.Forms.DateTimePicker();
            this.labelServiceEnd = new System.Windows.Forms.Label();
            this.labelServiceStart = new System.Windows.Forms.Label();
            this.helpIsAverage = new System.Windows.Forms.Button();
            this.cbIsAverage = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nudTin = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.nudQbaseGvs = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.nudQbase = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.txtBoxClarification = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbCustomers = new System.Windows.Forms.ComboBox();
            this.cbIsInteractive = new System.Windows.Forms.CheckBox();
            this.tbUsagePercent = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.rbAddressPeriodActual = new System.Windows.Forms.RadioButton();
            this.rbAddressPeriodAll = new System.Windows.Forms.RadioButton();
            this.helpAddressEdit = new System.Windows.Forms.Button();
            this.btnAutoCounterName = new System.Windows.Forms.Button();
            this.btnAddressDelete = new System.Windows.Forms.Button();
            this.addressPanel = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.btnAddressAdd = new System.Windows.Forms.Button();
            this.lvAddress = new System.Windows.Forms.ListView();
            this.House = new System.Windows.Forms.ColumnHeader();
            this.Flat = new System.Windows.Forms.ColumnHeader();
            this.PeriodEnd = new System.Windows.Forms.ColumnHeader();
            this.tbHouse = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelReleaseDate = new System.Windows.Forms.Label();
            this.labelCloseDate = new System.Windows.Forms.Label();
            this.labelSetupDate = new System.Windows.Forms.Label();
            this.dtCalibrationDate = new System.Windows.Forms.DateTimePicker();
            this.labelCalibrationDate = new System.Windows.Forms.Label();
            this.dtCloseDate = new System.Windows.Forms.DateTimePicker();
            this.dtSetupDate = new System.Windows.Forms.DateTimePicker();
            this.dtReleaseDate = new System.Windows.Forms.DateTimePicker();
            this.cbService = new System.Windows.Forms.ComboBox();
            this.labelService = new System.Windows.Forms.Label();
            this.cbModel = new System.Windows.Forms.ComboBox();
            this.labelModel = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.labelNumber = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.panelCounterEdit = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCounterSave = new System.Windows.Forms.Button();
            this.btnCounterDelete = new System.Windows.Forms.Button();
            this.btnCounterAdd = new System.Windows.Forms.Button();
            this.btnQuotaTypeUpdateForFlats = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageODPU = new System.Windows.Forms.TabPage();
            this.tabPageDetailByAccount = new System.Windows.Forms.TabPage();
            this.hlpCalculation4openHeat = new System.Windows.Forms.Button();
            this.btnReportSaveAndOpenInExcel = new System.Windows.Forms.Button();
            this.tbCalculation4openHeatByAccount = new System.Windows.Forms.TextBox();
            this.btn4OpenHeatByAccount = new System.Windows.Forms.Button();
            this.dt4OpenHeatByAccountMonth = new System.Windows.Forms.DateTimePicker();
            this.labelCalculation4openHeatByAccount = new System.Windows.Forms.Label();
            this.lv4OpenHeatByAccount = new System.Windows.Forms.ListView();
            this.chAcFullNumber = new System.Windows.Forms.ColumnHeader();
            this.chFio = new System.Windows.Forms.ColumnHeader();
            this.chFlat = new System.Windows.Forms.ColumnHeader();
            this.chSquare = new System.Windows.Forms.ColumnHeader();
            this.chIpuWithAct = new System.Windows.Forms.ColumnHeader();
            this.chIpu4Act = new System.Windows.Forms.ColumnHeader();
            this.chIpu4ActGkall = new System.Windows.Forms.ColumnHeader();
            this.chAcRecalculationQuantity = new System.Windows.Forms.ColumnHeader();
            this.chAcRecQuantityAvg = new System.Windows.Forms.ColumnHeader();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbHouseCounter = new System.Windows.Forms.GroupBox();
            this.lvHouseCounterReg = new System.Windows.Forms.ListView();
            this.chHouseMonth = new System.Windows.Forms.ColumnHeader();
            this.chHouseValue = new System.Windows.Forms.ColumnHeader();
            this.chHouseSquare = new System.Windows.Forms.ColumnHeader();
            this.chHCR_Version = new System.Windows.Forms.ColumnHeader();
            this.numHouseCounterSquareGeneralValue = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.numChangeHouseCounterValue = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.labelHouseCounreSquareGeneralValue = new System.Windows.Forms.Label();
            this.dtChangeHouseCounterDate = new System.Windows.Forms.DateTimePicker();
            this.labelChangeHouseCounterDate = new System.Windows.Forms.Label();
            this.btnHouseCounterValueAdd = new System.Windows.Forms.Button();
            this.btnHouseCounterValueSave = new System.Windows.Forms.Button();
            this.labelHouseCounterValue = new System.Windows.Forms.Label();
            this.btnHouseCounterValueDelete = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            System.Windows.Forms.ColumnHeader columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvCounterReg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCounterDeltaOpenHeat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCounterIrregularDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCounterValue)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQbaseGvs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQbase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUsagePercent)).BeginInit();
            this.panelCounterEdit.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageODPU.SuspendLayout();
            this.tabPageDetailByAccount.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbHouseCounter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHouseCounterSquareGeneralValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numChangeHouseCounterValue)).BeginInit();
            this.SuspendLayout();
            // 
            // House
            // 
            this.House.Text = "Адрес дома";
            this.House.Width = 338;
            // 
            // Flat
            // 
            this.Flat.Text = "кв.";
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "Активирован";
            columnHeader3.Width = 87;
            // 
            // PeriodEnd
            // 
            this.PeriodEnd.Text = "Закрыт";
            this.PeriodEnd.Width = 87;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.groupBox4, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 92.4F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(461, 500);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.lvCounterReg);
            this.groupBox4.Controls.Add(this.btnCounterValueAddRec);
            this.groupBox4.Controls.Add(this.btnOpenHeatCalculate);
            this.groupBox4.Controls.Add(this.helpCounterDeltaOpenHeat);
            this.groupBox4.Controls.Add(this.numCounterDeltaOpenHeat);
            this.groupBox4.Controls.Add(this.labelCounterDeltaOpenHeat);
            this.groupBox4.Controls.Add(this.numCounterIrregularDays);
            this.groupBox4.Controls.Add(this.labelIrregularDays);
            this.groupBox4.Controls.Add(this.labelChangeCounterDate);
            this.groupBox4.Controls.Add(this.lblComment);
            this.groupBox4.Controls.Add(this.btnCounterValueAdd);
            this.groupBox4.Controls.Add(this.tbCounerComment);
            this.groupBox4.Controls.Add(this.btnCounterValueSave);
            this.groupBox4.Controls.Add(this.dtCounterDate);
            this.groupBox4.Controls.Add(this.numCounterValue);
            this.groupBox4.Controls.Add(this.btnCounterValueDelete);
            this.groupBox4.Controls.Add(this.labelCounterValue);
            this.groupBox4.Controls.Add(this.rbCurrent6Month);
            this.groupBox4.Controls.Add(this.rbAll);
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(455, 494);
            this.groupBox4.TabIndex = 23;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Показания счетчика:";
            // 
            // lvCounterReg
            // 
            this.lvCounterReg.AllColumns.Add(this.olvDate);
            this.lvCounterReg.AllColumns.Add(this.olvValue);
            this.lvCounterReg.AllColumns.Add(this.olvDelta);
            this.lvCounterReg.AllColumns.Add(this.olvDeltaWithAverage);
            this.lvCounterReg.AllColumns.Add(this.olvDeltaOST);
            this.lvCounterReg.AllColumns.Add(this.olvVersion);
            this.lvCounterReg.AllColumns.Add(this.olvIrregularDays);
            this.lvCounterReg.AllColumns.Add(this.olvNote);
            this.lvCounterReg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvCounterReg.CellEditUseWholeCell = false;
            this.lvCounterReg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvDate,
            this.olvValue,
            this.olvDelta,
            this.olvDeltaWithAverage,
            this.olvDeltaOST,
            this.olvVersion,
            this.olvIrregularDays,
            this.olvNote});
            this.lvCounterReg.Cursor = System.Windows.Forms.Cursors.Default;
            this.lvCounterReg.EmptyListMsg = "Список пуст";
            this.lvCounterReg.EmptyListMsgFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lvCounterReg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lvCounterReg.FullRowSelect = true;
            this.lvCounterReg.GridLines = true;
            this.lvCounterReg.HideSelection = false;
            this.lvCounterReg.Location = new System.Drawing.Point(9, 16);
            this.lvCounterReg.MultiSelect = false;
            this.lvCounterReg.Name = "lvCounterReg";
            this.lvCounterReg.SelectAllOnControlA = false;
            this.lvCounterReg.SelectedColumnTint = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lvCounterReg.ShowCommandMenuOnRightClick = true;
            this.lvCounterReg.ShowGroups = false;
            this.lvCounterReg.ShowImagesOnSubItems = true;
            this.lvCounterReg.ShowItemCountOnGroups = true;
            this.lvCounterReg.Size = new System.Drawing.Size(437, 266);
            this.lvCounterReg.TabIndex = 84;
            this.lvCounterReg.TintSortColumn = true;
            this.lvCounterReg.UseCompatibleStateImageBehavior = false;
            this.lvCounterReg.UseFiltering = true;
            this.lvCounterReg.UseOverlays = false;
            this.lvCounterReg.View = System.Windows.Forms.View.Details;
            this.lvCounterReg.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.lvCounterReg_FormatRow);
            this.lvCounterReg.SelectedIndexChanged += new System.EventHandler(this.lvCounterReg_SelectedIndexChanged);
            // 
            // olvDate
            // 
            this.olvDate.AspectName = "Date";
            this.olvDate.AspectToStringFormat = "{0:d}";
            this.olvDate.Text = "Дата показаний";
            this.olvDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvDate.Width = 75;
            // 
            // olvValue
            // 
            this.olvValue.AspectName = "Value";
            this.olvValue.AspectToStringFormat = "{0:f4}";
            this.olvValue.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvValue.Text = "Показание";
            this.olvValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvValue.Width = 85;
            // 
            // olvDelta
            // 
            this.olvDelta.AspectName = "Delta";
            this.olvDelta.AspectToStringFormat = "{0:f4}";
            this.olvDelta.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvDelta.Text = "Дельта";
            this.olvDelta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvDelta.Width = 75;
            // 
            // olvDeltaWithAverage
            // 
            this.olvDeltaWithAverage.AspectName = "CalculateDifOdpu";
            this.olvDeltaWithAverage.AspectToStringFormat = "{0:f4}";
            this.olvDeltaWithAverage.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvDeltaWithAverage.Text = "Дельта+ср.";
            this.olvDeltaWithAverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvDeltaWithAverage.Width = 75;
            // 
            // olvDeltaOST
            // 
            this.olvDeltaOST.AspectName = "OpenHeatDelta";
            this.olvDeltaOST.AspectToStringFormat = "{0:f4}";
            this.olvDeltaOST.Text = "Дельта ОСТ";
            this.olvDeltaOST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvDeltaOST.Width = 75;
            // 
            // olvVersion
            // 
            this.olvVersion.AspectName = "Version";
            this.olvVersion.AspectToStringFormat = "{0:d}";
            this.olvVersion.Text = "Добавлено(изм.)";
            this.olvVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvVersion.Width = 64;
            // 
            // olvIrregularDays
            // 
            this.olvIrregularDays.AspectName = "IrregularDays";
            this.olvIrregularDays.AspectToStringFormat = "";
            this.olvIrregularDays.Text = "Дней внеплан. раб.";
            this.olvIrregularDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvNote
            // 
            this.olvNote.AspectName = "Note";
            this.olvNote.Text = "Комментарий";
            this.olvNote.Width = 119;
            // 
            // btnCounterValueAddRec
            // 
            this.btnCounterValueAddRec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCounterValueAddRec.Location = new System.Drawing.Point(6, 461);
            this.btnCounterValueAddRec.Name = "btnCounterValueAddRec";
            this.btnCounterValueAddRec.Size = new System.Drawing.Size(208, 23);
            this.btnCounterValueAddRec.TabIndex = 58;
            this.btnCounterValueAddRec.Text = "Добавить перерасчет";
            this.btnCounterValueAddRec.UseVisualStyleBackColor = true;
            this.btnCounterValueAddRec.Visible = false;
            this.btnCounterValueAddRec.Click += new System.EventHandler(this.btnCounterValueAddRec_Click);
            // 
            // btnOpenHeatCalculate
            // 
            this.btnOpenHeatCalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenHeatCalculate.Location = new System.Drawing.Point(223, 461);
            this.btnOpenHeatCalculate.Name = "btnOpenHeatCalculate";
            this.btnOpenHeatCalculate.Size = new System.Drawing.Size(102, 23);
            this.btnOpenHeatCalculate.TabIndex = 66;
            this.btnOpenHeatCalculate.Text = "Рассчитать дом";
            this.btnOpenHeatCalculate.UseVisualStyleBackColor = true;
            this.btnOpenHeatCalculate.Click += new System.EventHandler(this.btnOpenHeatCalculate_Click);
            // 
            // helpCounterDeltaOpenHeat
            // 
            this.helpCounterDeltaOpenHeat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpCounterDeltaOpenHeat.Location = new System.Drawing.Point(415, 360);
            this.helpCounterDeltaOpenHeat.Name = "helpCounterDeltaOpenHeat";
            this.helpCounterDeltaOpenHeat.Size = new System.Drawing.Size(20, 20);
            this.helpCounterDeltaOpenHeat.TabIndex = 65;
            this.helpCounterDeltaOpenHeat.Text = "?";
            this.helpCounterDeltaOpenHeat.UseVisualStyleBackColor = true;
            this.helpCounterDeltaOpenHeat.Click += new System.EventHandler(this.helpCounterDeltaOpenHeat_Click);
            // 
            // numCounterDeltaOpenHeat
            // 
            this.numCounterDeltaOpenHeat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numCounterDeltaOpenHeat.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numCounterDeltaOpenHeat.DecimalPlaces = 4;
            this.numCounterDeltaOpenHeat.Enabled = false;
            this.numCounterDeltaOpenHeat.ForeColor = System.Drawing.Color.Black;
            this.numCounterDeltaOpenHeat.Location = new System.Drawing.Point(319, 361);
            this.numCounterDeltaOpenHeat.Maximum = new decimal(new int[] {
            999999000,
            0,
            0,
            0});
            this.numCounterDeltaOpenHeat.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numCounterDeltaOpenHeat.Name = "numCounterDeltaOpenHeat";
            this.numCounterDeltaOpenHeat.Size = new System.Drawing.Size(93, 20);
            this.numCounterDeltaOpenHeat.TabIndex = 53;
            this.numCounterDeltaOpenHeat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCounterDeltaOpenHeat.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // labelCounterDeltaOpenHeat
            // 
            this.labelCounterDeltaOpenHeat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCounterDeltaOpenHeat.AutoSize = true;
            this.labelCounterDeltaOpenHeat.Location = new System.Drawing.Point(6, 364);
            this.labelCounterDeltaOpenHeat.Name = "labelCounterDeltaOpenHeat";
            this.labelCounterDeltaOpenHeat.Size = new System.Drawing.Size(307, 13);
            this.labelCounterDeltaOpenHeat.TabIndex = 58;
            this.labelCounterDeltaOpenHeat.Text = "Общее потребление в открытой системе теплоснабжения:";
            // 
            // numCounterIrregularDays
            // 
            this.numCounterIrregularDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numCounterIrregularDays.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numCounterIrregularDays.Enabled = false;
            this.numCounterIrregularDays.ForeColor = System.Drawing.Color.Black;
            this.numCounterIrregularDays.Location = new System.Drawing.Point(389, 318);
            this.numCounterIrregularDays.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numCounterIrregularDays.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numCounterIrregularDays.Name = "numCounterIrregularDays";
            this.numCounterIrregularDays.Size = new System.Drawing.Size(43, 20);
            this.numCounterIrregularDays.TabIndex = 51;
            this.numCounterIrregularDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCounterIrregularDays.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            // 
            // labelIrregularDays
            // 
            this.labelIrregularDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelIrregularDays.AutoSize = true;
            this.labelIrregularDays.Location = new System.Drawing.Point(243, 321);
            this.labelIrregularDays.Name = "labelIrregularDays";
            this.labelIrregularDays.Size = new System.Drawing.Size(146, 13);
            this.labelIrregularDays.TabIndex = 57;
            this.labelIrregularDays.Text = "Дней внеплановой работы:";
            // 
            // labelChangeCounterDate
            // 
            this.labelChangeCounterDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelChangeCounterDate.AutoSize = true;
            this.labelChangeCounterDate.Location = new System.Drawing.Point(12, 321);
            this.labelChangeCounterDate.Name = "labelChangeCounterDate";
            this.labelChangeCounterDate.Size = new System.Drawing.Size(93, 13);
            this.labelChangeCounterDate.TabIndex = 49;
            this.labelChangeCounterDate.Text = "Дата показания:";
            // 
            // lblComment
            // 
            this.lblComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(6, 387);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(80, 13);
            this.lblComment.TabIndex = 56;
            this.lblComment.Text = "Комментарий:";
            // 
            // btnCounterValueAdd
            // 
            this.btnCounterValueAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCounterValueAdd.Location = new System.Drawing.Point(7, 432);
            this.btnCounterValueAdd.Name = "btnCounterValueAdd";
            this.btnCounterValueAdd.Size = new System.Drawing.Size(110, 23);
            this.btnCounterValueAdd.TabIndex = 57;
            this.btnCounterValueAdd.Text = "Новое показание";
            this.btnCounterValueAdd.UseVisualStyleBackColor = true;
            this.btnCounterValueAdd.Click += new System.EventHandler(this.btnCounterValueAdd_Click);
            // 
            // tbCounerComment
            // 
            this.tbCounerComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCounerComment.Enabled = false;
            this.tbCounerComment.Location = new System.Drawing.Point(87, 384);
            this.tbCounerComment.Multiline = true;
            this.tbCounerComment.Name = "tbCounerComment";
            this.tbCounerComment.Size = new System.Drawing.Size(359, 42);
            this.tbCounerComment.TabIndex = 54;
            // 
            // btnCounterValueSave
            // 
            this.btnCounterValueSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCounterValueSave.Location = new System.Drawing.Point(223, 432);
            this.btnCounterValueSave.Name = "btnCounterValueSave";
            this.btnCounterValueSave.Size = new System.Drawing.Size(75, 23);
            this.btnCounterValueSave.TabIndex = 55;
            this.btnCounterValueSave.Text = "Сохранить";
            this.btnCounterValueSave.UseVisualStyleBackColor = true;
            this.btnCounterValueSave.Click += new System.EventHandler(this.btnCounterValueSave_Click);
            // 
            // dtCounterDate
            // 
            this.dtCounterDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtCounterDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtCounterDate.Location = new System.Drawing.Point(108, 317);
            this.dtCounterDate.Name = "dtCounterDate";
            this.dtCounterDate.Size = new System.Drawing.Size(118, 20);
            this.dtCounterDate.TabIndex = 50;
            // 
            // numCounterValue
            // 
            this.numCounterValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numCounterValue.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numCounterValue.DecimalPlaces = 8;
            this.numCounterValue.Enabled = false;
            this.numCounterValue.ForeColor = System.Drawing.Color.Black;
            this.numCounterValue.Location = new System.Drawing.Point(108, 339);
            this.numCounterValue.Maximum = new decimal(new int[] {
            999999000,
            0,
            0,
            0});
            this.numCounterValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numCounterValue.Name = "numCounterValue";
            this.numCounterValue.Size = new System.Drawing.Size(118, 20);
            this.numCounterValue.TabIndex = 52;
            this.numCounterValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCounterValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            524288});
            // 
            // btnCounterValueDelete
            // 
            this.btnCounterValueDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCounterValueDelete.Location = new System.Drawing.Point(139, 432);
            this.btnCounterValueDelete.Name = "btnCounterValueDelete";
            this.btnCounterValueDelete.Size = new System.Drawing.Size(75, 23);
            this.btnCounterValueDelete.TabIndex = 56;
            this.btnCounterValueDelete.Text = "Удалить";
            this.btnCounterValueDelete.UseVisualStyleBackColor = true;
            this.btnCounterValueDelete.Click += new System.EventHandler(this.btnCounterValueDelete_Click);
            // 
            // labelCounterValue
            // 
            this.labelCounterValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCounterValue.AutoSize = true;
            this.labelCounterValue.Location = new System.Drawing.Point(6, 342);
            this.labelCounterValue.Name = "labelCounterValue";
            this.labelCounterValue.Size = new System.Drawing.Size(99, 13);
            this.labelCounterValue.TabIndex = 48;
            this.labelCounterValue.Text = "Новое показание:";
            // 
            // rbCurrent6Month
            // 
            this.rbCurrent6Month.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbCurrent6Month.AutoSize = true;
            this.rbCurrent6Month.Location = new System.Drawing.Point(124, 289);
            this.rbCurrent6Month.Name = "rbCurrent6Month";
            this.rbCurrent6Month.Size = new System.Drawing.Size(137, 17);
            this.rbCurrent6Month.TabIndex = 42;
            this.rbCurrent6Month.TabStop = true;
            this.rbCurrent6Month.Text = "Последние 6 месяцев";
            this.rbCurrent6Month.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            this.rbAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(10, 289);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(91, 17);
            this.rbAll.TabIndex = 41;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "Все периоды";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(1028, 6);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(75, 23);
            this.btHide.TabIndex = 57;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // btnOpenUserManual
            // 
            this.btnOpenUserManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenUserManual.Location = new System.Drawing.Point(728, 6);
            this.btnOpenUserManual.Name = "btnOpenUserManual";
            this.btnOpenUserManual.Size = new System.Drawing.Size(296, 23);
            this.btnOpenUserManual.TabIndex = 12;
            this.btnOpenUserManual.Text = "Инструкция по работе с услугой \"Установка ОДПУ\"";
            this.btnOpenUserManual.UseVisualStyleBackColor = true;
            this.btnOpenUserManual.Click += new System.EventHandler(this.btnOpenUserManual_Click);
            // 
            // btnToInstalationView
            // 
            this.btnToInstalationView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnToInstalationView.Location = new System.Drawing.Point(519, 6);
            this.btnToInstalationView.Name = "btnToInstalationView";
            this.btnToInstalationView.Size = new System.Drawing.Size(205, 23);
            this.btnToInstalationView.TabIndex = 1;
            this.btnToInstalationView.Text = "редактор услуги \"Установка ОДПУ\"";
            this.btnToInstalationView.UseVisualStyleBackColor = true;
            this.btnToInstalationView.Click += new System.EventHandler(this.btnToInstalationView_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(315, 22);
            this.labelTitle.TabIndex = 10;
            this.labelTitle.Text = "Редактор общедомовых счетчиков";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelCounterEdit, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(615, 500);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnAddressNew);
            this.groupBox3.Controls.Add(this.btnAddressUpdate);
            this.groupBox3.Controls.Add(this.dtAddressPeriodEnd);
            this.groupBox3.Controls.Add(this.dtAddressPeriodStart);
            this.groupBox3.Controls.Add(this.labelServiceEnd);
            this.groupBox3.Controls.Add(this.labelServiceStart);
            this.groupBox3.Controls.Add(this.helpIsAverage);
            this.groupBox3.Controls.Add(this.cbIsAverage);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.nudTin);
            this.groupBox3.Controls.Add(this.nudQbaseGvs);
            this.groupBox3.Controls.Add(this.nudQbase);
            this.groupBox3.Controls.Add(this.txtBoxClarification);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.cbCustomers);
            this.groupBox3.Controls.Add(this.cbIsInteractive);
            this.groupBox3.Controls.Add(this.tbUsagePercent);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.rbAddressPeriodActual);
            this.groupBox3.Controls.Add(this.rbAddressPeriodAll);
            this.groupBox3.Controls.Add(this.helpAddressEdit);
            this.groupBox3.Controls.Add(this.btnAutoCounterName);
            this.groupBox3.Controls.Add(this.btnAddressDelete);
            this.groupBox3.Controls.Add(this.addressPanel);
            this.groupBox3.Controls.Add(this.btnAddressAdd);
            this.groupBox3.Controls.Add(this.lvAddress);
            this.groupBox3.Controls.Add(this.tbHouse);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.labelReleaseDate);
            this.groupBox3.Controls.Add(this.labelCloseDate);
            this.groupBox3.Controls.Add(this.labelSetupDate);
            this.groupBox3.Controls.Add(this.dtCalibrationDate);
            this.groupBox3.Controls.Add(this.labelCalibrationDate);
            this.groupBox3.Controls.Add(this.dtCloseDate);
            this.groupBox3.Controls.Add(this.dtSetupDate);
            this.groupBox3.Controls.Add(this.dtReleaseDate);
            this.groupBox3.Controls.Add(this.cbService);
            this.groupBox3.Controls.Add(this.labelService);
            this.groupBox3.Controls.Add(this.cbModel);
            this.groupBox3.Controls.Add(this.labelModel);
            this.groupBox3.Controls.Add(this.tbName);
            this.groupBox3.Controls.Add(this.tbNumber);
            this.groupBox3.Controls.Add(this.labelNumber);
            this.groupBox3.Controls.Add(this.labelName);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(609, 452);
            this.groupBox3.TabIndex = 23;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Описание счетчика:";
            // 
            // btnAddressNew
            // 
            this.btnAddressNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddressNew.Location = new System.Drawing.Point(228, 426);
            this.btnAddressNew.Name = "btnAddressNew";
            this.btnAddressNew.Size = new System.Drawing.Size(108, 23);
            this.btnAddressNew.TabIndex = 72;
            this.btnAddressNew.Text = "Новый адрес";
            this.btnAddressNew.UseVisualStyleBackColor = true;
            this.btnAddressNew.Click += new System.EventHandler(this.btnAddressNew_Click);
            // 
            // btnAddressUpdate
            // 
            this.btnAddressUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddressUpdate.Location = new System.Drawing.Point(389, 397);
            this.btnAddressUpdate.Name = "btnAddressUpdate";
            this.btnAddressUpdate.Size = new System.Drawing.Size(159, 23);
            this.btnAddressUpdate.TabIndex = 71;
            this.btnAddressUpdate.Text = "Сохранить период адреса";
            this.btnAddressUpdate.UseVisualStyleBackColor = true;
            this.btnAddressUpdate.Click += new System.EventHandler(this.btnAddressUpdate_Click);
            // 
            // dtAddressPeriodEnd
            // 
            this.dtAddressPeriodEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtAddressPeriodEnd.CustomFormat = "MMMM yyyy";
            this.dtAddressPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtAddressPeriodEnd.Location = new System.Drawing.Point(240, 398);
            this.dtAddressPeriodEnd.Name = "dtAddressPeriodEnd";
            this.dtAddressPeriodEnd.ShowUpDown = true;
            this.dtAddressPeriodEnd.Size = new System.Drawing.Size(96, 20);
            this.dtAddressPeriodEnd.TabIndex = 70;
            this.dtAddressPeriodEnd.Value = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
            // 
            // dtAddressPeriodStart
            // 
            this.dtAddressPeriodStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtAddressPeriodStart.CustomFormat = "MMMM yyyy";
            this.dtAddressPeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtAddressPeriodStart.Location = new System.Drawing.Point(84, 398);
            this.dtAddressPeriodStart.Name = "dtAddressPeriodStart";
            this.dtAddressPeriodStart.ShowUpDown = true;
            this.dtAddressPeriodStart.Size = new System.Drawing.Size(96, 20);
            this.dtAddressPeriodStart.TabIndex = 69;
            this.dtAddressPeriodStart.Value = new System.DateTime(2001, 1, 1, 0, 0, 0, 0);
            // 
            // labelServiceEnd
            // 
            this.labelServiceEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelServiceEnd.AutoSize = true;
            this.labelServiceEnd.Location = new System.Drawing.Point(186, 401);
            this.labelServiceEnd.Name = "labelServiceEnd";
            this.labelServiceEnd.Size = new System.Drawing.Size(48, 13);
            this.labelServiceEnd.TabIndex = 66;
            this.labelServiceEnd.Text = "Закрыт:";
            // 
            // labelServiceStart
            // 
            this.labelServiceStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelServiceStart.AutoSize = true;
            this.labelServiceStart.Location = new System.Drawing.Point(3, 401);
            this.labelServiceStart.Name = "labelServiceStart";
            this.labelServiceStart.Size = new System.Drawing.Size(76, 13);
            this.labelServiceStart.TabIndex = 65;
            this.labelServiceStart.Text = "Активирован:";
            // 
            // helpIsAverage
            // 
            this.helpIsAverage.Location = new System.Drawing.Point(432, 207);
            this.helpIsAverage.Name = "helpIsAverage";
            this.helpIsAverage.Size = new System.Drawing.Size(20, 20);
            this.helpIsAverage.TabIndex = 64;
            this.helpIsAverage.Text = "?";
            this.helpIsAverage.UseVisualStyleBackColor = true;
            this.helpIsAverage.Click += new System.EventHandler(this.helpIsAverage_Click);
            // 
            // cbIsAverage
            // 
            this.cbIsAverage.AutoSize = true;
            this.cbIsAverage.ForeColor = System.Drawing.Color.Maroon;
            this.cbIsAverage.Location = new System.Drawing.Point(208, 208);
            this.cbIsAverage.Name = "cbIsAverage";
            this.cbIsAverage.Size = new System.Drawing.Size(221, 17);
            this.cbIsAverage.TabIndex = 63;
            this.cbIsAverage.Text = "Рассчитывается как среднемесячный";
            this.cbIsAverage.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(479, 155);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(22, 13);
            this.label8.TabIndex = 62;
            this.label8.Text = "tвн";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(463, 208);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 61;
            this.label7.Text = "Qб.гвс";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(483, 182);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 13);
            this.label6.TabIndex = 60;
            this.label6.Text = "Qб";
            // 
            // nudTin
            // 
            this.nudTin.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudTin.DecimalPlaces = 2;
            this.nudTin.ForeColor = System.Drawing.Color.Black;
            this.nudTin.Location = new System.Drawing.Point(506, 151);
            this.nudTin.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudTin.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.nudTin.Name = "nudTin";
            this.nudTin.Size = new System.Drawing.Size(79, 20);
            this.nudTin.TabIndex = 59;
            this.nudTin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudTin.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // nudQbaseGvs
            // 
            this.nudQbaseGvs.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudQbaseGvs.DecimalPlaces = 7;
            this.nudQbaseGvs.ForeColor = System.Drawing.Color.Black;
            this.nudQbaseGvs.Location = new System.Drawing.Point(506, 205);
            this.nudQbaseGvs.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.nudQbaseGvs.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudQbaseGvs.Name = "nudQbaseGvs";
            this.nudQbaseGvs.Size = new System.Drawing.Size(79, 20);
            this.nudQbaseGvs.TabIndex = 58;
            this.nudQbaseGvs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudQbaseGvs.Value = new decimal(new int[] {
            0,
            0,
            0,
            458752});
            // 
            // nudQbase
            // 
            this.nudQbase.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudQbase.DecimalPlaces = 7;
            this.nudQbase.ForeColor = System.Drawing.Color.Black;
            this.nudQbase.Location = new System.Drawing.Point(506, 179);
            this.nudQbase.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.nudQbase.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudQbase.Name = "nudQbase";
            this.nudQbase.Size = new System.Drawing.Size(79, 20);
            this.nudQbase.TabIndex = 57;
            this.nudQbase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudQbase.Value = new decimal(new int[] {
            0,
            0,
            0,
            458752});
            // 
            // txtBoxClarification
            // 
            this.txtBoxClarification.Location = new System.Drawing.Point(114, 233);
            this.txtBoxClarification.Name = "txtBoxClarification";
            this.txtBoxClarification.Size = new System.Drawing.Size(356, 20);
            this.txtBoxClarification.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 236);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 13);
            this.label5.TabIndex = 56;
            this.label5.Text = "Область действия";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 210);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 55;
            this.label4.Text = "Потребители";
            // 
            // cbCustomers
            // 
            this.cbCustomers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCustomers.FormattingEnabled = true;
            this.cbCustomers.Items.AddRange(new object[] {
            "МКЖД",
            "ЖД"});
            this.cbCustomers.Location = new System.Drawing.Point(114, 206);
            this.cbCustomers.Name = "cbCustomers";
            this.cbCustomers.Size = new System.Drawing.Size(85, 21);
            this.cbCustomers.TabIndex = 7;
            // 
            // cbIsInteractive
            // 
            this.cbIsInteractive.AutoSize = true;
            this.cbIsInteractive.Location = new System.Drawing.Point(454, 131);
            this.cbIsInteractive.Name = "cbIsInteractive";
            this.cbIsInteractive.Size = new System.Drawing.Size(133, 17);
            this.cbIsInteractive.TabIndex = 10;
            this.cbIsInteractive.Text = "Интерактивный ввод";
            this.cbIsInteractive.UseVisualStyleBackColor = true;
            this.cbIsInteractive.CheckedChanged += new System.EventHandler(this.cbIsInteractive_CheckedChanged);
            // 
            // tbUsagePercent
            // 
            this.tbUsagePercent.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.tbUsagePercent.DecimalPlaces = 2;
            this.tbUsagePercent.ForeColor = System.Drawing.Color.Black;
            this.tbUsagePercent.Location = new System.Drawing.Point(115, 128);
            this.tbUsagePercent.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.tbUsagePercent.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbUsagePercent.Name = "tbUsagePercent";
            this.tbUsagePercent.Size = new System.Drawing.Size(84, 20);
            this.tbUsagePercent.TabIndex = 4;
            this.tbUsagePercent.Tag = "";
            this.tbUsagePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbUsagePercent.Value = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 132);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "% использования:";
            // 
            // rbAddressPeriodActual
            // 
            this.rbAddressPeriodActual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbAddressPeriodActual.AutoSize = true;
            this.rbAddressPeriodActual.Location = new System.Drawing.Point(158, 341);
            this.rbAddressPeriodActual.Name = "rbAddressPeriodActual";
            this.rbAddressPeriodActual.Size = new System.Drawing.Size(223, 17);
            this.rbAddressPeriodActual.TabIndex = 39;
            this.rbAddressPeriodActual.TabStop = true;
            this.rbAddressPeriodActual.Text = "Актуальные на данный момент адреса";
            this.rbAddressPeriodActual.UseVisualStyleBackColor = true;
            // 
            // rbAddressPeriodAll
            // 
            this.rbAddressPeriodAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbAddressPeriodAll.AutoSize = true;
            this.rbAddressPeriodAll.Location = new System.Drawing.Point(7, 341);
            this.rbAddressPeriodAll.Name = "rbAddressPeriodAll";
            this.rbAddressPeriodAll.Size = new System.Drawing.Size(145, 17);
            this.rbAddressPeriodAll.TabIndex = 38;
            this.rbAddressPeriodAll.TabStop = true;
            this.rbAddressPeriodAll.Text = "Адреса за все периоды";
            this.rbAddressPeriodAll.UseVisualStyleBackColor = true;
            this.rbAddressPeriodAll.CheckedChanged += new System.EventHandler(this.rbAddressPeriodActual_CheckedChanged);
            // 
            // helpAddressEdit
            // 
            this.helpAddressEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpAddressEdit.Location = new System.Drawing.Point(586, 427);
            this.helpAddressEdit.Name = "helpAddressEdit";
            this.helpAddressEdit.Size = new System.Drawing.Size(20, 20);
            this.helpAddressEdit.TabIndex = 37;
            this.helpAddressEdit.Text = "?";
            this.helpAddressEdit.UseVisualStyleBackColor = true;
            this.helpAddressEdit.Click += new System.EventHandler(this.helpAddressEdit_Click);
            // 
            // btnAutoCounterName
            // 
            this.btnAutoCounterName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAutoCounterName.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnAutoCounterName.Location = new System.Drawing.Point(3, 425);
            this.btnAutoCounterName.Name = "btnAutoCounterName";
            this.btnAutoCounterName.Size = new System.Drawing.Size(177, 23);
            this.btnAutoCounterName.TabIndex = 12;
            this.btnAutoCounterName.Text = "Создать название счетчика по адресу";
            this.btnAutoCounterName.UseVisualStyleBackColor = true;
            this.btnAutoCounterName.Click += new System.EventHandler(this.btnAutoCounterName_Click);
            // 
            // btnAddressDelete
            // 
            this.btnAddressDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddressDelete.Location = new System.Drawing.Point(364, 426);
            this.btnAddressDelete.Name = "btnAddressDelete";
            this.btnAddressDelete.Size = new System.Drawing.Size(108, 23);
            this.btnAddressDelete.TabIndex = 3;
            this.btnAddressDelete.Text = "Удалить адрес";
            this.btnAddressDelete.UseVisualStyleBackColor = true;
            this.btnAddressDelete.Click += new System.EventHandler(this.btnDeleteAddress_Click);
            // 
            // addressPanel
            // 
            this.addressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel.CurrentAddressTop = null;
            this.addressPanel.CurrentHeatRegion = null;
            this.addressPanel.IsDisplayAllAddress = false;
            this.addressPanel.IsDisplayAllFlatAddress = false;
            this.addressPanel.Location = new System.Drawing.Point(5, 373);
            this.addressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.Size = new System.Drawing.Size(600, 22);
            this.addressPanel.TabIndex = 0;
            // 
            // btnAddressAdd
            // 
            this.btnAddressAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddressAdd.Location = new System.Drawing.Point(475, 426);
            this.btnAddressAdd.Name = "btnAddressAdd";
            this.btnAddressAdd.Size = new System.Drawing.Size(110, 23);
            this.btnAddressAdd.TabIndex = 2;
            this.btnAddressAdd.Text = "Добавить адрес";
            this.btnAddressAdd.UseVisualStyleBackColor = true;
            this.btnAddressAdd.Click += new System.EventHandler(this.btnAddAddress_Click);
            // 
            // lvAddress
            // 
            this.lvAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvAddress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.House,
            this.Flat,
            columnHeader3,
            this.PeriodEnd});
            this.lvAddress.FullRowSelect = true;
            this.lvAddress.GridLines = true;
            this.lvAddress.HideSelection = false;
            this.lvAddress.Location = new System.Drawing.Point(3, 259);
            this.lvAddress.MultiSelect = false;
            this.lvAddress.Name = "lvAddress";
            this.lvAddress.Size = new System.Drawing.Size(600, 69);
            this.lvAddress.TabIndex = 12;
            this.lvAddress.UseCompatibleStateImageBehavior = false;
            this.lvAddress.View = System.Windows.Forms.View.Details;
            this.lvAddress.SelectedIndexChanged += new System.EventHandler(this.lvAddress_SelectedIndexChanged);
            // 
            // tbHouse
            // 
            this.tbHouse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbHouse.Location = new System.Drawing.Point(115, 16);
            this.tbHouse.Name = "tbHouse";
            this.tbHouse.ReadOnly = true;
            this.tbHouse.Size = new System.Drawing.Size(486, 20);
            this.tbHouse.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "Адрес дома:";
            // 
            // labelReleaseDate
            // 
            this.labelReleaseDate.AutoSize = true;
            this.labelReleaseDate.Location = new System.Drawing.Point(203, 182);
            this.labelReleaseDate.Name = "labelReleaseDate";
            this.labelReleaseDate.Size = new System.Drawing.Size(140, 13);
            this.labelReleaseDate.TabIndex = 18;
            this.labelReleaseDate.Text = "Предыдущая дата снятия:";
            // 
            // labelCloseDate
            // 
            this.labelCloseDate.AutoSize = true;
            this.labelCloseDate.Location = new System.Drawing.Point(2, 182);
            this.labelCloseDate.Name = "labelCloseDate";
            this.labelCloseDate.Size = new System.Drawing.Size(74, 13);
            this.labelCloseDate.TabIndex = 17;
            this.labelCloseDate.Text = "Дата снятия:";
            // 
            // labelSetupDate
            // 
            this.labelSetupDate.AutoSize = true;
            this.labelSetupDate.Location = new System.Drawing.Point(2, 157);
            this.labelSetupDate.Name = "labelSetupDate";
            this.labelSetupDate.Size = new System.Drawing.Size(91, 13);
            this.labelSetupDate.TabIndex = 17;
            this.labelSetupDate.Text = "Дата установки:";
            // 
            // dtCalibrationDate
            // 
            this.dtCalibrationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtCalibrationDate.Location = new System.Drawing.Point(344, 153);
            this.dtCalibrationDate.Name = "dtCalibrationDate";
            this.dtCalibrationDate.Size = new System.Drawing.Size(85, 20);
            this.dtCalibrationDate.TabIndex = 8;
            // 
            // labelCalibrationDate
            // 
            this.labelCalibrationDate.AutoSize = true;
            this.labelCalibrationDate.Location = new System.Drawing.Point(203, 158);
            this.labelCalibrationDate.Name = "labelCalibrationDate";
            this.labelCalibrationDate.Size = new System.Drawing.Size(99, 13);
            this.labelCalibrationDate.TabIndex = 16;
            this.labelCalibrationDate.Text = "Дата калибровки:";
            // 
            // dtCloseDate
            // 
            this.dtCloseDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtCloseDate.Location = new System.Drawing.Point(114, 180);
            this.dtCloseDate.Name = "dtCloseDate";
            this.dtCloseDate.Size = new System.Drawing.Size(85, 20);
            this.dtCloseDate.TabIndex = 6;
            // 
            // dtSetupDate
            // 
            this.dtSetupDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtSetupDate.Location = new System.Drawing.Point(114, 154);
            this.dtSetupDate.Name = "dtSetupDate";
            this.dtSetupDate.Size = new System.Drawing.Size(85, 20);
            this.dtSetupDate.TabIndex = 5;
            // 
            // dtReleaseDate
            // 
            this.dtReleaseDate.Enabled = false;
            this.dtReleaseDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtReleaseDate.Location = new System.Drawing.Point(344, 179);
            this.dtReleaseDate.Name = "dtReleaseDate";
            this.dtReleaseDate.Size = new System.Drawing.Size(85, 20);
            this.dtReleaseDate.TabIndex = 9;
            // 
            // cbService
            // 
            this.cbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new System.Drawing.Point(115, 105);
            this.cbService.Name = "cbService";
            this.cbService.Size = new System.Drawing.Size(198, 21);
            this.cbService.TabIndex = 3;
            this.cbService.SelectedIndexChanged += new System.EventHandler(this.cbService_SelectedIndexChanged);
            this.cbService.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbService_KeyDown);
            // 
            // labelService
            // 
            this.labelService.AutoSize = true;
            this.labelService.Location = new System.Drawing.Point(2, 108);
            this.labelService.Name = "labelService";
            this.labelService.Size = new System.Drawing.Size(46, 13);
            this.labelService.TabIndex = 12;
            this.labelService.Text = "Услуга:";
            // 
            // cbModel
            // 
            this.cbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModel.FormattingEnabled = true;
            this.cbModel.Location = new System.Drawing.Point(115, 82);
            this.cbModel.Name = "cbModel";
            this.cbModel.Size = new System.Drawing.Size(198, 21);
            this.cbModel.TabIndex = 2;
            this.cbModel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbModel_KeyDown);
            // 
            // labelModel
            // 
            this.labelModel.AutoSize = true;
            this.labelModel.Location = new System.Drawing.Point(2, 85);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(49, 13);
            this.labelModel.TabIndex = 12;
            this.labelModel.Text = "Модель:";
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Location = new System.Drawing.Point(115, 38);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(486, 20);
            this.tbName.TabIndex = 0;
            this.tbName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbName_KeyDown);
            // 
            // tbNumber
            // 
            this.tbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNumber.Location = new System.Drawing.Point(115, 60);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(198, 20);
            this.tbNumber.TabIndex = 1;
            this.tbNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNumber_KeyDown);
            // 
            // labelNumber
            // 
            this.labelNumber.AutoSize = true;
            this.labelNumber.Location = new System.Drawing.Point(2, 63);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(44, 13);
            this.labelNumber.TabIndex = 14;
            this.labelNumber.Text = "Номер:";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(2, 41);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(108, 13);
            this.labelName.TabIndex = 13;
            this.labelName.Text = "Название счетчика:";
            // 
            // panelCounterEdit
            // 
            this.panelCounterEdit.Controls.Add(this.btnCancel);
            this.panelCounterEdit.Controls.Add(this.btnCounterSave);
            this.panelCounterEdit.Controls.Add(this.btnCounterDelete);
            this.panelCounterEdit.Controls.Add(this.btnCounterAdd);
            this.panelCounterEdit.Controls.Add(this.btnQuotaTypeUpdateForFlats);
            this.panelCounterEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCounterEdit.Location = new System.Drawing.Point(3, 461);
            this.panelCounterEdit.Name = "panelCounterEdit";
            this.panelCounterEdit.Size = new System.Drawing.Size(609, 36);
            this.panelCounterEdit.TabIndex = 30;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(531, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "Отменить";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCounterSave
            // 
            this.btnCounterSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCounterSave.Location = new System.Drawing.Point(455, 6);
            this.btnCounterSave.Name = "btnCounterSave";
            this.btnCounterSave.Size = new System.Drawing.Size(75, 23);
            this.btnCounterSave.TabIndex = 4;
            this.btnCounterSave.Text = "Сохранить";
            this.btnCounterSave.UseVisualStyleBackColor = true;
            this.btnCounterSave.Click += new System.EventHandler(this.btnCounterSave_Click);
            // 
            // btnCounterDelete
            // 
            this.btnCounterDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCounterDelete.Location = new System.Drawing.Point(379, 6);
            this.btnCounterDelete.Name = "btnCounterDelete";
            this.btnCounterDelete.Size = new System.Drawing.Size(75, 23);
            this.btnCounterDelete.TabIndex = 24;
            this.btnCounterDelete.Text = "Удалить";
            this.btnCounterDelete.UseVisualStyleBackColor = true;
            this.btnCounterDelete.Click += new System.EventHandler(this.btnCounterDelete_Click);
            // 
            // btnCounterAdd
            // 
            this.btnCounterAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCounterAdd.Location = new System.Drawing.Point(3, 6);
            this.btnCounterAdd.Name = "btnCounterAdd";
            this.btnCounterAdd.Size = new System.Drawing.Size(110, 23);
            this.btnCounterAdd.TabIndex = 25;
            this.btnCounterAdd.Text = "Новый счетчик";
            this.btnCounterAdd.UseVisualStyleBackColor = true;
            this.btnCounterAdd.Click += new System.EventHandler(this.btnCounterAdd_Click);
            // 
            // btnQuotaTypeUpdateForFlats
            // 
            this.btnQuotaTypeUpdateForFlats.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnQuotaTypeUpdateForFlats.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.btnQuotaTypeUpdateForFlats.Location = new System.Drawing.Point(114, 6);
            this.btnQuotaTypeUpdateForFlats.Name = "btnQuotaTypeUpdateForFlats";
            this.btnQuotaTypeUpdateForFlats.Size = new System.Drawing.Size(153, 23);
            this.btnQuotaTypeUpdateForFlats.TabIndex = 27;
            this.btnQuotaTypeUpdateForFlats.Text = "Исправить типы норматива";
            this.btnQuotaTypeUpdateForFlats.UseVisualStyleBackColor = true;
            this.btnQuotaTypeUpdateForFlats.Click += new System.EventHandler(this.btnQuotaTypeUpdateForFlats_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(127, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(470, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "редактирование адресов запрещено, если дата установки<= даты последнего начислени" +
    "я";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.splitContainer3, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 506F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1086, 506);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.tableLayoutPanel2);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.tableLayoutPanel3);
            this.splitContainer3.Size = new System.Drawing.Size(1080, 500);
            this.splitContainer3.SplitterDistance = 615;
            this.splitContainer3.TabIndex = 17;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageODPU);
            this.tabControl1.Controls.Add(this.tabPageDetailByAccount);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(3, 35);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1100, 538);
            this.tabControl1.TabIndex = 58;
            // 
            // tabPageODPU
            // 
            this.tabPageODPU.Controls.Add(this.tableLayoutPanel1);
            this.tabPageODPU.Location = new System.Drawing.Point(4, 22);
            this.tabPageODPU.Name = "tabPageODPU";
            this.tabPageODPU.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageODPU.Size = new System.Drawing.Size(1092, 512);
            this.tabPageODPU.TabIndex = 0;
            this.tabPageODPU.Text = "ОДПУ";
            this.tabPageODPU.UseVisualStyleBackColor = true;
            // 
            // tabPageDetailByAccount
            // 
            this.tabPageDetailByAccount.Controls.Add(this.hlpCalculation4openHeat);
            this.tabPageDetailByAccount.Controls.Add(this.btnReportSaveAndOpenInExcel);
            this.tabPageDetailByAccount.Controls.Add(this.tbCalculation4openHeatByAccount);
            this.tabPageDetailByAccount.Controls.Add(this.btn4OpenHeatByAccount);
            this.tabPageDetailByAccount.Controls.Add(this.dt4OpenHeatByAccountMonth);
            this.tabPageDetailByAccount.Controls.Add(this.labelCalculation4openHeatByAccount);
            this.tabPageDetailByAccount.Controls.Add(this.lv4OpenHeatByAccount);
            this.tabPageDetailByAccount.Location = new System.Drawing.Point(4, 22);
            this.tabPageDetailByAccount.Name = "tabPageDetailByAccount";
            this.tabPageDetailByAccount.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDetailByAccount.Size = new System.Drawing.Size(1092, 512);
            this.tabPageDetailByAccount.TabIndex = 1;
            this.tabPageDetailByAccount.Text = "Детализация рассчета для дома с открытой системой теплоснабжения";
            this.tabPageDetailByAccount.UseVisualStyleBackColor = true;
            // 
            // hlpCalculation4openHeat
            // 
            this.hlpCalculation4openHeat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hlpCalculation4openHeat.Location = new System.Drawing.Point(853, 7);
            this.hlpCalculation4openHeat.Name = "hlpCalculation4openHeat";
            this.hlpCalculation4openHeat.Size = new System.Drawing.Size(233, 24);
            this.hlpCalculation4openHeat.TabIndex = 69;
            this.hlpCalculation4openHeat.Text = "Инструкция по алгоритму расчета";
            this.hlpCalculation4openHeat.UseVisualStyleBackColor = true;
            this.hlpCalculation4openHeat.Click += new System.EventHandler(this.hlpCalculation4openHeat_Click);
            // 
            // btnReportSaveAndOpenInExcel
            // 
            this.btnReportSaveAndOpenInExcel.Location = new System.Drawing.Point(302, 4);
            this.btnReportSaveAndOpenInExcel.Name = "btnReportSaveAndOpenInExcel";
            this.btnReportSaveAndOpenInExcel.Size = new System.Drawing.Size(153, 23);
            this.btnReportSaveAndOpenInExcel.TabIndex = 68;
            this.btnReportSaveAndOpenInExcel.Text = "Сохранить и открыть Excel";
            this.btnReportSaveAndOpenInExcel.UseVisualStyleBackColor = true;
            this.btnReportSaveAndOpenInExcel.Click += new System.EventHandler(this.btnReportSaveAndOpenInExcel_Click);
            // 
            // tbCalculation4openHeatByAccount
            // 
            this.tbCalculation4openHeatByAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tbCalculation4openHeatByAccount.Location = new System.Drawing.Point(3, 56);
            this.tbCalculation4openHeatByAccount.Multiline = true;
            this.tbCalculation4openHeatByAccount.Name = "tbCalculation4openHeatByAccount";
            this.tbCalculation4openHeatByAccount.ReadOnly = true;
            this.tbCalculation4openHeatByAccount.Size = new System.Drawing.Size(293, 450);
            this.tbCalculation4openHeatByAccount.TabIndex = 67;
            // 
            // btn4OpenHeatByAccount
            // 
            this.btn4OpenHeatByAccount.Location = new System.Drawing.Point(149, 4);
            this.btn4OpenHeatByAccount.Name = "btn4OpenHeatByAccount";
            this.btn4OpenHeatByAccount.Size = new System.Drawing.Size(138, 23);
            this.btn4OpenHeatByAccount.TabIndex = 66;
            this.btn4OpenHeatByAccount.Text = "Сформировать";
            this.btn4OpenHeatByAccount.UseVisualStyleBackColor = true;
            this.btn4OpenHeatByAccount.Click += new System.EventHandler(this.btn4OpenHeatByAccount_Click);
            // 
            // dt4OpenHeatByAccountMonth
            // 
            this.dt4OpenHeatByAccountMonth.CustomFormat = "MMMM yyyy";
            this.dt4OpenHeatByAccountMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt4OpenHeatByAccountMonth.Location = new System.Drawing.Point(6, 6);
            this.dt4OpenHeatByAccountMonth.Name = "dt4OpenHeatByAccountMonth";
            this.dt4OpenHeatByAccountMonth.ShowUpDown = true;
            this.dt4OpenHeatByAccountMonth.Size = new System.Drawing.Size(121, 20);
            this.dt4OpenHeatByAccountMonth.TabIndex = 65;
            this.dt4OpenHeatByAccountMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // labelCalculation4openHeatByAccount
            // 
            this.labelCalculation4openHeatByAccount.AutoSize = true;
            this.labelCalculation4openHeatByAccount.Location = new System.Drawing.Point(6, 40);
            this.labelCalculation4openHeatByAccount.Name = "labelCalculation4openHeatByAccount";
            this.labelCalculation4openHeatByAccount.Size = new System.Drawing.Size(127, 13);
            this.labelCalculation4openHeatByAccount.TabIndex = 42;
            this.labelCalculation4openHeatByAccount.Text = "Детализация рассчета:";
            // 
            // lv4OpenHeatByAccount
            // 
            this.lv4OpenHeatByAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv4OpenHeatByAccount.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAcFullNumber,
            this.chFio,
            this.chFlat,
            this.chSquare,
            this.chIpuWithAct,
            this.chIpu4Act,
            this.chIpu4ActGkall,
            this.chAcRecalculationQuantity,
            this.chAcRecQuantityAvg});
            this.lv4OpenHeatByAccount.FullRowSelect = true;
            this.lv4OpenHeatByAccount.GridLines = true;
            this.lv4OpenHeatByAccount.HideSelection = false;
            this.lv4OpenHeatByAccount.Location = new System.Drawing.Point(302, 37);
            this.lv4OpenHeatByAccount.Name = "lv4OpenHeatByAccount";
            this.lv4OpenHeatByAccount.Size = new System.Drawing.Size(784, 469);
            this.lv4OpenHeatByAccount.TabIndex = 41;
            this.lv4OpenHeatByAccount.UseCompatibleStateImageBehavior = false;
            this.lv4OpenHeatByAccount.View = System.Windows.Forms.View.Details;
            this.lv4OpenHeatByAccount.DoubleClick += new System.EventHandler(this.lv4OpenHeatByAccount_DoubleClick);
            // 
            // chAcFullNumber
            // 
            this.chAcFullNumber.Text = "Лицевой";
            this.chAcFullNumber.Width = 104;
            // 
            // chFio
            // 
            this.chFio.Text = "Ф.И.О.";
            this.chFio.Width = 258;
            // 
            // chFlat
            // 
            this.chFlat.Text = "Кв.";
            this.chFlat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chFlat.Width = 35;
            // 
            // chSquare
            // 
            this.chSquare.Text = "Площадь";
            // 
            // chIpuWithAct
            // 
            this.chIpuWithAct.Text = "Начисление, Гкал.";
            this.chIpuWithAct.Width = 110;
            // 
            // chIpu4Act
            // 
            this.chIpu4Act.Text = "Отмена по Акту, м3";
            this.chIpu4Act.Width = 120;
            // 
            // chIpu4ActGkall
            // 
            this.chIpu4ActGkall.Text = "Отмена по Акту, Гкал. ";
            this.chIpu4ActGkall.Width = 120;
            // 
            // chAcRecalculationQuantity
            // 
            this.chAcRecalculationQuantity.Text = "Перерасчет, Гкал.";
            this.chAcRecalculationQuantity.Width = 120;
            // 
            // chAcRecQuantityAvg
            // 
            this.chAcRecQuantityAvg.Text = "Отмена ср.мес. Гкал.";
            this.chAcRecQuantityAvg.Width = 120;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbHouseCounter);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1092, 512);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Показания и площадь жилых и нежилых помещений по дому:";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gbHouseCounter
            // 
            this.gbHouseCounter.Controls.Add(this.lvHouseCounterReg);
            this.gbHouseCounter.Controls.Add(this.numHouseCounterSquareGeneralValue);
            this.gbHouseCounter.Controls.Add(this.numChangeHouseCounterValue);
            this.gbHouseCounter.Controls.Add(this.labelHouseCounreSquareGeneralValue);
            this.gbHouseCounter.Controls.Add(this.dtChangeHouseCounterDate);
            this.gbHouseCounter.Controls.Add(this.labelChangeHouseCounterDate);
            this.gbHouseCounter.Controls.Add(this.btnHouseCounterValueAdd);
            this.gbHouseCounter.Controls.Add(this.btnHouseCounterValueSave);
            this.gbHouseCounter.Controls.Add(this.labelHouseCounterValue);
            this.gbHouseCounter.Controls.Add(this.btnHouseCounterValueDelete);
            this.gbHouseCounter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHouseCounter.Location = new System.Drawing.Point(3, 3);
            this.gbHouseCounter.Name = "gbHouseCounter";
            this.gbHouseCounter.Size = new System.Drawing.Size(1086, 506);
            this.gbHouseCounter.TabIndex = 27;
            this.gbHouseCounter.TabStop = false;
            this.gbHouseCounter.Text = "Показания и площадь жилых и нежилых помещений по дому:";
            // 
            // lvHouseCounterReg
            // 
            this.lvHouseCounterReg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvHouseCounterReg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chHouseMonth,
            this.chHouseValue,
            this.chHouseSquare,
            this.chHCR_Version});
            this.lvHouseCounterReg.FullRowSelect = true;
            this.lvHouseCounterReg.GridLines = true;
            this.lvHouseCounterReg.HideSelection = false;
            this.lvHouseCounterReg.Location = new System.Drawing.Point(7, 19);
            this.lvHouseCounterReg.MultiSelect = false;
            this.lvHouseCounterReg.Name = "lvHouseCounterReg";
            this.lvHouseCounterReg.Size = new System.Drawing.Size(1077, 402);
            this.lvHouseCounterReg.TabIndex = 50;
            this.lvHouseCounterReg.UseCompatibleStateImageBehavior = false;
            this.lvHouseCounterReg.View = System.Windows.Forms.View.Details;
            this.lvHouseCounterReg.SelectedIndexChanged += new System.EventHandler(this.lvHouseCounterReg_SelectedIndexChanged);
            // 
            // chHouseMonth
            // 
            this.chHouseMonth.Text = "Месяц показания";
            this.chHouseMonth.Width = 127;
            // 
            // chHouseValue
            // 
            this.chHouseValue.Text = "Показание";
            this.chHouseValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chHouseValue.Width = 91;
            // 
            // chHouseSquare
            // 
            this.chHouseSquare.Text = "Площадь";
            this.chHouseSquare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chHouseSquare.Width = 72;
            // 
            // chHCR_Version
            // 
            this.chHCR_Version.Text = "Добавлено(изменено)";
            this.chHCR_Version.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chHCR_Version.Width = 134;
            // 
            // numHouseCounterSquareGeneralValue
            // 
            this.numHouseCounterSquareGeneralValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numHouseCounterSquareGeneralValue.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numHouseCounterSquareGeneralValue.DecimalPlaces = 2;
            this.numHouseCounterSquareGeneralValue.Enabled = false;
            this.numHouseCounterSquareGeneralValue.ForeColor = System.Drawing.Color.Black;
            this.numHouseCounterSquareGeneralValue.Location = new System.Drawing.Point(274, 427);
            this.numHouseCounterSquareGeneralValue.Maximum = new decimal(new int[] {
            999999000,
            0,
            0,
            0});
            this.numHouseCounterSquareGeneralValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numHouseCounterSquareGeneralValue.Name = "numHouseCounterSquareGeneralValue";
            this.numHouseCounterSquareGeneralValue.Size = new System.Drawing.Size(104, 20);
            this.numHouseCounterSquareGeneralValue.TabIndex = 53;
            this.numHouseCounterSquareGeneralValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numHouseCounterSquareGeneralValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // numChangeHouseCounterValue
            // 
            this.numChangeHouseCounterValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numChangeHouseCounterValue.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numChangeHouseCounterValue.DecimalPlaces = 7;
            this.numChangeHouseCounterValue.Enabled = false;
            this.numChangeHouseCounterValue.ForeColor = System.Drawing.Color.Black;
            this.numChangeHouseCounterValue.Location = new System.Drawing.Point(87, 453);
            this.numChangeHouseCounterValue.Maximum = new decimal(new int[] {
            999999000,
            0,
            0,
            0});
            this.numChangeHouseCounterValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numChangeHouseCounterValue.Name = "numChangeHouseCounterValue";
            this.numChangeHouseCounterValue.Size = new System.Drawing.Size(103, 20);
            this.numChangeHouseCounterValue.TabIndex = 52;
            this.numChangeHouseCounterValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numChangeHouseCounterValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            458752});
            // 
            // labelHouseCounreSquareGeneralValue
            // 
            this.labelHouseCounreSquareGeneralValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelHouseCounreSquareGeneralValue.AutoSize = true;
            this.labelHouseCounreSquareGeneralValue.Location = new System.Drawing.Point(211, 430);
            this.labelHouseCounreSquareGeneralValue.Name = "labelHouseCounreSquareGeneralValue";
            this.labelHouseCounreSquareGeneralValue.Size = new System.Drawing.Size(57, 13);
            this.labelHouseCounreSquareGeneralValue.TabIndex = 38;
            this.labelHouseCounreSquareGeneralValue.Text = "Площадь:";
            // 
            // dtChangeHouseCounterDate
            // 
            this.dtChangeHouseCounterDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtChangeHouseCounterDate.CustomFormat = "MMMM yyyy";
            this.dtChangeHouseCounterDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtChangeHouseCounterDate.Location = new System.Drawing.Point(87, 428);
            this.dtChangeHouseCounterDate.Name = "dtChangeHouseCounterDate";
            this.dtChangeHouseCounterDate.ShowUpDown = true;
            this.dtChangeHouseCounterDate.Size = new System.Drawing.Size(103, 20);
            this.dtChangeHouseCounterDate.TabIndex = 51;
            this.dtChangeHouseCounterDate.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // labelChangeHouseCounterDate
            // 
            this.labelChangeHouseCounterDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelChangeHouseCounterDate.AutoSize = true;
            this.labelChangeHouseCounterDate.Location = new System.Drawing.Point(10, 431);
            this.labelChangeHouseCounterDate.Name = "labelChangeHouseCounterDate";
            this.labelChangeHouseCounterDate.Size = new System.Drawing.Size(43, 13);
            this.labelChangeHouseCounterDate.TabIndex = 37;
            this.labelChangeHouseCounterDate.Text = "Месяц:";
            // 
            // btnHouseCounterValueAdd
            // 
            this.btnHouseCounterValueAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHouseCounterValueAdd.Location = new System.Drawing.Point(9, 480);
            this.btnHouseCounterValueAdd.Name = "btnHouseCounterValueAdd";
            this.btnHouseCounterValueAdd.Size = new System.Drawing.Size(110, 23);
            this.btnHouseCounterValueAdd.TabIndex = 56;
            this.btnHouseCounterValueAdd.Text = "Новое показание";
            this.btnHouseCounterValueAdd.UseVisualStyleBackColor = true;
            this.btnHouseCounterValueAdd.Click += new System.EventHandler(this.btnHouseCounterValueAdd_Click);
            // 
            // btnHouseCounterValueSave
            // 
            this.btnHouseCounterValueSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHouseCounterValueSave.Location = new System.Drawing.Point(223, 480);
            this.btnHouseCounterValueSave.Name = "btnHouseCounterValueSave";
            this.btnHouseCounterValueSave.Size = new System.Drawing.Size(75, 23);
            this.btnHouseCounterValueSave.TabIndex = 54;
            this.btnHouseCounterValueSave.Text = "Сохранить";
            this.btnHouseCounterValueSave.UseVisualStyleBackColor = true;
            this.btnHouseCounterValueSave.Click += new System.EventHandler(this.btnHouseCounterValueSave_Click);
            // 
            // labelHouseCounterValue
            // 
            this.labelHouseCounterValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelHouseCounterValue.AutoSize = true;
            this.labelHouseCounterValue.Location = new System.Drawing.Point(10, 453);
            this.labelHouseCounterValue.Name = "labelHouseCounterValue";
            this.labelHouseCounterValue.Size = new System.Drawing.Size(66, 13);
            this.labelHouseCounterValue.TabIndex = 35;
            this.labelHouseCounterValue.Text = "Показание:";
            // 
            // btnHouseCounterValueDelete
            // 
            this.btnHouseCounterValueDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHouseCounterValueDelete.Location = new System.Drawing.Point(139, 480);
            this.btnHouseCounterValueDelete.Name = "btnHouseCounterValueDelete";
            this.btnHouseCounterValueDelete.Size = new System.Drawing.Size(75, 23);
            this.btnHouseCounterValueDelete.TabIndex = 55;
            this.btnHouseCounterValueDelete.Text = "Удалить";
            this.btnHouseCounterValueDelete.UseVisualStyleBackColor = true;
            this.btnHouseCounterValueDelete.Click += new System.EventHandler(this.btnHouseCounterValueDelete_Click);
            // 
            // PublicHouseCounterDetailsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.btnOpenUserManual);
            this.Controls.Add(this.btnToInstalationView);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.label3);
            this.Name = "PublicHouseCounterDetailsView";
            this.Size = new System.Drawing.Size(1106, 576);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvCounterReg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCounterDeltaOpenHeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCounterIrregularDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCounterValue)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQbaseGvs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQbase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUsagePercent)).EndInit();
            this.panelCounterEdit.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageODPU.ResumeLayout(false);
            this.tabPageDetailByAccount.ResumeLayout(false);
            this.tabPageDetailByAccount.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.gbHouseCounter.ResumeLayout(false);
            this.gbHouseCounter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHouseCounterSquareGeneralValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numChangeHouseCounterValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Button btnCounterAdd;
        private System.Windows.Forms.Button btnCounterDelete;
        private System.Windows.Forms.Button btnCounterSave;
        private System.Windows.Forms.Panel panelCounterEdit;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnAddressDelete;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel;
        private System.Windows.Forms.Button btnAddressAdd;
        private System.Windows.Forms.ListView lvAddress;
        private System.Windows.Forms.ColumnHeader House;
        private System.Windows.Forms.ColumnHeader Flat;
        private System.Windows.Forms.TextBox tbHouse;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelReleaseDate;
        private System.Windows.Forms.Label labelCloseDate;
        private System.Windows.Forms.Label labelSetupDate;
        private System.Windows.Forms.DateTimePicker dtCalibrationDate;
        private System.Windows.Forms.Label labelCalibrationDate;
        private System.Windows.Forms.DateTimePicker dtCloseDate;
        private System.Windows.Forms.DateTimePicker dtSetupDate;
        private System.Windows.Forms.DateTimePicker dtReleaseDate;
        private System.Windows.Forms.ComboBox cbService;
        private System.Windows.Forms.Label labelService;
        private System.Windows.Forms.ComboBox cbModel;
        private System.Windows.Forms.Label labelModel;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.TextBox tbNumber;
        private System.Windows.Forms.Label labelNumber;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Button btnAutoCounterName;
        private System.Windows.Forms.Button helpAddressEdit;
        private System.Windows.Forms.RadioButton rbAddressPeriodActual;
        private System.Windows.Forms.RadioButton rbAddressPeriodAll;
        private System.Windows.Forms.ColumnHeader PeriodEnd;
        private System.Windows.Forms.Button btnQuotaTypeUpdateForFlats;
        private NumericEdit tbUsagePercent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnToInstalationView;
        private System.Windows.Forms.Button btnOpenUserManual;
        private System.Windows.Forms.CheckBox cbIsInteractive;
        private System.Windows.Forms.ComboBox cbCustomers;
        private System.Windows.Forms.TextBox txtBoxClarification;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private NumericEdit nudTin;
        private NumericEdit nudQbaseGvs;
        private NumericEdit nudQbase;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.CheckBox cbIsAverage;
        private System.Windows.Forms.Button helpIsAverage;
        private System.Windows.Forms.RadioButton rbCurrent6Month;
        private System.Windows.Forms.RadioButton rbAll;
        #region Fields

        private NumericEdit numCounterIrregularDays;
        private System.Windows.Forms.Label labelIrregularDays;
        private System.Windows.Forms.Label labelChangeCounterDate;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.Button btnCounterValueAdd;
        private System.Windows.Forms.TextBox tbCounerComment;
        private System.Windows.Forms.Button btnCounterValueSave;
        private System.Windows.Forms.DateTimePicker dtCounterDate;
        private NumericEdit numCounterValue;
        private System.Windows.Forms.Button btnCounterValueDelete;
        private System.Windows.Forms.Label labelCounterValue;
        private NumericEdit numCounterDeltaOpenHeat;
        private System.Windows.Forms.Label labelCounterDeltaOpenHeat;
        private System.Windows.Forms.Button helpCounterDeltaOpenHeat;

        private System.Windows.Forms.Button btnOpenHeatCalculate;

        #endregion
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageODPU;
        private System.Windows.Forms.TabPage tabPageDetailByAccount;
        private System.Windows.Forms.ListView lv4OpenHeatByAccount;
        private System.Windows.Forms.ColumnHeader chFio;
        private System.Windows.Forms.ColumnHeader chFlat;
        private System.Windows.Forms.Label labelCalculation4openHeatByAccount;
        private System.Windows.Forms.ColumnHeader chSquare;
        private System.Windows.Forms.ColumnHeader chIpuWithAct;
        private System.Windows.Forms.ColumnHeader chIpu4Act;
        private System.Windows.Forms.ColumnHeader chAcRecalculationQuantity;
        private System.Windows.Forms.ColumnHeader chAcRecQuantityAvg;
        private System.Windows.Forms.DateTimePicker dt4OpenHeatByAccountMonth;
        private System.Windows.Forms.Button btn4OpenHeatByAccount;
        private System.Windows.Forms.TextBox tbCalculation4openHeatByAccount;
        private System.Windows.Forms.ColumnHeader chAcFullNumber;
        private System.Windows.Forms.Button btnReportSaveAndOpenInExcel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Button hlpCalculation4openHeat;
        private System.Windows.Forms.Button btnAddressUpdate;
        private System.Windows.Forms.DateTimePicker dtAddressPeriodEnd;
        private System.Windows.Forms.DateTimePicker dtAddressPeriodStart;
        private System.Windows.Forms.Label labelServiceEnd;
        private System.Windows.Forms.Label labelServiceStart;
        private System.Windows.Forms.Button btnAddressNew;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox gbHouseCounter;
        private System.Windows.Forms.ListView lvHouseCounterReg;
        private System.Windows.Forms.ColumnHeader chHouseMonth;
        private System.Windows.Forms.ColumnHeader chHouseValue;
        private System.Windows.Forms.ColumnHeader chHouseSquare;
        private System.Windows.Forms.ColumnHeader chHCR_Version;
        private NumericEdit numHouseCounterSquareGeneralValue;
        private NumericEdit numChangeHouseCounterValue;
        private System.Windows.Forms.Label labelHouseCounreSquareGeneralValue;
        private System.Windows.Forms.DateTimePicker dtChangeHouseCounterDate;
        private System.Windows.Forms.Label labelChangeHouseCounterDate;
        private System.Windows.Forms.Button btnHouseCounterValueAdd;
        private System.Windows.Forms.Button btnHouseCounterValueSave;
        private System.Windows.Forms.Label labelHouseCounterValue;
        private System.Windows.Forms.Button btnHouseCounterValueDelete;
        private BrightIdeasSoftware.ObjectListView lvCounterReg;
        private BrightIdeasSoftware.OLVColumn olvDate;
        private BrightIdeasSoftware.OLVColumn olvValue;
        private BrightIdeasSoftware.OLVColumn olvDelta;
        private BrightIdeasSoftware.OLVColumn olvDeltaWithAverage;
        private BrightIdeasSoftware.OLVColumn olvDeltaOST;
        private BrightIdeasSoftware.OLVColumn olvVersion;
        private BrightIdeasSoftware.OLVColumn olvIrregularDays;
        private BrightIdeasSoftware.OLVColumn olvNote;
        private System.Windows.Forms.Button btnCounterValueAddRec;
        private System.Windows.Forms.ColumnHeader chIpu4ActGkall;
    }
}
