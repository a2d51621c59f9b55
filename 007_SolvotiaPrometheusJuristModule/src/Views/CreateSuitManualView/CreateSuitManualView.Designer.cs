using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.JuristModule.Views.CreateSuitManualView
{
    partial class CreateSuitManualView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblTitle;

        private System.Windows.Forms.DateTimePicker dtPeriodBeg;
        private System.Windows.Forms.DateTimePicker dtPeriodEnd;
        private System.Windows.Forms.Label lb04;
        private System.Windows.Forms.Label lb05;
        private NumericEdit numDebt;
        private NumericEdit numPenalty;
        private System.Windows.Forms.Label lb06;
        private NumericEdit numSuitPrice;
        private System.Windows.Forms.Label lbSuitPrice;
        private System.Windows.Forms.Label lbPenalty;
        private System.Windows.Forms.Label lbDebt;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.GroupBox gbAccountInfo;
        private AccountPicker apAddress;
        private System.Windows.Forms.Label lbAccoutFIO;
        private System.Windows.Forms.Label lbClosed;
        private System.Windows.Forms.Label lbOpened;
        private System.Windows.Forms.Label lbIsClosed;
        private System.Windows.Forms.Label lbcapClosed;
        private System.Windows.Forms.Label lbcapOpened;
        private System.Windows.Forms.Label lbcapIsClosed;
        private System.Windows.Forms.Label lbcapAccoutFIO;
        private System.Windows.Forms.GroupBox gbSuit;
        private System.Windows.Forms.ComboBox cbSuitType;
        private System.Windows.Forms.GroupBox gbInterval;
        private System.Windows.Forms.GroupBox gbSuitType;
        private System.Windows.Forms.GroupBox gbSuitCreateDate;
        private System.Windows.Forms.DateTimePicker dtpSuitCreateDate;
        private System.Windows.Forms.GroupBox gbErrorList;
        private System.Windows.Forms.Button btCheck;
        private System.Windows.Forms.RichTextBox rboxErrorList;
        private System.Windows.Forms.StatusStrip ssLegend;
        private System.Windows.Forms.ToolStripStatusLabel stlTitile;
        private System.Windows.Forms.ToolStripStatusLabel stlLegend;
        private System.Windows.Forms.GroupBox gbSumm;
        private System.Windows.Forms.GroupBox gbPenalty;
        private NumericEdit numPenaltyPays;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private NumericEdit numDebtPays;
        private System.Windows.Forms.Label label1;
        private ModuleDockingControls.mdcSuitDefendantesList pnAccountDefendantes;
        private System.Windows.Forms.Button btReturnBack;
        private System.Windows.Forms.Button btHide;
        private BrightIdeasSoftware.ObjectListView olvCostValues;
        private BrightIdeasSoftware.OLVColumn col_ovt_name;
        private BrightIdeasSoftware.OLVColumn col_ovt_cost_value;
        private BrightIdeasSoftware.OLVColumn col_ovt_cost_paid;
        private System.Windows.Forms.RadioButton cbByProprietor;
        private System.Windows.Forms.RadioButton cbByResponsible;
        private System.Windows.Forms.Label lbIdentifyDefendants;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btRecalculatePenalty;
        private System.Windows.Forms.ToolTip ttCreateManual;
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateSuitManualView));
            this.lblTitle = new System.Windows.Forms.Label();
            this.dtPeriodBeg = new System.Windows.Forms.DateTimePicker();
            this.dtPeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.lb04 = new System.Windows.Forms.Label();
            this.lb05 = new System.Windows.Forms.Label();
            this.numDebt = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.numPenalty = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.lb06 = new System.Windows.Forms.Label();
            this.numSuitPrice = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.lbSuitPrice = new System.Windows.Forms.Label();
            this.lbPenalty = new System.Windows.Forms.Label();
            this.lbDebt = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.gbAccountInfo = new System.Windows.Forms.GroupBox();
            this.lbAccoutFIO = new System.Windows.Forms.Label();
            this.lbClosed = new System.Windows.Forms.Label();
            this.lbOpened = new System.Windows.Forms.Label();
            this.lbIsClosed = new System.Windows.Forms.Label();
            this.lbcapClosed = new System.Windows.Forms.Label();
            this.lbcapOpened = new System.Windows.Forms.Label();
            this.lbcapIsClosed = new System.Windows.Forms.Label();
            this.lbcapAccoutFIO = new System.Windows.Forms.Label();
            this.apAddress = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.gbSuit = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numDebtPays = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.gbPenalty = new System.Windows.Forms.GroupBox();
            this.btRecalculatePenalty = new System.Windows.Forms.Button();
            this.numPenaltyPays = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.gbSumm = new System.Windows.Forms.GroupBox();
            this.olvCostValues = new BrightIdeasSoftware.ObjectListView();
            this.col_ovt_name = new BrightIdeasSoftware.OLVColumn();
            this.col_ovt_cost_value = new BrightIdeasSoftware.OLVColumn();
            this.col_ovt_cost_paid = new BrightIdeasSoftware.OLVColumn();
            this.btReturnBack = new System.Windows.Forms.Button();
            this.pnAccountDefendantes = new Solvotia.Prometheus.JuristModule.ModuleDockingControls.mdcSuitDefendantesList();
            this.ssLegend = new System.Windows.Forms.StatusStrip();
            this.stlTitile = new System.Windows.Forms.ToolStripStatusLabel();
            this.stlLegend = new System.Windows.Forms.ToolStripStatusLabel();
            this.btCheck = new System.Windows.Forms.Button();
            this.gbErrorList = new System.Windows.Forms.GroupBox();
            this.rboxErrorList = new System.Windows.Forms.RichTextBox();
            this.gbSuitCreateDate = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpSuitCreateDate = new System.Windows.Forms.DateTimePicker();
            this.gbSuitType = new System.Windows.Forms.GroupBox();
            this.cbByProprietor = new System.Windows.Forms.RadioButton();
            this.lbIdentifyDefendants = new System.Windows.Forms.Label();
            this.cbByResponsible = new System.Windows.Forms.RadioButton();
            this.cbSuitType = new System.Windows.Forms.ComboBox();
            this.gbInterval = new System.Windows.Forms.GroupBox();
            this.btHide = new System.Windows.Forms.Button();
            this.ttCreateManual = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numDebt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPenalty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSuitPrice)).BeginInit();
            this.gbAccountInfo.SuspendLayout();
            this.gbSuit.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtPays)).BeginInit();
            this.gbPenalty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPenaltyPays)).BeginInit();
            this.gbSumm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvCostValues)).BeginInit();
            this.ssLegend.SuspendLayout();
            this.gbErrorList.SuspendLayout();
            this.gbSuitCreateDate.SuspendLayout();
            this.gbSuitType.SuspendLayout();
            this.gbInterval.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(874, 22);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Формирование исков (ручной режим)";
            // 
            // dtPeriodBeg
            // 
            this.dtPeriodBeg.CustomFormat = "MMMM yyyy";
            this.dtPeriodBeg.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodBeg.Location = new System.Drawing.Point(27, 21);
            this.dtPeriodBeg.MaxDate = new System.DateTime(3000, 12, 31, 0, 0, 0, 0);
            this.dtPeriodBeg.Name = "dtPeriodBeg";
            this.dtPeriodBeg.ShowUpDown = true;
            this.dtPeriodBeg.Size = new System.Drawing.Size(103, 20);
            this.dtPeriodBeg.TabIndex = 0;
            this.dtPeriodBeg.Tag = "Укажите начальный месяц задолженности, и нажмите клавишу \"Enter\" для перехода к с" +
    "ледующему полю";
            this.dtPeriodBeg.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtPeriodBeg.ValueChanged += new System.EventHandler(this.dtPeriodBeg_ValueChanged);
            this.dtPeriodBeg.Enter += new System.EventHandler(this.ctrl_Enter);
            this.dtPeriodBeg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtPeriodBeg_KeyDown);
            // 
            // dtPeriodEnd
            // 
            this.dtPeriodEnd.CausesValidation = false;
            this.dtPeriodEnd.CustomFormat = "MMMM yyyy";
            this.dtPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodEnd.Location = new System.Drawing.Point(173, 21);
            this.dtPeriodEnd.MaxDate = new System.DateTime(3000, 12, 31, 0, 0, 0, 0);
            this.dtPeriodEnd.Name = "dtPeriodEnd";
            this.dtPeriodEnd.ShowUpDown = true;
            this.dtPeriodEnd.Size = new System.Drawing.Size(103, 20);
            this.dtPeriodEnd.TabIndex = 1;
            this.dtPeriodEnd.Tag = "Укажите конечный месяц задолженности, и нажмите клавишу \"Enter\" для перехода к дате формирования";
            this.dtPeriodEnd.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtPeriodEnd.ValueChanged += new System.EventHandler(this.dtPeriodEnd_ValueChanged);
            this.dtPeriodEnd.Enter += new System.EventHandler(this.ctrl_Enter);
            this.dtPeriodEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtPeriodEnd_KeyDown);
            // 
            // lb04
            // 
            this.lb04.AutoSize = true;
            this.lb04.Location = new System.Drawing.Point(8, 27);
            this.lb04.Name = "lb04";
            this.lb04.Size = new System.Drawing.Size(13, 13);
            this.lb04.TabIndex = 11;
            this.lb04.Text = "с";
            // 
            // lb05
            // 
            this.lb05.AutoSize = true;
            this.lb05.Location = new System.Drawing.Point(148, 27);
            this.lb05.Name = "lb05";
            this.lb05.Size = new System.Drawing.Size(19, 13);
            this.lb05.TabIndex = 13;
            this.lb05.Text = "по";
            // 
            // numDebt
            // 
            this.numDebt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numDebt.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numDebt.DecimalPlaces = 2;
            this.numDebt.ForeColor = System.Drawing.Color.Black;
            this.numDebt.Location = new System.Drawing.Point(86, 22);
            this.numDebt.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numDebt.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDebt.Name = "numDebt";
            this.numDebt.Size = new System.Drawing.Size(120, 20);
            this.numDebt.TabIndex = 0;
            this.numDebt.Tag = "Укажите сумму задолженности и нажмите клавишу \"Enter\"";
            this.numDebt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDebt.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.numDebt.ValueChanged += new System.EventHandler(this.ctrlNum_ValueChanged);
            this.numDebt.Enter += new System.EventHandler(this.ctrl_Enter);
            this.numDebt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numDebt_KeyDown);
            // 
            // numPenalty
            // 
            this.numPenalty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.numPenalty.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numPenalty.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numPenalty.DecimalPlaces = 2;
            this.numPenalty.ForeColor = System.Drawing.Color.Black;
            this.numPenalty.Location = new System.Drawing.Point(86, 23);
            this.numPenalty.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numPenalty.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numPenalty.Name = "numPenalty";
            this.numPenalty.Size = new System.Drawing.Size(96, 20);
            this.numPenalty.TabIndex = 0;
            this.numPenalty.Tag = "Укажите сумму пени и нажмите клавишу \"Enter\"";
            this.numPenalty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPenalty.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.numPenalty.ValueChanged += new System.EventHandler(this.ctrlNum_ValueChanged);
            this.numPenalty.Enter += new System.EventHandler(this.ctrl_Enter);
            this.numPenalty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numPenalty_KeyDown);
            // 
            // lb06
            // 
            this.lb06.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lb06.AutoSize = true;
            this.lb06.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lb06.Location = new System.Drawing.Point(310, 148);
            this.lb06.Name = "lb06";
            this.lb06.Size = new System.Drawing.Size(31, 13);
            this.lb06.TabIndex = 21;
            this.lb06.Text = "руб.";
            // 
            // numSuitPrice
            // 
            this.numSuitPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numSuitPrice.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numSuitPrice.DecimalPlaces = 2;
            this.numSuitPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.numSuitPrice.ForeColor = System.Drawing.Color.Black;
            this.numSuitPrice.Location = new System.Drawing.Point(204, 144);
            this.numSuitPrice.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numSuitPrice.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numSuitPrice.Name = "numSuitPrice";
            this.numSuitPrice.ReadOnly = true;
            this.numSuitPrice.Size = new System.Drawing.Size(103, 20);
            this.numSuitPrice.TabIndex = 20;
            this.numSuitPrice.TabStop = false;
            this.numSuitPrice.Tag = "Здесь указана полная стоимость заявления";
            this.numSuitPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSuitPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // lbSuitPrice
            // 
            this.lbSuitPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSuitPrice.AutoSize = true;
            this.lbSuitPrice.Location = new System.Drawing.Point(60, 147);
            this.lbSuitPrice.Name = "lbSuitPrice";
            this.lbSuitPrice.Size = new System.Drawing.Size(140, 13);
            this.lbSuitPrice.TabIndex = 23;
            this.lbSuitPrice.Text = "Полная сумма претензии:";
            // 
            // lbPenalty
            // 
            this.lbPenalty.AutoSize = true;
            this.lbPenalty.Location = new System.Drawing.Point(12, 25);
            this.lbPenalty.Name = "lbPenalty";
            this.lbPenalty.Size = new System.Drawing.Size(59, 13);
            this.lbPenalty.TabIndex = 24;
            this.lbPenalty.Text = "Заявлено:";
            // 
            // lbDebt
            // 
            this.lbDebt.AutoSize = true;
            this.lbDebt.Location = new System.Drawing.Point(12, 25);
            this.lbDebt.Name = "lbDebt";
            this.lbDebt.Size = new System.Drawing.Size(59, 13);
            this.lbDebt.TabIndex = 26;
            this.lbDebt.Text = "Заявлено:";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Location = new System.Drawing.Point(7, 488);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(103, 23);
            this.btnClear.TabIndex = 6;
            this.btnClear.Tag = "Эта кнопка сбрасывает параметры заявления полностью";
            this.btnClear.Text = "Очистить форму";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnClear.Enter += new System.EventHandler(this.ctrl_Enter);
            // 
            // gbAccountInfo
            // 
            this.gbAccountInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAccountInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbAccountInfo.Controls.Add(this.lbAccoutFIO);
            this.gbAccountInfo.Controls.Add(this.lbClosed);
            this.gbAccountInfo.Controls.Add(this.lbOpened);
            this.gbAccountInfo.Controls.Add(this.lbIsClosed);
            this.gbAccountInfo.Controls.Add(this.lbcapClosed);
            this.gbAccountInfo.Controls.Add(this.lbcapOpened);
            this.gbAccountInfo.Controls.Add(this.lbcapIsClosed);
            this.gbAccountInfo.Controls.Add(this.lbcapAccoutFIO);
            this.gbAccountInfo.Controls.Add(this.apAddress);
            this.gbAccountInfo.Location = new System.Drawing.Point(0, 22);
            this.gbAccountInfo.Name = "gbAccountInfo";
            this.gbAccountInfo.Size = new System.Drawing.Size(874, 98);
            this.gbAccountInfo.TabIndex = 0;
            this.gbAccountInfo.TabStop = false;
            this.gbAccountInfo.Text = " Лицевой счёт ";
            // 
            // lbAccoutFIO
            // 
            this.lbAccoutFIO.AutoSize = true;
            this.lbAccoutFIO.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold);
            this.lbAccoutFIO.ForeColor = System.Drawing.Color.Navy;
            this.lbAccoutFIO.Location = new System.Drawing.Point(200, 48);
            this.lbAccoutFIO.Name = "lbAccoutFIO";
            this.lbAccoutFIO.Size = new System.Drawing.Size(119, 22);
            this.lbAccoutFIO.TabIndex = 21;
            this.lbAccoutFIO.Text = "lbAccoutFIO";
            // 
            // lbClosed
            // 
            this.lbClosed.AutoSize = true;
            this.lbClosed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbClosed.Location = new System.Drawing.Point(536, 78);
            this.lbClosed.Name = "lbClosed";
            this.lbClosed.Size = new System.Drawing.Size(55, 13);
            this.lbClosed.TabIndex = 20;
            this.lbClosed.Text = "lbClosed";
            // 
            // lbOpened
            // 
            this.lbOpened.AutoSize = true;
            this.lbOpened.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbOpened.Location = new System.Drawing.Point(289, 78);
            this.lbOpened.Name = "lbOpened";
            this.lbOpened.Size = new System.Drawing.Size(61, 13);
            this.lbOpened.TabIndex = 19;
            this.lbOpened.Text = "lbOpened";
            // 
            // lbIsClosed
            // 
            this.lbIsClosed.AutoSize = true;
            this.lbIsClosed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbIsClosed.Location = new System.Drawing.Point(57, 78);
            this.lbIsClosed.Name = "lbIsClosed";
            this.lbIsClosed.Size = new System.Drawing.Size(65, 13);
            this.lbIsClosed.TabIndex = 18;
            this.lbIsClosed.Text = "lbIsClosed";
            // 
            // lbcapClosed
            // 
            this.lbcapClosed.AutoSize = true;
            this.lbcapClosed.Location = new System.Drawing.Point(442, 78);
            this.lbcapClosed.Name = "lbcapClosed";
            this.lbcapClosed.Size = new System.Drawing.Size(88, 13);
            this.lbcapClosed.TabIndex = 17;
            this.lbcapClosed.Text = "Дата закрытия:";
            // 
            // lbcapOpened
            // 
            this.lbcapOpened.AutoSize = true;
            this.lbcapOpened.Location = new System.Drawing.Point(196, 78);
            this.lbcapOpened.Name = "lbcapOpened";
            this.lbcapOpened.Size = new System.Drawing.Size(87, 13);
            this.lbcapOpened.TabIndex = 16;
            this.lbcapOpened.Text = "Дата открытия:";
            // 
            // lbcapIsClosed
            // 
            this.lbcapIsClosed.AutoSize = true;
            this.lbcapIsClosed.Location = new System.Drawing.Point(7, 78);
            this.lbcapIsClosed.Name = "lbcapIsClosed";
            this.lbcapIsClosed.Size = new System.Drawing.Size(44, 13);
            this.lbcapIsClosed.TabIndex = 15;
            this.lbcapIsClosed.Text = "Статус:";
            // 
            // lbcapAccoutFIO
            // 
            this.lbcapAccoutFIO.AutoSize = true;
            this.lbcapAccoutFIO.Location = new System.Drawing.Point(6, 54);
            this.lbcapAccoutFIO.Name = "lbcapAccoutFIO";
            this.lbcapAccoutFIO.Size = new System.Drawing.Size(187, 13);
            this.lbcapAccoutFIO.TabIndex = 14;
            this.lbcapAccoutFIO.Text = "Ответственный квартиросъёмщик:";
            // 
            // apAddress
            // 
            this.apAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.apAddress.IsAccountIdVisible = true;
            this.apAddress.IsAddressPanelInSecondLine = false;
            this.apAddress.IsAutoShowAddressStripHouse = true;
            this.apAddress.IsDisplayAllAddress = false;
            this.apAddress.IsDisplayAllFlatAddress = true;
            this.apAddress.IsFillByAccountId = true;
            this.apAddress.IsGkhNumberVisible = false;
            this.apAddress.IsImportedNumberVisible = true;
            this.apAddress.Location = new System.Drawing.Point(6, 19);
            this.apAddress.Name = "apAddress";
            this.apAddress.Size = new System.Drawing.Size(862, 23);
            this.apAddress.TabIndex = 0;
            this.apAddress.TabStop = false;
            this.apAddress.Tag = "Укажите лицевой счёт";
            this.apAddress.Enter += new System.EventHandler(this.ctrl_Enter);
            // 
            // gbSuit
            // 
            this.gbSuit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSuit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbSuit.Controls.Add(this.groupBox1);
            this.gbSuit.Controls.Add(this.gbPenalty);
            this.gbSuit.Controls.Add(this.gbSumm);
            this.gbSuit.Controls.Add(this.btReturnBack);
            this.gbSuit.Controls.Add(this.pnAccountDefendantes);
            this.gbSuit.Controls.Add(this.ssLegend);
            this.gbSuit.Controls.Add(this.btCheck);
            this.gbSuit.Controls.Add(this.gbErrorList);
            this.gbSuit.Controls.Add(this.gbSuitCreateDate);
            this.gbSuit.Controls.Add(this.gbSuitType);
            this.gbSuit.Controls.Add(this.btnClear);
            this.gbSuit.Controls.Add(this.gbInterval);
            this.gbSuit.Location = new System.Drawing.Point(0, 120);
            this.gbSuit.Name = "gbSuit";
            this.gbSuit.Size = new System.Drawing.Size(874, 519);
            this.gbSuit.TabIndex = 1;
            this.gbSuit.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numDebtPays);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numDebt);
            this.groupBox1.Controls.Add(this.lbDebt);
            this.groupBox1.Location = new System.Drawing.Point(296, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(220, 82);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Задолженность";
            // 
            // numDebtPays
            // 
            this.numDebtPays.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numDebtPays.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numDebtPays.DecimalPlaces = 2;
            this.numDebtPays.ForeColor = System.Drawing.Color.Black;
            this.numDebtPays.Location = new System.Drawing.Point(86, 49);
            this.numDebtPays.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numDebtPays.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDebtPays.Name = "numDebtPays";
            this.numDebtPays.Size = new System.Drawing.Size(120, 20);
            this.numDebtPays.TabIndex = 1;
            this.numDebtPays.Tag = "Укажите сумму оплаченной задолженности и нажмите клавишу \"Enter\" для перехода к п" +
    "олю \"Пеня\"";
            this.numDebtPays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDebtPays.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.numDebtPays.Enter += new System.EventHandler(this.ctrl_Enter);
            this.numDebtPays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numDebtPays_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "Оплачено:";
            // 
            // gbPenalty
            // 
            this.gbPenalty.Controls.Add(this.btRecalculatePenalty);
            this.gbPenalty.Controls.Add(this.numPenaltyPays);
            this.gbPenalty.Controls.Add(this.label2);
            this.gbPenalty.Controls.Add(this.numPenalty);
            this.gbPenalty.Controls.Add(this.lbPenalty);
            this.gbPenalty.Location = new System.Drawing.Point(296, 92);
            this.gbPenalty.Name = "gbPenalty";
            this.gbPenalty.Size = new System.Drawing.Size(220, 82);
            this.gbPenalty.TabIndex = 1;
            this.gbPenalty.TabStop = false;
            this.gbPenalty.Text = "Пеня";
            // 
            // btRecalculatePenalty
            // 
            this.btRecalculatePenalty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRecalculatePenalty.Image = ((System.Drawing.Image)(resources.GetObject("btRecalculatePenalty.Image")));
            this.btRecalculatePenalty.Location = new System.Drawing.Point(184, 22);
            this.btRecalculatePenalty.Name = "btRecalculatePenalty";
            this.btRecalculatePenalty.Size = new System.Drawing.Size(22, 22);
            this.btRecalculatePenalty.TabIndex = 1;
            this.btRecalculatePenalty.TabStop = false;
            this.ttCreateManual.SetToolTip(this.btRecalculatePenalty, "Пересчитать сумму\r\nпени принудительно");
            this.btRecalculatePenalty.UseVisualStyleBackColor = true;
            this.btRecalculatePenalty.Click += new System.EventHandler(this.btRecalculatePenalty_Click);
            // 
            // numPenaltyPays
            // 
            this.numPenaltyPays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.numPenaltyPays.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numPenaltyPays.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numPenaltyPays.DecimalPlaces = 2;
            this.numPenaltyPays.ForeColor = System.Drawing.Color.Black;
            this.numPenaltyPays.Location = new System.Drawing.Point(86, 49);
            this.numPenaltyPays.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numPenaltyPays.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numPenaltyPays.Name = "numPenaltyPays";
            this.numPenaltyPays.Size = new System.Drawing.Size(120, 20);
            this.numPenaltyPays.TabIndex = 2;
            this.numPenaltyPays.Tag = "Укажите сумму оплаченной пени и нажмите клавишу \"Enter\"";
            this.numPenaltyPays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPenaltyPays.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.numPenaltyPays.Enter += new System.EventHandler(this.ctrl_Enter);
            this.numPenaltyPays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numPenaltyPays_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 28;
            this.label2.Text = "Оплачено:";
            // 
            // gbSumm
            // 
            this.gbSumm.Controls.Add(this.olvCostValues);
            this.gbSumm.Controls.Add(this.numSuitPrice);
            this.gbSumm.Controls.Add(this.lb06);
            this.gbSumm.Controls.Add(this.lbSuitPrice);
            this.gbSumm.Location = new System.Drawing.Point(522, 7);
            this.gbSumm.Name = "gbSumm";
            this.gbSumm.Size = new System.Drawing.Size(346, 167);
            this.gbSumm.TabIndex = 2;
            this.gbSumm.TabStop = false;
            this.gbSumm.Text = "Накладные расходы";
            // 
            // olvCostValues
            // 
            this.olvCostValues.AllColumns.Add(this.col_ovt_name);
            this.olvCostValues.AllColumns.Add(this.col_ovt_cost_value);
            this.olvCostValues.AllColumns.Add(this.col_ovt_cost_paid);
            this.olvCostValues.BackColor = System.Drawing.Color.WhiteSmoke;
            this.olvCostValues.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
            this.olvCostValues.CellEditUseWholeCell = false;
            this.olvCostValues.CheckBoxes = true;
            this.olvCostValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_ovt_name,
            this.col_ovt_cost_value,
            this.col_ovt_cost_paid});
            this.olvCostValues.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvCostValues.Dock = System.Windows.Forms.DockStyle.Top;
            this.olvCostValues.EmptyListMsg = "";
            this.olvCostValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.olvCostValues.FullRowSelect = true;
            this.olvCostValues.GridLines = true;
            this.olvCostValues.HideSelection = false;
            this.olvCostValues.Location = new System.Drawing.Point(3, 16);
            this.olvCostValues.MenuLabelColumns = "Колонки";
            this.olvCostValues.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.olvCostValues.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.olvCostValues.MenuLabelSelectColumns = "Выбрать колонки...";
            this.olvCostValues.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.olvCostValues.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.olvCostValues.MenuLabelTurnOffGroups = "Выключить группы";
            this.olvCostValues.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.olvCostValues.MenuLabelUnsort = "Убрать сортировку";
            this.olvCostValues.MultiSelect = false;
            this.olvCostValues.Name = "olvCostValues";
            this.olvCostValues.OverlayText.Text = "";
            this.olvCostValues.PersistentCheckBoxes = false;
            this.olvCostValues.SelectAllOnControlA = false;
            this.olvCostValues.ShowGroups = false;
            this.olvCostValues.Size = new System.Drawing.Size(340, 127);
            this.olvCostValues.TabIndex = 24;
            this.olvCostValues.Tag = "Выберите накладные судебные расходы. Стоимость регулируется в настройках юридичес" +
    "кого модуля.";
            this.olvCostValues.UseCompatibleStateImageBehavior = false;
            this.olvCostValues.UseHotItem = true;
            this.olvCostValues.UseOverlays = false;
            this.olvCostValues.UseTranslucentHotItem = true;
            this.olvCostValues.UseTranslucentSelection = true;
            this.olvCostValues.View = System.Windows.Forms.View.Details;
            this.olvCostValues.CellEditFinishing += new BrightIdeasSoftware.CellEditEventHandler(this.olvCostValues_CellEditFinishing);
            this.olvCostValues.CellEditStarting += new BrightIdeasSoftware.CellEditEventHandler(this.olvCostValues_CellEditStarting);
            this.olvCostValues.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.olvCostValues_FormatRow);
            this.olvCostValues.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.olvCostValues_ItemCheck);
            this.olvCostValues.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.olvCostValues_ItemChecked);
            this.olvCostValues.Enter += new System.EventHandler(this.ctrl_Enter);
            // 
            // col_ovt_name
            // 
            this.col_ovt_name.AspectName = "ovt_name";
            this.col_ovt_name.IsEditable = false;
            this.col_ovt_name.Text = "Наименование";
            this.col_ovt_name.Width = 176;
            // 
            // col_ovt_cost_value
            // 
            this.col_ovt_cost_value.AspectName = "ovt_cost_value";
            this.col_ovt_cost_value.AspectToStringFormat = "{0:N}";
            this.col_ovt_cost_value.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_ovt_cost_value.Text = "Ставка";
            this.col_ovt_cost_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.col_ovt_cost_value.Width = 80;
            // 
            // col_ovt_cost_paid
            // 
            this.col_ovt_cost_paid.AspectName = "ovt_cost_paid";
            this.col_ovt_cost_paid.AspectToStringFormat = "{0:N}";
            this.col_ovt_cost_paid.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_ovt_cost_paid.Text = "Оплачено";
            this.col_ovt_cost_paid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.col_ovt_cost_paid.Width = 80;
            // 
            // btReturnBack
            // 
            this.btReturnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btReturnBack.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btReturnBack.Location = new System.Drawing.Point(116, 488);
            this.btReturnBack.Name = "btReturnBack";
            this.btReturnBack.Size = new System.Drawing.Size(103, 23);
            this.btReturnBack.TabIndex = 30;
            this.btReturnBack.Tag = "Эта кнопка открывает предыдущую форму";
            this.btReturnBack.Text = "Вернуться";
            this.btReturnBack.UseVisualStyleBackColor = true;
            this.btReturnBack.Click += new System.EventHandler(this.btReturnBack_Click);
            // 
            // pnAccountDefendantes
            // 
            this.pnAccountDefendantes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnAccountDefendantes.ButtonsVisible = true;
            this.pnAccountDefendantes.Caption = " Ответчики ";
            this.pnAccountDefendantes.Location = new System.Drawing.Point(6, 218);
            this.pnAccountDefendantes.Name = "pnAccountDefendantes";
            this.pnAccountDefendantes.Size = new System.Drawing.Size(859, 160);
            this.pnAccountDefendantes.TabIndex = 29;
            // 
            // ssLegend
            // 
            this.ssLegend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ssLegend.AutoSize = false;
            this.ssLegend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ssLegend.Dock = System.Windows.Forms.DockStyle.None;
            this.ssLegend.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stlTitile,
            this.stlLegend});
            this.ssLegend.Location = new System.Drawing.Point(4, 177);
            this.ssLegend.Name = "ssLegend";
            this.ssLegend.Size = new System.Drawing.Size(864, 22);
            this.ssLegend.SizingGrip = false;
            this.ssLegend.TabIndex = 28;
            // 
            // stlTitile
            // 
            this.stlTitile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.stlTitile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.stlTitile.Name = "stlTitile";
            this.stlTitile.Size = new System.Drawing.Size(78, 17);
            this.stlTitile.Text = "Ожидается:";
            // 
            // stlLegend
            // 
            this.stlLegend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.stlLegend.ForeColor = System.Drawing.Color.Lime;
            this.stlLegend.Name = "stlLegend";
            this.stlLegend.Size = new System.Drawing.Size(58, 17);
            this.stlLegend.Text = "Легенда";
            // 
            // btCheck
            // 
            this.btCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCheck.Location = new System.Drawing.Point(698, 488);
            this.btCheck.Name = "btCheck";
            this.btCheck.Size = new System.Drawing.Size(167, 23);
            this.btCheck.TabIndex = 4;
            this.btCheck.Tag = "Нажмите для проверки и формирования заявления";
            this.btCheck.Text = "Проверить и сформировать";
            this.btCheck.UseVisualStyleBackColor = true;
            this.btCheck.Click += new System.EventHandler(this.btCheck_Click);
            this.btCheck.Enter += new System.EventHandler(this.ctrl_Enter);
            // 
            // gbErrorList
            // 
            this.gbErrorList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbErrorList.Controls.Add(this.rboxErrorList);
            this.gbErrorList.Location = new System.Drawing.Point(6, 377);
            this.gbErrorList.Name = "gbErrorList";
            this.gbErrorList.Size = new System.Drawing.Size(859, 105);
            this.gbErrorList.TabIndex = 26;
            this.gbErrorList.TabStop = false;
            this.gbErrorList.Text = " Список ошибок: ";
            // 
            // rboxErrorList
            // 
            this.rboxErrorList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.rboxErrorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rboxErrorList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rboxErrorList.Location = new System.Drawing.Point(3, 16);
            this.rboxErrorList.Name = "rboxErrorList";
            this.rboxErrorList.ReadOnly = true;
            this.rboxErrorList.Size = new System.Drawing.Size(853, 86);
            this.rboxErrorList.TabIndex = 0;
            this.rboxErrorList.TabStop = false;
            this.rboxErrorList.Tag = "Здесь указан перечень ошибок";
            this.rboxErrorList.Text = "";
            this.rboxErrorList.Enter += new System.EventHandler(this.ctrl_Enter);
            // 
            // gbSuitCreateDate
            // 
            this.gbSuitCreateDate.Controls.Add(this.label3);
            this.gbSuitCreateDate.Controls.Add(this.dtpSuitCreateDate);
            this.gbSuitCreateDate.Location = new System.Drawing.Point(6, 131);
            this.gbSuitCreateDate.Name = "gbSuitCreateDate";
            this.gbSuitCreateDate.Size = new System.Drawing.Size(284, 43);
            this.gbSuitCreateDate.TabIndex = 2;
            this.gbSuitCreateDate.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = " Дата формирования: ";
            // 
            // dtpSuitCreateDate
            // 
            this.dtpSuitCreateDate.CustomFormat = "";
            this.dtpSuitCreateDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSuitCreateDate.Location = new System.Drawing.Point(132, 15);
            this.dtpSuitCreateDate.MaxDate = new System.DateTime(3000, 12, 31, 0, 0, 0, 0);
            this.dtpSuitCreateDate.Name = "dtpSuitCreateDate";
            this.dtpSuitCreateDate.Size = new System.Drawing.Size(144, 20);
            this.dtpSuitCreateDate.TabIndex = 0;
            this.dtpSuitCreateDate.Tag = "Укажите дату формирования заявления и нажмите кл. \"Enter\". Это необходимо для рас" +
    "чёта суммы ДЗ";
            this.dtpSuitCreateDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpSuitCreateDate.Enter += new System.EventHandler(this.ctrl_Enter);
            this.dtpSuitCreateDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpSuitCreateDate_KeyDown);
            // 
            // gbSuitType
            // 
            this.gbSuitType.Controls.Add(this.cbByProprietor);
            this.gbSuitType.Controls.Add(this.lbIdentifyDefendants);
            this.gbSuitType.Controls.Add(this.cbByResponsible);
            this.gbSuitType.Controls.Add(this.cbSuitType);
            this.gbSuitType.Location = new System.Drawing.Point(6, 7);
            this.gbSuitType.Name = "gbSuitType";
            this.gbSuitType.Size = new System.Drawing.Size(284, 73);
            this.gbSuitType.TabIndex = 0;
            this.gbSuitType.TabStop = false;
            this.gbSuitType.Text = " Вид заявления: ";
            // 
            // cbByProprietor
            // 
            this.cbByProprietor.AutoSize = true;
            this.cbByProprietor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbByProprietor.Location = new System.Drawing.Point(151, 53);
            this.cbByProprietor.Name = "cbByProprietor";
            this.cbByProprietor.Size = new System.Drawing.Size(102, 17);
            this.cbByProprietor.TabIndex = 2;
            this.cbByProprietor.Tag = "Доля собственности (при наличии)";
            this.cbByProprietor.Text = "собственников";
            this.cbByProprietor.UseVisualStyleBackColor = true;
            this.cbByProprietor.CheckedChanged += new System.EventHandler(this.cbUsePart_Click);
            this.cbByProprietor.Enter += new System.EventHandler(this.ctrl_Enter);
            // 
            // lbIdentifyDefendants
            // 
            this.lbIdentifyDefendants.AutoSize = true;
            this.lbIdentifyDefendants.Location = new System.Drawing.Point(9, 38);
            this.lbIdentifyDefendants.Name = "lbIdentifyDefendants";
            this.lbIdentifyDefendants.Size = new System.Drawing.Size(178, 13);
            this.lbIdentifyDefendants.TabIndex = 33;
            this.lbIdentifyDefendants.Text = "Определять ответчиков из числа:";
            // 
            // cbByResponsible
            // 
            this.cbByResponsible.AutoSize = true;
            this.cbByResponsible.Checked = true;
            this.cbByResponsible.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbByResponsible.Location = new System.Drawing.Point(46, 53);
            this.cbByResponsible.Name = "cbByResponsible";
            this.cbByResponsible.Size = new System.Drawing.Size(101, 17);
            this.cbByResponsible.TabIndex = 1;
            this.cbByResponsible.TabStop = true;
            this.cbByResponsible.Tag = "Без долей";
            this.cbByResponsible.Text = "ответственных";
            this.cbByResponsible.UseVisualStyleBackColor = true;
            this.cbByResponsible.CheckedChanged += new System.EventHandler(this.cbUsePart_Click);
            this.cbByResponsible.Enter += new System.EventHandler(this.ctrl_Enter);
            // 
            // cbSuitType
            // 
            this.cbSuitType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSuitType.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbSuitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSuitType.FormattingEnabled = true;
            this.cbSuitType.Location = new System.Drawing.Point(9, 15);
            this.cbSuitType.Name = "cbSuitType";
            this.cbSuitType.Size = new System.Drawing.Size(267, 21);
            this.cbSuitType.TabIndex = 0;
            this.cbSuitType.Tag = "Выберите вид заявления и нажмите клавишу \"Enter\" для перехода к вводу периода";
            this.cbSuitType.SelectedIndexChanged += new System.EventHandler(this.cbSuitType_SelectedIndexChanged);
            this.cbSuitType.Enter += new System.EventHandler(this.ctrl_Enter);
            this.cbSuitType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbSuitType_KeyDown);
            // 
            // gbInterval
            // 
            this.gbInterval.Controls.Add(this.dtPeriodBeg);
            this.gbInterval.Controls.Add(this.lb05);
            this.gbInterval.Controls.Add(this.lb04);
            this.gbInterval.Controls.Add(this.dtPeriodEnd);
            this.gbInterval.Location = new System.Drawing.Point(6, 80);
            this.gbInterval.Name = "gbInterval";
            this.gbInterval.Size = new System.Drawing.Size(284, 52);
            this.gbInterval.TabIndex = 1;
            this.gbInterval.TabStop = false;
            this.gbInterval.Text = " Период задолженности (включительно): ";
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(769, 1);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(103, 23);
            this.btHide.TabIndex = 31;
            this.btHide.Tag = "Эта кнопка сбрасывает параметры заявления полностью";
            this.btHide.Text = "Закрыть форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // CreateSuitManualView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.gbSuit);
            this.Controls.Add(this.gbAccountInfo);
            this.Controls.Add(this.lblTitle);
            this.Name = "CreateSuitManualView";
            this.Size = new System.Drawing.Size(874, 639);
            this.Load += new System.EventHandler(this.CreateSuitManualView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numDebt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPenalty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSuitPrice)).EndInit();
            this.gbAccountInfo.ResumeLayout(false);
            this.gbAccountInfo.PerformLayout();
            this.gbSuit.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtPays)).EndInit();
            this.gbPenalty.ResumeLayout(false);
            this.gbPenalty.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPenaltyPays)).EndInit();
            this.gbSumm.ResumeLayout(false);
            this.gbSumm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvCostValues)).EndInit();
            this.ssLegend.ResumeLayout(false);
            this.ssLegend.PerformLayout();
            this.gbErrorList.ResumeLayout(false);
            this.gbSuitCreateDate.ResumeLayout(false);
            this.gbSuitCreateDate.PerformLayout();
            this.gbSuitType.ResumeLayout(false);
            this.gbSuitType.PerformLayout();
            this.gbInterval.ResumeLayout(false);
            this.gbInterval.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
