namespace Solvotia.Prometheus.JuristModule.Views.DebtorsView
{
    partial class DebtorsView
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTitle = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.gbFilter = new System.Windows.Forms.GroupBox();
            this.gbDebtTypes = new System.Windows.Forms.GroupBox();
            this.btbDebtTypes = new Solvotia.Prometheus.Infrastructure.Components.ButtonTextBox(this.components);
            this.gbNumParameters = new System.Windows.Forms.GroupBox();
            this.cbPassportMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelDebitContract = new System.Windows.Forms.Label();
            this.cbDebContract = new System.Windows.Forms.ComboBox();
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
            this.gbAbonentType = new System.Windows.Forms.GroupBox();
            this.cbAbonentType = new System.Windows.Forms.ComboBox();
            this.btnOpenDebtorsViewtInfo = new System.Windows.Forms.Button();
            this.gbAccountStates = new System.Windows.Forms.GroupBox();
            this.rbClosedOnly = new System.Windows.Forms.RadioButton();
            this.rbActiveOnly = new System.Windows.Forms.RadioButton();
            this.rbAllStates = new System.Windows.Forms.RadioButton();
            this.btnCancelFilter = new System.Windows.Forms.Button();
            this.btnApplyFilter = new System.Windows.Forms.Button();
            this.addressPanel = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.label4 = new System.Windows.Forms.Label();
            this.pnButtons = new System.Windows.Forms.Panel();
            this.btHide = new System.Windows.Forms.Button();
            this.btToDebtList = new System.Windows.Forms.Button();
            this.btExportExcel = new System.Windows.Forms.Button();
            this.pnData = new System.Windows.Forms.Panel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.dlvDebtors = new BrightIdeasSoftware.DataListView();
            this.AccountFormatted = new BrightIdeasSoftware.OLVColumn();
            this.Fio = new BrightIdeasSoftware.OLVColumn();
            this.Address = new BrightIdeasSoftware.OLVColumn();
            this.DebtMonthCount = new BrightIdeasSoftware.OLVColumn();
            this.DebtSum = new BrightIdeasSoftware.OLVColumn();
            this.NoWasteBalance = new BrightIdeasSoftware.OLVColumn();
            this.TekschyDebt = new BrightIdeasSoftware.OLVColumn();
            this.OverdueNoWasteDebt = new BrightIdeasSoftware.OLVColumn();
            this.DeadNoWasteDebt = new BrightIdeasSoftware.OLVColumn();
            this.OverdueWasteDebt = new BrightIdeasSoftware.OLVColumn();
            this.DeadWasteDebt = new BrightIdeasSoftware.OLVColumn();
            this.ImportedBalance = new BrightIdeasSoftware.OLVColumn();
            this.PaymentPeriodStart = new BrightIdeasSoftware.OLVColumn();
            this.PaymentPeriodEnd = new BrightIdeasSoftware.OLVColumn();
            this.Bounce = new BrightIdeasSoftware.OLVColumn();
            this.MaxSuitPeriodDate = new BrightIdeasSoftware.OLVColumn();
            this.col_FlatComment = new BrightIdeasSoftware.OLVColumn();
            this.cmDebtor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiOpenDebtor = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiSetCheckedState = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiSetAllCheckedState = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiCreateSuit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiCreateWritStatement = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiCreateSuitStatement = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiRefreshDebtor = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dlvNoWastedPeriods = new BrightIdeasSoftware.DataListView();
            this.first_month = new BrightIdeasSoftware.OLVColumn();
            this.last_month = new BrightIdeasSoftware.OLVColumn();
            this.debt_sum = new BrightIdeasSoftware.OLVColumn();
            this.missed = new BrightIdeasSoftware.OLVColumn();
            this.is_missed = new BrightIdeasSoftware.OLVColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.rbDeletedSuits = new System.Windows.Forms.RadioButton();
            this.rbActualSuits = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dlvWSuits = new BrightIdeasSoftware.DataListView();
            this.writ_number = new BrightIdeasSoftware.OLVColumn();
            this.suit_date_decision = new BrightIdeasSoftware.OLVColumn();
            this.suit_period_start = new BrightIdeasSoftware.OLVColumn();
            this.suit_period_end = new BrightIdeasSoftware.OLVColumn();
            this.suit_sum = new BrightIdeasSoftware.OLVColumn();
            this.suit_balance = new BrightIdeasSoftware.OLVColumn();
            this.suit_debt_balance = new BrightIdeasSoftware.OLVColumn();
            this.suit_duty_balance = new BrightIdeasSoftware.OLVColumn();
            this.suit_penalty_balance = new BrightIdeasSoftware.OLVColumn();
            this.suit_type = new BrightIdeasSoftware.OLVColumn();
            this.suit_state = new BrightIdeasSoftware.OLVColumn();
            this.suit_commentary = new BrightIdeasSoftware.OLVColumn();
            this.lbExInfo = new System.Windows.Forms.Label();
            this.timShowExInfo = new System.Windows.Forms.Timer(this.components);
            this.timReadGuide = new System.Windows.Forms.Timer(this.components);
            this.cmPeriods = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTipForm = new System.Windows.Forms.ToolTip(this.components);
            this.gbFilter.SuspendLayout();
            this.gbDebtTypes.SuspendLayout();
            this.gbNumParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinSumFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMCountFrom_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMCountTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinSumFromTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMCountFrom)).BeginInit();
            this.gbAbonentType.SuspendLayout();
            this.gbAccountStates.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.pnData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvDebtors)).BeginInit();
            this.cmDebtor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvNoWastedPeriods)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvWSuits)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTitle.ForeColor = System.Drawing.Color.Blue;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(172, 22);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Список должников";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xls";
            this.saveFileDialog1.Filter = "Excel files|*.xls";
            // 
            // gbFilter
            // 
            this.gbFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbFilter.Controls.Add(this.gbDebtTypes);
            this.gbFilter.Controls.Add(this.gbNumParameters);
            this.gbFilter.Controls.Add(this.gbAbonentType);
            this.gbFilter.Controls.Add(this.btnOpenDebtorsViewtInfo);
            this.gbFilter.Controls.Add(this.gbAccountStates);
            this.gbFilter.Controls.Add(this.btnCancelFilter);
            this.gbFilter.Controls.Add(this.btnApplyFilter);
            this.gbFilter.Controls.Add(this.addressPanel);
            this.gbFilter.Controls.Add(this.label4);
            this.gbFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFilter.Location = new System.Drawing.Point(0, 22);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.Size = new System.Drawing.Size(945, 159);
            this.gbFilter.TabIndex = 0;
            this.gbFilter.TabStop = false;
            // 
            // gbDebtTypes
            // 
            this.gbDebtTypes.Controls.Add(this.btbDebtTypes);
            this.gbDebtTypes.Location = new System.Drawing.Point(6, 78);
            this.gbDebtTypes.Name = "gbDebtTypes";
            this.gbDebtTypes.Size = new System.Drawing.Size(402, 44);
            this.gbDebtTypes.TabIndex = 19;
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
            this.btbDebtTypes.Size = new System.Drawing.Size(390, 20);
            this.btbDebtTypes.TabIndex = 0;
            this.btbDebtTypes.ClickButton += new System.EventHandler(this.btbDebtTypes_ClickButton);
            this.btbDebtTypes.MouseHover += new System.EventHandler(this.btbDebtTypes_MouseHover);
            // 
            // gbNumParameters
            // 
            this.gbNumParameters.Controls.Add(this.cbPassportMode);
            this.gbNumParameters.Controls.Add(this.label2);
            this.gbNumParameters.Controls.Add(this.labelDebitContract);
            this.gbNumParameters.Controls.Add(this.cbDebContract);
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
            this.gbNumParameters.Location = new System.Drawing.Point(414, 36);
            this.gbNumParameters.Name = "gbNumParameters";
            this.gbNumParameters.Size = new System.Drawing.Size(522, 115);
            this.gbNumParameters.TabIndex = 18;
            this.gbNumParameters.TabStop = false;
            this.gbNumParameters.Text = " Количество месяцев и сумма ";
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
            this.cbPassportMode.Location = new System.Drawing.Point(350, 87);
            this.cbPassportMode.Name = "cbPassportMode";
            this.cbPassportMode.Size = new System.Drawing.Size(160, 21);
            this.cbPassportMode.TabIndex = 90;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(261, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 26);
            this.label2.TabIndex = 89;
            this.label2.Text = "Удостоверение\r\nличности";
            // 
            // labelDebitContract
            // 
            this.labelDebitContract.Location = new System.Drawing.Point(261, 55);
            this.labelDebitContract.Name = "labelDebitContract";
            this.labelDebitContract.Size = new System.Drawing.Size(83, 27);
            this.labelDebitContract.TabIndex = 88;
            this.labelDebitContract.Text = "Соглашения о рассрочке:";
            // 
            // cbDebContract
            // 
            this.cbDebContract.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDebContract.FormattingEnabled = true;
            this.cbDebContract.Location = new System.Drawing.Point(350, 60);
            this.cbDebContract.Name = "cbDebContract";
            this.cbDebContract.Size = new System.Drawing.Size(160, 21);
            this.cbDebContract.TabIndex = 9;
            // 
            // rbByEmptyDebt
            // 
            this.rbByEmptyDebt.AutoSize = true;
            this.rbByEmptyDebt.Location = new System.Drawing.Point(16, 91);
            this.rbByEmptyDebt.Name = "rbByEmptyDebt";
            this.rbByEmptyDebt.Size = new System.Drawing.Size(216, 17);
            this.rbByEmptyDebt.TabIndex = 8;
            this.rbByEmptyDebt.Text = "Относительно \"сво&бодных\" периодов";
            this.rbByEmptyDebt.UseVisualStyleBackColor = true;
            // 
            // rbByTotalDebt
            // 
            this.rbByTotalDebt.AutoSize = true;
            this.rbByTotalDebt.Checked = true;
            this.rbByTotalDebt.Location = new System.Drawing.Point(16, 64);
            this.rbByTotalDebt.Name = "rbByTotalDebt";
            this.rbByTotalDebt.Size = new System.Drawing.Size(215, 17);
            this.rbByTotalDebt.TabIndex = 7;
            this.rbByTotalDebt.TabStop = true;
            this.rbByTotalDebt.Text = "Относительно &общей задолженности";
            this.rbByTotalDebt.UseVisualStyleBackColor = true;
            // 
            // cbMCountFrom
            // 
            this.cbMCountFrom.AutoSize = true;
            this.cbMCountFrom.Location = new System.Drawing.Point(16, 37);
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
            this.lbMCountFrom.Location = new System.Drawing.Point(37, 37);
            this.lbMCountFrom.Name = "lbMCountFrom";
            this.lbMCountFrom.Size = new System.Drawing.Size(69, 13);
            this.lbMCountFrom.TabIndex = 5;
            this.lbMCountFrom.Tag = "2";
            this.lbMCountFrom.Text = "Месяцев от:";
            // 
            // nudMinSumFrom
            // 
            this.nudMinSumFrom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.nudMinSumFrom.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudMinSumFrom.DecimalPlaces = 2;
            this.nudMinSumFrom.ForeColor = System.Drawing.Color.Black;
            this.nudMinSumFrom.Location = new System.Drawing.Point(416, 36);
            this.nudMinSumFrom.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudMinSumFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMinSumFrom.Name = "nudMinSumFrom";
            this.nudMinSumFrom.Size = new System.Drawing.Size(94, 20);
            this.nudMinSumFrom.TabIndex = 6;
            this.nudMinSumFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMinSumFrom.Value = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            // 
            // nudMCountFrom_2
            // 
            this.nudMCountFrom_2.BackColor = System.Drawing.Color.WhiteSmoke;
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
            this.nudMCountFrom_2.TabIndex = 5;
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
            this.lbMinSumFrom.Location = new System.Drawing.Point(293, 37);
            this.lbMinSumFrom.Name = "lbMinSumFrom";
            this.lbMinSumFrom.Size = new System.Drawing.Size(117, 13);
            this.lbMinSumFrom.TabIndex = 8;
            this.lbMinSumFrom.Text = "Ми&нимальная сумма:";
            // 
            // nudMCountTo
            // 
            this.nudMCountTo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.nudMCountTo.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudMCountTo.ForeColor = System.Drawing.Color.Black;
            this.nudMCountTo.Location = new System.Drawing.Point(213, 13);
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
            this.nudMCountTo.TabIndex = 2;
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
            this.lbMCountTo.Location = new System.Drawing.Point(185, 17);
            this.lbMCountTo.Name = "lbMCountTo";
            this.lbMCountTo.Size = new System.Drawing.Size(22, 13);
            this.lbMCountTo.TabIndex = 2;
            this.lbMCountTo.Text = "до:";
            // 
            // cbMCountFromTo
            // 
            this.cbMCountFromTo.AutoSize = true;
            this.cbMCountFromTo.Location = new System.Drawing.Point(16, 16);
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
            this.lbMCountFromTo.Location = new System.Drawing.Point(37, 17);
            this.lbMCountFromTo.Name = "lbMCountFromTo";
            this.lbMCountFromTo.Size = new System.Drawing.Size(69, 13);
            this.lbMCountFromTo.TabIndex = 0;
            this.lbMCountFromTo.Text = "Месяцев от:";
            // 
            // nudMinSumFromTo
            // 
            this.nudMinSumFromTo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.nudMinSumFromTo.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudMinSumFromTo.DecimalPlaces = 2;
            this.nudMinSumFromTo.ForeColor = System.Drawing.Color.Black;
            this.nudMinSumFromTo.Location = new System.Drawing.Point(416, 13);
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
            this.nudMinSumFromTo.TabIndex = 3;
            this.nudMinSumFromTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMinSumFromTo.Value = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            // 
            // nudMCountFrom
            // 
            this.nudMCountFrom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.nudMCountFrom.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudMCountFrom.ForeColor = System.Drawing.Color.Black;
            this.nudMCountFrom.Location = new System.Drawing.Point(112, 13);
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
            this.lbMinSumFromTo.Location = new System.Drawing.Point(293, 17);
            this.lbMinSumFromTo.Name = "lbMinSumFromTo";
            this.lbMinSumFromTo.Size = new System.Drawing.Size(117, 13);
            this.lbMinSumFromTo.TabIndex = 2;
            this.lbMinSumFromTo.Text = "Мин&имальная сумма:";
            // 
            // gbAbonentType
            // 
            this.gbAbonentType.Controls.Add(this.cbAbonentType);
            this.gbAbonentType.Location = new System.Drawing.Point(6, 35);
            this.gbAbonentType.Name = "gbAbonentType";
            this.gbAbonentType.Size = new System.Drawing.Size(132, 44);
            this.gbAbonentType.TabIndex = 17;
            this.gbAbonentType.TabStop = false;
            this.gbAbonentType.Text = " Абоненты ";
            // 
            // cbAbonentType
            // 
            this.cbAbonentType.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbAbonentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAbonentType.FormattingEnabled = true;
            this.cbAbonentType.Items.AddRange(new object[] {
            "Население",
            "Юридические лица"});
            this.cbAbonentType.Location = new System.Drawing.Point(6, 16);
            this.cbAbonentType.Name = "cbAbonentType";
            this.cbAbonentType.Size = new System.Drawing.Size(120, 21);
            this.cbAbonentType.TabIndex = 0;
            // 
            // btnOpenDebtorsViewtInfo
            // 
            this.btnOpenDebtorsViewtInfo.Location = new System.Drawing.Point(285, 128);
            this.btnOpenDebtorsViewtInfo.Name = "btnOpenDebtorsViewtInfo";
            this.btnOpenDebtorsViewtInfo.Size = new System.Drawing.Size(123, 23);
            this.btnOpenDebtorsViewtInfo.TabIndex = 16;
            this.btnOpenDebtorsViewtInfo.Text = "Информация";
            this.btnOpenDebtorsViewtInfo.UseVisualStyleBackColor = true;
            this.btnOpenDebtorsViewtInfo.Click += new System.EventHandler(this.btnOpenDebtorsViewtInfo_Click);
            // 
            // gbAccountStates
            // 
            this.gbAccountStates.Controls.Add(this.rbClosedOnly);
            this.gbAccountStates.Controls.Add(this.rbActiveOnly);
            this.gbAccountStates.Controls.Add(this.rbAllStates);
            this.gbAccountStates.Location = new System.Drawing.Point(144, 35);
            this.gbAccountStates.Name = "gbAccountStates";
            this.gbAccountStates.Size = new System.Drawing.Size(264, 44);
            this.gbAccountStates.TabIndex = 3;
            this.gbAccountStates.TabStop = false;
            this.gbAccountStates.Text = " Лицевые ";
            // 
            // rbClosedOnly
            // 
            this.rbClosedOnly.AutoSize = true;
            this.rbClosedOnly.Location = new System.Drawing.Point(174, 17);
            this.rbClosedOnly.Name = "rbClosedOnly";
            this.rbClosedOnly.Size = new System.Drawing.Size(77, 17);
            this.rbClosedOnly.TabIndex = 2;
            this.rbClosedOnly.Text = "Зак&рытые";
            this.rbClosedOnly.UseVisualStyleBackColor = true;
            // 
            // rbActiveOnly
            // 
            this.rbActiveOnly.AutoSize = true;
            this.rbActiveOnly.Location = new System.Drawing.Point(84, 17);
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
            this.rbAllStates.Location = new System.Drawing.Point(17, 17);
            this.rbAllStates.Name = "rbAllStates";
            this.rbAllStates.Size = new System.Drawing.Size(44, 17);
            this.rbAllStates.TabIndex = 0;
            this.rbAllStates.TabStop = true;
            this.rbAllStates.Text = "Вс&е";
            this.rbAllStates.UseVisualStyleBackColor = true;
            // 
            // btnCancelFilter
            // 
            this.btnCancelFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelFilter.Location = new System.Drawing.Point(146, 128);
            this.btnCancelFilter.Name = "btnCancelFilter";
            this.btnCancelFilter.Size = new System.Drawing.Size(123, 23);
            this.btnCancelFilter.TabIndex = 5;
            this.btnCancelFilter.Text = "О&чистить";
            this.btnCancelFilter.UseVisualStyleBackColor = true;
            this.btnCancelFilter.Click += new System.EventHandler(this.btnCancelFilter_Click);
            // 
            // btnApplyFilter
            // 
            this.btnApplyFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApplyFilter.Location = new System.Drawing.Point(7, 128);
            this.btnApplyFilter.Name = "btnApplyFilter";
            this.btnApplyFilter.Size = new System.Drawing.Size(123, 23);
            this.btnApplyFilter.TabIndex = 4;
            this.btnApplyFilter.Text = "С&формировать";
            this.btnApplyFilter.UseVisualStyleBackColor = true;
            this.btnApplyFilter.Click += new System.EventHandler(this.btnApplyFilter_Click);
            // 
            // addressPanel
            // 
            this.addressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel.IsAccountIdVisible = true;
            this.addressPanel.IsAddressPanelInSecondLine = false;
            this.addressPanel.IsAutoShowAddressStripHouse = true;
            this.addressPanel.IsDisplayAllAddress = false;
            this.addressPanel.IsDisplayAllFlatAddress = false;
            this.addressPanel.IsFillByAccountId = false;
            this.addressPanel.IsGkhNumberVisible = false;
            this.addressPanel.IsImportedNumberVisible = true;
            this.addressPanel.Location = new System.Drawing.Point(62, 11);
            this.addressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.Size = new System.Drawing.Size(874, 22);
            this.addressPanel.TabIndex = 0;
            this.addressPanel.AccountFullNumberSelected += new System.EventHandler(this.addressPanel_AccountFullNumberSelected);
            this.addressPanel.AddresHasNotAccountFullNumber += new System.EventHandler(this.addressPanel_AddresHasNotAccountFullNumber);
            this.addressPanel.AddressChanged += new System.EventHandler(this.addressPanel_AddressChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Адрес:";
            // 
            // pnButtons
            // 
            this.pnButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnButtons.Controls.Add(this.btHide);
            this.pnButtons.Controls.Add(this.btToDebtList);
            this.pnButtons.Controls.Add(this.btExportExcel);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 568);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(945, 49);
            this.pnButtons.TabIndex = 3;
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btHide.Location = new System.Drawing.Point(788, 3);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(151, 40);
            this.btHide.TabIndex = 3;
            this.btHide.Text = "Закрыть форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // btToDebtList
            // 
            this.btToDebtList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btToDebtList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btToDebtList.Location = new System.Drawing.Point(6, 3);
            this.btToDebtList.Name = "btToDebtList";
            this.btToDebtList.Size = new System.Drawing.Size(151, 40);
            this.btToDebtList.TabIndex = 1;
            this.btToDebtList.Text = "Добавить к набору массовой печати";
            this.btToDebtList.UseVisualStyleBackColor = true;
            this.btToDebtList.Click += new System.EventHandler(this.btToDebtList_Click);
            // 
            // btExportExcel
            // 
            this.btExportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btExportExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExportExcel.Location = new System.Drawing.Point(163, 3);
            this.btExportExcel.Name = "btExportExcel";
            this.btExportExcel.Size = new System.Drawing.Size(151, 40);
            this.btExportExcel.TabIndex = 2;
            this.btExportExcel.Text = "Выгрузить список должников в Excel";
            this.btExportExcel.UseVisualStyleBackColor = true;
            this.btExportExcel.Click += new System.EventHandler(this.btExportExcel_Click);
            // 
            // pnData
            // 
            this.pnData.Controls.Add(this.splitContainer);
            this.pnData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnData.Location = new System.Drawing.Point(0, 181);
            this.pnData.Name = "pnData";
            this.pnData.Size = new System.Drawing.Size(945, 387);
            this.pnData.TabIndex = 9;
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.dlvDebtors);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer.Size = new System.Drawing.Size(945, 387);
            this.splitContainer.SplitterDistance = 207;
            this.splitContainer.TabIndex = 4;
            // 
            // dlvDebtors
            // 
            this.dlvDebtors.AllColumns.Add(this.AccountFormatted);
            this.dlvDebtors.AllColumns.Add(this.Fio);
            this.dlvDebtors.AllColumns.Add(this.Address);
            this.dlvDebtors.AllColumns.Add(this.DebtMonthCount);
            this.dlvDebtors.AllColumns.Add(this.DebtSum);
            this.dlvDebtors.AllColumns.Add(this.NoWasteBalance);
            this.dlvDebtors.AllColumns.Add(this.TekschyDebt);
            this.dlvDebtors.AllColumns.Add(this.OverdueNoWasteDebt);
            this.dlvDebtors.AllColumns.Add(this.DeadNoWasteDebt);
            this.dlvDebtors.AllColumns.Add(this.OverdueWasteDebt);
            this.dlvDebtors.AllColumns.Add(this.DeadWasteDebt);
            this.dlvDebtors.AllColumns.Add(this.ImportedBalance);
            this.dlvDebtors.AllColumns.Add(this.PaymentPeriodStart);
            this.dlvDebtors.AllColumns.Add(this.PaymentPeriodEnd);
            this.dlvDebtors.AllColumns.Add(this.Bounce);
            this.dlvDebtors.AllColumns.Add(this.MaxSuitPeriodDate);
            this.dlvDebtors.AllColumns.Add(this.col_FlatComment);
            this.dlvDebtors.AllowColumnReorder = true;
            this.dlvDebtors.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvDebtors.CellEditUseWholeCell = false;
            this.dlvDebtors.CheckBoxes = true;
            this.dlvDebtors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.AccountFormatted,
            this.Fio,
            this.Address,
            this.DebtMonthCount,
            this.DebtSum,
            this.NoWasteBalance,
            this.TekschyDebt,
            this.OverdueNoWasteDebt,
            this.DeadNoWasteDebt,
            this.OverdueWasteDebt,
            this.DeadWasteDebt,
            this.ImportedBalance,
            this.PaymentPeriodStart,
            this.PaymentPeriodEnd,
            this.Bounce,
            this.MaxSuitPeriodDate,
            this.col_FlatComment});
            this.dlvDebtors.ContextMenuStrip = this.cmDebtor;
            this.dlvDebtors.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvDebtors.DataSource = null;
            this.dlvDebtors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvDebtors.EmptyListMsg = "Установите режим фильтра и нажмите \"Сформировать\"";
            this.dlvDebtors.FullRowSelect = true;
            this.dlvDebtors.GridLines = true;
            this.dlvDebtors.HeaderWordWrap = true;
            this.dlvDebtors.HideSelection = false;
            this.dlvDebtors.Location = new System.Drawing.Point(0, 0);
            this.dlvDebtors.Margin = new System.Windows.Forms.Padding(2);
            this.dlvDebtors.MenuLabelColumns = "Колонки";
            this.dlvDebtors.MenuLabelGroupBy = "Группировать по '{0}'";
            this.dlvDebtors.MenuLabelLockGroupingOn = "Зафиксировать группировку по '{0}'";
            this.dlvDebtors.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvDebtors.MenuLabelSortAscending = "Сортировать в возрастающем порядке по '{0}'";
            this.dlvDebtors.MenuLabelSortDescending = "Сортировать в убывающем порядке по '{0}'";
            this.dlvDebtors.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvDebtors.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по '{0}'";
            this.dlvDebtors.MenuLabelUnsort = "Убрать сортировку";
            this.dlvDebtors.MultiSelect = false;
            this.dlvDebtors.Name = "dlvDebtors";
            this.dlvDebtors.SelectAllOnControlA = false;
            this.dlvDebtors.ShowCommandMenuOnRightClick = true;
            this.dlvDebtors.ShowGroups = false;
            this.dlvDebtors.Size = new System.Drawing.Size(941, 203);
            this.dlvDebtors.SortGroupItemsByPrimaryColumn = false;
            this.dlvDebtors.TabIndex = 1;
            this.dlvDebtors.UseCellFormatEvents = true;
            this.dlvDebtors.UseCompatibleStateImageBehavior = false;
            this.dlvDebtors.UseOverlays = false;
            this.dlvDebtors.View = System.Windows.Forms.View.Details;
            this.dlvDebtors.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.dlvDebtors_FormatCell);
            this.dlvDebtors.SelectedIndexChanged += new System.EventHandler(this.dlvDebtors_SelectedIndexChanged);
            this.dlvDebtors.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlvDebtors_KeyDown);
            this.dlvDebtors.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dlvDebts_MouseDoubleClick);
            // 
            // AccountFormatted
            // 
            this.AccountFormatted.AspectName = "AccountFormatted";
            this.AccountFormatted.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.AccountFormatted.Text = "Лицевой счёт";
            this.AccountFormatted.Width = 125;
            // 
            // Fio
            // 
            this.Fio.AspectName = "Fio";
            this.Fio.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Fio.Sortable = false;
            this.Fio.Text = "ФИО";
            this.Fio.Width = 220;
            // 
            // Address
            // 
            this.Address.AspectName = "Address";
            this.Address.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Address.Sortable = false;
            this.Address.Text = "Адрес";
            this.Address.Width = 302;
            // 
            // DebtMonthCount
            // 
            this.DebtMonthCount.AspectName = "DebtMonthCount";
            this.DebtMonthCount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DebtMonthCount.Sortable = false;
            this.DebtMonthCount.Text = "к-во. месяцев просрочки";
            this.DebtMonthCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DebtMonthCount.Width = 45;
            // 
            // DebtSum
            // 
            this.DebtSum.AspectName = "DebtSum";
            this.DebtSum.AspectToStringFormat = "{0:N} ";
            this.DebtSum.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DebtSum.Sortable = false;
            this.DebtSum.Text = "Сумма долга всего";
            this.DebtSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DebtSum.Width = 85;
            // 
            // NoWasteBalance
            // 
            this.NoWasteBalance.AspectName = "NoWasteBalance";
            this.NoWasteBalance.AspectToStringFormat = "{0:N}";
            this.NoWasteBalance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NoWasteBalance.Sortable = false;
            this.NoWasteBalance.Text = "Сумма свободных периодов ДЗ";
            this.NoWasteBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NoWasteBalance.Width = 85;
            // 
            // TekschyDebt
            // 
            this.TekschyDebt.AspectName = "TekschyDebt";
            this.TekschyDebt.AspectToStringFormat = "{0:N}";
            this.TekschyDebt.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TekschyDebt.Sortable = false;
            this.TekschyDebt.Text = "Текущая";
            this.TekschyDebt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TekschyDebt.Width = 85;
            // 
            // OverdueNoWasteDebt
            // 
            this.OverdueNoWasteDebt.AspectName = "OverdueNoWasteDebt";
            this.OverdueNoWasteDebt.AspectToStringFormat = "{0:N}";
            this.OverdueNoWasteDebt.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OverdueNoWasteDebt.Sortable = false;
            this.OverdueNoWasteDebt.Text = "Просроченная не отработанная";
            this.OverdueNoWasteDebt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.OverdueNoWasteDebt.Width = 85;
            // 
            // DeadNoWasteDebt
            // 
            this.DeadNoWasteDebt.AspectName = "DeadNoWasteDebt";
            this.DeadNoWasteDebt.AspectToStringFormat = "{0:N}";
            this.DeadNoWasteDebt.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DeadNoWasteDebt.Sortable = false;
            this.DeadNoWasteDebt.Text = "Мёртвая не отработанная";
            this.DeadNoWasteDebt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DeadNoWasteDebt.Width = 85;
            // 
            // OverdueWasteDebt
            // 
            this.OverdueWasteDebt.AspectName = "OverdueWasteDebt";
            this.OverdueWasteDebt.AspectToStringFormat = "{0:N}";
            this.OverdueWasteDebt.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OverdueWasteDebt.Sortable = false;
            this.OverdueWasteDebt.Text = "Просроченная отработанная";
            this.OverdueWasteDebt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.OverdueWasteDebt.Width = 85;
            // 
            // DeadWasteDebt
            // 
            this.DeadWasteDebt.AspectName = "DeadWasteDebt";
            this.DeadWasteDebt.AspectToStringFormat = "{0:N} ";
            this.DeadWasteDebt.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DeadWasteDebt.Sortable = false;
            this.DeadWasteDebt.Text = "Мёртвая отработанная";
            this.DeadWasteDebt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DeadWasteDebt.Width = 85;
            // 
            // ImportedBalance
            // 
            this.ImportedBalance.AspectName = "ImportedBalance";
            this.ImportedBalance.AspectToStringFormat = "{0:N}";
            this.ImportedBalance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ImportedBalance.Sortable = false;
            this.ImportedBalance.Text = "Импортированные остатки";
            this.ImportedBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ImportedBalance.Width = 85;
            this.ImportedBalance.WordWrap = true;
            // 
            // PaymentPeriodStart
            // 
            this.PaymentPeriodStart.AspectName = "PaymentPeriodStart";
            this.PaymentPeriodStart.AspectToStringFormat = "{0:d} ";
            this.PaymentPeriodStart.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PaymentPeriodStart.Sortable = false;
            this.PaymentPeriodStart.Text = "Начало долга";
            this.PaymentPeriodStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PaymentPeriodStart.Width = 78;
            // 
            // PaymentPeriodEnd
            // 
            this.PaymentPeriodEnd.AspectName = "PaymentPeriodEnd";
            this.PaymentPeriodEnd.AspectToStringFormat = "{0:d} ";
            this.PaymentPeriodEnd.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PaymentPeriodEnd.Sortable = false;
            this.PaymentPeriodEnd.Text = "Конец долга";
            this.PaymentPeriodEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PaymentPeriodEnd.Width = 78;
            // 
            // Bounce
            // 
            this.Bounce.AspectName = "Bounce";
            this.Bounce.AspectToStringFormat = "{0:N} ";
            this.Bounce.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Bounce.Sortable = false;
            this.Bounce.Text = "Остаток по забалансу";
            this.Bounce.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Bounce.Width = 78;
            // 
            // MaxSuitPeriodDate
            // 
            this.MaxSuitPeriodDate.AspectName = "MaxSuitPeriodDate";
            this.MaxSuitPeriodDate.AspectToStringFormat = "{0:d} ";
            this.MaxSuitPeriodDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MaxSuitPeriodDate.Sortable = false;
            this.MaxSuitPeriodDate.Text = "Поданы иски по дату";
            this.MaxSuitPeriodDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.MaxSuitPeriodDate.Width = 78;
            // 
            // col_FlatComment
            // 
            this.col_FlatComment.AspectName = "FlatComment";
            this.col_FlatComment.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.col_FlatComment.Text = "Комментарий";
            this.col_FlatComment.Width = 300;
            // 
            // cmDebtor
            // 
            this.cmDebtor.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmDebtor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiOpenDebtor,
            this.cmiSetCheckedState,
            this.cmiSetAllCheckedState,
            this.cmiCreateSuit,
            this.cmiRefreshDebtor});
            this.cmDebtor.Name = "cmDebtor";
            this.cmDebtor.Size = new System.Drawing.Size(214, 114);
            this.cmDebtor.Opening += new System.ComponentModel.CancelEventHandler(this.cmDebtor_Opening);
            // 
            // cmiOpenDebtor
            // 
            this.cmiOpenDebtor.Name = "cmiOpenDebtor";
            this.cmiOpenDebtor.Size = new System.Drawing.Size(213, 22);
            this.cmiOpenDebtor.Text = "Открыть форму дебеторки";
            this.cmiOpenDebtor.Click += new System.EventHandler(this.cmiOpenDebtor_Click);
            // 
            // cmiSetCheckedState
            // 
            this.cmiSetCheckedState.Name = "cmiSetCheckedState";
            this.cmiSetCheckedState.Size = new System.Drawing.Size(213, 22);
            this.cmiSetCheckedState.Text = "Отметить";
            this.cmiSetCheckedState.Click += new System.EventHandler(this.cmiSetCheckedState_Click);
            // 
            // cmiSetAllCheckedState
            // 
            this.cmiSetAllCheckedState.Name = "cmiSetAllCheckedState";
            this.cmiSetAllCheckedState.Size = new System.Drawing.Size(213, 22);
            this.cmiSetAllCheckedState.Text = "Отметить все";
            this.cmiSetAllCheckedState.Click += new System.EventHandler(this.cmiSetAllCheckedState_Click);
            // 
            // cmiCreateSuit
            // 
            this.cmiCreateSuit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiCreateWritStatement,
            this.cmiCreateSuitStatement});
            this.cmiCreateSuit.Name = "cmiCreateSuit";
            this.cmiCreateSuit.Size = new System.Drawing.Size(213, 22);
            this.cmiCreateSuit.Text = "Создать заяление";
            // 
            // cmiCreateWritStatement
            // 
            this.cmiCreateWritStatement.Name = "cmiCreateWritStatement";
            this.cmiCreateWritStatement.Size = new System.Drawing.Size(234, 22);
            this.cmiCreateWritStatement.Text = "Заявление на судебный приказ";
            this.cmiCreateWritStatement.Click += new System.EventHandler(this.cmiCreateWritStatement_Click);
            // 
            // cmiCreateSuitStatement
            // 
            this.cmiCreateSuitStatement.Name = "cmiCreateSuitStatement";
            this.cmiCreateSuitStatement.Size = new System.Drawing.Size(234, 22);
            this.cmiCreateSuitStatement.Text = "Исковое заявление";
            this.cmiCreateSuitStatement.Click += new System.EventHandler(this.cmiCreateSuitStatement_Click);
            // 
            // cmiRefreshDebtor
            // 
            this.cmiRefreshDebtor.Name = "cmiRefreshDebtor";
            this.cmiRefreshDebtor.Size = new System.Drawing.Size(213, 22);
            this.cmiRefreshDebtor.Text = "Обновить";
            this.cmiRefreshDebtor.Click += new System.EventHandler(this.cmiRefreshDebtor_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.rbDeletedSuits);
            this.splitContainer1.Panel2.Controls.Add(this.rbActualSuits);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.lbExInfo);
            this.splitContainer1.Size = new System.Drawing.Size(941, 172);
            this.splitContainer1.SplitterDistance = 398;
            this.splitContainer1.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dlvNoWastedPeriods);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(398, 153);
            this.panel1.TabIndex = 8;
            // 
            // dlvNoWastedPeriods
            // 
            this.dlvNoWastedPeriods.AllColumns.Add(this.first_month);
            this.dlvNoWastedPeriods.AllColumns.Add(this.last_month);
            this.dlvNoWastedPeriods.AllColumns.Add(this.debt_sum);
            this.dlvNoWastedPeriods.AllColumns.Add(this.missed);
            this.dlvNoWastedPeriods.AllColumns.Add(this.is_missed);
            this.dlvNoWastedPeriods.AlternateRowBackColor = System.Drawing.Color.White;
            this.dlvNoWastedPeriods.AutoArrange = false;
            this.dlvNoWastedPeriods.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvNoWastedPeriods.CellEditUseWholeCell = false;
            this.dlvNoWastedPeriods.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.first_month,
            this.last_month,
            this.debt_sum,
            this.missed});
            this.dlvNoWastedPeriods.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvNoWastedPeriods.DataSource = null;
            this.dlvNoWastedPeriods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvNoWastedPeriods.EmptyListMsg = "";
            this.dlvNoWastedPeriods.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dlvNoWastedPeriods.FullRowSelect = true;
            this.dlvNoWastedPeriods.GridLines = true;
            this.dlvNoWastedPeriods.HeaderWordWrap = true;
            this.dlvNoWastedPeriods.Location = new System.Drawing.Point(0, 0);
            this.dlvNoWastedPeriods.MenuLabelColumns = "Колонки";
            this.dlvNoWastedPeriods.MenuLabelGroupBy = "Группировать по '{0}'";
            this.dlvNoWastedPeriods.MenuLabelLockGroupingOn = "Зафиксировать группировку по '{0}'";
            this.dlvNoWastedPeriods.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvNoWastedPeriods.MenuLabelSortAscending = "Сортировать в возрастающем порядке по '{0}'";
            this.dlvNoWastedPeriods.MenuLabelSortDescending = "Сортировать в убывающем порядке по '{0}'";
            this.dlvNoWastedPeriods.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvNoWastedPeriods.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по '{0}'";
            this.dlvNoWastedPeriods.MenuLabelUnsort = "Убрать сортировку";
            this.dlvNoWastedPeriods.MultiSelect = false;
            this.dlvNoWastedPeriods.Name = "dlvNoWastedPeriods";
            this.dlvNoWastedPeriods.OverlayText.Text = "";
            this.dlvNoWastedPeriods.SelectAllOnControlA = false;
            this.dlvNoWastedPeriods.ShowCommandMenuOnRightClick = true;
            this.dlvNoWastedPeriods.ShowGroups = false;
            this.dlvNoWastedPeriods.ShowItemCountOnGroups = true;
            this.dlvNoWastedPeriods.ShowItemToolTips = true;
            this.dlvNoWastedPeriods.Size = new System.Drawing.Size(398, 153);
            this.dlvNoWastedPeriods.SortGroupItemsByPrimaryColumn = false;
            this.dlvNoWastedPeriods.TabIndex = 6;
            this.dlvNoWastedPeriods.Tag = "";
            this.dlvNoWastedPeriods.TintSortColumn = true;
            this.dlvNoWastedPeriods.UseCompatibleStateImageBehavior = false;
            this.dlvNoWastedPeriods.UseFiltering = true;
            this.dlvNoWastedPeriods.UseOverlays = false;
            this.dlvNoWastedPeriods.View = System.Windows.Forms.View.Details;
            this.dlvNoWastedPeriods.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvNoWastedPeriods_FormatRow);
            this.dlvNoWastedPeriods.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlvNoWastedPeriods_KeyDown);
            this.dlvNoWastedPeriods.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dlvNoWastedPeriods_MouseDoubleClick);
            // 
            // first_month
            // 
            this.first_month.AspectName = "first_month";
            this.first_month.AspectToStringFormat = "{0:d}";
            this.first_month.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.first_month.IsEditable = false;
            this.first_month.Text = "Начальный месяц";
            this.first_month.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.first_month.Width = 85;
            // 
            // last_month
            // 
            this.last_month.AspectName = "last_month";
            this.last_month.AspectToStringFormat = "{0:d}";
            this.last_month.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.last_month.Text = "Конечный месяц";
            this.last_month.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.last_month.Width = 85;
            // 
            // debt_sum
            // 
            this.debt_sum.AspectName = "debt_sum";
            this.debt_sum.AspectToStringFormat = "{0:N}";
            this.debt_sum.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.debt_sum.IsEditable = false;
            this.debt_sum.Text = "Сумма";
            this.debt_sum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.debt_sum.Width = 103;
            // 
            // missed
            // 
            this.missed.AspectName = "missed";
            this.missed.AspectToStringFormat = "";
            this.missed.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.missed.Text = "Вид периода";
            this.missed.Width = 120;
            // 
            // is_missed
            // 
            this.is_missed.AspectName = "is_missed";
            this.is_missed.IsVisible = false;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(398, 19);
            this.label1.TabIndex = 7;
            this.label1.Text = "Свободные периоды дебеторской задолженности:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbDeletedSuits
            // 
            this.rbDeletedSuits.AutoSize = true;
            this.rbDeletedSuits.Location = new System.Drawing.Point(293, 1);
            this.rbDeletedSuits.Name = "rbDeletedSuits";
            this.rbDeletedSuits.Size = new System.Drawing.Size(197, 17);
            this.rbDeletedSuits.TabIndex = 4;
            this.rbDeletedSuits.Text = "Удалённые на стадии подготовки";
            this.rbDeletedSuits.UseVisualStyleBackColor = true;
            this.rbDeletedSuits.CheckedChanged += new System.EventHandler(this.rbSuitType_CheckedChanged);
            // 
            // rbActualSuits
            // 
            this.rbActualSuits.AutoSize = true;
            this.rbActualSuits.Checked = true;
            this.rbActualSuits.Location = new System.Drawing.Point(217, 1);
            this.rbActualSuits.Name = "rbActualSuits";
            this.rbActualSuits.Size = new System.Drawing.Size(67, 17);
            this.rbActualSuits.TabIndex = 3;
            this.rbActualSuits.TabStop = true;
            this.rbActualSuits.Text = "Рабочие";
            this.rbActualSuits.UseVisualStyleBackColor = true;
            this.rbActualSuits.CheckedChanged += new System.EventHandler(this.rbSuitType_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dlvWSuits);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(539, 153);
            this.panel2.TabIndex = 2;
            // 
            // dlvWSuits
            // 
            this.dlvWSuits.AllColumns.Add(this.writ_number);
            this.dlvWSuits.AllColumns.Add(this.suit_date_decision);
            this.dlvWSuits.AllColumns.Add(this.suit_period_start);
            this.dlvWSuits.AllColumns.Add(this.suit_period_end);
            this.dlvWSuits.AllColumns.Add(this.suit_sum);
            this.dlvWSuits.AllColumns.Add(this.suit_balance);
            this.dlvWSuits.AllColumns.Add(this.suit_debt_balance);
            this.dlvWSuits.AllColumns.Add(this.suit_duty_balance);
            this.dlvWSuits.AllColumns.Add(this.suit_penalty_balance);
            this.dlvWSuits.AllColumns.Add(this.suit_type);
            this.dlvWSuits.AllColumns.Add(this.suit_state);
            this.dlvWSuits.AllColumns.Add(this.suit_commentary);
            this.dlvWSuits.AlternateRowBackColor = System.Drawing.Color.White;
            this.dlvWSuits.AutoArrange = false;
            this.dlvWSuits.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvWSuits.CellEditUseWholeCell = false;
            this.dlvWSuits.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.writ_number,
            this.suit_date_decision,
            this.suit_period_start,
            this.suit_period_end,
            this.suit_sum,
            this.suit_balance,
            this.suit_debt_balance,
            this.suit_duty_balance,
            this.suit_penalty_balance,
            this.suit_type,
            this.suit_state,
            this.suit_commentary});
            this.dlvWSuits.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvWSuits.DataSource = null;
            this.dlvWSuits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvWSuits.EmptyListMsg = "Решения суда не найдены";
            this.dlvWSuits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dlvWSuits.FullRowSelect = true;
            this.dlvWSuits.GridLines = true;
            this.dlvWSuits.Location = new System.Drawing.Point(0, 0);
            this.dlvWSuits.MenuLabelColumns = "Колонки";
            this.dlvWSuits.MenuLabelGroupBy = "Группировать по '{0}'";
            this.dlvWSuits.MenuLabelLockGroupingOn = "Зафиксировать группировку по '{0}'";
            this.dlvWSuits.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvWSuits.MenuLabelSortAscending = "Сортировать в возрастающем порядке по '{0}'";
            this.dlvWSuits.MenuLabelSortDescending = "Сортировать в убывающем порядке по '{0}'";
            this.dlvWSuits.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvWSuits.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по '{0}'";
            this.dlvWSuits.MenuLabelUnsort = "Убрать сортировку";
            this.dlvWSuits.MultiSelect = false;
            this.dlvWSuits.Name = "dlvWSuits";
            this.dlvWSuits.OverlayText.Text = "";
            this.dlvWSuits.SelectAllOnControlA = false;
            this.dlvWSuits.ShowCommandMenuOnRightClick = true;
            this.dlvWSuits.ShowGroups = false;
            this.dlvWSuits.ShowItemCountOnGroups = true;
            this.dlvWSuits.ShowItemToolTips = true;
            this.dlvWSuits.Size = new System.Drawing.Size(539, 153);
            this.dlvWSuits.SortGroupItemsByPrimaryColumn = false;
            this.dlvWSuits.TabIndex = 1;
            this.dlvWSuits.Tag = "";
            this.dlvWSuits.TintSortColumn = true;
            this.dlvWSuits.UseCellFormatEvents = true;
            this.dlvWSuits.UseCompatibleStateImageBehavior = false;
            this.dlvWSuits.UseFiltering = true;
            this.dlvWSuits.UseOverlays = false;
            this.dlvWSuits.View = System.Windows.Forms.View.Details;
            this.dlvWSuits.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.dlvWSuits_FormatCell);
            this.dlvWSuits.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvWSuits_FormatRow);
            this.dlvWSuits.DoubleClick += new System.EventHandler(this.dlvWSuits_DoubleClick);
            this.dlvWSuits.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlvWSuits_KeyDown);
            // 
            // writ_number
            // 
            this.writ_number.AspectName = "writ_number";
            this.writ_number.IsEditable = false;
            this.writ_number.Text = "Номер делопроизводства";
            this.writ_number.Width = 85;
            // 
            // suit_date_decision
            // 
            this.suit_date_decision.AspectName = "suit_date_decision";
            this.suit_date_decision.AspectToStringFormat = "{0:d}";
            this.suit_date_decision.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_date_decision.Text = "Дата решения";
            this.suit_date_decision.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_date_decision.Width = 90;
            // 
            // suit_period_start
            // 
            this.suit_period_start.AspectName = "suit_period_start";
            this.suit_period_start.AspectToStringFormat = "{0:d}";
            this.suit_period_start.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_period_start.IsEditable = false;
            this.suit_period_start.Text = "Нач. месяц";
            this.suit_period_start.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_period_start.Width = 90;
            // 
            // suit_period_end
            // 
            this.suit_period_end.AspectName = "suit_period_end";
            this.suit_period_end.AspectToStringFormat = "{0:d}";
            this.suit_period_end.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_period_end.Text = "Кон. месяц";
            this.suit_period_end.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_period_end.Width = 90;
            // 
            // suit_sum
            // 
            this.suit_sum.AspectName = "suit_sum";
            this.suit_sum.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_sum.Text = "Сумма по решению";
            this.suit_sum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_sum.Width = 80;
            // 
            // suit_balance
            // 
            this.suit_balance.AspectName = "suit_balance";
            this.suit_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_balance.Text = "Остаток задолженности";
            this.suit_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_balance.Width = 80;
            // 
            // suit_debt_balance
            // 
            this.suit_debt_balance.AspectName = "suit_debt_balance";
            this.suit_debt_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_debt_balance.Text = "Долг реализация";
            this.suit_debt_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_debt_balance.Width = 80;
            // 
            // suit_duty_balance
            // 
            this.suit_duty_balance.AspectName = "suit_duty_balance";
            this.suit_duty_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_duty_balance.Text = "Долг Судебные расходы";
            this.suit_duty_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_duty_balance.Width = 80;
            // 
            // suit_penalty_balance
            // 
            this.suit_penalty_balance.AspectName = "suit_penalty_balance";
            this.suit_penalty_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_penalty_balance.Text = "Долг Пеня";
            this.suit_penalty_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_penalty_balance.Width = 80;
            // 
            // suit_type
            // 
            this.suit_type.AspectName = "suit_type";
            this.suit_type.Text = "Тип заявления";
            this.suit_type.Width = 150;
            // 
            // suit_state
            // 
            this.suit_state.AspectName = "suit_state";
            this.suit_state.Text = "Статус";
            this.suit_state.Width = 250;
            // 
            // suit_commentary
            // 
            this.suit_commentary.AspectName = "suit_commentary";
            this.suit_commentary.Text = "Комментарий к иску";
            this.suit_commentary.Width = 250;
            // 
            // lbExInfo
            // 
            this.lbExInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbExInfo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbExInfo.ForeColor = System.Drawing.Color.Navy;
            this.lbExInfo.Location = new System.Drawing.Point(0, 0);
            this.lbExInfo.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lbExInfo.Name = "lbExInfo";
            this.lbExInfo.Size = new System.Drawing.Size(539, 19);
            this.lbExInfo.TabIndex = 0;
            this.lbExInfo.Text = "История претензионной работы:";
            this.lbExInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timShowExInfo
            // 
            this.timShowExInfo.Interval = 300;
            this.timShowExInfo.Tick += new System.EventHandler(this.timShowExInfo_Tick);
            // 
            // timReadGuide
            // 
            this.timReadGuide.Interval = 500;
            this.timReadGuide.Tick += new System.EventHandler(this.timReadGuide_Tick);
            // 
            // cmPeriods
            // 
            this.cmPeriods.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmPeriods.Name = "cmPeriods";
            this.cmPeriods.Size = new System.Drawing.Size(61, 4);
            // 
            // toolTipForm
            // 
            this.toolTipForm.IsBalloon = true;
            this.toolTipForm.ShowAlways = true;
            this.toolTipForm.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipForm.ToolTipTitle = "Анализ ДЗ";
            // 
            // DebtorsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.pnData);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.gbFilter);
            this.Controls.Add(this.lblTitle);
            this.Name = "DebtorsView";
            this.Size = new System.Drawing.Size(945, 617);
            this.Leave += new System.EventHandler(this.DebtorsView_Leave);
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
            this.gbAbonentType.ResumeLayout(false);
            this.gbAccountStates.ResumeLayout(false);
            this.gbAccountStates.PerformLayout();
            this.pnButtons.ResumeLayout(false);
            this.pnData.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvDebtors)).EndInit();
            this.cmDebtor.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvNoWastedPeriods)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvWSuits)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox gbFilter;
        private System.Windows.Forms.Button btnCancelFilter;
        private System.Windows.Forms.Button btnApplyFilter;
        private System.Windows.Forms.Label lbMinSumFromTo;
        private System.Windows.Forms.Label lbMCountFromTo;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudMCountFrom;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker addressPanel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnButtons;
        private System.Windows.Forms.Button btExportExcel;
        private System.Windows.Forms.Panel pnData;
        private BrightIdeasSoftware.DataListView dlvDebtors;
        private BrightIdeasSoftware.OLVColumn AccountFormatted;
        private BrightIdeasSoftware.OLVColumn Fio;
        private BrightIdeasSoftware.OLVColumn Address;
        private BrightIdeasSoftware.OLVColumn DebtMonthCount;
        private BrightIdeasSoftware.OLVColumn DebtSum;
        private BrightIdeasSoftware.OLVColumn PaymentPeriodStart;
        private BrightIdeasSoftware.OLVColumn PaymentPeriodEnd;
        private BrightIdeasSoftware.OLVColumn MaxSuitPeriodDate;
        private BrightIdeasSoftware.OLVColumn Bounce;
        private System.Windows.Forms.SplitContainer splitContainer;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudMinSumFromTo;
        private BrightIdeasSoftware.OLVColumn DeadWasteDebt;
        private BrightIdeasSoftware.OLVColumn DeadNoWasteDebt;
        private BrightIdeasSoftware.OLVColumn OverdueWasteDebt;
        private BrightIdeasSoftware.OLVColumn OverdueNoWasteDebt;
        private BrightIdeasSoftware.OLVColumn TekschyDebt;
        private BrightIdeasSoftware.DataListView dlvWSuits;
        private BrightIdeasSoftware.OLVColumn writ_number;
        private BrightIdeasSoftware.OLVColumn suit_date_decision;
        private BrightIdeasSoftware.OLVColumn suit_period_start;
        private BrightIdeasSoftware.OLVColumn suit_period_end;
        private BrightIdeasSoftware.OLVColumn suit_sum;
        private BrightIdeasSoftware.OLVColumn suit_balance;
        private BrightIdeasSoftware.OLVColumn suit_debt_balance;
        private BrightIdeasSoftware.OLVColumn suit_duty_balance;
        private BrightIdeasSoftware.OLVColumn suit_penalty_balance;
        private BrightIdeasSoftware.OLVColumn suit_type;
        private BrightIdeasSoftware.OLVColumn suit_state;
        private BrightIdeasSoftware.OLVColumn suit_commentary;
        private System.Windows.Forms.Timer timShowExInfo;
        private System.Windows.Forms.GroupBox gbAccountStates;
        private System.Windows.Forms.RadioButton rbClosedOnly;
        private System.Windows.Forms.RadioButton rbActiveOnly;
        private System.Windows.Forms.RadioButton rbAllStates;
        private System.Windows.Forms.Button btToDebtList;
        private BrightIdeasSoftware.DataListView dlvNoWastedPeriods;
        private BrightIdeasSoftware.OLVColumn first_month;
        private BrightIdeasSoftware.OLVColumn last_month;
        private BrightIdeasSoftware.OLVColumn debt_sum;
        private BrightIdeasSoftware.OLVColumn missed;
        private BrightIdeasSoftware.OLVColumn is_missed;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lbExInfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOpenDebtorsViewtInfo;
        private System.Windows.Forms.ContextMenuStrip cmDebtor;
        private System.Windows.Forms.ToolStripMenuItem cmiOpenDebtor;
        private System.Windows.Forms.ToolStripMenuItem cmiSetCheckedState;
        private System.Windows.Forms.ToolStripMenuItem cmiCreateSuit;
        private System.Windows.Forms.ToolStripMenuItem cmiCreateWritStatement;
        private System.Windows.Forms.ToolStripMenuItem cmiCreateSuitStatement;
        private BrightIdeasSoftware.OLVColumn ImportedBalance;
        private System.Windows.Forms.GroupBox gbAbonentType;
        private System.Windows.Forms.ComboBox cbAbonentType;
        private BrightIdeasSoftware.OLVColumn NoWasteBalance;
        private System.Windows.Forms.ToolStripMenuItem cmiRefreshDebtor;
        private System.Windows.Forms.Timer timReadGuide;
        private System.Windows.Forms.ContextMenuStrip cmPeriods;
        private System.Windows.Forms.ToolStripMenuItem cmiSetAllCheckedState;
        private System.Windows.Forms.GroupBox gbNumParameters;
        private System.Windows.Forms.CheckBox cbMCountFromTo;
        private System.Windows.Forms.CheckBox cbMCountFrom;
        private System.Windows.Forms.Label lbMCountFrom;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudMinSumFrom;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudMCountFrom_2;
        private System.Windows.Forms.Label lbMinSumFrom;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudMCountTo;
        private System.Windows.Forms.Label lbMCountTo;
        private System.Windows.Forms.RadioButton rbByEmptyDebt;
        private System.Windows.Forms.RadioButton rbByTotalDebt;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.RadioButton rbDeletedSuits;
        private System.Windows.Forms.RadioButton rbActualSuits;
        private BrightIdeasSoftware.OLVColumn col_FlatComment;
        private System.Windows.Forms.GroupBox gbDebtTypes;
        private Solvotia.Prometheus.Infrastructure.Components.ButtonTextBox btbDebtTypes;
        private System.Windows.Forms.Label labelDebitContract;
        private System.Windows.Forms.ComboBox cbDebContract;
        private System.Windows.Forms.ToolTip toolTipForm;
        private System.Windows.Forms.ComboBox cbPassportMode;
        private System.Windows.Forms.Label label2;
    }
}
