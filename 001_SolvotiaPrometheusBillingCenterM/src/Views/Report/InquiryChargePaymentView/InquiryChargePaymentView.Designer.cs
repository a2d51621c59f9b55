namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.InquiryChargePaymentView
{
    partial class InquiryChargePaymentView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InquiryChargePaymentView));
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("fio", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Итого:", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Распределение долга", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("Итого:", System.Windows.Forms.HorizontalAlignment.Left);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btPenTurnRefresh = new System.Windows.Forms.Button();
            this.lbPenaltyTurn = new System.Windows.Forms.Label();
            this.btPenCalcRefresh = new System.Windows.Forms.Button();
            this.lbPenaltyCalculations = new System.Windows.Forms.Label();
            this.btPenStructRefresh = new System.Windows.Forms.Button();
            this.lbPenaltyStructure = new System.Windows.Forms.Label();
            this.rbPenaltyMonth = new System.Windows.Forms.RadioButton();
            this.rbPenaltyAll = new System.Windows.Forms.RadioButton();
            this.labelGroup = new System.Windows.Forms.Label();
            this.cbGroup = new System.Windows.Forms.ComboBox();
            this.cbShowOffBalance = new System.Windows.Forms.CheckBox();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.btnAccountEditor = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageView = new System.Windows.Forms.TabPage();
            this.lvReverseStatement = new System.Windows.Forms.ListView();
            this.chPeriod = new System.Windows.Forms.ColumnHeader();
            this.chServiceGroup = new System.Windows.Forms.ColumnHeader();
            this.chService = new System.Windows.Forms.ColumnHeader();
            this.chBeginBalance = new System.Windows.Forms.ColumnHeader();
            this.chCharge = new System.Windows.Forms.ColumnHeader();
            this.chRecalculation = new System.Windows.Forms.ColumnHeader();
            this.chCreditWriteoff = new System.Windows.Forms.ColumnHeader();
            this.chChargeTotal = new System.Windows.Forms.ColumnHeader();
            this.chPayment = new System.Windows.Forms.ColumnHeader();
            this.chSocial = new System.Windows.Forms.ColumnHeader();
            this.chPaymentTotal = new System.Windows.Forms.ColumnHeader();
            this.chBenefit = new System.Windows.Forms.ColumnHeader();
            this.chEndBalance = new System.Windows.Forms.ColumnHeader();
            this.chChargePenalty = new System.Windows.Forms.ColumnHeader();
            this.chPenaltyPayment = new System.Windows.Forms.ColumnHeader();
            this.chOffOpeningBalance = new System.Windows.Forms.ColumnHeader();
            this.chOffDebit = new System.Windows.Forms.ColumnHeader();
            this.chOffCredit = new System.Windows.Forms.ColumnHeader();
            this.chOffClosingBalance = new System.Windows.Forms.ColumnHeader();
            this.tabPageReportViewer = new System.Windows.Forms.TabPage();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.tabPageDS = new System.Windows.Forms.TabPage();
            this.lvDS = new System.Windows.Forms.ListView();
            this.chDSPeriod = new System.Windows.Forms.ColumnHeader();
            this.chDSService = new System.Windows.Forms.ColumnHeader();
            this.chDSDebit = new System.Windows.Forms.ColumnHeader();
            this.chDSCredit = new System.Windows.Forms.ColumnHeader();
            this.chDSBalance = new System.Windows.Forms.ColumnHeader();
            this.chZabDebit = new System.Windows.Forms.ColumnHeader();
            this.chZabCredit = new System.Windows.Forms.ColumnHeader();
            this.chBalanceWithZab = new System.Windows.Forms.ColumnHeader();
            this.tabPageDSPrint = new System.Windows.Forms.TabPage();
            this.reportViewerDS = new Microsoft.Reporting.WinForms.ReportViewer();
            this.tbPagePenalty = new System.Windows.Forms.TabPage();
            this.tcPenalty = new System.Windows.Forms.TabControl();
            this.tpPenaltyInformation = new System.Windows.Forms.TabPage();
            this.pnPenalty = new System.Windows.Forms.Panel();
            this.tlPenalty = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dlvPenaltyTurn = new BrightIdeasSoftware.DataListView();
            this.colMonthdate = new BrightIdeasSoftware.OLVColumn();
            this.olvOpeningBalance = new BrightIdeasSoftware.OLVColumn();
            this.colCharge = new BrightIdeasSoftware.OLVColumn();
            this.colRecalculation = new BrightIdeasSoftware.OLVColumn();
            this.colRecalculationAction = new BrightIdeasSoftware.OLVColumn();
            this.colPayment = new BrightIdeasSoftware.OLVColumn();
            this.colPaymentRecalculation = new BrightIdeasSoftware.OLVColumn();
            this.colClosingBalance = new BrightIdeasSoftware.OLVColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dlvPenaltyCalculations = new BrightIdeasSoftware.DataListView();
            this.colCalcTargetMonth = new BrightIdeasSoftware.OLVColumn();
            this.colCalcDebt = new BrightIdeasSoftware.OLVColumn();
            this.colCalcLastDate = new BrightIdeasSoftware.OLVColumn();
            this.colCalcPaidDate = new BrightIdeasSoftware.OLVColumn();
            this.colCalcPaid = new BrightIdeasSoftware.OLVColumn();
            this.colCalcCbRate = new BrightIdeasSoftware.OLVColumn();
            this.colCalc1300Days = new BrightIdeasSoftware.OLVColumn();
            this.colCalc1300Amount = new BrightIdeasSoftware.OLVColumn();
            this.colCalc1130Days = new BrightIdeasSoftware.OLVColumn();
            this.colCalc1130Amount = new BrightIdeasSoftware.OLVColumn();
            this.colCalcTotalDays = new BrightIdeasSoftware.OLVColumn();
            this.colCalcTotalAmount = new BrightIdeasSoftware.OLVColumn();
            this.colCalcFormula = new BrightIdeasSoftware.OLVColumn();
            this.colCalcEvent = new BrightIdeasSoftware.OLVColumn();
            this.pnCalcMenu = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbPenaltyComment = new System.Windows.Forms.Label();
            this.pnPenaltyStructure = new System.Windows.Forms.Panel();
            this.dlvPenaltyStructure = new BrightIdeasSoftware.DataListView();
            this.colTargetMonth = new BrightIdeasSoftware.OLVColumn();
            this.colСalculated = new BrightIdeasSoftware.OLVColumn();
            this.colPayments = new BrightIdeasSoftware.OLVColumn();
            this.colCutback = new BrightIdeasSoftware.OLVColumn();
            this.colBalance = new BrightIdeasSoftware.OLVColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tpPenaltyPrint = new System.Windows.Forms.TabPage();
            this.frvPenaltyInfo = new FastReport.Preview.PreviewControl();
            this.pnPenaltyPrintMenu = new System.Windows.Forms.Panel();
            this.btPenTurn = new System.Windows.Forms.Button();
            this.btPenStruct = new System.Windows.Forms.Button();
            this.btPenCalc = new System.Windows.Forms.Button();
            this.tpDutyInfo = new System.Windows.Forms.TabPage();
            this.frvDutyInfo = new FastReport.Preview.PreviewControl();
            this.tabRecalculation = new System.Windows.Forms.TabPage();
            this.btnChargeRecalculation = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.dlvData = new BrightIdeasSoftware.ObjectListView();
            this.chServiceName = new BrightIdeasSoftware.OLVColumn();
            this.cTargetMonth = new BrightIdeasSoftware.OLVColumn();
            this.cTransactiontypeName = new BrightIdeasSoftware.OLVColumn();
            this.cPeriodStartDate = new BrightIdeasSoftware.OLVColumn();
            this.cPeriodEndDate = new BrightIdeasSoftware.OLVColumn();
            this.cAmount = new BrightIdeasSoftware.OLVColumn();
            this.cSumAmount4Month = new BrightIdeasSoftware.OLVColumn();
            this.cSquare = new BrightIdeasSoftware.OLVColumn();
            this.cPeopleNumber = new BrightIdeasSoftware.OLVColumn();
            this.cQuotaQuantity = new BrightIdeasSoftware.OLVColumn();
            this.cServiceQuantity = new BrightIdeasSoftware.OLVColumn();
            this.cRateQuantity = new BrightIdeasSoftware.OLVColumn();
            this.cQuotaName = new BrightIdeasSoftware.OLVColumn();
            this.cTransactionRegisterNumber = new BrightIdeasSoftware.OLVColumn();
            this.cTransactionDate = new BrightIdeasSoftware.OLVColumn();
            this.cTransactionRegisterNote = new BrightIdeasSoftware.OLVColumn();
            this.lblAccount = new System.Windows.Forms.Label();
            this.btnPeriodEnd2Lcd = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpMonthEnd = new System.Windows.Forms.DateTimePicker();
            this.chbMonth = new System.Windows.Forms.CheckBox();
            this.dtpMonthStart = new System.Windows.Forms.DateTimePicker();
            this.btHide = new System.Windows.Forms.Button();
            this.gbFilter = new System.Windows.Forms.GroupBox();
            this.groupBoxService = new System.Windows.Forms.GroupBox();
            this.cbCombineHotWater = new System.Windows.Forms.CheckBox();
            this.cbServiceHot = new System.Windows.Forms.CheckBox();
            this.cbServiceAll = new System.Windows.Forms.CheckBox();
            this.cbServiceList = new System.Windows.Forms.CheckedListBox();
            this.chSubsidy = new System.Windows.Forms.ColumnHeader();
            this.tabControl.SuspendLayout();
            this.tabPageView.SuspendLayout();
            this.tabPageReportViewer.SuspendLayout();
            this.tabPageDS.SuspendLayout();
            this.tabPageDSPrint.SuspendLayout();
            this.tbPagePenalty.SuspendLayout();
            this.tcPenalty.SuspendLayout();
            this.tpPenaltyInformation.SuspendLayout();
            this.pnPenalty.SuspendLayout();
            this.tlPenalty.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvPenaltyTurn)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvPenaltyCalculations)).BeginInit();
            this.pnCalcMenu.SuspendLayout();
            this.pnPenaltyStructure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvPenaltyStructure)).BeginInit();
            this.panel1.SuspendLayout();
            this.tpPenaltyPrint.SuspendLayout();
            this.pnPenaltyPrintMenu.SuspendLayout();
            this.tpDutyInfo.SuspendLayout();
            this.tabRecalculation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvData)).BeginInit();
            this.gbFilter.SuspendLayout();
            this.groupBoxService.SuspendLayout();
            this.SuspendLayout();
            // 
            // btPenTurnRefresh
            // 
            this.btPenTurnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPenTurnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btPenTurnRefresh.FlatAppearance.BorderSize = 0;
            this.btPenTurnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPenTurnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btPenTurnRefresh.Image")));
            this.btPenTurnRefresh.Location = new System.Drawing.Point(59, -2);
            this.btPenTurnRefresh.Name = "btPenTurnRefresh";
            this.btPenTurnRefresh.Size = new System.Drawing.Size(18, 18);
            this.btPenTurnRefresh.TabIndex = 4;
            this.btPenTurnRefresh.TabStop = false;
            this.btPenTurnRefresh.Tag = "turn";
            this.toolTip.SetToolTip(this.btPenTurnRefresh, "Нажмите для обновления таблицы");
            this.btPenTurnRefresh.UseVisualStyleBackColor = true;
            this.btPenTurnRefresh.Click += new System.EventHandler(this.btPenRefresh_Click);
            // 
            // lbPenaltyTurn
            // 
            this.lbPenaltyTurn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbPenaltyTurn.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbPenaltyTurn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbPenaltyTurn.ForeColor = System.Drawing.Color.Blue;
            this.lbPenaltyTurn.Location = new System.Drawing.Point(0, 0);
            this.lbPenaltyTurn.Name = "lbPenaltyTurn";
            this.lbPenaltyTurn.Size = new System.Drawing.Size(615, 18);
            this.lbPenaltyTurn.TabIndex = 3;
            this.lbPenaltyTurn.Tag = "turn";
            this.lbPenaltyTurn.Text = "Оборот";
            this.toolTip.SetToolTip(this.lbPenaltyTurn, "Нажмите для выполнения печатной формы");
            this.lbPenaltyTurn.Click += new System.EventHandler(this.GridLabel_Click);
            this.lbPenaltyTurn.MouseEnter += new System.EventHandler(this.lbPenalty_MouseEnter);
            this.lbPenaltyTurn.MouseLeave += new System.EventHandler(this.lbPenalty_MouseLeave);
            // 
            // btPenCalcRefresh
            // 
            this.btPenCalcRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPenCalcRefresh.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btPenCalcRefresh.FlatAppearance.BorderSize = 0;
            this.btPenCalcRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPenCalcRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btPenCalcRefresh.Image")));
            this.btPenCalcRefresh.Location = new System.Drawing.Point(4, 1);
            this.btPenCalcRefresh.Name = "btPenCalcRefresh";
            this.btPenCalcRefresh.Size = new System.Drawing.Size(18, 18);
            this.btPenCalcRefresh.TabIndex = 5;
            this.btPenCalcRefresh.TabStop = false;
            this.btPenCalcRefresh.Tag = "calculation";
            this.toolTip.SetToolTip(this.btPenCalcRefresh, "Нажмите для обновления таблицы");
            this.btPenCalcRefresh.UseVisualStyleBackColor = true;
            this.btPenCalcRefresh.Click += new System.EventHandler(this.btPenRefresh_Click);
            // 
            // lbPenaltyCalculations
            // 
            this.lbPenaltyCalculations.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbPenaltyCalculations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbPenaltyCalculations.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbPenaltyCalculations.Location = new System.Drawing.Point(31, 1);
            this.lbPenaltyCalculations.Name = "lbPenaltyCalculations";
            this.lbPenaltyCalculations.Size = new System.Drawing.Size(82, 18);
            this.lbPenaltyCalculations.TabIndex = 0;
            this.lbPenaltyCalculations.Tag = "calculation";
            this.lbPenaltyCalculations.Text = "Начисление";
            this.lbPenaltyCalculations.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.lbPenaltyCalculations, "Нажмите для:\r\n- сформировать печатную форму\r\n- обновить данные в сетке\r\n- начислить пени");
            this.lbPenaltyCalculations.Click += new System.EventHandler(this.GridLabel_Click);
            this.lbPenaltyCalculations.MouseEnter += new System.EventHandler(this.lbPenalty_MouseEnter);
            this.lbPenaltyCalculations.MouseLeave += new System.EventHandler(this.lbPenalty_MouseLeave);
            // 
            // btPenStructRefresh
            // 
            this.btPenStructRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPenStructRefresh.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btPenStructRefresh.FlatAppearance.BorderSize = 0;
            this.btPenStructRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPenStructRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btPenStructRefresh.Image")));
            this.btPenStructRefresh.Location = new System.Drawing.Point(197, 1);
            this.btPenStructRefresh.Name = "btPenStructRefresh";
            this.btPenStructRefresh.Size = new System.Drawing.Size(18, 18);
            this.btPenStructRefresh.TabIndex = 5;
            this.btPenStructRefresh.TabStop = false;
            this.btPenStructRefresh.Tag = "structure";
            this.toolTip.SetToolTip(this.btPenStructRefresh, "Нажмите для обновления таблицы");
            this.btPenStructRefresh.UseVisualStyleBackColor = true;
            this.btPenStructRefresh.Click += new System.EventHandler(this.btPenRefresh_Click);
            // 
            // lbPenaltyStructure
            // 
            this.lbPenaltyStructure.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbPenaltyStructure.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbPenaltyStructure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbPenaltyStructure.ForeColor = System.Drawing.Color.Blue;
            this.lbPenaltyStructure.Location = new System.Drawing.Point(0, 0);
            this.lbPenaltyStructure.Name = "lbPenaltyStructure";
            this.lbPenaltyStructure.Size = new System.Drawing.Size(375, 21);
            this.lbPenaltyStructure.TabIndex = 0;
            this.lbPenaltyStructure.Tag = "structure";
            this.lbPenaltyStructure.Text = "Структура задолженности (Пеня)";
            this.lbPenaltyStructure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.lbPenaltyStructure, "Нажмите для выполнения печатной формы");
            this.lbPenaltyStructure.Click += new System.EventHandler(this.GridLabel_Click);
            this.lbPenaltyStructure.MouseEnter += new System.EventHandler(this.lbPenalty_MouseEnter);
            this.lbPenaltyStructure.MouseLeave += new System.EventHandler(this.lbPenalty_MouseLeave);
            // 
            // rbPenaltyMonth
            // 
            this.rbPenaltyMonth.AutoSize = true;
            this.rbPenaltyMonth.Location = new System.Drawing.Point(271, 2);
            this.rbPenaltyMonth.Name = "rbPenaltyMonth";
            this.rbPenaltyMonth.Size = new System.Drawing.Size(214, 17);
            this.rbPenaltyMonth.TabIndex = 2;
            this.rbPenaltyMonth.TabStop = true;
            this.rbPenaltyMonth.Text = "Текущий в структуре задолженности";
            this.toolTip.SetToolTip(this.rbPenaltyMonth, "Отображает начисления пени для периода\r\nуказанного в таблице \"Структура задолженности (Пеня)\"");
            this.rbPenaltyMonth.UseVisualStyleBackColor = true;
            // 
            // rbPenaltyAll
            // 
            this.rbPenaltyAll.AutoSize = true;
            this.rbPenaltyAll.Checked = true;
            this.rbPenaltyAll.Location = new System.Drawing.Point(159, 2);
            this.rbPenaltyAll.Name = "rbPenaltyAll";
            this.rbPenaltyAll.Size = new System.Drawing.Size(106, 17);
            this.rbPenaltyAll.TabIndex = 1;
            this.rbPenaltyAll.TabStop = true;
            this.rbPenaltyAll.Text = "Все начисления";
            this.toolTip.SetToolTip(this.rbPenaltyAll, "Отображает все начисления");
            this.rbPenaltyAll.UseVisualStyleBackColor = true;
            this.rbPenaltyAll.CheckedChanged += new System.EventHandler(this.rbPenaltyCalc_CheckedChanged);
            // 
            // labelGroup
            // 
            this.labelGroup.AutoSize = true;
            this.labelGroup.Location = new System.Drawing.Point(9, 48);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Size = new System.Drawing.Size(66, 13);
            this.labelGroup.TabIndex = 0;
            this.labelGroup.Text = "Группровка";
            // 
            // cbGroup
            // 
            this.cbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroup.FormattingEnabled = true;
            this.cbGroup.Items.AddRange(new object[] {
            "свёрнуто помесячно",
            "развёрнуто по услугам",
            "свёрнуто по услугам"});
            this.cbGroup.Location = new System.Drawing.Point(81, 45);
            this.cbGroup.Name = "cbGroup";
            this.cbGroup.Size = new System.Drawing.Size(340, 21);
            this.cbGroup.TabIndex = 1;
            // 
            // cbShowOffBalance
            // 
            this.cbShowOffBalance.AutoSize = true;
            this.cbShowOffBalance.Location = new System.Drawing.Point(19, 99);
            this.cbShowOffBalance.Name = "cbShowOffBalance";
            this.cbShowOffBalance.Size = new System.Drawing.Size(266, 17);
            this.cbShowOffBalance.TabIndex = 3;
            this.cbShowOffBalance.Text = "Учитывать внебаланс (вычитается из баланса)";
            this.cbShowOffBalance.UseVisualStyleBackColor = true;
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
            this.accountPicker1.IsFillByAccountId = true;
            this.accountPicker1.IsGkhNumberVisible = true;
            this.accountPicker1.IsImportedNumberVisible = false;
            this.accountPicker1.Location = new System.Drawing.Point(6, 16);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(762, 23);
            this.accountPicker1.TabIndex = 2;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(291, 22);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Справка о начислении и оплатах";
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(248, 201);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(92, 23);
            this.btnGenerate.TabIndex = 4;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btnAccountEditor
            // 
            this.btnAccountEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccountEditor.Location = new System.Drawing.Point(752, 4);
            this.btnAccountEditor.Name = "btnAccountEditor";
            this.btnAccountEditor.Size = new System.Drawing.Size(133, 23);
            this.btnAccountEditor.TabIndex = 1;
            this.btnAccountEditor.Text = "К форме редактора ЛС";
            this.btnAccountEditor.UseVisualStyleBackColor = true;
            this.btnAccountEditor.Click += new System.EventHandler(this.btnAccountEditor_Click);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageView);
            this.tabControl.Controls.Add(this.tabPageReportViewer);
            this.tabControl.Controls.Add(this.tabPageDS);
            this.tabControl.Controls.Add(this.tabPageDSPrint);
            this.tabControl.Controls.Add(this.tbPagePenalty);
            this.tabControl.Controls.Add(this.tpDutyInfo);
            this.tabControl.Controls.Add(this.tabRecalculation);
            this.tabControl.Location = new System.Drawing.Point(3, 232);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1018, 506);
            this.tabControl.TabIndex = 6;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageView
            // 
            this.tabPageView.Controls.Add(this.lvReverseStatement);
            this.tabPageView.Location = new System.Drawing.Point(4, 22);
            this.tabPageView.Name = "tabPageView";
            this.tabPageView.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageView.Size = new System.Drawing.Size(1010, 480);
            this.tabPageView.TabIndex = 0;
            this.tabPageView.Text = "Просмотр";
            this.tabPageView.UseVisualStyleBackColor = true;
            // 
            // lvReverseStatement
            // 
            this.lvReverseStatement.AllowColumnReorder = true;
            this.lvReverseStatement.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chPeriod,
            this.chServiceGroup,
            this.chService,
            this.chBeginBalance,
            this.chCharge,
            this.chRecalculation,
            this.chCreditWriteoff,
            this.chChargeTotal,
            this.chPayment,
            this.chSubsidy,
            this.chSocial,
            this.chPaymentTotal,
            this.chBenefit,
            this.chEndBalance,
            this.chChargePenalty,
            this.chPenaltyPayment,
            this.chOffOpeningBalance,
            this.chOffDebit,
            this.chOffCredit,
            this.chOffClosingBalance});
            this.lvReverseStatement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvReverseStatement.FullRowSelect = true;
            listViewGroup1.Header = "fio";
            listViewGroup1.Name = "all";
            listViewGroup2.Header = "Итого:";
            listViewGroup2.Name = "total";
            this.lvReverseStatement.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.lvReverseStatement.HideSelection = false;
            this.lvReverseStatement.Location = new System.Drawing.Point(3, 3);
            this.lvReverseStatement.Name = "lvReverseStatement";
            this.lvReverseStatement.Size = new System.Drawing.Size(1004, 474);
            this.lvReverseStatement.TabIndex = 0;
            this.lvReverseStatement.TabStop = false;
            this.lvReverseStatement.UseCompatibleStateImageBehavior = false;
            this.lvReverseStatement.View = System.Windows.Forms.View.Details;
            this.lvReverseStatement.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvReverseStatement_ColumnClick);
            this.lvReverseStatement.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvReverseStatement_DrawItem);
            this.lvReverseStatement.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvReverseStatement_KeyDown);
            this.lvReverseStatement.Resize += new System.EventHandler(this.lvReverseStatement_Resize);
            // 
            // chPeriod
            // 
            this.chPeriod.Text = "Период";
            this.chPeriod.Width = 80;
            // 
            // chServiceGroup
            // 
            this.chServiceGroup.Text = "Квитанция";
            this.chServiceGroup.Width = 72;
            // 
            // chService
            // 
            this.chService.Text = "Услуга";
            this.chService.Width = 90;
            // 
            // chBeginBalance
            // 
            this.chBeginBalance.Text = "Начальное сальдо";
            this.chBeginBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chBeginBalance.Width = 90;
            // 
            // chCharge
            // 
            this.chCharge.Text = "Начисление";
            this.chCharge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chCharge.Width = 90;
            // 
            // chRecalculation
            // 
            this.chRecalculation.Text = "Перерасчет";
            this.chRecalculation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chRecalculation.Width = 90;
            // 
            // chCreditWriteoff
            // 
            this.chCreditWriteoff.Text = "Списание Кт";
            this.chCreditWriteoff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chCreditWriteoff.Width = 80;
            // 
            // chChargeTotal
            // 
            this.chChargeTotal.Text = "Итого начислено";
            this.chChargeTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chChargeTotal.Width = 80;
            // 
            // chPayment
            // 
            this.chPayment.Text = "Оплата";
            this.chPayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chPayment.Width = 90;
            // 
            // chSocial
            // 
            this.chSocial.Text = "Соц. выплаты";
            this.chSocial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chSocial.Width = 90;
            // 
            // chPaymentTotal
            // 
            this.chPaymentTotal.Text = "Итого оплачено";
            this.chPaymentTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chPaymentTotal.Width = 90;
            // 
            // chBenefit
            // 
            this.chBenefit.Text = "Льгота";
            // 
            // chEndBalance
            // 
            this.chEndBalance.Text = "Конечное сальдо";
            this.chEndBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chEndBalance.Width = 90;
            // 
            // chChargePenalty
            // 
            this.chChargePenalty.Text = "Пеня (начислено)";
            this.chChargePenalty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chPenaltyPayment
            // 
            this.chPenaltyPayment.Text = "Пеня (оплаты)";
            this.chPenaltyPayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chOffOpeningBalance
            // 
            this.chOffOpeningBalance.Text = "Внебаланс нач. сальдо";
            // 
            // chOffDebit
            // 
            this.chOffDebit.Text = "Внебаланс Дебет";
            // 
            // chOffCredit
            // 
            this.chOffCredit.Text = "Внебаланс Кредит";
            // 
            // chOffClosingBalance
            // 
            this.chOffClosingBalance.Text = "Внебаланс кон. Сальдо";
            // 
            // tabPageReportViewer
            // 
            this.tabPageReportViewer.Controls.Add(this.reportViewer);
            this.tabPageReportViewer.Location = new System.Drawing.Point(4, 22);
            this.tabPageReportViewer.Name = "tabPageReportViewer";
            this.tabPageReportViewer.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageReportViewer.Size = new System.Drawing.Size(1010, 480);
            this.tabPageReportViewer.TabIndex = 1;
            this.tabPageReportViewer.Text = "Вид для печати";
            this.tabPageReportViewer.UseVisualStyleBackColor = true;
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.Location = new System.Drawing.Point(3, 3);
            this.reportViewer.Margin = new System.Windows.Forms.Padding(1);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(1004, 474);
            this.reportViewer.TabIndex = 0;
            // 
            // tabPageDS
            // 
            this.tabPageDS.Controls.Add(this.lvDS);
            this.tabPageDS.Location = new System.Drawing.Point(4, 22);
            this.tabPageDS.Name = "tabPageDS";
            this.tabPageDS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDS.Size = new System.Drawing.Size(1010, 480);
            this.tabPageDS.TabIndex = 2;
            this.tabPageDS.Text = "Структура долга";
            this.tabPageDS.UseVisualStyleBackColor = true;
            // 
            // lvDS
            // 
            this.lvDS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDSPeriod,
            this.chDSService,
            this.chDSDebit,
            this.chDSCredit,
            this.chDSBalance,
            this.chZabDebit,
            this.chZabCredit,
            this.chBalanceWithZab});
            this.lvDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDS.FullRowSelect = true;
            listViewGroup3.Header = "Распределение долга";
            listViewGroup3.Name = "all";
            listViewGroup4.Header = "Итого:";
            listViewGroup4.Name = "total";
            this.lvDS.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup3,
            listViewGroup4});
            this.lvDS.HideSelection = false;
            this.lvDS.Location = new System.Drawing.Point(3, 3);
            this.lvDS.Name = "lvDS";
            this.lvDS.Size = new System.Drawing.Size(1004, 474);
            this.lvDS.TabIndex = 0;
            this.lvDS.UseCompatibleStateImageBehavior = false;
            this.lvDS.View = System.Windows.Forms.View.Details;
            // 
            // chDSPeriod
            // 
            this.chDSPeriod.Text = "Период";
            this.chDSPeriod.Width = 80;
            // 
            // chDSService
            // 
            this.chDSService.Text = "Услуга";
            this.chDSService.Width = 148;
            // 
            // chDSDebit
            // 
            this.chDSDebit.Text = "Дебет";
            this.chDSDebit.Width = 80;
            // 
            // chDSCredit
            // 
            this.chDSCredit.Text = "Кредит";
            this.chDSCredit.Width = 80;
            // 
            // chDSBalance
            // 
            this.chDSBalance.Text = "Баланс";
            this.chDSBalance.Width = 80;
            // 
            // chZabDebit
            // 
            this.chZabDebit.Text = "Забаланс (дебет)";
            this.chZabDebit.Width = 101;
            // 
            // chZabCredit
            // 
            this.chZabCredit.Text = "Забаланс (кредит)";
            this.chZabCredit.Width = 111;
            // 
            // chBalanceWithZab
            // 
            this.chBalanceWithZab.Text = "Баланс с учетом забаланса";
            this.chBalanceWithZab.Width = 157;
            // 
            // tabPageDSPrint
            // 
            this.tabPageDSPrint.Controls.Add(this.reportViewerDS);
            this.tabPageDSPrint.Location = new System.Drawing.Point(4, 22);
            this.tabPageDSPrint.Name = "tabPageDSPrint";
            this.tabPageDSPrint.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDSPrint.Size = new System.Drawing.Size(1010, 480);
            this.tabPageDSPrint.TabIndex = 5;
            this.tabPageDSPrint.Text = "Структура долга, вид для печати";
            this.tabPageDSPrint.UseVisualStyleBackColor = true;
            // 
            // reportViewerDS
            // 
            this.reportViewerDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewerDS.Location = new System.Drawing.Point(3, 3);
            this.reportViewerDS.Margin = new System.Windows.Forms.Padding(1);
            this.reportViewerDS.Name = "reportViewerDS";
            this.reportViewerDS.Size = new System.Drawing.Size(1004, 474);
            this.reportViewerDS.TabIndex = 0;
            // 
            // tbPagePenalty
            // 
            this.tbPagePenalty.BackColor = System.Drawing.SystemColors.Control;
            this.tbPagePenalty.Controls.Add(this.tcPenalty);
            this.tbPagePenalty.Location = new System.Drawing.Point(4, 22);
            this.tbPagePenalty.Name = "tbPagePenalty";
            this.tbPagePenalty.Padding = new System.Windows.Forms.Padding(3);
            this.tbPagePenalty.Size = new System.Drawing.Size(1010, 480);
            this.tbPagePenalty.TabIndex = 3;
            this.tbPagePenalty.Text = "Пеня";
            // 
            // tcPenalty
            // 
            this.tcPenalty.Controls.Add(this.tpPenaltyInformation);
            this.tcPenalty.Controls.Add(this.tpPenaltyPrint);
            this.tcPenalty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcPenalty.Location = new System.Drawing.Point(3, 3);
            this.tcPenalty.Margin = new System.Windows.Forms.Padding(0);
            this.tcPenalty.Name = "tcPenalty";
            this.tcPenalty.SelectedIndex = 0;
            this.tcPenalty.Size = new System.Drawing.Size(1004, 474);
            this.tcPenalty.TabIndex = 4;
            // 
            // tpPenaltyInformation
            // 
            this.tpPenaltyInformation.Controls.Add(this.pnPenalty);
            this.tpPenaltyInformation.Controls.Add(this.pnPenaltyStructure);
            this.tpPenaltyInformation.Location = new System.Drawing.Point(4, 22);
            this.tpPenaltyInformation.Margin = new System.Windows.Forms.Padding(0);
            this.tpPenaltyInformation.Name = "tpPenaltyInformation";
            this.tpPenaltyInformation.Size = new System.Drawing.Size(996, 448);
            this.tpPenaltyInformation.TabIndex = 0;
            this.tpPenaltyInformation.Text = "Информация";
            this.tpPenaltyInformation.UseVisualStyleBackColor = true;
            // 
            // pnPenalty
            // 
            this.pnPenalty.Controls.Add(this.tlPenalty);
            this.pnPenalty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPenalty.Location = new System.Drawing.Point(0, 0);
            this.pnPenalty.Margin = new System.Windows.Forms.Padding(0);
            this.pnPenalty.Name = "pnPenalty";
            this.pnPenalty.Size = new System.Drawing.Size(621, 448);
            this.pnPenalty.TabIndex = 1;
            // 
            // tlPenalty
            // 
            this.tlPenalty.ColumnCount = 1;
            this.tlPenalty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlPenalty.Controls.Add(this.panel2, 0, 0);
            this.tlPenalty.Controls.Add(this.panel3, 0, 1);
            this.tlPenalty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlPenalty.Location = new System.Drawing.Point(0, 0);
            this.tlPenalty.Name = "tlPenalty";
            this.tlPenalty.RowCount = 2;
            this.tlPenalty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPenalty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPenalty.Size = new System.Drawing.Size(621, 448);
            this.tlPenalty.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btPenTurnRefresh);
            this.panel2.Controls.Add(this.dlvPenaltyTurn);
            this.panel2.Controls.Add(this.lbPenaltyTurn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(615, 218);
            this.panel2.TabIndex = 0;
            // 
            // dlvPenaltyTurn
            // 
            this.dlvPenaltyTurn.AllColumns.Add(this.colMonthdate);
            this.dlvPenaltyTurn.AllColumns.Add(this.olvOpeningBalance);
            this.dlvPenaltyTurn.AllColumns.Add(this.colCharge);
            this.dlvPenaltyTurn.AllColumns.Add(this.colRecalculation);
            this.dlvPenaltyTurn.AllColumns.Add(this.colRecalculationAction);
            this.dlvPenaltyTurn.AllColumns.Add(this.colPayment);
            this.dlvPenaltyTurn.AllColumns.Add(this.colPaymentRecalculation);
            this.dlvPenaltyTurn.AllColumns.Add(this.colClosingBalance);
            this.dlvPenaltyTurn.AutoGenerateColumns = false;
            this.dlvPenaltyTurn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvPenaltyTurn.CellEditUseWholeCell = false;
            this.dlvPenaltyTurn.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colMonthdate,
            this.olvOpeningBalance,
            this.colCharge,
            this.colRecalculation,
            this.colRecalculationAction,
            this.colPayment,
            this.colPaymentRecalculation,
            this.colClosingBalance});
            this.dlvPenaltyTurn.CopySelectionOnControlC = false;
            this.dlvPenaltyTurn.CopySelectionOnControlCUsesDragSource = false;
            this.dlvPenaltyTurn.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvPenaltyTurn.DataSource = null;
            this.dlvPenaltyTurn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvPenaltyTurn.EmptyListMsg = "";
            this.dlvPenaltyTurn.FullRowSelect = true;
            this.dlvPenaltyTurn.GridLines = true;
            this.dlvPenaltyTurn.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.dlvPenaltyTurn.HeaderWordWrap = true;
            this.dlvPenaltyTurn.HideSelection = false;
            this.dlvPenaltyTurn.IsSearchOnSortColumn = false;
            this.dlvPenaltyTurn.Location = new System.Drawing.Point(0, 18);
            this.dlvPenaltyTurn.Margin = new System.Windows.Forms.Padding(2);
            this.dlvPenaltyTurn.MenuLabelColumns = "Колонки";
            this.dlvPenaltyTurn.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvPenaltyTurn.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvPenaltyTurn.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvPenaltyTurn.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvPenaltyTurn.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvPenaltyTurn.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvPenaltyTurn.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvPenaltyTurn.MenuLabelUnsort = "Убрать сортировку";
            this.dlvPenaltyTurn.MultiSelect = false;
            this.dlvPenaltyTurn.Name = "dlvPenaltyTurn";
            this.dlvPenaltyTurn.PersistentCheckBoxes = false;
            this.dlvPenaltyTurn.SelectAllOnControlA = false;
            this.dlvPenaltyTurn.SelectColumnsMenuStaysOpen = false;
            this.dlvPenaltyTurn.SelectColumnsOnRightClick = false;
            this.dlvPenaltyTurn.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.dlvPenaltyTurn.ShowFilterMenuOnRightClick = false;
            this.dlvPenaltyTurn.ShowGroups = false;
            this.dlvPenaltyTurn.ShowImagesOnSubItems = true;
            this.dlvPenaltyTurn.Size = new System.Drawing.Size(615, 200);
            this.dlvPenaltyTurn.SortGroupItemsByPrimaryColumn = false;
            this.dlvPenaltyTurn.TabIndex = 2;
            this.dlvPenaltyTurn.UseCompatibleStateImageBehavior = false;
            this.dlvPenaltyTurn.UseOverlays = false;
            this.dlvPenaltyTurn.View = System.Windows.Forms.View.Details;
            // 
            // colMonthdate
            // 
            this.colMonthdate.AspectName = "monthdate";
            this.colMonthdate.AspectToStringFormat = "{0:d}";
            this.colMonthdate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colMonthdate.Sortable = false;
            this.colMonthdate.Text = "Период";
            this.colMonthdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colMonthdate.Width = 80;
            // 
            // olvOpeningBalance
            // 
            this.olvOpeningBalance.AspectName = "openingbalance";
            this.olvOpeningBalance.AspectToStringFormat = "{0:N}";
            this.olvOpeningBalance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOpeningBalance.Sortable = false;
            this.olvOpeningBalance.Text = "Начальное сальдо";
            this.olvOpeningBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvOpeningBalance.Width = 80;
            // 
            // colCharge
            // 
            this.colCharge.AspectName = "charge";
            this.colCharge.AspectToStringFormat = "{0:N} ";
            this.colCharge.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCharge.Sortable = false;
            this.colCharge.Text = "Начислено";
            this.colCharge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colCharge.Width = 80;
            // 
            // colRecalculation
            // 
            this.colRecalculation.AspectName = "recalculation";
            this.colRecalculation.AspectToStringFormat = "{0:N} ";
            this.colRecalculation.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colRecalculation.Sortable = false;
            this.colRecalculation.Text = "Перерасчёт";
            this.colRecalculation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colRecalculation.Width = 80;
            // 
            // colRecalculationAction
            // 
            this.colRecalculationAction.AspectName = "recalculation_action";
            this.colRecalculationAction.AspectToStringFormat = "{0:N} ";
            this.colRecalculationAction.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colRecalculationAction.Sortable = false;
            this.colRecalculationAction.Text = "из них по акции";
            this.colRecalculationAction.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colRecalculationAction.Width = 80;
            // 
            // colPayment
            // 
            this.colPayment.AspectName = "payment";
            this.colPayment.AspectToStringFormat = "{0:N} ";
            this.colPayment.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPayment.Sortable = false;
            this.colPayment.Text = "Оплачено";
            this.colPayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colPayment.Width = 80;
            // 
            // colPaymentRecalculation
            // 
            this.colPaymentRecalculation.AspectName = "payment_recalculation";
            this.colPaymentRecalculation.AspectToStringFormat = "{0:N} ";
            this.colPaymentRecalculation.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPaymentRecalculation.Sortable = false;
            this.colPaymentRecalculation.Text = "Перерасчёт по оплате";
            this.colPaymentRecalculation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colPaymentRecalculation.Width = 80;
            // 
            // colClosingBalance
            // 
            this.colClosingBalance.AspectName = "closingbalance";
            this.colClosingBalance.AspectToStringFormat = "{0:N} ";
            this.colClosingBalance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colClosingBalance.Sortable = false;
            this.colClosingBalance.Text = "Сальдо";
            this.colClosingBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colClosingBalance.Width = 80;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dlvPenaltyCalculations);
            this.panel3.Controls.Add(this.pnCalcMenu);
            this.panel3.Controls.Add(this.lbPenaltyComment);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 227);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(615, 218);
            this.panel3.TabIndex = 1;
            // 
            // dlvPenaltyCalculations
            // 
            this.dlvPenaltyCalculations.AllColumns.Add(this.colCalcTargetMonth);
            this.dlvPenaltyCalculations.AllColumns.Add(this.colCalcDebt);
            this.dlvPenaltyCalculations.AllColumns.Add(this.colCalcLastDate);
            this.dlvPenaltyCalculations.AllColumns.Add(this.colCalcPaidDate);
            this.dlvPenaltyCalculations.AllColumns.Add(this.colCalcPaid);
            this.dlvPenaltyCalculations.AllColumns.Add(this.colCalcCbRate);
            this.dlvPenaltyCalculations.AllColumns.Add(this.colCalc1300Days);
            this.dlvPenaltyCalculations.AllColumns.Add(this.colCalc1300Amount);
            this.dlvPenaltyCalculations.AllColumns.Add(this.colCalc1130Days);
            this.dlvPenaltyCalculations.AllColumns.Add(this.colCalc1130Amount);
            this.dlvPenaltyCalculations.AllColumns.Add(this.colCalcTotalDays);
            this.dlvPenaltyCalculations.AllColumns.Add(this.colCalcTotalAmount);
            this.dlvPenaltyCalculations.AllColumns.Add(this.colCalcFormula);
            this.dlvPenaltyCalculations.AllColumns.Add(this.colCalcEvent);
            this.dlvPenaltyCalculations.AutoGenerateColumns = false;
            this.dlvPenaltyCalculations.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvPenaltyCalculations.CellEditUseWholeCell = false;
            this.dlvPenaltyCalculations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCalcTargetMonth,
            this.colCalcDebt,
            this.colCalcLastDate,
            this.colCalcPaidDate,
            this.colCalcPaid,
            this.colCalcCbRate,
            this.colCalc1300Days,
            this.colCalc1300Amount,
            this.colCalc1130Days,
            this.colCalc1130Amount,
            this.colCalcTotalDays,
            this.colCalcTotalAmount,
            this.colCalcFormula,
            this.colCalcEvent});
            this.dlvPenaltyCalculations.CopySelectionOnControlC = false;
            this.dlvPenaltyCalculations.CopySelectionOnControlCUsesDragSource = false;
            this.dlvPenaltyCalculations.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvPenaltyCalculations.DataSource = null;
            this.dlvPenaltyCalculations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvPenaltyCalculations.EmptyListMsg = "";
            this.dlvPenaltyCalculations.FullRowSelect = true;
            this.dlvPenaltyCalculations.GridLines = true;
            this.dlvPenaltyCalculations.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.dlvPenaltyCalculations.HeaderWordWrap = true;
            this.dlvPenaltyCalculations.HideSelection = false;
            this.dlvPenaltyCalculations.IsSearchOnSortColumn = false;
            this.dlvPenaltyCalculations.Location = new System.Drawing.Point(0, 23);
            this.dlvPenaltyCalculations.Margin = new System.Windows.Forms.Padding(2);
            this.dlvPenaltyCalculations.MenuLabelColumns = "Колонки";
            this.dlvPenaltyCalculations.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvPenaltyCalculations.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvPenaltyCalculations.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvPenaltyCalculations.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvPenaltyCalculations.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvPenaltyCalculations.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvPenaltyCalculations.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvPenaltyCalculations.MenuLabelUnsort = "Убрать сортировку";
            this.dlvPenaltyCalculations.MultiSelect = false;
            this.dlvPenaltyCalculations.Name = "dlvPenaltyCalculations";
            this.dlvPenaltyCalculations.PersistentCheckBoxes = false;
            this.dlvPenaltyCalculations.SelectAllOnControlA = false;
            this.dlvPenaltyCalculations.SelectColumnsMenuStaysOpen = false;
            this.dlvPenaltyCalculations.SelectColumnsOnRightClick = false;
            this.dlvPenaltyCalculations.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.dlvPenaltyCalculations.ShowFilterMenuOnRightClick = false;
            this.dlvPenaltyCalculations.ShowGroups = false;
            this.dlvPenaltyCalculations.ShowImagesOnSubItems = true;
            this.dlvPenaltyCalculations.Size = new System.Drawing.Size(615, 195);
            this.dlvPenaltyCalculations.SortGroupItemsByPrimaryColumn = false;
            this.dlvPenaltyCalculations.TabIndex = 9;
            this.dlvPenaltyCalculations.UseCompatibleStateImageBehavior = false;
            this.dlvPenaltyCalculations.UseOverlays = false;
            this.dlvPenaltyCalculations.View = System.Windows.Forms.View.Details;
            this.dlvPenaltyCalculations.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvPenaltyCalculations_FormatRow);
            // 
            // colCalcTargetMonth
            // 
            this.colCalcTargetMonth.AspectName = "calc_target_month";
            this.colCalcTargetMonth.AspectToStringFormat = "{0:d}";
            this.colCalcTargetMonth.Groupable = false;
            this.colCalcTargetMonth.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalcTargetMonth.Sortable = false;
            this.colCalcTargetMonth.Text = "Период";
            this.colCalcTargetMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalcTargetMonth.Width = 75;
            // 
            // colCalcDebt
            // 
            this.colCalcDebt.AspectName = "calc_debt";
            this.colCalcDebt.AspectToStringFormat = "{0:N}";
            this.colCalcDebt.Groupable = false;
            this.colCalcDebt.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalcDebt.Sortable = false;
            this.colCalcDebt.Text = "Сумма долга на дату оплаты";
            this.colCalcDebt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colCalcDebt.Width = 75;
            // 
            // colCalcLastDate
            // 
            this.colCalcLastDate.AspectName = "calc_last_date";
            this.colCalcLastDate.AspectToStringFormat = "{0:d} ";
            this.colCalcLastDate.Groupable = false;
            this.colCalcLastDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalcLastDate.Sortable = false;
            this.colCalcLastDate.Text = "Дата начала просрочки";
            this.colCalcLastDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colCalcLastDate.Width = 75;
            // 
            // colCalcPaidDate
            // 
            this.colCalcPaidDate.AspectName = "calc_paid_date";
            this.colCalcPaidDate.AspectToStringFormat = "{0:d} ";
            this.colCalcPaidDate.Groupable = false;
            this.colCalcPaidDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalcPaidDate.Sortable = false;
            this.colCalcPaidDate.Text = "Дата оплаты /предъявления иска /расчёта";
            this.colCalcPaidDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colCalcPaidDate.Width = 75;
            // 
            // colCalcPaid
            // 
            this.colCalcPaid.AspectName = "calc_paid";
            this.colCalcPaid.AspectToStringFormat = "{0:N} ";
            this.colCalcPaid.Groupable = false;
            this.colCalcPaid.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalcPaid.Sortable = false;
            this.colCalcPaid.Text = "Сумма оплаты";
            this.colCalcPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colCalcPaid.Width = 75;
            // 
            // colCalcCbRate
            // 
            this.colCalcCbRate.AspectName = "calc_cb_rate";
            this.colCalcCbRate.AspectToStringFormat = "{0:N} ";
            this.colCalcCbRate.DisplayIndex = 6;
            this.colCalcCbRate.Groupable = false;
            this.colCalcCbRate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalcCbRate.Sortable = false;
            this.colCalcCbRate.Text = "Ставка рефинансирования ЦБ";
            this.colCalcCbRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colCalcCbRate.Width = 50;
            // 
            // colCalc1300Days
            // 
            this.colCalc1300Days.AspectName = "calc_1300_days";
            this.colCalc1300Days.AspectToStringFormat = "";
            this.colCalc1300Days.DisplayIndex = 5;
            this.colCalc1300Days.Groupable = false;
            this.colCalc1300Days.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalc1300Days.Sortable = false;
            this.colCalc1300Days.Text = "К-во дней просрочки по доле 1/300";
            this.colCalc1300Days.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalc1300Days.Width = 50;
            // 
            // colCalc1300Amount
            // 
            this.colCalc1300Amount.AspectName = "calc_1300_amount";
            this.colCalc1300Amount.AspectToStringFormat = "{0:N} ";
            this.colCalc1300Amount.Groupable = false;
            this.colCalc1300Amount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalc1300Amount.Sortable = false;
            this.colCalc1300Amount.Text = "Начислено пени по доле 1/300";
            this.colCalc1300Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colCalc1300Amount.Width = 75;
            // 
            // colCalc1130Days
            // 
            this.colCalc1130Days.AspectName = "calc_1130_days";
            this.colCalc1130Days.AspectToStringFormat = "";
            this.colCalc1130Days.Groupable = false;
            this.colCalc1130Days.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalc1130Days.Sortable = false;
            this.colCalc1130Days.Text = "К-во дней просрочки по доле 1/130";
            this.colCalc1130Days.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalc1130Days.Width = 50;
            // 
            // colCalc1130Amount
            // 
            this.colCalc1130Amount.AspectName = "calc_1130_amount";
            this.colCalc1130Amount.AspectToStringFormat = "{0:N}";
            this.colCalc1130Amount.Groupable = false;
            this.colCalc1130Amount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalc1130Amount.Sortable = false;
            this.colCalc1130Amount.Text = "Начислено пени по доле 1/130";
            this.colCalc1130Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colCalc1130Amount.Width = 75;
            // 
            // colCalcTotalDays
            // 
            this.colCalcTotalDays.AspectName = "calc_total_days";
            this.colCalcTotalDays.AspectToStringFormat = "";
            this.colCalcTotalDays.Groupable = false;
            this.colCalcTotalDays.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalcTotalDays.Sortable = false;
            this.colCalcTotalDays.Text = "Всего к-во дней просрочки";
            this.colCalcTotalDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalcTotalDays.Width = 50;
            // 
            // colCalcTotalAmount
            // 
            this.colCalcTotalAmount.AspectName = "calc_total_amount";
            this.colCalcTotalAmount.AspectToStringFormat = "{0:N}";
            this.colCalcTotalAmount.Groupable = false;
            this.colCalcTotalAmount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalcTotalAmount.Sortable = false;
            this.colCalcTotalAmount.Text = "Всего начислено пени";
            this.colCalcTotalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colCalcTotalAmount.Width = 75;
            // 
            // colCalcFormula
            // 
            this.colCalcFormula.AspectName = "calc_formula";
            this.colCalcFormula.Groupable = false;
            this.colCalcFormula.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalcFormula.Sortable = false;
            this.colCalcFormula.Text = "Формула расчёта";
            this.colCalcFormula.Width = 400;
            // 
            // colCalcEvent
            // 
            this.colCalcEvent.AspectName = "calc_event";
            this.colCalcEvent.AspectToStringFormat = "{0:d} ";
            this.colCalcEvent.Groupable = false;
            this.colCalcEvent.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalcEvent.Sortable = false;
            this.colCalcEvent.Text = "Дата начисления";
            this.colCalcEvent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalcEvent.Width = 75;
            // 
            // pnCalcMenu
            // 
            this.pnCalcMenu.Controls.Add(this.btPenCalcRefresh);
            this.pnCalcMenu.Controls.Add(this.label3);
            this.pnCalcMenu.Controls.Add(this.label2);
            this.pnCalcMenu.Controls.Add(this.rbPenaltyMonth);
            this.pnCalcMenu.Controls.Add(this.lbPenaltyCalculations);
            this.pnCalcMenu.Controls.Add(this.rbPenaltyAll);
            this.pnCalcMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCalcMenu.Location = new System.Drawing.Point(0, 0);
            this.pnCalcMenu.Name = "pnCalcMenu";
            this.pnCalcMenu.Size = new System.Drawing.Size(615, 23);
            this.pnCalcMenu.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(569, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Новые";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.BurlyWood;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(516, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "Старые";
            // 
            // lbPenaltyComment
            // 
            this.lbPenaltyComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPenaltyComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbPenaltyComment.ForeColor = System.Drawing.Color.DarkGray;
            this.lbPenaltyComment.Location = new System.Drawing.Point(0, 0);
            this.lbPenaltyComment.Name = "lbPenaltyComment";
            this.lbPenaltyComment.Size = new System.Drawing.Size(615, 218);
            this.lbPenaltyComment.TabIndex = 8;
            this.lbPenaltyComment.Text = "Пожалуйста, выберите интересующий Вас период\r\nв графе \"Структура задолженности (Пеня)\"";
            this.lbPenaltyComment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnPenaltyStructure
            // 
            this.pnPenaltyStructure.Controls.Add(this.btPenStructRefresh);
            this.pnPenaltyStructure.Controls.Add(this.dlvPenaltyStructure);
            this.pnPenaltyStructure.Controls.Add(this.lbPenaltyStructure);
            this.pnPenaltyStructure.Controls.Add(this.panel1);
            this.pnPenaltyStructure.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnPenaltyStructure.Location = new System.Drawing.Point(621, 0);
            this.pnPenaltyStructure.MinimumSize = new System.Drawing.Size(375, 0);
            this.pnPenaltyStructure.Name = "pnPenaltyStructure";
            this.pnPenaltyStructure.Size = new System.Drawing.Size(375, 448);
            this.pnPenaltyStructure.TabIndex = 3;
            // 
            // dlvPenaltyStructure
            // 
            this.dlvPenaltyStructure.AllColumns.Add(this.colTargetMonth);
            this.dlvPenaltyStructure.AllColumns.Add(this.colСalculated);
            this.dlvPenaltyStructure.AllColumns.Add(this.colPayments);
            this.dlvPenaltyStructure.AllColumns.Add(this.colCutback);
            this.dlvPenaltyStructure.AllColumns.Add(this.colBalance);
            this.dlvPenaltyStructure.AutoGenerateColumns = false;
            this.dlvPenaltyStructure.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvPenaltyStructure.CellEditUseWholeCell = false;
            this.dlvPenaltyStructure.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTargetMonth,
            this.colСalculated,
            this.colPayments,
            this.colCutback,
            this.colBalance});
            this.dlvPenaltyStructure.CopySelectionOnControlC = false;
            this.dlvPenaltyStructure.CopySelectionOnControlCUsesDragSource = false;
            this.dlvPenaltyStructure.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvPenaltyStructure.DataSource = null;
            this.dlvPenaltyStructure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvPenaltyStructure.EmptyListMsg = "";
            this.dlvPenaltyStructure.FullRowSelect = true;
            this.dlvPenaltyStructure.GridLines = true;
            this.dlvPenaltyStructure.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.dlvPenaltyStructure.HeaderWordWrap = true;
            this.dlvPenaltyStructure.HideSelection = false;
            this.dlvPenaltyStructure.IsSearchOnSortColumn = false;
            this.dlvPenaltyStructure.Location = new System.Drawing.Point(0, 21);
            this.dlvPenaltyStructure.Margin = new System.Windows.Forms.Padding(2);
            this.dlvPenaltyStructure.MenuLabelColumns = "Колонки";
            this.dlvPenaltyStructure.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvPenaltyStructure.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvPenaltyStructure.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvPenaltyStructure.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvPenaltyStructure.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvPenaltyStructure.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvPenaltyStructure.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvPenaltyStructure.MenuLabelUnsort = "Убрать сортировку";
            this.dlvPenaltyStructure.MultiSelect = false;
            this.dlvPenaltyStructure.Name = "dlvPenaltyStructure";
            this.dlvPenaltyStructure.PersistentCheckBoxes = false;
            this.dlvPenaltyStructure.SelectAllOnControlA = false;
            this.dlvPenaltyStructure.SelectColumnsMenuStaysOpen = false;
            this.dlvPenaltyStructure.SelectColumnsOnRightClick = false;
            this.dlvPenaltyStructure.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.dlvPenaltyStructure.ShowFilterMenuOnRightClick = false;
            this.dlvPenaltyStructure.ShowGroups = false;
            this.dlvPenaltyStructure.ShowImagesOnSubItems = true;
            this.dlvPenaltyStructure.Size = new System.Drawing.Size(375, 389);
            this.dlvPenaltyStructure.SortGroupItemsByPrimaryColumn = false;
            this.dlvPenaltyStructure.TabIndex = 1;
            this.dlvPenaltyStructure.UseCompatibleStateImageBehavior = false;
            this.dlvPenaltyStructure.UseOverlays = false;
            this.dlvPenaltyStructure.View = System.Windows.Forms.View.Details;
            this.dlvPenaltyStructure.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvPenaltyStructure_FormatRow);
            this.dlvPenaltyStructure.SelectedIndexChanged += new System.EventHandler(this.dlvPenaltyStructure_SelectedIndexChanged);
            // 
            // colTargetMonth
            // 
            this.colTargetMonth.AspectName = "target_month";
            this.colTargetMonth.AspectToStringFormat = "{0:d}";
            this.colTargetMonth.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTargetMonth.Sortable = false;
            this.colTargetMonth.Text = "Период";
            this.colTargetMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTargetMonth.Width = 70;
            // 
            // colСalculated
            // 
            this.colСalculated.AspectName = "calculated";
            this.colСalculated.AspectToStringFormat = "{0:N}";
            this.colСalculated.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colСalculated.Sortable = false;
            this.colСalculated.Text = "Начислено";
            this.colСalculated.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colСalculated.Width = 70;
            // 
            // colPayments
            // 
            this.colPayments.AspectName = "payments";
            this.colPayments.AspectToStringFormat = "{0:N}";
            this.colPayments.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPayments.Sortable = false;
            this.colPayments.Text = "Целевой вычет";
            this.colPayments.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colPayments.Width = 70;
            // 
            // colCutback
            // 
            this.colCutback.AspectName = "cutback";
            this.colCutback.AspectToStringFormat = "{0:N}";
            this.colCutback.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCutback.Sortable = false;
            this.colCutback.Text = "Свободный вычет";
            this.colCutback.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colCutback.Width = 70;
            // 
            // colBalance
            // 
            this.colBalance.AspectName = "balance";
            this.colBalance.AspectToStringFormat = "{0:N}";
            this.colBalance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colBalance.Sortable = false;
            this.colBalance.Text = "Баланс";
            this.colBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colBalance.Width = 70;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 410);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(375, 38);
            this.panel1.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(2, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(371, 16);
            this.label6.TabIndex = 1;
            this.label6.Text = "Не участвует  в принудительном удержании";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FloralWhite;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.ForeColor = System.Drawing.Color.Navy;
            this.label5.Location = new System.Drawing.Point(2, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(371, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Участвует  в принудительном удержании";
            // 
            // tpPenaltyPrint
            // 
            this.tpPenaltyPrint.Controls.Add(this.frvPenaltyInfo);
            this.tpPenaltyPrint.Controls.Add(this.pnPenaltyPrintMenu);
            this.tpPenaltyPrint.Location = new System.Drawing.Point(4, 22);
            this.tpPenaltyPrint.Name = "tpPenaltyPrint";
            this.tpPenaltyPrint.Padding = new System.Windows.Forms.Padding(3);
            this.tpPenaltyPrint.Size = new System.Drawing.Size(996, 448);
            this.tpPenaltyPrint.TabIndex = 1;
            this.tpPenaltyPrint.Text = "Печатная форма";
            this.tpPenaltyPrint.UseVisualStyleBackColor = true;
            // 
            // frvPenaltyInfo
            // 
            this.frvPenaltyInfo.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.frvPenaltyInfo.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Find | FastReport.PreviewButtons.Zoom | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Navigator;
            this.frvPenaltyInfo.Clouds = FastReport.PreviewClouds.None;
            this.frvPenaltyInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frvPenaltyInfo.Font = new System.Drawing.Font("Tahoma", 8F);
            this.frvPenaltyInfo.Location = new System.Drawing.Point(3, 33);
            this.frvPenaltyInfo.Name = "frvPenaltyInfo";
            this.frvPenaltyInfo.PageOffset = new System.Drawing.Point(10, 10);
            this.frvPenaltyInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frvPenaltyInfo.Size = new System.Drawing.Size(990, 412);
            this.frvPenaltyInfo.TabIndex = 4;
            // 
            // pnPenaltyPrintMenu
            // 
            this.pnPenaltyPrintMenu.BackColor = System.Drawing.SystemColors.Control;
            this.pnPenaltyPrintMenu.Controls.Add(this.btPenTurn);
            this.pnPenaltyPrintMenu.Controls.Add(this.btPenStruct);
            this.pnPenaltyPrintMenu.Controls.Add(this.btPenCalc);
            this.pnPenaltyPrintMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnPenaltyPrintMenu.Location = new System.Drawing.Point(3, 3);
            this.pnPenaltyPrintMenu.Name = "pnPenaltyPrintMenu";
            this.pnPenaltyPrintMenu.Size = new System.Drawing.Size(990, 30);
            this.pnPenaltyPrintMenu.TabIndex = 5;
            // 
            // btPenTurn
            // 
            this.btPenTurn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPenTurn.Location = new System.Drawing.Point(187, 3);
            this.btPenTurn.Name = "btPenTurn";
            this.btPenTurn.Size = new System.Drawing.Size(90, 24);
            this.btPenTurn.TabIndex = 5;
            this.btPenTurn.Tag = "turn";
            this.btPenTurn.Text = "Оборот";
            this.btPenTurn.UseVisualStyleBackColor = true;
            this.btPenTurn.Click += new System.EventHandler(this.btPenPrintMenu_Click);
            // 
            // btPenStruct
            // 
            this.btPenStruct.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPenStruct.Location = new System.Drawing.Point(95, 3);
            this.btPenStruct.Name = "btPenStruct";
            this.btPenStruct.Size = new System.Drawing.Size(90, 24);
            this.btPenStruct.TabIndex = 4;
            this.btPenStruct.Tag = "structure";
            this.btPenStruct.Text = "Структура";
            this.btPenStruct.UseVisualStyleBackColor = true;
            this.btPenStruct.Click += new System.EventHandler(this.btPenPrintMenu_Click);
            // 
            // btPenCalc
            // 
            this.btPenCalc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPenCalc.Location = new System.Drawing.Point(3, 3);
            this.btPenCalc.Name = "btPenCalc";
            this.btPenCalc.Size = new System.Drawing.Size(90, 24);
            this.btPenCalc.TabIndex = 3;
            this.btPenCalc.Tag = "calculation";
            this.btPenCalc.Text = "Начисление";
            this.btPenCalc.UseVisualStyleBackColor = true;
            this.btPenCalc.Click += new System.EventHandler(this.btPenPrintMenu_Click);
            // 
            // tpDutyInfo
            // 
            this.tpDutyInfo.Controls.Add(this.frvDutyInfo);
            this.tpDutyInfo.Location = new System.Drawing.Point(4, 22);
            this.tpDutyInfo.Name = "tpDutyInfo";
            this.tpDutyInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpDutyInfo.Size = new System.Drawing.Size(1010, 480);
            this.tpDutyInfo.TabIndex = 6;
            this.tpDutyInfo.Text = "Госпошлина, справка";
            this.tpDutyInfo.UseVisualStyleBackColor = true;
            // 
            // frvDutyInfo
            // 
            this.frvDutyInfo.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.frvDutyInfo.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Find | FastReport.PreviewButtons.Zoom | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Navigator;
            this.frvDutyInfo.Clouds = FastReport.PreviewClouds.None;
            this.frvDutyInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frvDutyInfo.Font = new System.Drawing.Font("Tahoma", 8F);
            this.frvDutyInfo.Location = new System.Drawing.Point(3, 3);
            this.frvDutyInfo.Name = "frvDutyInfo";
            this.frvDutyInfo.PageOffset = new System.Drawing.Point(10, 10);
            this.frvDutyInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frvDutyInfo.Size = new System.Drawing.Size(1004, 474);
            this.frvDutyInfo.StatusbarVisible = false;
            this.frvDutyInfo.TabIndex = 4;
            this.frvDutyInfo.ToolbarVisible = false;
            // 
            // tabRecalculation
            // 
            this.tabRecalculation.Controls.Add(this.btnChargeRecalculation);
            this.tabRecalculation.Controls.Add(this.label4);
            this.tabRecalculation.Controls.Add(this.dlvData);
            this.tabRecalculation.Location = new System.Drawing.Point(4, 22);
            this.tabRecalculation.Name = "tabRecalculation";
            this.tabRecalculation.Padding = new System.Windows.Forms.Padding(3);
            this.tabRecalculation.Size = new System.Drawing.Size(1010, 480);
            this.tabRecalculation.TabIndex = 7;
            this.tabRecalculation.Text = "Начисление + Перерасчет";
            this.tabRecalculation.UseVisualStyleBackColor = true;
            // 
            // btnChargeRecalculation
            // 
            this.btnChargeRecalculation.Location = new System.Drawing.Point(6, 6);
            this.btnChargeRecalculation.Name = "btnChargeRecalculation";
            this.btnChargeRecalculation.Size = new System.Drawing.Size(112, 23);
            this.btnChargeRecalculation.TabIndex = 9;
            this.btnChargeRecalculation.Text = "Сформировать";
            this.btnChargeRecalculation.UseVisualStyleBackColor = true;
            this.btnChargeRecalculation.Click += new System.EventHandler(this.btnChargeRecalculation_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(158, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(656, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "Отчет показывает суммарный Дебет на услуге за месяц. Суммируются начисления и перерасчеты";
            // 
            // dlvData
            // 
            this.dlvData.AllColumns.Add(this.chServiceName);
            this.dlvData.AllColumns.Add(this.cTargetMonth);
            this.dlvData.AllColumns.Add(this.cTransactiontypeName);
            this.dlvData.AllColumns.Add(this.cPeriodStartDate);
            this.dlvData.AllColumns.Add(this.cPeriodEndDate);
            this.dlvData.AllColumns.Add(this.cAmount);
            this.dlvData.AllColumns.Add(this.cSumAmount4Month);
            this.dlvData.AllColumns.Add(this.cSquare);
            this.dlvData.AllColumns.Add(this.cPeopleNumber);
            this.dlvData.AllColumns.Add(this.cQuotaQuantity);
            this.dlvData.AllColumns.Add(this.cServiceQuantity);
            this.dlvData.AllColumns.Add(this.cRateQuantity);
            this.dlvData.AllColumns.Add(this.cQuotaName);
            this.dlvData.AllColumns.Add(this.cTransactionRegisterNumber);
            this.dlvData.AllColumns.Add(this.cTransactionDate);
            this.dlvData.AllColumns.Add(this.cTransactionRegisterNote);
            this.dlvData.AlternateRowBackColor = System.Drawing.Color.White;
            this.dlvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dlvData.AutoArrange = false;
            this.dlvData.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvData.CellEditUseWholeCell = false;
            this.dlvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chServiceName,
            this.cTargetMonth,
            this.cTransactiontypeName,
            this.cPeriodStartDate,
            this.cPeriodEndDate,
            this.cAmount,
            this.cSumAmount4Month,
            this.cSquare,
            this.cPeopleNumber,
            this.cQuotaQuantity,
            this.cServiceQuantity,
            this.cRateQuantity,
            this.cQuotaName,
            this.cTransactionRegisterNumber,
            this.cTransactionDate,
            this.cTransactionRegisterNote});
            this.dlvData.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvData.EmptyListMsg = "";
            this.dlvData.FullRowSelect = true;
            this.dlvData.GridLines = true;
            this.dlvData.HeaderWordWrap = true;
            this.dlvData.HideSelection = false;
            this.dlvData.IsSearchOnSortColumn = false;
            this.dlvData.Location = new System.Drawing.Point(3, 34);
            this.dlvData.MenuLabelColumns = "";
            this.dlvData.MenuLabelGroupBy = "";
            this.dlvData.MenuLabelLockGroupingOn = "";
            this.dlvData.MenuLabelSelectColumns = "";
            this.dlvData.MenuLabelSortAscending = "";
            this.dlvData.MenuLabelSortDescending = "";
            this.dlvData.MenuLabelTurnOffGroups = "";
            this.dlvData.MenuLabelUnlockGroupingOn = "";
            this.dlvData.MenuLabelUnsort = "";
            this.dlvData.MultiSelect = false;
            this.dlvData.Name = "dlvData";
            this.dlvData.OverlayText.Text = "";
            this.dlvData.PersistentCheckBoxes = false;
            this.dlvData.SelectAllOnControlA = false;
            this.dlvData.SelectColumnsMenuStaysOpen = false;
            this.dlvData.SelectColumnsOnRightClick = false;
            this.dlvData.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.dlvData.ShowFilterMenuOnRightClick = false;
            this.dlvData.ShowGroups = false;
            this.dlvData.ShowItemToolTips = true;
            this.dlvData.ShowSortIndicators = false;
            this.dlvData.Size = new System.Drawing.Size(1004, 443);
            this.dlvData.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.dlvData.SpaceBetweenGroups = 3;
            this.dlvData.TabIndex = 7;
            this.dlvData.TintSortColumn = true;
            this.dlvData.UseCellFormatEvents = true;
            this.dlvData.UseCompatibleStateImageBehavior = false;
            this.dlvData.UseHotItem = true;
            this.dlvData.View = System.Windows.Forms.View.Details;
            this.dlvData.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.dlvData_FormatCell);
            this.dlvData.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvData_FormatRow);
            // 
            // chServiceName
            // 
            this.chServiceName.AspectName = "ServiceName";
            this.chServiceName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chServiceName.IsEditable = false;
            this.chServiceName.IsVisible = false;
            this.chServiceName.Text = "Услуга";
            this.chServiceName.UseFiltering = false;
            this.chServiceName.Width = 100;
            // 
            // cTargetMonth
            // 
            this.cTargetMonth.AspectName = "TargetMonth";
            this.cTargetMonth.AspectToStringFormat = "{0:d}";
            this.cTargetMonth.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cTargetMonth.IsEditable = false;
            this.cTargetMonth.Searchable = false;
            this.cTargetMonth.Text = "Месяц";
            this.cTargetMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cTargetMonth.UseFiltering = false;
            this.cTargetMonth.Width = 76;
            // 
            // cTransactiontypeName
            // 
            this.cTransactiontypeName.AspectName = "TransactiontypeName";
            this.cTransactiontypeName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cTransactiontypeName.IsEditable = false;
            this.cTransactiontypeName.Searchable = false;
            this.cTransactiontypeName.Text = "Вид";
            this.cTransactiontypeName.UseFiltering = false;
            this.cTransactiontypeName.Width = 183;
            // 
            // cPeriodStartDate
            // 
            this.cPeriodStartDate.AspectName = "PeriodStart";
            this.cPeriodStartDate.AspectToStringFormat = "{0:d}";
            this.cPeriodStartDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cPeriodStartDate.IsEditable = false;
            this.cPeriodStartDate.Searchable = false;
            this.cPeriodStartDate.Text = "Период с";
            this.cPeriodStartDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cPeriodStartDate.UseFiltering = false;
            this.cPeriodStartDate.Width = 80;
            // 
            // cPeriodEndDate
            // 
            this.cPeriodEndDate.AspectName = "PeriodEnd";
            this.cPeriodEndDate.AspectToStringFormat = "{0:d}";
            this.cPeriodEndDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cPeriodEndDate.IsEditable = false;
            this.cPeriodEndDate.Searchable = false;
            this.cPeriodEndDate.Text = "по";
            this.cPeriodEndDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cPeriodEndDate.UseFiltering = false;
            this.cPeriodEndDate.Width = 76;
            // 
            // cAmount
            // 
            this.cAmount.AspectName = "Amount";
            this.cAmount.AspectToStringFormat = "{0:,0.00}";
            this.cAmount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cAmount.IsEditable = false;
            this.cAmount.Searchable = false;
            this.cAmount.Text = "Сумма";
            this.cAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cAmount.UseFiltering = false;
            // 
            // cSumAmount4Month
            // 
            this.cSumAmount4Month.AspectName = "SumAmount4Month";
            this.cSumAmount4Month.AspectToStringFormat = "{0:,0.00}";
            this.cSumAmount4Month.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cSumAmount4Month.IsEditable = false;
            this.cSumAmount4Month.Searchable = false;
            this.cSumAmount4Month.Text = "Итого";
            this.cSumAmount4Month.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cSumAmount4Month.UseFiltering = false;
            // 
            // cSquare
            // 
            this.cSquare.AspectName = "Square";
            this.cSquare.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cSquare.IsEditable = false;
            this.cSquare.Searchable = false;
            this.cSquare.Text = "Площадь";
            this.cSquare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cSquare.UseFiltering = false;
            // 
            // cPeopleNumber
            // 
            this.cPeopleNumber.AspectName = "PeopleNumber";
            this.cPeopleNumber.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cPeopleNumber.IsEditable = false;
            this.cPeopleNumber.Searchable = false;
            this.cPeopleNumber.Text = "Жильцов";
            this.cPeopleNumber.UseFiltering = false;
            // 
            // cQuotaQuantity
            // 
            this.cQuotaQuantity.AspectName = "QuotaQuantity";
            this.cQuotaQuantity.AspectToStringFormat = "{0:N08}";
            this.cQuotaQuantity.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cQuotaQuantity.IsEditable = false;
            this.cQuotaQuantity.Searchable = false;
            this.cQuotaQuantity.Text = "Норматив";
            this.cQuotaQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cQuotaQuantity.UseFiltering = false;
            this.cQuotaQuantity.Width = 80;
            // 
            // cServiceQuantity
            // 
            this.cServiceQuantity.AspectName = "ServiceQuantity";
            this.cServiceQuantity.AspectToStringFormat = "{0:N08}";
            this.cServiceQuantity.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cServiceQuantity.IsEditable = false;
            this.cServiceQuantity.Searchable = false;
            this.cServiceQuantity.Text = "Количество";
            this.cServiceQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cServiceQuantity.UseFiltering = false;
            this.cServiceQuantity.Width = 90;
            // 
            // cRateQuantity
            // 
            this.cRateQuantity.AspectName = "RateQuantity";
            this.cRateQuantity.AspectToStringFormat = "{0:N02}";
            this.cRateQuantity.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cRateQuantity.IsEditable = false;
            this.cRateQuantity.Searchable = false;
            this.cRateQuantity.Text = "Тариф";
            this.cRateQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cRateQuantity.UseFiltering = false;
            this.cRateQuantity.Width = 90;
            // 
            // cQuotaName
            // 
            this.cQuotaName.AspectName = "QuotaName";
            this.cQuotaName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cQuotaName.IsEditable = false;
            this.cQuotaName.Searchable = false;
            this.cQuotaName.Text = "Тип норматива";
            this.cQuotaName.UseFiltering = false;
            this.cQuotaName.Width = 180;
            // 
            // cTransactionRegisterNumber
            // 
            this.cTransactionRegisterNumber.AspectName = "TransactionRegisterNumber";
            this.cTransactionRegisterNumber.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cTransactionRegisterNumber.IsEditable = false;
            this.cTransactionRegisterNumber.Searchable = false;
            this.cTransactionRegisterNumber.Text = "Реестр №";
            this.cTransactionRegisterNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cTransactionRegisterNumber.UseFiltering = false;
            this.cTransactionRegisterNumber.Width = 180;
            // 
            // cTransactionDate
            // 
            this.cTransactionDate.AspectName = "TransactionDate";
            this.cTransactionDate.AspectToStringFormat = "{0:d}";
            this.cTransactionDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cTransactionDate.IsEditable = false;
            this.cTransactionDate.Searchable = false;
            this.cTransactionDate.Text = "Дата реестра";
            this.cTransactionDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cTransactionDate.UseFiltering = false;
            this.cTransactionDate.Width = 120;
            // 
            // cTransactionRegisterNote
            // 
            this.cTransactionRegisterNote.AspectName = "TransactionRegisterNote";
            this.cTransactionRegisterNote.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cTransactionRegisterNote.IsEditable = false;
            this.cTransactionRegisterNote.Searchable = false;
            this.cTransactionRegisterNote.Sortable = false;
            this.cTransactionRegisterNote.Text = "Реестр примечание";
            this.cTransactionRegisterNote.UseFiltering = false;
            this.cTransactionRegisterNote.Width = 200;
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(364, 204);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(58, 13);
            this.lblAccount.TabIndex = 5;
            this.lblAccount.Text = "Абонент...";
            // 
            // btnPeriodEnd2Lcd
            // 
            this.btnPeriodEnd2Lcd.Location = new System.Drawing.Point(427, 71);
            this.btnPeriodEnd2Lcd.Name = "btnPeriodEnd2Lcd";
            this.btnPeriodEnd2Lcd.Size = new System.Drawing.Size(136, 23);
            this.btnPeriodEnd2Lcd.TabIndex = 8;
            this.btnPeriodEnd2Lcd.Text = "Дата закрытия базы";
            this.btnPeriodEnd2Lcd.UseVisualStyleBackColor = true;
            this.btnPeriodEnd2Lcd.Click += new System.EventHandler(this.btnPeriodEnd2Lcd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(272, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "по";
            // 
            // dtpMonthEnd
            // 
            this.dtpMonthEnd.CustomFormat = "MMMM yyyy";
            this.dtpMonthEnd.Enabled = false;
            this.dtpMonthEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonthEnd.Location = new System.Drawing.Point(297, 73);
            this.dtpMonthEnd.Name = "dtpMonthEnd";
            this.dtpMonthEnd.ShowUpDown = true;
            this.dtpMonthEnd.Size = new System.Drawing.Size(124, 20);
            this.dtpMonthEnd.TabIndex = 7;
            this.dtpMonthEnd.Value = new System.DateTime(2017, 4, 14, 0, 0, 0, 0);
            // 
            // chbMonth
            // 
            this.chbMonth.AutoSize = true;
            this.chbMonth.Checked = true;
            this.chbMonth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chbMonth.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.chbMonth.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.chbMonth.Location = new System.Drawing.Point(19, 76);
            this.chbMonth.Name = "chbMonth";
            this.chbMonth.Size = new System.Drawing.Size(117, 17);
            this.chbMonth.TabIndex = 4;
            this.chbMonth.Text = "Указать период с";
            this.chbMonth.UseVisualStyleBackColor = false;
            this.chbMonth.CheckedChanged += new System.EventHandler(this.chbMonth_CheckedChanged);
            // 
            // dtpMonthStart
            // 
            this.dtpMonthStart.CustomFormat = "MMMM yyyy";
            this.dtpMonthStart.Enabled = false;
            this.dtpMonthStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonthStart.Location = new System.Drawing.Point(142, 73);
            this.dtpMonthStart.Name = "dtpMonthStart";
            this.dtpMonthStart.ShowUpDown = true;
            this.dtpMonthStart.Size = new System.Drawing.Size(124, 20);
            this.dtpMonthStart.TabIndex = 5;
            this.dtpMonthStart.Value = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(888, 4);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(133, 23);
            this.btHide.TabIndex = 2;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // gbFilter
            // 
            this.gbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFilter.Controls.Add(this.btnPeriodEnd2Lcd);
            this.gbFilter.Controls.Add(this.labelGroup);
            this.gbFilter.Controls.Add(this.label1);
            this.gbFilter.Controls.Add(this.accountPicker1);
            this.gbFilter.Controls.Add(this.cbGroup);
            this.gbFilter.Controls.Add(this.dtpMonthEnd);
            this.gbFilter.Controls.Add(this.dtpMonthStart);
            this.gbFilter.Controls.Add(this.cbShowOffBalance);
            this.gbFilter.Controls.Add(this.chbMonth);
            this.gbFilter.Location = new System.Drawing.Point(246, 35);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.Size = new System.Drawing.Size(775, 159);
            this.gbFilter.TabIndex = 3;
            this.gbFilter.TabStop = false;
            this.gbFilter.Text = "Фильтр";
            // 
            // groupBoxService
            // 
            this.groupBoxService.Controls.Add(this.cbCombineHotWater);
            this.groupBoxService.Controls.Add(this.cbServiceHot);
            this.groupBoxService.Controls.Add(this.cbServiceAll);
            this.groupBoxService.Controls.Add(this.cbServiceList);
            this.groupBoxService.Location = new System.Drawing.Point(3, 35);
            this.groupBoxService.Name = "groupBoxService";
            this.groupBoxService.Size = new System.Drawing.Size(237, 191);
            this.groupBoxService.TabIndex = 77;
            this.groupBoxService.TabStop = false;
            this.groupBoxService.Text = "Услуги";
            // 
            // cbCombineHotWater
            // 
            this.cbCombineHotWater.AutoSize = true;
            this.cbCombineHotWater.Location = new System.Drawing.Point(7, 172);
            this.cbCombineHotWater.Name = "cbCombineHotWater";
            this.cbCombineHotWater.Size = new System.Drawing.Size(200, 17);
            this.cbCombineHotWater.TabIndex = 74;
            this.cbCombineHotWater.Text = "Свернуть Горячее водоснабжение";
            this.cbCombineHotWater.UseVisualStyleBackColor = true;
            this.cbCombineHotWater.CheckedChanged += new System.EventHandler(this.cbCombineHotWater_CheckedChanged);
            // 
            // cbServiceHot
            // 
            this.cbServiceHot.AutoSize = true;
            this.cbServiceHot.Location = new System.Drawing.Point(91, 13);
            this.cbServiceHot.Name = "cbServiceHot";
            this.cbServiceHot.Size = new System.Drawing.Size(100, 17);
            this.cbServiceHot.TabIndex = 79;
            this.cbServiceHot.Tag = "";
            this.cbServiceHot.Text = "Услуги (тепло)";
            this.cbServiceHot.UseVisualStyleBackColor = true;
            this.cbServiceHot.CheckedChanged += new System.EventHandler(this.cbServiceHot_CheckedChanged);
            // 
            // cbServiceAll
            // 
            this.cbServiceAll.AutoSize = true;
            this.cbServiceAll.Location = new System.Drawing.Point(7, 13);
            this.cbServiceAll.Name = "cbServiceAll";
            this.cbServiceAll.Size = new System.Drawing.Size(81, 17);
            this.cbServiceAll.TabIndex = 78;
            this.cbServiceAll.Tag = "";
            this.cbServiceAll.Text = "Все услуги";
            this.cbServiceAll.UseVisualStyleBackColor = true;
            this.cbServiceAll.CheckedChanged += new System.EventHandler(this.cbServiceAll_CheckedChanged);
            // 
            // cbServiceList
            // 
            this.cbServiceList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbServiceList.CheckOnClick = true;
            this.cbServiceList.FormattingEnabled = true;
            this.cbServiceList.Location = new System.Drawing.Point(6, 30);
            this.cbServiceList.Name = "cbServiceList";
            this.cbServiceList.Size = new System.Drawing.Size(225, 139);
            this.cbServiceList.TabIndex = 75;
            // 
            // chSubsidy
            // 
            this.chSubsidy.Text = "Субсидия из-за невозможности взыскания";
            this.chSubsidy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chSubsidy.Width = 90;
            // 
            // InquiryChargePaymentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxService);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnAccountEditor);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.gbFilter);
            this.Name = "InquiryChargePaymentView";
            this.Size = new System.Drawing.Size(1024, 740);
            this.tabControl.ResumeLayout(false);
            this.tabPageView.ResumeLayout(false);
            this.tabPageReportViewer.ResumeLayout(false);
            this.tabPageDS.ResumeLayout(false);
            this.tabPageDSPrint.ResumeLayout(false);
            this.tbPagePenalty.ResumeLayout(false);
            this.tcPenalty.ResumeLayout(false);
            this.tpPenaltyInformation.ResumeLayout(false);
            this.pnPenalty.ResumeLayout(false);
            this.tlPenalty.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvPenaltyTurn)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvPenaltyCalculations)).EndInit();
            this.pnCalcMenu.ResumeLayout(false);
            this.pnCalcMenu.PerformLayout();
            this.pnPenaltyStructure.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvPenaltyStructure)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tpPenaltyPrint.ResumeLayout(false);
            this.pnPenaltyPrintMenu.ResumeLayout(false);
            this.tpDutyInfo.ResumeLayout(false);
            this.tabRecalculation.ResumeLayout(false);
            this.tabRecalculation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvData)).EndInit();
            this.gbFilter.ResumeLayout(false);
            this.gbFilter.PerformLayout();
            this.groupBoxService.ResumeLayout(false);
            this.groupBoxService.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Button btnAccountEditor;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageView;
        private System.Windows.Forms.TabPage tabPageReportViewer;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.TabPage tabPageDS;
        private System.Windows.Forms.ListView lvDS;
        private System.Windows.Forms.ColumnHeader chDSPeriod;
        private System.Windows.Forms.ColumnHeader chDSService;
        private System.Windows.Forms.ColumnHeader chDSDebit;
        private System.Windows.Forms.ColumnHeader chDSCredit;
        private System.Windows.Forms.ColumnHeader chDSBalance;
        private System.Windows.Forms.ColumnHeader chZabDebit;
        private System.Windows.Forms.CheckBox cbShowOffBalance;
        private System.Windows.Forms.TabPage tbPagePenalty;
        private System.Windows.Forms.ComboBox cbGroup;
        private System.Windows.Forms.Label labelGroup;
        private System.Windows.Forms.ColumnHeader chBalanceWithZab;
        private System.Windows.Forms.TabPage tabPageDSPrint;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewerDS;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.ListView lvReverseStatement;
        private System.Windows.Forms.ColumnHeader chPeriod;
        private System.Windows.Forms.ColumnHeader chServiceGroup;
        private System.Windows.Forms.ColumnHeader chService;
        private System.Windows.Forms.ColumnHeader chBeginBalance;
        private System.Windows.Forms.ColumnHeader chCharge;
        private System.Windows.Forms.ColumnHeader chRecalculation;
        private System.Windows.Forms.ColumnHeader chChargeTotal;
        private System.Windows.Forms.ColumnHeader chPayment;
        private System.Windows.Forms.ColumnHeader chSocial;
        private System.Windows.Forms.ColumnHeader chPaymentTotal;
        private System.Windows.Forms.ColumnHeader chBenefit;
        private System.Windows.Forms.ColumnHeader chEndBalance;
        private System.Windows.Forms.ColumnHeader chChargePenalty;
        private System.Windows.Forms.ColumnHeader chPenaltyPayment;
        private System.Windows.Forms.ColumnHeader chOffOpeningBalance;
        private System.Windows.Forms.ColumnHeader chOffDebit;
        private System.Windows.Forms.ColumnHeader chOffCredit;
        private System.Windows.Forms.ColumnHeader chOffClosingBalance;
        private System.Windows.Forms.DateTimePicker dtpMonthStart;
        private System.Windows.Forms.CheckBox chbMonth;
        private System.Windows.Forms.DateTimePicker dtpMonthEnd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPeriodEnd2Lcd;
        private System.Windows.Forms.GroupBox gbFilter;
        private System.Windows.Forms.GroupBox groupBoxService;
        private System.Windows.Forms.CheckBox cbCombineHotWater;
        private System.Windows.Forms.CheckBox cbServiceHot;
        private System.Windows.Forms.CheckBox cbServiceAll;
        private System.Windows.Forms.CheckedListBox cbServiceList;
        private System.Windows.Forms.ColumnHeader chCreditWriteoff;
        private System.Windows.Forms.TabPage tpDutyInfo;
        private FastReport.Preview.PreviewControl frvDutyInfo;
        private System.Windows.Forms.ColumnHeader chZabCredit;
        private System.Windows.Forms.Panel pnPenalty;
        private System.Windows.Forms.TableLayoutPanel tlPenalty;
        private System.Windows.Forms.Panel pnPenaltyStructure;
        private System.Windows.Forms.Label lbPenaltyStructure;
        private BrightIdeasSoftware.DataListView dlvPenaltyStructure;
        private BrightIdeasSoftware.OLVColumn colTargetMonth;
        private BrightIdeasSoftware.OLVColumn colСalculated;
        private BrightIdeasSoftware.OLVColumn colPayments;
        private BrightIdeasSoftware.OLVColumn colCutback;
        private BrightIdeasSoftware.OLVColumn colBalance;
        private System.Windows.Forms.Panel panel2;
        private BrightIdeasSoftware.DataListView dlvPenaltyTurn;
        private BrightIdeasSoftware.OLVColumn colMonthdate;
        private BrightIdeasSoftware.OLVColumn colCharge;
        private BrightIdeasSoftware.OLVColumn colRecalculation;
        private BrightIdeasSoftware.OLVColumn colRecalculationAction;
        private BrightIdeasSoftware.OLVColumn colPayment;
        private System.Windows.Forms.Label lbPenaltyTurn;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbPenaltyCalculations;
        private BrightIdeasSoftware.OLVColumn colPaymentRecalculation;
        private BrightIdeasSoftware.OLVColumn colClosingBalance;
        private BrightIdeasSoftware.OLVColumn olvOpeningBalance;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabControl tcPenalty;
        private System.Windows.Forms.TabPage tpPenaltyInformation;
        private System.Windows.Forms.TabPage tpPenaltyPrint;
        private System.Windows.Forms.RadioButton rbPenaltyMonth;
        private System.Windows.Forms.RadioButton rbPenaltyAll;
        private System.Windows.Forms.Panel pnCalcMenu;
        private System.Windows.Forms.Label lbPenaltyComment;
        private BrightIdeasSoftware.DataListView dlvPenaltyCalculations;
        private BrightIdeasSoftware.OLVColumn colCalcTargetMonth;
        private BrightIdeasSoftware.OLVColumn colCalcDebt;
        private BrightIdeasSoftware.OLVColumn colCalcLastDate;
        private BrightIdeasSoftware.OLVColumn colCalcPaidDate;
        private BrightIdeasSoftware.OLVColumn colCalcPaid;
        private BrightIdeasSoftware.OLVColumn colCalc1300Days;
        private BrightIdeasSoftware.OLVColumn colCalcCbRate;
        private BrightIdeasSoftware.OLVColumn colCalc1300Amount;
        private BrightIdeasSoftware.OLVColumn colCalc1130Days;
        private BrightIdeasSoftware.OLVColumn colCalc1130Amount;
        private BrightIdeasSoftware.OLVColumn colCalcTotalDays;
        private BrightIdeasSoftware.OLVColumn colCalcTotalAmount;
        private BrightIdeasSoftware.OLVColumn colCalcFormula;
        private BrightIdeasSoftware.OLVColumn colCalcEvent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private FastReport.Preview.PreviewControl frvPenaltyInfo;
        private System.Windows.Forms.Panel pnPenaltyPrintMenu;
        private System.Windows.Forms.Button btPenTurn;
        private System.Windows.Forms.Button btPenStruct;
        private System.Windows.Forms.Button btPenCalc;
        private System.Windows.Forms.Button btPenTurnRefresh;
        private System.Windows.Forms.Button btPenCalcRefresh;
        private System.Windows.Forms.Button btPenStructRefresh;
        private System.Windows.Forms.TabPage tabRecalculation;
        private BrightIdeasSoftware.ObjectListView dlvData;
        private BrightIdeasSoftware.OLVColumn chServiceName;
        private BrightIdeasSoftware.OLVColumn cTargetMonth;
        private BrightIdeasSoftware.OLVColumn cTransactiontypeName;
        private BrightIdeasSoftware.OLVColumn cSumAmount4Month;
        private BrightIdeasSoftware.OLVColumn cTransactionRegisterNumber;
        private BrightIdeasSoftware.OLVColumn cAmount;
        private BrightIdeasSoftware.OLVColumn cPeriodStartDate;
        private BrightIdeasSoftware.OLVColumn cPeriodEndDate;
        private BrightIdeasSoftware.OLVColumn cServiceQuantity;
        private BrightIdeasSoftware.OLVColumn cQuotaQuantity;
        private BrightIdeasSoftware.OLVColumn cRateQuantity;
        private BrightIdeasSoftware.OLVColumn cSquare;
        private BrightIdeasSoftware.OLVColumn cQuotaName;
        private BrightIdeasSoftware.OLVColumn cPeopleNumber;
        private BrightIdeasSoftware.OLVColumn cTransactionDate;
        private BrightIdeasSoftware.OLVColumn cTransactionRegisterNote;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnChargeRecalculation;
        private System.Windows.Forms.ColumnHeader chSubsidy;
    }
}
