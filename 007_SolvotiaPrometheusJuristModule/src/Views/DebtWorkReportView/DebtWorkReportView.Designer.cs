namespace Solvotia.Prometheus.JuristModule.Views.DebtWorkReportView
{
    partial class DebtWorkReportView
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnViewTitle = new System.Windows.Forms.Panel();
            this.gbFilter = new System.Windows.Forms.GroupBox();
            this.gbDebtTypes = new System.Windows.Forms.GroupBox();
            this.btbDebtTypes = new Solvotia.Prometheus.Infrastructure.Components.ButtonTextBox(this.components);
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.addrPicker = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.btManual = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.gbNumParameters = new System.Windows.Forms.GroupBox();
            this.chbIncludeDeadDebt = new System.Windows.Forms.CheckBox();
            this.chbEmptyRegistration = new System.Windows.Forms.CheckBox();
            this.rbByEmptyDebt = new System.Windows.Forms.RadioButton();
            this.rbByTotalDebt = new System.Windows.Forms.RadioButton();
            this.cbMCountFrom = new System.Windows.Forms.CheckBox();
            this.lbMCountFrom = new System.Windows.Forms.Label();
            this.nudMinSumFrom = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.nudMCountFrom_2 = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.lbMinSumFrom = new System.Windows.Forms.Label();
            this.nudMCountTo = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.lbMCountTo = new System.Windows.Forms.Label();
            this.cbMCountFromTo = new System.Windows.Forms.CheckBox();
            this.lbMCountFromTo = new System.Windows.Forms.Label();
            this.nudMinSumFromTo = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.nudMCountFrom = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.lbMinSumFromTo = new System.Windows.Forms.Label();
            this.pnReportType = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpMonthTo = new System.Windows.Forms.DateTimePicker();
            this.dtpMonthFrom = new System.Windows.Forms.DateTimePicker();
            this.rbReportTypeByAccounts = new System.Windows.Forms.RadioButton();
            this.rbReportTypeTotal = new System.Windows.Forms.RadioButton();
            this.cbUseWriteOffDebt = new System.Windows.Forms.CheckBox();
            this.accPicker = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.gbAccountStates = new System.Windows.Forms.GroupBox();
            this.cbPassportMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelDebitContract = new System.Windows.Forms.Label();
            this.cbDebContract = new System.Windows.Forms.ComboBox();
            this.cbProperty = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbAbonentType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rbClosedOnly = new System.Windows.Forms.RadioButton();
            this.rbActiveOnly = new System.Windows.Forms.RadioButton();
            this.rbAllStates = new System.Windows.Forms.RadioButton();
            this.btnCreateReport = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.toolTipForm = new System.Windows.Forms.ToolTip(this.components);
            this.pnViewTitle.SuspendLayout();
            this.gbFilter.SuspendLayout();
            this.gbDebtTypes.SuspendLayout();
            this.gbNumParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinSumFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMCountFrom_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMCountTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinSumFromTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMCountFrom)).BeginInit();
            this.pnReportType.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbAccountStates.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnViewTitle
            // 
            this.pnViewTitle.Controls.Add(this.gbFilter);
            this.pnViewTitle.Controls.Add(this.lblTitle);
            this.pnViewTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnViewTitle.Location = new System.Drawing.Point(0, 0);
            this.pnViewTitle.Name = "pnViewTitle";
            this.pnViewTitle.Size = new System.Drawing.Size(1061, 253);
            this.pnViewTitle.TabIndex = 0;
            // 
            // gbFilter
            // 
            this.gbFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbFilter.Controls.Add(this.gbDebtTypes);
            this.gbFilter.Controls.Add(this.rbAddress);
            this.gbFilter.Controls.Add(this.rbAddressGroup);
            this.gbFilter.Controls.Add(this.addrPicker);
            this.gbFilter.Controls.Add(this.btManual);
            this.gbFilter.Controls.Add(this.btHide);
            this.gbFilter.Controls.Add(this.gbNumParameters);
            this.gbFilter.Controls.Add(this.pnReportType);
            this.gbFilter.Controls.Add(this.accPicker);
            this.gbFilter.Controls.Add(this.gbAccountStates);
            this.gbFilter.Controls.Add(this.btnCreateReport);
            this.gbFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFilter.Location = new System.Drawing.Point(0, 22);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.Size = new System.Drawing.Size(1061, 231);
            this.gbFilter.TabIndex = 6;
            this.gbFilter.TabStop = false;
            this.gbFilter.Text = " Фильтр ";
            // 
            // gbDebtTypes
            // 
            this.gbDebtTypes.Controls.Add(this.btbDebtTypes);
            this.gbDebtTypes.Location = new System.Drawing.Point(441, 180);
            this.gbDebtTypes.Name = "gbDebtTypes";
            this.gbDebtTypes.Size = new System.Drawing.Size(522, 44);
            this.gbDebtTypes.TabIndex = 26;
            this.gbDebtTypes.TabStop = false;
            this.gbDebtTypes.Text = " Тип дебеторской задолженности ";
            // 
            // btbDebtTypes
            // 
            this.btbDebtTypes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btbDebtTypes.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btbDebtTypes.Location = new System.Drawing.Point(6, 16);
            this.btbDebtTypes.MenuBackColor = System.Drawing.SystemColors.Menu;
            this.btbDebtTypes.MenuForeColor = System.Drawing.SystemColors.MenuText;
            this.btbDebtTypes.MenuHigBackColor = System.Drawing.SystemColors.Highlight;
            this.btbDebtTypes.MenuHigForeColor = System.Drawing.SystemColors.HighlightText;
            this.btbDebtTypes.Name = "btbDebtTypes";
            this.btbDebtTypes.ReadOnly = true;
            this.btbDebtTypes.Size = new System.Drawing.Size(508, 20);
            this.btbDebtTypes.TabIndex = 0;
            this.toolTipForm.SetToolTip(this.btbDebtTypes, "Тип дебеторской задолженности");
            this.btbDebtTypes.ClickButton += new System.EventHandler(this.btbDebtTypes_ClickButton);
            this.btbDebtTypes.MouseHover += new System.EventHandler(this.btbDebtTypes_MouseHover);
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Checked = true;
            this.rbAddress.Location = new System.Drawing.Point(10, 17);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 24;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbGroupChanged);
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(10, 43);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 25;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbGroupChanged);
            // 
            // addrPicker
            // 
            this.addrPicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addrPicker.CurrentAddressTop = null;
            this.addrPicker.CurrentHeatRegion = null;
            this.addrPicker.Enabled = false;
            this.addrPicker.Location = new System.Drawing.Point(119, 42);
            this.addrPicker.Margin = new System.Windows.Forms.Padding(0);
            this.addrPicker.Name = "addrPicker";
            this.addrPicker.Size = new System.Drawing.Size(936, 23);
            this.addrPicker.TabIndex = 23;
            this.addrPicker.WithMergeObjectCompany = false;
            // 
            // btManual
            // 
            this.btManual.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btManual.Location = new System.Drawing.Point(968, 106);
            this.btManual.Name = "btManual";
            this.btManual.Size = new System.Drawing.Size(85, 23);
            this.btManual.TabIndex = 22;
            this.btManual.Text = "Информаци&я";
            this.btManual.UseVisualStyleBackColor = true;
            this.btManual.Click += new System.EventHandler(this.btManual_Click);
            // 
            // btHide
            // 
            this.btHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btHide.Location = new System.Drawing.Point(968, 201);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(85, 23);
            this.btHide.TabIndex = 21;
            this.btHide.Text = "Закрыть";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // gbNumParameters
            // 
            this.gbNumParameters.Controls.Add(this.chbIncludeDeadDebt);
            this.gbNumParameters.Controls.Add(this.chbEmptyRegistration);
            this.gbNumParameters.Controls.Add(this.rbByEmptyDebt);
            this.gbNumParameters.Controls.Add(this.rbByTotalDebt);
            this.gbNumParameters.Controls.Add(this.cbMCountFrom);
            this.gbNumParameters.Controls.Add(this.lbMCountFrom);
            this.gbNumParameters.Controls.Add(this.nudMinSumFrom);
            this.gbNumParameters.Controls.Add(this.nudMCountFrom_2);
            this.gbNumParameters.Controls.Add(this.lbMinSumFrom);
            this.gbNumParameters.Controls.Add(this.nudMCountTo);
            this.gbNumParameters.Controls.Add(this.lbMCountTo);
            this.gbNumParameters.Controls.Add(this.cbMCountFromTo);
            this.gbNumParameters.Controls.Add(this.lbMCountFromTo);
            this.gbNumParameters.Controls.Add(this.nudMinSumFromTo);
            this.gbNumParameters.Controls.Add(this.nudMCountFrom);
            this.gbNumParameters.Controls.Add(this.lbMinSumFromTo);
            this.gbNumParameters.Location = new System.Drawing.Point(441, 68);
            this.gbNumParameters.Name = "gbNumParameters";
            this.gbNumParameters.Size = new System.Drawing.Size(522, 110);
            this.gbNumParameters.TabIndex = 20;
            this.gbNumParameters.TabStop = false;
            this.gbNumParameters.Text = " Количество месяцев и сумма ";
            // 
            // chbIncludeDeadDebt
            // 
            this.chbIncludeDeadDebt.AutoSize = true;
            this.chbIncludeDeadDebt.BackColor = System.Drawing.Color.Navy;
            this.chbIncludeDeadDebt.Font = new System.Drawing.Font("Arial Narrow", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbIncludeDeadDebt.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chbIncludeDeadDebt.Location = new System.Drawing.Point(295, 83);
            this.chbIncludeDeadDebt.Name = "chbIncludeDeadDebt";
            this.chbIncludeDeadDebt.Size = new System.Drawing.Size(211, 20);
            this.chbIncludeDeadDebt.TabIndex = 24;
            this.chbIncludeDeadDebt.Text = "Включая мертвую задолженность";
            this.chbIncludeDeadDebt.UseVisualStyleBackColor = false;
            this.chbIncludeDeadDebt.Visible = false;
            // 
            // chbEmptyRegistration
            // 
            this.chbEmptyRegistration.AutoSize = true;
            this.chbEmptyRegistration.Location = new System.Drawing.Point(295, 67);
            this.chbEmptyRegistration.Name = "chbEmptyRegistration";
            this.chbEmptyRegistration.Size = new System.Drawing.Size(172, 17);
            this.chbEmptyRegistration.TabIndex = 23;
            this.chbEmptyRegistration.Text = "При отсутствии регистрации";
            this.chbEmptyRegistration.UseVisualStyleBackColor = true;
            // 
            // rbByEmptyDebt
            // 
            this.rbByEmptyDebt.AutoSize = true;
            this.rbByEmptyDebt.Location = new System.Drawing.Point(16, 83);
            this.rbByEmptyDebt.Name = "rbByEmptyDebt";
            this.rbByEmptyDebt.Size = new System.Drawing.Size(248, 17);
            this.rbByEmptyDebt.TabIndex = 12;
            this.rbByEmptyDebt.Text = "Относительно просроченной ДЗ \"К подаче\"";
            this.rbByEmptyDebt.UseVisualStyleBackColor = true;
            // 
            // rbByTotalDebt
            // 
            this.rbByTotalDebt.AutoSize = true;
            this.rbByTotalDebt.Checked = true;
            this.rbByTotalDebt.Location = new System.Drawing.Point(16, 67);
            this.rbByTotalDebt.Name = "rbByTotalDebt";
            this.rbByTotalDebt.Size = new System.Drawing.Size(215, 17);
            this.rbByTotalDebt.TabIndex = 11;
            this.rbByTotalDebt.TabStop = true;
            this.rbByTotalDebt.Text = "Относительно &общей задолженности";
            this.rbByTotalDebt.UseVisualStyleBackColor = true;
            this.rbByTotalDebt.CheckedChanged += new System.EventHandler(this.rbByTotalDebt_CheckedChanged);
            // 
            // cbMCountFrom
            // 
            this.cbMCountFrom.AutoSize = true;
            this.cbMCountFrom.Location = new System.Drawing.Point(16, 39);
            this.cbMCountFrom.Name = "cbMCountFrom";
            this.cbMCountFrom.Size = new System.Drawing.Size(15, 14);
            this.cbMCountFrom.TabIndex = 4;
            this.cbMCountFrom.Tag = "2";
            this.cbMCountFrom.UseVisualStyleBackColor = true;
            this.cbMCountFrom.CheckedChanged += new System.EventHandler(this.OnFilterModeCheck);
            // 
            // lbMCountFrom
            // 
            this.lbMCountFrom.AutoSize = true;
            this.lbMCountFrom.Location = new System.Drawing.Point(37, 38);
            this.lbMCountFrom.Name = "lbMCountFrom";
            this.lbMCountFrom.Size = new System.Drawing.Size(69, 13);
            this.lbMCountFrom.TabIndex = 5;
            this.lbMCountFrom.Tag = "2";
            this.lbMCountFrom.Text = "Месяцев от:";
            // 
            // nudMinSumFrom
            // 
            this.nudMinSumFrom.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudMinSumFrom.DecimalPlaces = 2;
            this.nudMinSumFrom.ForeColor = System.Drawing.Color.Black;
            this.nudMinSumFrom.Location = new System.Drawing.Point(415, 36);
            this.nudMinSumFrom.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudMinSumFrom.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudMinSumFrom.Name = "nudMinSumFrom";
            this.nudMinSumFrom.Size = new System.Drawing.Size(94, 20);
            this.nudMinSumFrom.TabIndex = 7;
            this.nudMinSumFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMinSumFrom.Value = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            // 
            // nudMCountFrom_2
            // 
            this.nudMCountFrom_2.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudMCountFrom_2.ForeColor = System.Drawing.Color.Black;
            this.nudMCountFrom_2.Location = new System.Drawing.Point(112, 36);
            this.nudMCountFrom_2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudMCountFrom_2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMCountFrom_2.Name = "nudMCountFrom_2";
            this.nudMCountFrom_2.Size = new System.Drawing.Size(65, 20);
            this.nudMCountFrom_2.TabIndex = 6;
            this.nudMCountFrom_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMCountFrom_2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbMinSumFrom
            // 
            this.lbMinSumFrom.AutoSize = true;
            this.lbMinSumFrom.Location = new System.Drawing.Point(292, 38);
            this.lbMinSumFrom.Name = "lbMinSumFrom";
            this.lbMinSumFrom.Size = new System.Drawing.Size(117, 13);
            this.lbMinSumFrom.TabIndex = 8;
            this.lbMinSumFrom.Text = "Ми&нимальная сумма:";
            // 
            // nudMCountTo
            // 
            this.nudMCountTo.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudMCountTo.ForeColor = System.Drawing.Color.Black;
            this.nudMCountTo.Location = new System.Drawing.Point(213, 14);
            this.nudMCountTo.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudMCountTo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMCountTo.Name = "nudMCountTo";
            this.nudMCountTo.Size = new System.Drawing.Size(65, 20);
            this.nudMCountTo.TabIndex = 3;
            this.nudMCountTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMCountTo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMCountTo.ValueChanged += new System.EventHandler(this.nudMCountTo_ValueChanged);
            // 
            // lbMCountTo
            // 
            this.lbMCountTo.AutoSize = true;
            this.lbMCountTo.Location = new System.Drawing.Point(185, 18);
            this.lbMCountTo.Name = "lbMCountTo";
            this.lbMCountTo.Size = new System.Drawing.Size(22, 13);
            this.lbMCountTo.TabIndex = 2;
            this.lbMCountTo.Text = "до:";
            // 
            // cbMCountFromTo
            // 
            this.cbMCountFromTo.AutoSize = true;
            this.cbMCountFromTo.Location = new System.Drawing.Point(16, 19);
            this.cbMCountFromTo.Name = "cbMCountFromTo";
            this.cbMCountFromTo.Size = new System.Drawing.Size(15, 14);
            this.cbMCountFromTo.TabIndex = 0;
            this.cbMCountFromTo.Tag = "1";
            this.cbMCountFromTo.UseVisualStyleBackColor = true;
            this.cbMCountFromTo.CheckedChanged += new System.EventHandler(this.OnFilterModeCheck);
            // 
            // lbMCountFromTo
            // 
            this.lbMCountFromTo.AutoSize = true;
            this.lbMCountFromTo.Location = new System.Drawing.Point(37, 18);
            this.lbMCountFromTo.Name = "lbMCountFromTo";
            this.lbMCountFromTo.Size = new System.Drawing.Size(69, 13);
            this.lbMCountFromTo.TabIndex = 0;
            this.lbMCountFromTo.Text = "Месяцев от:";
            // 
            // nudMinSumFromTo
            // 
            this.nudMinSumFromTo.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudMinSumFromTo.DecimalPlaces = 2;
            this.nudMinSumFromTo.ForeColor = System.Drawing.Color.Black;
            this.nudMinSumFromTo.Location = new System.Drawing.Point(415, 14);
            this.nudMinSumFromTo.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudMinSumFromTo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMinSumFromTo.Name = "nudMinSumFromTo";
            this.nudMinSumFromTo.Size = new System.Drawing.Size(94, 20);
            this.nudMinSumFromTo.TabIndex = 2;
            this.nudMinSumFromTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMinSumFromTo.Value = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            // 
            // nudMCountFrom
            // 
            this.nudMCountFrom.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudMCountFrom.ForeColor = System.Drawing.Color.Black;
            this.nudMCountFrom.Location = new System.Drawing.Point(112, 14);
            this.nudMCountFrom.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudMCountFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMCountFrom.Name = "nudMCountFrom";
            this.nudMCountFrom.Size = new System.Drawing.Size(65, 20);
            this.nudMCountFrom.TabIndex = 1;
            this.nudMCountFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMCountFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbMinSumFromTo
            // 
            this.lbMinSumFromTo.AutoSize = true;
            this.lbMinSumFromTo.Location = new System.Drawing.Point(292, 18);
            this.lbMinSumFromTo.Name = "lbMinSumFromTo";
            this.lbMinSumFromTo.Size = new System.Drawing.Size(117, 13);
            this.lbMinSumFromTo.TabIndex = 2;
            this.lbMinSumFromTo.Text = "Мин&имальная сумма:";
            // 
            // pnReportType
            // 
            this.pnReportType.Controls.Add(this.groupBox1);
            this.pnReportType.Controls.Add(this.rbReportTypeByAccounts);
            this.pnReportType.Controls.Add(this.rbReportTypeTotal);
            this.pnReportType.Controls.Add(this.cbUseWriteOffDebt);
            this.pnReportType.Location = new System.Drawing.Point(6, 68);
            this.pnReportType.Name = "pnReportType";
            this.pnReportType.Size = new System.Drawing.Size(150, 156);
            this.pnReportType.TabIndex = 19;
            this.pnReportType.TabStop = false;
            this.pnReportType.Text = " Вид отчёта ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dtpMonthTo);
            this.groupBox1.Controls.Add(this.dtpMonthFrom);
            this.groupBox1.Location = new System.Drawing.Point(3, 73);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(143, 80);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Период обработки данных: ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "по:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 13);
            this.label4.TabIndex = 26;
            this.label4.Text = "с:";
            // 
            // dtpMonthTo
            // 
            this.dtpMonthTo.CustomFormat = "MMMM yyyy";
            this.dtpMonthTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonthTo.Location = new System.Drawing.Point(31, 53);
            this.dtpMonthTo.Name = "dtpMonthTo";
            this.dtpMonthTo.ShowUpDown = true;
            this.dtpMonthTo.Size = new System.Drawing.Size(100, 20);
            this.dtpMonthTo.TabIndex = 15;
            this.dtpMonthTo.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // dtpMonthFrom
            // 
            this.dtpMonthFrom.CustomFormat = "MMMM yyyy";
            this.dtpMonthFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonthFrom.Location = new System.Drawing.Point(31, 30);
            this.dtpMonthFrom.Name = "dtpMonthFrom";
            this.dtpMonthFrom.ShowUpDown = true;
            this.dtpMonthFrom.Size = new System.Drawing.Size(100, 20);
            this.dtpMonthFrom.TabIndex = 12;
            this.dtpMonthFrom.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // rbReportTypeByAccounts
            // 
            this.rbReportTypeByAccounts.AutoSize = true;
            this.rbReportTypeByAccounts.Location = new System.Drawing.Point(6, 35);
            this.rbReportTypeByAccounts.Name = "rbReportTypeByAccounts";
            this.rbReportTypeByAccounts.Size = new System.Drawing.Size(127, 17);
            this.rbReportTypeByAccounts.TabIndex = 1;
            this.rbReportTypeByAccounts.Text = "По &лицевым счетам";
            this.rbReportTypeByAccounts.UseVisualStyleBackColor = true;
            // 
            // rbReportTypeTotal
            // 
            this.rbReportTypeTotal.AutoSize = true;
            this.rbReportTypeTotal.Checked = true;
            this.rbReportTypeTotal.Location = new System.Drawing.Point(6, 15);
            this.rbReportTypeTotal.Name = "rbReportTypeTotal";
            this.rbReportTypeTotal.Size = new System.Drawing.Size(70, 17);
            this.rbReportTypeTotal.TabIndex = 0;
            this.rbReportTypeTotal.TabStop = true;
            this.rbReportTypeTotal.Text = "С&водный";
            this.rbReportTypeTotal.UseVisualStyleBackColor = true;
            // 
            // cbUseWriteOffDebt
            // 
            this.cbUseWriteOffDebt.AutoSize = true;
            this.cbUseWriteOffDebt.Location = new System.Drawing.Point(6, 55);
            this.cbUseWriteOffDebt.Name = "cbUseWriteOffDebt";
            this.cbUseWriteOffDebt.Size = new System.Drawing.Size(134, 17);
            this.cbUseWriteOffDebt.TabIndex = 2;
            this.cbUseWriteOffDebt.Text = "С уч&ётом внебаланса";
            this.cbUseWriteOffDebt.UseVisualStyleBackColor = true;
            // 
            // accPicker
            // 
            this.accPicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accPicker.IsAccountIdVisible = false;
            this.accPicker.IsAddressPanelInSecondLine = false;
            this.accPicker.IsAutoShowAddressStripHouse = true;
            this.accPicker.IsDisplayAllAddress = false;
            this.accPicker.IsDisplayAllFlatAddress = false;
            this.accPicker.IsFillByAccountId = false;
            this.accPicker.IsGkhNumberVisible = false;
            this.accPicker.IsImportedNumberVisible = true;
            this.accPicker.Location = new System.Drawing.Point(119, 11);
            this.accPicker.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.accPicker.Name = "accPicker";
            this.accPicker.Size = new System.Drawing.Size(936, 25);
            this.accPicker.TabIndex = 18;
            this.accPicker.AccountFullNumberSelected += new System.EventHandler(this.addressPanel_AccountFullNumberSelected);
            this.accPicker.AddressChanged += new System.EventHandler(this.addressPanel_AddressChanged);
            // 
            // gbAccountStates
            // 
            this.gbAccountStates.Controls.Add(this.cbPassportMode);
            this.gbAccountStates.Controls.Add(this.label2);
            this.gbAccountStates.Controls.Add(this.labelDebitContract);
            this.gbAccountStates.Controls.Add(this.cbDebContract);
            this.gbAccountStates.Controls.Add(this.cbProperty);
            this.gbAccountStates.Controls.Add(this.label6);
            this.gbAccountStates.Controls.Add(this.cbAbonentType);
            this.gbAccountStates.Controls.Add(this.label1);
            this.gbAccountStates.Controls.Add(this.rbClosedOnly);
            this.gbAccountStates.Controls.Add(this.rbActiveOnly);
            this.gbAccountStates.Controls.Add(this.rbAllStates);
            this.gbAccountStates.Location = new System.Drawing.Point(161, 68);
            this.gbAccountStates.Name = "gbAccountStates";
            this.gbAccountStates.Size = new System.Drawing.Size(274, 156);
            this.gbAccountStates.TabIndex = 3;
            this.gbAccountStates.TabStop = false;
            this.gbAccountStates.Text = " Лицевые ";
            // 
            // cbPassportMode
            // 
            this.cbPassportMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPassportMode.DropDownWidth = 230;
            this.cbPassportMode.FormattingEnabled = true;
            this.cbPassportMode.Items.AddRange(new object[] {
            "Не учитывать",
            "В наличии у всех",
            "Отсутствуют у всех",
            "Отсутствует минимум у одного",
            "Отсутствуют у всех или минимум у одного"});
            this.cbPassportMode.Location = new System.Drawing.Point(93, 125);
            this.cbPassportMode.Name = "cbPassportMode";
            this.cbPassportMode.Size = new System.Drawing.Size(175, 21);
            this.cbPassportMode.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 123);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 26);
            this.label2.TabIndex = 91;
            this.label2.Text = "Удостоверение\r\nличности";
            // 
            // labelDebitContract
            // 
            this.labelDebitContract.Location = new System.Drawing.Point(6, 92);
            this.labelDebitContract.Name = "labelDebitContract";
            this.labelDebitContract.Size = new System.Drawing.Size(79, 27);
            this.labelDebitContract.TabIndex = 90;
            this.labelDebitContract.Text = "Соглашения о рассрочке:";
            // 
            // cbDebContract
            // 
            this.cbDebContract.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDebContract.FormattingEnabled = true;
            this.cbDebContract.Location = new System.Drawing.Point(93, 96);
            this.cbDebContract.Name = "cbDebContract";
            this.cbDebContract.Size = new System.Drawing.Size(175, 21);
            this.cbDebContract.TabIndex = 5;
            // 
            // cbProperty
            // 
            this.cbProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProperty.FormattingEnabled = true;
            this.cbProperty.Location = new System.Drawing.Point(93, 67);
            this.cbProperty.Name = "cbProperty";
            this.cbProperty.Size = new System.Drawing.Size(175, 21);
            this.cbProperty.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Собственность:";
            // 
            // cbAbonentType
            // 
            this.cbAbonentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAbonentType.FormattingEnabled = true;
            this.cbAbonentType.Items.AddRange(new object[] {
            "Население",
            "Юридические лица"});
            this.cbAbonentType.Location = new System.Drawing.Point(93, 38);
            this.cbAbonentType.Name = "cbAbonentType";
            this.cbAbonentType.Size = new System.Drawing.Size(175, 21);
            this.cbAbonentType.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 27);
            this.label1.TabIndex = 3;
            this.label1.Text = "Категория абонентов:";
            // 
            // rbClosedOnly
            // 
            this.rbClosedOnly.AutoSize = true;
            this.rbClosedOnly.Location = new System.Drawing.Point(192, 16);
            this.rbClosedOnly.Name = "rbClosedOnly";
            this.rbClosedOnly.Size = new System.Drawing.Size(77, 17);
            this.rbClosedOnly.TabIndex = 2;
            this.rbClosedOnly.Text = "Зак&рытые";
            this.rbClosedOnly.UseVisualStyleBackColor = true;
            // 
            // rbActiveOnly
            // 
            this.rbActiveOnly.AutoSize = true;
            this.rbActiveOnly.Location = new System.Drawing.Point(89, 15);
            this.rbActiveOnly.Name = "rbActiveOnly";
            this.rbActiveOnly.Size = new System.Drawing.Size(67, 17);
            this.rbActiveOnly.TabIndex = 1;
            this.rbActiveOnly.Text = "Ра&бочие";
            this.rbActiveOnly.UseVisualStyleBackColor = true;
            // 
            // rbAllStates
            // 
            this.rbAllStates.AutoSize = true;
            this.rbAllStates.Checked = true;
            this.rbAllStates.Location = new System.Drawing.Point(9, 15);
            this.rbAllStates.Name = "rbAllStates";
            this.rbAllStates.Size = new System.Drawing.Size(44, 17);
            this.rbAllStates.TabIndex = 0;
            this.rbAllStates.TabStop = true;
            this.rbAllStates.Text = "Вс&е";
            this.rbAllStates.UseVisualStyleBackColor = true;
            // 
            // btnCreateReport
            // 
            this.btnCreateReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateReport.Location = new System.Drawing.Point(968, 73);
            this.btnCreateReport.Name = "btnCreateReport";
            this.btnCreateReport.Size = new System.Drawing.Size(85, 23);
            this.btnCreateReport.TabIndex = 4;
            this.btnCreateReport.Text = "О&тчет";
            this.btnCreateReport.UseVisualStyleBackColor = true;
            this.btnCreateReport.Click += new System.EventHandler(this.btnApplyFilter_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(329, 22);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "Анализ дебеторской задолженности";
            // 
            // reportViewer
            // 
            this.reportViewer.AutoSize = true;
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.JuristModule.ReportTemplates.DebtWorkReport.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(0, 253);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.PageCountMode = Microsoft.Reporting.WinForms.PageCountMode.Estimate;
            this.reportViewer.Size = new System.Drawing.Size(1061, 347);
            this.reportViewer.TabIndex = 21;
            // 
            // toolTipForm
            // 
            this.toolTipForm.IsBalloon = true;
            this.toolTipForm.ShowAlways = true;
            this.toolTipForm.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipForm.ToolTipTitle = "Анализ ДЗ";
            // 
            // DebtWorkReportView
            // 
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.pnViewTitle);
            this.Name = "DebtWorkReportView";
            this.Size = new System.Drawing.Size(1061, 600);
            this.pnViewTitle.ResumeLayout(false);
            this.pnViewTitle.PerformLayout();
            this.gbFilter.ResumeLayout(false);
            this.gbFilter.PerformLayout();
            this.gbDebtTypes.ResumeLayout(false);
            this.gbDebtTypes.PerformLayout();
            this.gbNumParameters.ResumeLayout(false);
            this.gbNumParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinSumFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMCountFrom_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMCountTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinSumFromTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMCountFrom)).EndInit();
            this.pnReportType.ResumeLayout(false);
            this.pnReportType.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbAccountStates.ResumeLayout(false);
            this.gbAccountStates.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnViewTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.GroupBox gbFilter;
        private System.Windows.Forms.ComboBox cbAbonentType;
        private System.Windows.Forms.GroupBox gbAccountStates;
        private System.Windows.Forms.RadioButton rbClosedOnly;
        private System.Windows.Forms.RadioButton rbActiveOnly;
        private System.Windows.Forms.RadioButton rbAllStates;
        private System.Windows.Forms.Button btnCreateReport;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accPicker;
        private System.Windows.Forms.GroupBox pnReportType;
        private System.Windows.Forms.RadioButton rbReportTypeByAccounts;
        private System.Windows.Forms.RadioButton rbReportTypeTotal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbNumParameters;
        private System.Windows.Forms.CheckBox cbMCountFrom;
        private System.Windows.Forms.Label lbMCountFrom;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudMinSumFrom;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudMCountFrom_2;
        private System.Windows.Forms.Label lbMinSumFrom;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudMCountTo;
        private System.Windows.Forms.Label lbMCountTo;
        private System.Windows.Forms.CheckBox cbMCountFromTo;
        private System.Windows.Forms.Label lbMCountFromTo;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudMinSumFromTo;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudMCountFrom;
        private System.Windows.Forms.Label lbMinSumFromTo;
        private System.Windows.Forms.RadioButton rbByEmptyDebt;
        private System.Windows.Forms.RadioButton rbByTotalDebt;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Button btManual;
        private System.Windows.Forms.ComboBox cbProperty;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chbEmptyRegistration;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addrPicker;
        private System.Windows.Forms.RadioButton rbAddress;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private System.Windows.Forms.Label labelDebitContract;
        private System.Windows.Forms.ComboBox cbDebContract;
        private System.Windows.Forms.GroupBox gbDebtTypes;
        private Solvotia.Prometheus.Infrastructure.Components.ButtonTextBox btbDebtTypes;
        private System.Windows.Forms.ToolTip toolTipForm;
        private System.Windows.Forms.CheckBox chbIncludeDeadDebt;
        private System.Windows.Forms.CheckBox cbUseWriteOffDebt;
        private System.Windows.Forms.ComboBox cbPassportMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpMonthTo;
        private System.Windows.Forms.DateTimePicker dtpMonthFrom;
    }
}
