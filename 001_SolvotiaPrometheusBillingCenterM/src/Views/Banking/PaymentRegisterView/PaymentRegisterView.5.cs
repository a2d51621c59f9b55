/*
 * Builds the control tree of the payment register screen and wires its events to handler methods
 * of this partial class. The top area holds a payment order group, a register header group and the
 * list of payments in the register. Below them, a tab container holds two tabs. One edits receipt
 * payments and their split across services. The other finds court decisions by name, case number
 * or account and records payments against them. Every control must exist before any handler runs,
 * so InitializeComponent has to finish before the view is used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterView
{
    /// <summary>
    /// Форма "Реестры оплат"
    /// </summary>
    public partial class PaymentRegisterView : PrometheusView, IPaymentRegisterView
    {
        /// <summary>
        /// Creates every control first, then calls BeginInit on each ISupportInitialize component
        /// and SuspendLayout on each container, sets properties and parents, and finally calls
        /// EndInit and ResumeLayout/PerformLayout. Suspending layout avoids a relayout for each of
        /// the many Controls.Add calls. Decimal literals use the raw bits form {lo, mid, hi,
        /// flags}: flags 131072 sets scale 2, so {0,0,0,131072} is 0.00, and a flags value of
        /// -2147483648 sets the sign bit. For example, {100000,0,0,-2147483648} is -100000, which
        /// lets the remaining amount go below zero.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelTitle = new System.Windows.Forms.Label();
            this.tbRegisterNote = new System.Windows.Forms.TextBox();
            this.labelRegisterPaymentWay = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbRegisterPaymentWay = new System.Windows.Forms.ComboBox();
            this.tbRegisterNumber = new System.Windows.Forms.TextBox();
            this.dtRegisterDate = new System.Windows.Forms.DateTimePicker();
            this.numRegisterPlanAmount = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.numTotalAmount = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSaveRegister = new System.Windows.Forms.Button();
            this.dtPaymentDate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.lvDistributedPayments = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.btnBack = new System.Windows.Forms.Button();
            this.paymentGroupEditorPanel = new System.Windows.Forms.Panel();
            this.gbPaymentEditControls = new System.Windows.Forms.GroupBox();
            this.labelPaymentDateFact = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.numPaymentAmount = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.btnPaymentSave = new System.Windows.Forms.Button();
            this.buttonGetPaymentDistribution = new System.Windows.Forms.Button();
            this.btnPaymentDelete = new System.Windows.Forms.Button();
            this.cbPaymentAccountName = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.dtPaymentChargeDateMonth = new System.Windows.Forms.DateTimePicker();
            this.cbPaymentType = new System.Windows.Forms.ComboBox();
            this.btnPaymentNew = new System.Windows.Forms.Button();
            this.gbPaymentAccountControls = new System.Windows.Forms.GroupBox();
            this.billPaymentAccountPicker = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbPaymentAccountIdNewOnly = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbAutoSetPaymentAmount = new System.Windows.Forms.CheckBox();
            this.cbQualitySurvey = new System.Windows.Forms.ComboBox();
            this.lblQualitySurvey = new System.Windows.Forms.Label();
            this.gbChangePayment = new System.Windows.Forms.GroupBox();
            this.gbChangePaymentControls = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnChangePaymentServiceAddExcess = new System.Windows.Forms.Button();
            this.labelChangePaymentServiceExcess = new System.Windows.Forms.Label();
            this.btnChangePaymentServiceSave = new System.Windows.Forms.Button();
            this.cbChangePaymentService = new System.Windows.Forms.ComboBox();
            this.numChangePaymentServiceExcess = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.labelChangePaymentService = new System.Windows.Forms.Label();
            this.numChangePaymentService = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.lblAccCnt = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numRegisterAmountDeficit = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.tabPaymentContainer = new System.Windows.Forms.TabControl();
            this.tabpagePayments = new System.Windows.Forms.TabPage();
            this.tabpageSuitPayments = new System.Windows.Forms.TabPage();
            this.lbSelectedSuit = new System.Windows.Forms.Label();
            this.label_legendAction = new System.Windows.Forms.Label();
            this.label_legendTitle = new System.Windows.Forms.Label();
            this.gbSuits = new System.Windows.Forms.GroupBox();
            this.dlvWSuits = new BrightIdeasSoftware.DataListView();
            this.writ_number = new BrightIdeasSoftware.OLVColumn();
            this.suit_date_decision = new BrightIdeasSoftware.OLVColumn();
            this.suit_period_start = new BrightIdeasSoftware.OLVColumn();
            this.suit_period_end = new BrightIdeasSoftware.OLVColumn();
            this.suit_debt_month_count = new BrightIdeasSoftware.OLVColumn();
            this.suit_sum = new BrightIdeasSoftware.OLVColumn();
            this.suit_balance = new BrightIdeasSoftware.OLVColumn();
            this.suit_debt_balance = new BrightIdeasSoftware.OLVColumn();
            this.suit_duty_balance = new BrightIdeasSoftware.OLVColumn();
            this.suit_penalty_balance = new BrightIdeasSoftware.OLVColumn();
            this.suit_type = new BrightIdeasSoftware.OLVColumn();
            this.suit_state = new BrightIdeasSoftware.OLVColumn();
            this.suit_commentary = new BrightIdeasSoftware.OLVColumn();
            this.gbPay = new System.Windows.Forms.GroupBox();
            this.gbPayment = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.dtSuitPaymentDate = new System.Windows.Forms.DateTimePicker();
            this.tbPaymentSum = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.btSuitPay = new System.Windows.Forms.Button();
            this.gbParams = new System.Windows.Forms.GroupBox();
            this.cbDebt = new System.Windows.Forms.CheckBox();
            this.cbDuty = new System.Windows.Forms.CheckBox();
            this.cbPenalty = new System.Windows.Forms.CheckBox();
            this.btnCreateNewSuitPayment = new System.Windows.Forms.Button();
            this.gbFIO = new System.Windows.Forms.GroupBox();
            this.cbSuitFio = new System.Windows.Forms.ComboBox();
            this.tcSearching = new System.Windows.Forms.TabControl();
            this.tabPage_SearchForName = new System.Windows.Forms.TabPage();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.tabPage_SearchForAddress = new System.Windows.Forms.TabPage();
            this.accountPicker = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.paymentRegisterViewToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.numPaymentOrderAmount = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.btnSaveRegisterInExcel = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.labelSanctionType = new System.Windows.Forms.Label();
            this.cbSanctionType = new System.Windows.Forms.ComboBox();
            this.gbPaymentOrder = new System.Windows.Forms.GroupBox();
            this.tbPaymentOrderTarget = new System.Windows.Forms.TextBox();
            this.labelPaymentOrderTarget = new System.Windows.Forms.Label();
            this.tbPaymentOrderNumber = new System.Windows.Forms.TextBox();
            this.labelPaymentOrderAmount = new System.Windows.Forms.Label();
            this.labelPaymentOrderNumber = new System.Windows.Forms.Label();
            this.labelPaymentOrderDate = new System.Windows.Forms.Label();
            this.dtPaymentOrderDate = new System.Windows.Forms.DateTimePicker();
            this.bgTransactionRegister = new System.Windows.Forms.GroupBox();
            this.btnImport2Ofd = new System.Windows.Forms.Button();
            this.btnCheckOfd = new System.Windows.Forms.Button();
            this.lvPayments = new BrightIdeasSoftware.ObjectListView();
            this.olvcAccountFullNumber = new BrightIdeasSoftware.OLVColumn();
            this.olvAddress = new BrightIdeasSoftware.OLVColumn();
            this.olvFio = new BrightIdeasSoftware.OLVColumn();
            this.olvcDate = new BrightIdeasSoftware.OLVColumn();
            this.olvcSumAmount = new BrightIdeasSoftware.OLVColumn();
            this.olvcPeriod = new BrightIdeasSoftware.OLVColumn();
            this.olvScore = new BrightIdeasSoftware.OLVColumn();
            this.olvcOfdResultMessage = new BrightIdeasSoftware.OLVColumn();
            this.olvOfdResultStatus = new BrightIdeasSoftware.OLVColumn();
            this.paymentGroupSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numRegisterPlanAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalAmount)).BeginInit();
            this.paymentGroupEditorPanel.SuspendLayout();
            this.gbPaymentEditControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPaymentAmount)).BeginInit();
            this.gbPaymentAccountControls.SuspendLayout();
            this.gbChangePayment.SuspendLayout();
            this.gbChangePaymentControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numChangePaymentServiceExcess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numChangePaymentService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegisterAmountDeficit)).BeginInit();
            this.tabPaymentContainer.SuspendLayout();
            this.tabpagePayments.SuspendLayout();
            this.tabpageSuitPayments.SuspendLayout();
            this.gbSuits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvWSuits)).BeginInit();
            this.gbPay.SuspendLayout();
            this.gbPayment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPaymentSum)).BeginInit();
            this.gbParams.SuspendLayout();
            this.gbFIO.SuspendLayout();
            this.tcSearching.SuspendLayout();
            this.tabPage_SearchForName.SuspendLayout();
            this.tabPage_SearchForAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPaymentOrderAmount)).BeginInit();
            this.gbPaymentOrder.SuspendLayout();
            this.bgTransactionRegister.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentGroupSource)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(126, 22);
            this.labelTitle.TabIndex = 4;
            this.labelTitle.Text = "Реестр оплат";
            // 
            // tbRegisterNote
            // 
            this.tbRegisterNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRegisterNote.Location = new System.Drawing.Point(256, 87);
            this.tbRegisterNote.MaxLength = 250;
            this.tbRegisterNote.Multiline = true;
            this.tbRegisterNote.Name = "tbRegisterNote";
            this.tbRegisterNote.Size = new System.Drawing.Size(293, 20);
            this.tbRegisterNote.TabIndex = 3;
            this.tbRegisterNote.TabStop = false;
            this.tbRegisterNote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNote_KeyPress);
            // 
            // labelRegisterPaymentWay
            // 
            this.labelRegisterPaymentWay.AutoSize = true;
            this.labelRegisterPaymentWay.Location = new System.Drawing.Point(163, 42);
            this.labelRegisterPaymentWay.Name = "labelRegisterPaymentWay";
            this.labelRegisterPaymentWay.Size = new System.Drawing.Size(87, 13);
            this.labelRegisterPaymentWay.TabIndex = 4;
            this.labelRegisterPaymentWay.Text = "Способ оплаты:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(163, 90);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(73, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "Примечание:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(163, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Номер реестра:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Дата:";
            // 
            // cbRegisterPaymentWay
            // 
            this.cbRegisterPaymentWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRegisterPaymentWay.FormattingEnabled = true;
            this.cbRegisterPaymentWay.Location = new System.Drawing.Point(256, 40);
            this.cbRegisterPaymentWay.Name = "cbRegisterPaymentWay";
            this.cbRegisterPaymentWay.Size = new System.Drawing.Size(293, 21);
            this.cbRegisterPaymentWay.TabIndex = 2;
            this.cbRegisterPaymentWay.TabStop = false;
            this.paymentRegisterViewToolTip.SetToolTip(this.cbRegisterPaymentWay, "Способ оплаты для платежей данного реестра");
            this.cbRegisterPaymentWay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbRegisterPaymentWay_KeyPress);
            // 
            // tbRegisterNumber
            // 
            this.tbRegisterNumber.Location = new System.Drawing.Point(256, 15);
            this.tbRegisterNumber.Name = "tbRegisterNumber";
            this.tbRegisterNumber.ReadOnly = true;
            this.tbRegisterNumber.Size = new System.Drawing.Size(121, 20);
            this.tbRegisterNumber.TabIndex = 1;
            this.tbRegisterNumber.TabStop = false;
            this.tbRegisterNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dtRegisterDate
            // 
            this.dtRegisterDate.CustomFormat = "dd.MM.yyyy";
            this.dtRegisterDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtRegisterDate.Location = new System.Drawing.Point(55, 15);
            this.dtRegisterDate.Name = "dtRegisterDate";
            this.dtRegisterDate.Size = new System.Drawing.Size(92, 20);
            this.dtRegisterDate.TabIndex = 0;
            this.dtRegisterDate.TabStop = false;
            this.dtRegisterDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtRegisterDate_KeyPress);
            // 
            // numRegisterPlanAmount
            // 
            this.numRegisterPlanAmount.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numRegisterPlanAmount.DecimalPlaces = 2;
            this.numRegisterPlanAmount.Enabled = false;
            this.numRegisterPlanAmount.ForeColor = System.Drawing.Color.Black;
            this.numRegisterPlanAmount.Location = new System.Drawing.Point(55, 40);
            this.numRegisterPlanAmount.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numRegisterPlanAmount.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numRegisterPlanAmount.Name = "numRegisterPlanAmount";
            this.numRegisterPlanAmount.Size = new System.Drawing.Size(92, 20);
            this.numRegisterPlanAmount.TabIndex = 7;
            this.numRegisterPlanAmount.TabStop = false;
            this.numRegisterPlanAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.paymentRegisterViewToolTip.SetToolTip(this.numRegisterPlanAmount, "Ожидаемое количество валюты");
            this.numRegisterPlanAmount.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.numRegisterPlanAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudRegisterPlanAmount_KeyPress);
            // 
            // numTotalAmount
            // 
            this.numTotalAmount.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numTotalAmount.DecimalPlaces = 2;
            this.numTotalAmount.Enabled = false;
            this.numTotalAmount.ForeColor = System.Drawing.Color.Black;
            this.numTotalAmount.Location = new System.Drawing.Point(55, 63);
            this.numTotalAmount.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numTotalAmount.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTotalAmount.Name = "numTotalAmount";
            this.numTotalAmount.ReadOnly = true;
            this.numTotalAmount.Size = new System.Drawing.Size(92, 20);
            this.numTotalAmount.TabIndex = 6;
            this.numTotalAmount.TabStop = false;
            this.numTotalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.paymentRegisterViewToolTip.SetToolTip(this.numTotalAmount, "Сумма всех оплат реестра");
            this.numTotalAmount.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Итого:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Сумма:";
            // 
            // btnSaveRegister
            // 
            this.btnSaveRegister.Location = new System.Drawing.Point(270, 141);
            this.btnSaveRegister.Name = "btnSaveRegister";
            this.btnSaveRegister.Size = new System.Drawing.Size(75, 23);
            this.btnSaveRegister.TabIndex = 10;
            this.btnSaveRegister.TabStop = false;
            this.btnSaveRegister.Text = "Сохранить";
            this.btnSaveRegister.UseVisualStyleBackColor = true;
            this.btnSaveRegister.Click += new System.EventHandler(this.btnSavePaymentRegister_Click);
            // 
            // dtPaymentDate
            // 
            this.dtPaymentDate.CustomFormat = "dd.MM.yyyy";
            this.dtPaymentDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPaymentDate.Location = new System.Drawing.Point(95, 112);
            this.dtPaymentDate.Name = "dtPaymentDate";
            this.dtPaymentDate.Size = new System.Drawing.Size(102, 20);
            this.dtPaymentDate.TabIndex = 18;
            this.dtPaymentDate.TabStop = false;
            this.paymentRegisterViewToolTip.SetToolTip(this.dtPaymentDate, "Фактическая дата оплаты");
            this.dtPaymentDate.Value = new System.DateTime(2015, 6, 10, 0, 0, 0, 0);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 115);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Дата оплаты:";
            // 
            // lvDistributedPayments
            // 
            this.lvDistributedPayments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDistributedPayments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.lvDistributedPayments.FullRowSelect = true;
            this.lvDistributedPayments.GridLines = true;
            this.lvDistributedPayments.HideSelection = false;
            this.lvDistributedPayments.Location = new System.Drawing.Point(281, 21);
            this.lvDistributedPayments.MultiSelect = false;
            this.lvDistributedPayments.Name = "lvDistributedPayments";
            this.lvDistributedPayments.Size = new System.Drawing.Size(261, 168);
            this.lvDistributedPayments.TabIndex = 9;
            this.lvDistributedPayments.TabStop = false;
            this.paymentRegisterViewToolTip.SetToolTip(this.lvDistributedPayments, "Отображение поуслужного распределения суммы оплаты");
            this.lvDistributedPayments.UseCompatibleStateImageBehavior = false;
            this.lvDistributedPayments.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Платеж";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Услуга";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Начислено";
            this.columnHeader7.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Общее сальдо";
            this.columnHeader8.Width = 80;
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(832, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 10;
            this.btnBack.TabStop = false;
            this.btnBack.Text = "Вернуться";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // paymentGroupEditorPanel
            // 
            this.paymentGroupEditorPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.paymentGroupEditorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.paymentGroupEditorPanel.Controls.Add(this.gbPaymentEditControls);
            this.paymentGroupEditorPanel.Controls.Add(this.gbPaymentAccountControls);
            this.paymentGroupEditorPanel.Controls.Add(this.gbChangePayment);
            this.paymentGroupEditorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paymentGroupEditorPanel.Location = new System.Drawing.Point(3, 3);
            this.paymentGroupEditorPanel.Name = "paymentGroupEditorPanel";
            this.paymentGroupEditorPanel.Size = new System.Drawing.Size(961, 265);
            this.paymentGroupEditorPanel.TabIndex = 11;
            // 
            // gbPaymentEditControls
            // 
            this.gbPaymentEditControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbPaymentEditControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbPaymentEditControls.Controls.Add(this.labelPaymentDateFact);
            this.gbPaymentEditControls.Controls.Add(this.label7);
            this.gbPaymentEditControls.Controls.Add(this.label8);
            this.gbPaymentEditControls.Controls.Add(this.groupBox3);
            this.gbPaymentEditControls.Controls.Add(this.label13);
            this.gbPaymentEditControls.Controls.Add(this.numPaymentAmount);
            this.gbPaymentEditControls.Controls.Add(this.btnPaymentSave);
            this.gbPaymentEditControls.Controls.Add(this.buttonGetPaymentDistribution);
            this.gbPaymentEditControls.Controls.Add(this.btnPaymentDelete);
            this.gbPaymentEditControls.Controls.Add(this.cbPaymentAccountName);
            this.gbPaymentEditControls.Controls.Add(this.dtPaymentDate);
            this.gbPaymentEditControls.Controls.Add(this.label11);
            this.gbPaymentEditControls.Controls.Add(this.label6);
            this.gbPaymentEditControls.Controls.Add(this.dtPaymentChargeDateMonth);
            this.gbPaymentEditControls.Controls.Add(this.cbPaymentType);
            this.gbPaymentEditControls.Controls.Add(this.btnPaymentNew);
            this.gbPaymentEditControls.Location = new System.Drawing.Point(2, 69);
            this.gbPaymentEditControls.Name = "gbPaymentEditControls";
            this.gbPaymentEditControls.Size = new System.Drawing.Size(407, 192);
            this.gbPaymentEditControls.TabIndex = 42;
            this.gbPaymentEditControls.TabStop = false;
            // 
            // labelPaymentDateFact
            // 
            this.labelPaymentDateFact.AutoSize = true;
            this.labelPaymentDateFact.Location = new System.Drawing.Point(203, 115);
            this.labelPaymentDateFact.Name = "labelPaymentDateFact";
            this.labelPaymentDateFact.Size = new System.Drawing.Size(104, 13);
            this.labelPaymentDateFact.TabIndex = 31;
            this.labelPaymentDateFact.Tag = "Дата оплаты факт: ";
            this.labelPaymentDateFact.Text = "Дата оплаты факт:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Целевой месяц:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 64);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Сумма:";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox3.Location = new System.Drawing.Point(4, 144);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(401, 10);
            this.groupBox3.TabIndex = 30;
            this.groupBox3.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 90);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(69, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "Тип оплаты:";
            // 
            // numPaymentAmount
            // 
            this.numPaymentAmount.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numPaymentAmount.DecimalPlaces = 2;
            this.numPaymentAmount.ForeColor = System.Drawing.Color.Black;
            this.numPaymentAmount.Location = new System.Drawing.Point(95, 61);
            this.numPaymentAmount.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numPaymentAmount.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numPaymentAmount.Name = "numPaymentAmount";
            this.numPaymentAmount.Size = new System.Drawing.Size(102, 20);
            this.numPaymentAmount.TabIndex = 16;
            this.numPaymentAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPaymentAmount.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.numPaymentAmount.ValueChanged += new System.EventHandler(this.numPaymentAmount_ValueChanged);
            this.numPaymentAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudPaymentAmount_KeyPress);
            // 
            // btnPaymentSave
            // 
            this.btnPaymentSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPaymentSave.Location = new System.Drawing.Point(290, 162);
            this.btnPaymentSave.Name = "btnPaymentSave";
            this.btnPaymentSave.Size = new System.Drawing.Size(114, 23);
            this.btnPaymentSave.TabIndex = 20;
            this.btnPaymentSave.Text = "Добавить в реестр";
            this.btnPaymentSave.UseVisualStyleBackColor = true;
            this.btnPaymentSave.Click += new System.EventHandler(this.btnPaymentAdd_Click);
            // 
            // buttonGetPaymentDistribution
            // 
            this.buttonGetPaymentDistribution.Location = new System.Drawing.Point(294, 85);
            this.buttonGetPaymentDistribution.Name = "buttonGetPaymentDistribution";
            this.buttonGetPaymentDistribution.Size = new System.Drawing.Size(110, 23);
            this.buttonGetPaymentDistribution.TabIndex = 19;
            this.buttonGetPaymentDistribution.Text = "Распределить";
            this.paymentRegisterViewToolTip.SetToolTip(this.buttonGetPaymentDistribution, "Распределение суммы оплаты поуслужно");
            this.buttonGetPaymentDistribution.UseVisualStyleBackColor = true;
            this.buttonGetPaymentDistribution.Click += new System.EventHandler(this.buttonGetPaymentDistribution_Click);
            // 
            // btnPaymentDelete
            // 
            this.btnPaymentDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPaymentDelete.Location = new System.Drawing.Point(140, 162);
            this.btnPaymentDelete.Name = "btnPaymentDelete";
            this.btnPaymentDelete.Size = new System.Drawing.Size(114, 23);
            this.btnPaymentDelete.TabIndex = 8;
            this.btnPaymentDelete.TabStop = false;
            this.btnPaymentDelete.Text = "Удалить";
            this.btnPaymentDelete.UseVisualStyleBackColor = true;
            this.btnPaymentDelete.Click += new System.EventHandler(this.btnPaymentDelete_Click);
            // 
            // cbPaymentAccountName
            // 
            this.cbPaymentAccountName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPaymentAccountName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbPaymentAccountName.Location = new System.Drawing.Point(95, 34);
            this.cbPaymentAccountName.Name = "cbPaymentAccountName";
            this.cbPaymentAccountName.Size = new System.Drawing.Size(308, 22);
            this.cbPaymentAccountName.TabIndex = 20;
            this.cbPaymentAccountName.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 39);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 13);
            this.label11.TabIndex = 19;
            this.label11.Text = "Ф.И.О.:";
            // 
            // dtPaymentChargeDateMonth
            // 
            this.dtPaymentChargeDateMonth.CustomFormat = "MMMM yyyy";
            this.dtPaymentChargeDateMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPaymentChargeDateMonth.Location = new System.Drawing.Point(95, 9);
            this.dtPaymentChargeDateMonth.Name = "dtPaymentChargeDateMonth";
            this.dtPaymentChargeDateMonth.ShowUpDown = true;
            this.dtPaymentChargeDateMonth.Size = new System.Drawing.Size(103, 20);
            this.dtPaymentChargeDateMonth.TabIndex = 15;
            this.paymentRegisterViewToolTip.SetToolTip(this.dtPaymentChargeDateMonth, "Целевой месяц оплаты");
            this.dtPaymentChargeDateMonth.Value = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
            this.dtPaymentChargeDateMonth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpChargeDateMonth_KeyPress);
            // 
            // cbPaymentType
            // 
            this.cbPaymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPaymentType.FormattingEnabled = true;
            this.cbPaymentType.Location = new System.Drawing.Point(95, 86);
            this.cbPaymentType.Name = "cbPaymentType";
            this.cbPaymentType.Size = new System.Drawing.Size(195, 21);
            this.cbPaymentType.TabIndex = 17;
            this.cbPaymentType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPaymentType_KeyPress);
            // 
            // btnPaymentNew
            // 
            this.btnPaymentNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPaymentNew.Location = new System.Drawing.Point(9, 162);
            this.btnPaymentNew.Name = "btnPaymentNew";
            this.btnPaymentNew.Size = new System.Drawing.Size(114, 23);
            this.btnPaymentNew.TabIndex = 12;
            this.btnPaymentNew.Text = "Новый платеж";
            this.btnPaymentNew.UseVisualStyleBackColor = true;
            this.btnPaymentNew.Click += new System.EventHandler(this.btnPaymentNew_Click);
            // 
            // gbPaymentAccountControls
            // 
            this.gbPaymentAccountControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPaymentAccountControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbPaymentAccountControls.Controls.Add(this.billPaymentAccountPicker);
            this.gbPaymentAccountControls.Controls.Add(this.label9);
            this.gbPaymentAccountControls.Controls.Add(this.groupBox2);
            this.gbPaymentAccountControls.Controls.Add(this.cbPaymentAccountIdNewOnly);
            this.gbPaymentAccountControls.Controls.Add(this.label14);
            this.gbPaymentAccountControls.Controls.Add(this.cbAutoSetPaymentAmount);
            this.gbPaymentAccountControls.Controls.Add(this.cbQualitySurvey);
            this.gbPaymentAccountControls.Controls.Add(this.lblQualitySurvey);
            this.gbPaymentAccountControls.Location = new System.Drawing.Point(2, -4);
            this.gbPaymentAccountControls.Name = "gbPaymentAccountControls";
            this.gbPaymentAccountControls.Size = new System.Drawing.Size(954, 70);
            this.gbPaymentAccountControls.TabIndex = 29;
            this.gbPaymentAccountControls.TabStop = false;
            // 
            // billPaymentAccountPicker
            // 
            this.billPaymentAccountPicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.billPaymentAccountPicker.IsAccountIdVisible = true;
            this.billPaymentAccountPicker.IsAddressPanelInSecondLine = false;
            this.billPaymentAccountPicker.IsAutoShowAddressStripHouse = true;
            this.billPaymentAccountPicker.IsDisplayAllAddress = false;
            this.billPaymentAccountPicker.IsDisplayAllFlatAddress = false;
            this.billPaymentAccountPicker.IsFillByAccountId = true;
            this.billPaymentAccountPicker.IsGkhNumberVisible = false;
            this.billPaymentAccountPicker.IsImportedNumberVisible = true;
            this.billPaymentAccountPicker.Location = new System.Drawing.Point(82, 41);
            this.billPaymentAccountPicker.Name = "billPaymentAccountPicker";
            this.billPaymentAccountPicker.Size = new System.Drawing.Size(872, 22);
            this.billPaymentAccountPicker.TabIndex = 13;
            this.paymentRegisterViewToolTip.SetToolTip(this.billPaymentAccountPicker, "Выбор абонента по адресу");
            this.billPaymentAccountPicker.AccountFullNumberSelected += new System.EventHandler(this.accountPicker1_AccountFullNumberSelected);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 45);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 13);
            this.label9.TabIndex = 14;
            this.label9.Text = "Лицевой:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Location = new System.Drawing.Point(1, 28);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(953, 10);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            // 
            // cbPaymentAccountIdNewOnly
            // 
            this.cbPaymentAccountIdNewOnly.AutoSize = true;
            this.cbPaymentAccountIdNewOnly.Checked = true;
            this.cbPaymentAccountIdNewOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPaymentAccountIdNewOnly.Location = new System.Drawing.Point(94, 12);
            this.cbPaymentAccountIdNewOnly.Name = "cbPaymentAccountIdNewOnly";
            this.cbPaymentAccountIdNewOnly.Size = new System.Drawing.Size(15, 14);
            this.cbPaymentAccountIdNewOnly.TabIndex = 21;
            this.cbPaymentAccountIdNewOnly.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbPaymentAccountIdNewOnly.UseVisualStyleBackColor = true;
            this.cbPaymentAccountIdNewOnly.CheckedChanged += new System.EventHandler(this.cbPaymentAccountIdNewOnly_CheckedChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(5, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(82, 13);
            this.label14.TabIndex = 22;
            this.label14.Text = "По новому ЛС:";
            // 
            // cbAutoSetPaymentAmount
            // 
            this.cbAutoSetPaymentAmount.AutoSize = true;
            this.cbAutoSetPaymentAmount.Location = new System.Drawing.Point(202, 9);
            this.cbAutoSetPaymentAmount.Margin = new System.Windows.Forms.Padding(0);
            this.cbAutoSetPaymentAmount.Name = "cbAutoSetPaymentAmount";
            this.cbAutoSetPaymentAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbAutoSetPaymentAmount.Size = new System.Drawing.Size(221, 17);
            this.cbAutoSetPaymentAmount.TabIndex = 23;
            this.cbAutoSetPaymentAmount.Text = "Автоподстановка начисленной суммы";
            this.cbAutoSetPaymentAmount.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cbAutoSetPaymentAmount.UseVisualStyleBackColor = true;
            // 
            // cbQualitySurvey
            // 
            this.cbQualitySurvey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQualitySurvey.FormattingEnabled = true;
            this.cbQualitySurvey.Location = new System.Drawing.Point(607, 9);
            this.cbQualitySurvey.Name = "cbQualitySurvey";
            this.cbQualitySurvey.Size = new System.Drawing.Size(236, 21);
            this.cbQualitySurvey.TabIndex = 14;
            this.cbQualitySurvey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbQualitySurvey_KeyPress);
            // 
            // lblQualitySurvey
            // 
            this.lblQualitySurvey.AutoSize = true;
            this.lblQualitySurvey.Location = new System.Drawing.Point(470, 12);
            this.lblQualitySurvey.Name = "lblQualitySurvey";
            this.lblQualitySurvey.Size = new System.Drawing.Size(132, 13);
            this.lblQualitySurvey.TabIndex = 24;
            this.lblQualitySurvey.Text = "Опрос по качеству услуг";
            // 
            // gbChangePayment
            // 
            this.gbChangePayment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbChangePayment.BackColor = System.Drawing.Color.White;
            this.gbChangePayment.Controls.Add(this.gbChangePaymentControls);
            this.gbChangePayment.Controls.Add(this.lvDistributedPayments);
            this.gbChangePayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbChangePayment.Location = new System.Drawing.Point(410, 69);
            this.gbChangePayment.Name = "gbChangePayment";
            this.gbChangePayment.Size = new System.Drawing.Size(546, 192);
            this.gbChangePayment.TabIndex = 41;
            this.gbChangePayment.TabStop = false;
            this.gbChangePayment.Text = "Редактор распределения оплат";
            // 
            // gbChangePaymentControls
            // 
            this.gbChangePaymentControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbChangePaymentControls.BackColor = System.Drawing.Color.White;
            this.gbChangePaymentControls.Controls.Add(this.label17);
            this.gbChangePaymentControls.Controls.Add(this.btnChangePaymentServiceAddExcess);
            this.gbChangePaymentControls.Controls.Add(this.labelChangePaymentServiceExcess);
            this.gbChangePaymentControls.Controls.Add(this.btnChangePaymentServiceSave);
            this.gbChangePaymentControls.Controls.Add(this.cbChangePaymentService);
            this.gbChangePaymentControls.Controls.Add(this.numChangePaymentServiceExcess);
            this.gbChangePaymentControls.Controls.Add(this.labelChangePaymentService);
            this.gbChangePaymentControls.Controls.Add(this.numChangePaymentService);
            this.gbChangePaymentControls.Controls.Add(this.label3);
            this.gbChangePaymentControls.Location = new System.Drawing.Point(3, 15);
            this.gbChangePaymentControls.Name = "gbChangePaymentControls";
            this.gbChangePaymentControls.Size = new System.Drawing.Size(276, 174);
            this.gbChangePaymentControls.TabIndex = 41;
            this.gbChangePaymentControls.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.DarkRed;
            this.label17.Location = new System.Drawing.Point(2, 7);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(272, 26);
            this.label17.TabIndex = 40;
            this.label17.Text = "Выберите услугу и измените если нужно сумму\r\nоплаты по ней, потом нажмите  кнопку " +
    "\"Сохранить\"\r\n";
            // 
            // btnChangePaymentServiceAddExcess
            // 
            this.btnChangePaymentServiceAddExcess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnChangePaymentServiceAddExcess.Location = new System.Drawing.Point(96, 111);
            this.btnChangePaymentServiceAddExcess.Name = "btnChangePaymentServiceAddExcess";
            this.btnChangePaymentServiceAddExcess.Size = new System.Drawing.Size(85, 23);
            this.btnChangePaymentServiceAddExcess.TabIndex = 35;
            this.btnChangePaymentServiceAddExcess.Text = "+ Остаток";
            this.paymentRegisterViewToolTip.SetToolTip(this.btnChangePaymentServiceAddExcess, "Добавляет к услуге остаток платежа");
            this.btnChangePaymentServiceAddExcess.UseVisualStyleBackColor = true;
            this.btnChangePaymentServiceAddExcess.Click += new System.EventHandler(this.btnChangePaymentServiceAddExcess_Click);
            // 
            // labelChangePaymentServiceExcess
            // 
            this.labelChangePaymentServiceExcess.AutoSize = true;
            this.labelChangePaymentServiceExcess.Location = new System.Drawing.Point(190, 96);
            this.labelChangePaymentServiceExcess.Name = "labelChangePaymentServiceExcess";
            this.labelChangePaymentServiceExcess.Size = new System.Drawing.Size(50, 13);
            this.labelChangePaymentServiceExcess.TabIndex = 36;
            this.labelChangePaymentServiceExcess.Text = "остаток:";
            // 
            // btnChangePaymentServiceSave
            // 
            this.btnChangePaymentServiceSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnChangePaymentServiceSave.Location = new System.Drawing.Point(3, 147);
            this.btnChangePaymentServiceSave.Name = "btnChangePaymentServiceSave";
            this.btnChangePaymentServiceSave.Size = new System.Drawing.Size(114, 23);
            this.btnChangePaymentServiceSave.TabIndex = 36;
            this.btnChangePaymentServiceSave.Text = "Сохранить";
            this.btnChangePaymentServiceSave.UseVisualStyleBackColor = true;
            this.btnChangePaymentServiceSave.Click += new System.EventHandler(this.btnChangePaymentServiceSave_Click);
            // 
            // cbChangePaymentService
            // 
            this.cbChangePaymentService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChangePaymentService.FormattingEnabled = true;
            this.cbChangePaymentService.Location = new System.Drawing.Point(5, 67);
            this.cbChangePaymentService.Name = "cbChangePaymentService";
            this.cbChangePaymentService.Size = new System.Drawing.Size(266, 21);
            this.cbChangePaymentService.TabIndex = 33;
            this.cbChangePaymentService.SelectedIndexChanged += new System.EventHandler(this.cbChangePaymentService_SelectedIndexChanged);
            // 
            // numChangePaymentServiceExcess
            // 
            this.numChangePaymentServiceExcess.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numChangePaymentServiceExcess.DecimalPlaces = 2;
            this.numChangePaymentServiceExcess.Enabled = false;
            this.numChangePaymentServiceExcess.ForeColor = System.Drawing.Color.Black;
            this.numChangePaymentServiceExcess.Location = new System.Drawing.Point(185, 112);
            this.numChangePaymentServiceExcess.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numChangePaymentServiceExcess.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.numChangePaymentServiceExcess.Name = "numChangePaymentServiceExcess";
            this.numChangePaymentServiceExcess.ReadOnly = true;
            this.numChangePaymentServiceExcess.Size = new System.Drawing.Size(86, 20);
            this.numChangePaymentServiceExcess.TabIndex = 34;
            this.numChangePaymentServiceExcess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.paymentRegisterViewToolTip.SetToolTip(this.numChangePaymentServiceExcess, "Разница между суммой платежа и суммой платежей по услугам");
            this.numChangePaymentServiceExcess.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // labelChangePaymentService
            // 
            this.labelChangePaymentService.AutoSize = true;
            this.labelChangePaymentService.Location = new System.Drawing.Point(1, 46);
            this.labelChangePaymentService.Name = "labelChangePaymentService";
            this.labelChangePaymentService.Size = new System.Drawing.Size(46, 13);
            this.labelChangePaymentService.TabIndex = 32;
            this.labelChangePaymentService.Text = "Услуга:";
            // 
            // numChangePaymentService
            // 
            this.numChangePaymentService.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numChangePaymentService.DecimalPlaces = 2;
            this.numChangePaymentService.ForeColor = System.Drawing.Color.Black;
            this.numChangePaymentService.Location = new System.Drawing.Point(4, 112);
            this.numChangePaymentService.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numChangePaymentService.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numChangePaymentService.Name = "numChangePaymentService";
            this.numChangePaymentService.Size = new System.Drawing.Size(86, 20);
            this.numChangePaymentService.TabIndex = 34;
            this.numChangePaymentService.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numChangePaymentService.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.numChangePaymentService.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numChangePaymentService_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 35;
            this.label3.Text = "оплата:";
            // 
            // lblAccCnt
            // 
            this.lblAccCnt.AutoSize = true;
            this.lblAccCnt.Location = new System.Drawing.Point(354, 145);
            this.lblAccCnt.Name = "lblAccCnt";
            this.lblAccCnt.Size = new System.Drawing.Size(131, 13);
            this.lblAccCnt.TabIndex = 13;
            this.lblAccCnt.Tag = "Количество записей {0}.";
            this.lblAccCnt.Text = "Количество записей {0}.";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 44);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(36, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = "План:";
            // 
            // numRegisterAmountDeficit
            // 
            this.numRegisterAmountDeficit.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numRegisterAmountDeficit.DecimalPlaces = 2;
            this.numRegisterAmountDeficit.Enabled = false;
            this.numRegisterAmountDeficit.ForeColor = System.Drawing.Color.Black;
            this.numRegisterAmountDeficit.Location = new System.Drawing.Point(55, 86);
            this.numRegisterAmountDeficit.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numRegisterAmountDeficit.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.numRegisterAmountDeficit.Name = "numRegisterAmountDeficit";
            this.numRegisterAmountDeficit.ReadOnly = true;
            this.numRegisterAmountDeficit.Size = new System.Drawing.Size(92, 20);
            this.numRegisterAmountDeficit.TabIndex = 15;
            this.numRegisterAmountDeficit.TabStop = false;
            this.numRegisterAmountDeficit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.paymentRegisterViewToolTip.SetToolTip(this.numRegisterAmountDeficit, "Разница между планом и суммой");
            this.numRegisterAmountDeficit.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // tabPaymentContainer
            // 
            this.tabPaymentContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabPaymentContainer.Controls.Add(this.tabpagePayments);
            this.tabPaymentContainer.Controls.Add(this.tabpageSuitPayments);
            this.tabPaymentContainer.Location = new System.Drawing.Point(10, 324);
            this.tabPaymentContainer.Name = "tabPaymentContainer";
            this.tabPaymentContainer.SelectedIndex = 0;
            this.tabPaymentContainer.Size = new System.Drawing.Size(975, 297);
            this.tabPaymentContainer.TabIndex = 16;
            this.tabPaymentContainer.SelectedIndexChanged += new System.EventHandler(this.tabPaymentContainer_SelectedIndexChanged);
            // 
            // tabpagePayments
            // 
            this.tabpagePayments.Controls.Add(this.paymentGroupEditorPanel);
            this.tabpagePayments.Location = new System.Drawing.Point(4, 22);
            this.tabpagePayments.Name = "tabpagePayments";
            this.tabpagePayments.Padding = new System.Windows.Forms.Padding(3);
            this.tabpagePayments.Size = new System.Drawing.Size(967, 271);
            this.tabpagePayments.TabIndex = 0;
            this.tabpagePayments.Text = "Оплата квитанций";
            this.tabpagePayments.UseVisualStyleBackColor = true;
            // 
            // tabpageSuitPayments
            // 
            this.tabpageSuitPayments.Controls.Add(this.lbSelectedSuit);
            this.tabpageSuitPayments.Controls.Add(this.label_legendAction);
            this.tabpageSuitPayments.Controls.Add(this.label_legendTitle);
            this.tabpageSuitPayments.Controls.Add(this.gbSuits);
            this.tabpageSuitPayments.Controls.Add(this.gbPay);
            this.tabpageSuitPayments.Controls.Add(this.tcSearching);
            this.tabpageSuitPayments.Location = new System.Drawing.Point(4, 22);
            this.tabpageSuitPayments.Name = "tabpageSuitPayments";
            this.tabpageSuitPayments.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageSuitPayments.Size = new System.Drawing.Size(967, 271);
            this.tabpageSuitPayments.TabIndex = 1;
            this.tabpageSuitPayments.Text = "Исполнительное производство";
            this.tabpageSuitPayments.UseVisualStyleBackColor = true;
            // 
            // lbSelectedSuit
            // 
            this.lbSelectedSuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSelectedSuit.AutoSize = true;
            this.lbSelectedSuit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbSelectedSuit.ForeColor = System.Drawing.Color.Blue;
            this.lbSelectedSuit.Location = new System.Drawing.Point(727, 67);
            this.lbSelectedSuit.Name = "lbSelectedSuit";
            this.lbSelectedSuit.Size = new System.Drawing.Size(102, 13);
            this.lbSelectedSuit.TabIndex = 31;
            this.lbSelectedSuit.Text = "Выбрано решение:";
            // 
            // label_legendAction
            // 
            this.label_legendAction.AutoSize = true;
            this.label_legendAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label_legendAction.Location = new System.Drawing.Point(159, 67);
            this.label_legendAction.Name = "label_legendAction";
            this.label_legendAction.Size = new System.Drawing.Size(0, 13);
            this.label_legendAction.TabIndex = 39;
            // 
            // label_legendTitle
            // 
            this.label_legendTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_legendTitle.AutoSize = true;
            this.label_legendTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label_legendTitle.ForeColor = System.Drawing.Color.Blue;
            this.label_legendTitle.Location = new System.Drawing.Point(4, 67);
            this.label_legendTitle.Name = "label_legendTitle";
            this.label_legendTitle.Size = new System.Drawing.Size(149, 13);
            this.label_legendTitle.TabIndex = 38;
            this.label_legendTitle.Text = "Предполагаемые действия:";
            // 
            // gbSuits
            // 
            this.gbSuits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSuits.BackColor = System.Drawing.Color.Transparent;
            this.gbSuits.Controls.Add(this.dlvWSuits);
            this.gbSuits.Font = new System.Drawing.Font("Arial", 10F);
            this.gbSuits.ForeColor = System.Drawing.Color.Navy;
            this.gbSuits.Location = new System.Drawing.Point(393, 86);
            this.gbSuits.Name = "gbSuits";
            this.gbSuits.Size = new System.Drawing.Size(509, 180);
            this.gbSuits.TabIndex = 28;
            this.gbSuits.TabStop = false;
            this.gbSuits.Text = "Решения суда по выбранному адресу";
            // 
            // dlvWSuits
            // 
            this.dlvWSuits.AllColumns.Add(this.writ_number);
            this.dlvWSuits.AllColumns.Add(this.suit_date_decision);
            this.dlvWSuits.AllColumns.Add(this.suit_period_start);
            this.dlvWSuits.AllColumns.Add(this.suit_period_end);
            this.dlvWSuits.AllColumns.Add(this.suit_debt_month_count);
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
            this.dlvWSuits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dlvWSuits.FullRowSelect = true;
            this.dlvWSuits.GridLines = true;
            this.dlvWSuits.HideSelection = false;
            this.dlvWSuits.Location = new System.Drawing.Point(3, 19);
            this.dlvWSuits.MenuLabelColumns = "Колонки";
            this.dlvWSuits.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvWSuits.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvWSuits.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvWSuits.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvWSuits.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvWSuits.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvWSuits.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvWSuits.MenuLabelUnsort = "Убрать сортировку";
            this.dlvWSuits.MultiSelect = false;
            this.dlvWSuits.Name = "dlvWSuits";
            this.dlvWSuits.OverlayText.Text = "";
            this.dlvWSuits.SelectAllOnControlA = false;
            this.dlvWSuits.ShowCommandMenuOnRightClick = true;
            this.dlvWSuits.ShowGroups = false;
            this.dlvWSuits.ShowItemCountOnGroups = true;
            this.dlvWSuits.ShowItemToolTips = true;
            this.dlvWSuits.Size = new System.Drawing.Size(503, 158);
            this.dlvWSuits.SortGroupItemsByPrimaryColumn = false;
            this.dlvWSuits.TabIndex = 1;
            this.dlvWSuits.Tag = "[Enter] - подтвердить выбор решения";
            this.dlvWSuits.TintSortColumn = true;
            this.dlvWSuits.UseCellFormatEvents = true;
            this.dlvWSuits.UseCompatibleStateImageBehavior = false;
            this.dlvWSuits.UseFiltering = true;
            this.dlvWSuits.UseOverlays = false;
            this.dlvWSuits.View = System.Windows.Forms.View.Details;
            this.dlvWSuits.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.dlvWSuits_FormatCell);
            this.dlvWSuits.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvWSuits_FormatRow);
            this.dlvWSuits.SelectedIndexChanged += new System.EventHandler(this.dlvWSuits_SelectedIndexChanged);
            this.dlvWSuits.DoubleClick += new System.EventHandler(this.dlvWSuits_DoubleClick);
            this.dlvWSuits.Enter += new System.EventHandler(this.dlvWSuits_Enter);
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
            // suit_debt_month_count
            // 
            this.suit_debt_month_count.AspectName = "suit_debt_month_count";
            this.suit_debt_month_count.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_debt_month_count.IsVisible = false;
            this.suit_debt_month_count.Text = "suit_debt_month_count";
            this.suit_debt_month_count.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
            this.suit_duty_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_duty_balance.Text = "Долг судебные расходы";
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
            // gbPay
            // 
            this.gbPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbPay.BackColor = System.Drawing.Color.Transparent;
            this.gbPay.Controls.Add(this.gbPayment);
            this.gbPay.Controls.Add(this.gbParams);
            this.gbPay.Controls.Add(this.btnCreateNewSuitPayment);
            this.gbPay.Controls.Add(this.gbFIO);
            this.gbPay.Font = new System.Drawing.Font("Arial", 10F);
            this.gbPay.ForeColor = System.Drawing.Color.Navy;
            this.gbPay.Location = new System.Drawing.Point(3, 86);
            this.gbPay.Name = "gbPay";
            this.gbPay.Size = new System.Drawing.Size(388, 180);
            this.gbPay.TabIndex = 27;
            this.gbPay.TabStop = false;
            this.gbPay.Text = "Оплата иска";
            // 
            // gbPayment
            // 
            this.gbPayment.Controls.Add(this.label15);
            this.gbPayment.Controls.Add(this.dtSuitPaymentDate);
            this.gbPayment.Controls.Add(this.tbPaymentSum);
            this.gbPayment.Controls.Add(this.btSuitPay);
            this.gbPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gbPayment.Location = new System.Drawing.Point(5, 103);
            this.gbPayment.Name = "gbPayment";
            this.gbPayment.Size = new System.Drawing.Size(377, 42);
            this.gbPayment.TabIndex = 2;
            this.gbPayment.TabStop = false;
            this.gbPayment.Text = "Платёж:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Location = new System.Drawing.Point(4, 18);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(36, 13);
            this.label15.TabIndex = 19;
            this.label15.Text = "Дата:";
            // 
            // dtSuitPaymentDate
            // 
            this.dtSuitPaymentDate.Location = new System.Drawing.Point(43, 15);
            this.dtSuitPaymentDate.Name = "dtSuitPaymentDate";
            this.dtSuitPaymentDate.Size = new System.Drawing.Size(119, 20);
            this.dtSuitPaymentDate.TabIndex = 0;
            this.dtSuitPaymentDate.Tag = "[Enter] - перейти к сумме оплаты";
            this.paymentRegisterViewToolTip.SetToolTip(this.dtSuitPaymentDate, "Фактическая дата оплаты");
            this.dtSuitPaymentDate.Enter += new System.EventHandler(this.dtSuitPaymentDate_Enter);
            this.dtSuitPaymentDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtSuitPaymentDate_KeyDown);
            // 
            // tbPaymentSum
            // 
            this.tbPaymentSum.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.tbPaymentSum.DecimalPlaces = 2;
            this.tbPaymentSum.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbPaymentSum.ForeColor = System.Drawing.Color.Black;
            this.tbPaymentSum.Location = new System.Drawing.Point(168, 14);
            this.tbPaymentSum.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.tbPaymentSum.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbPaymentSum.Name = "tbPaymentSum";
            this.tbPaymentSum.Size = new System.Drawing.Size(87, 21);
            this.tbPaymentSum.TabIndex = 1;
            this.tbPaymentSum.Tag = "[Enter] - добавить оплату";
            this.tbPaymentSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPaymentSum.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.tbPaymentSum.ValueChanged += new System.EventHandler(this.tbPaymentSum_ValueChanged);
            this.tbPaymentSum.Enter += new System.EventHandler(this.tbPaymentSum_Enter);
            this.tbPaymentSum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPaymentSum_KeyDown);
            // 
            // btSuitPay
            // 
            this.btSuitPay.AutoSize = true;
            this.btSuitPay.Enabled = false;
            this.btSuitPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btSuitPay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btSuitPay.Location = new System.Drawing.Point(260, 12);
            this.btSuitPay.Name = "btSuitPay";
            this.btSuitPay.Size = new System.Drawing.Size(114, 24);
            this.btSuitPay.TabIndex = 2;
            this.btSuitPay.Text = "Добавить в реестр";
            this.btSuitPay.UseVisualStyleBackColor = true;
            this.btSuitPay.Click += new System.EventHandler(this.btSuitPay_Click);
            // 
            // gbParams
            // 
            this.gbParams.Controls.Add(this.cbDebt);
            this.gbParams.Controls.Add(this.cbDuty);
            this.gbParams.Controls.Add(this.cbPenalty);
            this.gbParams.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gbParams.Location = new System.Drawing.Point(5, 67);
            this.gbParams.Name = "gbParams";
            this.gbParams.Size = new System.Drawing.Size(377, 34);
            this.gbParams.TabIndex = 1;
            this.gbParams.TabStop = false;
            this.gbParams.Text = "Выделять:";
            // 
            // cbDebt
            // 
            this.cbDebt.AutoSize = true;
            this.cbDebt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbDebt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDebt.Location = new System.Drawing.Point(173, 14);
            this.cbDebt.Name = "cbDebt";
            this.cbDebt.Size = new System.Drawing.Size(102, 17);
            this.cbDebt.TabIndex = 1;
            this.cbDebt.Tag = "[Пробел] - изменить, [Enter] - подтвердить, перейти к дате оплаты";
            this.cbDebt.Text = "Основной &долг";
            this.cbDebt.UseVisualStyleBackColor = true;
            this.cbDebt.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
            this.cbDebt.Enter += new System.EventHandler(this.cb_Enter);
            this.cbDebt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_keyDown);
            this.cbDebt.Leave += new System.EventHandler(this.cb_Leave);
            // 
            // cbDuty
            // 
            this.cbDuty.AutoSize = true;
            this.cbDuty.BackColor = System.Drawing.Color.Transparent;
            this.cbDuty.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cbDuty.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cbDuty.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cbDuty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbDuty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDuty.Location = new System.Drawing.Point(7, 13);
            this.cbDuty.Name = "cbDuty";
            this.cbDuty.Size = new System.Drawing.Size(122, 17);
            this.cbDuty.TabIndex = 0;
            this.cbDuty.Tag = "[Пробел] - изменить, [Enter] - подтвердить, перейти к пене";
            this.cbDuty.Text = "Судебные расхо&ды";
            this.cbDuty.UseVisualStyleBackColor = false;
            this.cbDuty.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
            this.cbDuty.Enter += new System.EventHandler(this.cb_Enter);
            this.cbDuty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_keyDown);
            this.cbDuty.Leave += new System.EventHandler(this.cb_Leave);
            // 
            // cbPenalty
            // 
            this.cbPenalty.AutoSize = true;
            this.cbPenalty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbPenalty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPenalty.Location = new System.Drawing.Point(319, 11);
            this.cbPenalty.Name = "cbPenalty";
            this.cbPenalty.Size = new System.Drawing.Size(52, 17);
            this.cbPenalty.TabIndex = 2;
            this.cbPenalty.Tag = "[Пробел] - изменить, [Enter] - подтвердить, перейти к сумме долга";
            this.cbPenalty.Text = "П&ени";
            this.cbPenalty.UseVisualStyleBackColor = true;
            this.cbPenalty.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
            this.cbPenalty.Enter += new System.EventHandler(this.cb_Enter);
            this.cbPenalty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_keyDown);
            this.cbPenalty.Leave += new System.EventHandler(this.cb_Leave);
            // 
            // btnCreateNewSuitPayment
            // 
            this.btnCreateNewSuitPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCreateNewSuitPayment.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCreateNewSuitPayment.Location = new System.Drawing.Point(241, 151);
            this.btnCreateNewSuitPayment.Name = "btnCreateNewSuitPayment";
            this.btnCreateNewSuitPayment.Size = new System.Drawing.Size(141, 24);
            this.btnCreateNewSuitPayment.TabIndex = 3;
            this.btnCreateNewSuitPayment.Text = "Н&овый платеж по иску";
            this.btnCreateNewSuitPayment.UseVisualStyleBackColor = true;
            this.btnCreateNewSuitPayment.Click += new System.EventHandler(this.btnCreateNewSuitPayment_Click);
            // 
            // gbFIO
            // 
            this.gbFIO.Controls.Add(this.cbSuitFio);
            this.gbFIO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gbFIO.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gbFIO.Location = new System.Drawing.Point(5, 20);
            this.gbFIO.Name = "gbFIO";
            this.gbFIO.Size = new System.Drawing.Size(377, 45);
            this.gbFIO.TabIndex = 0;
            this.gbFIO.TabStop = false;
            this.gbFIO.Text = "Фамилия И. О. абонента";
            // 
            // cbSuitFio
            // 
            this.cbSuitFio.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbSuitFio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSuitFio.Enabled = false;
            this.cbSuitFio.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbSuitFio.Location = new System.Drawing.Point(7, 18);
            this.cbSuitFio.Name = "cbSuitFio";
            this.cbSuitFio.Size = new System.Drawing.Size(364, 22);
            this.cbSuitFio.TabIndex = 0;
            this.cbSuitFio.TabStop = false;
            // 
            // tcSearching
            // 
            this.tcSearching.Controls.Add(this.tabPage_SearchForName);
            this.tcSearching.Controls.Add(this.tabPage_SearchForAddress);
            this.tcSearching.Dock = System.Windows.Forms.DockStyle.Top;
            this.tcSearching.Location = new System.Drawing.Point(3, 3);
            this.tcSearching.Name = "tcSearching";
            this.tcSearching.SelectedIndex = 0;
            this.tcSearching.Size = new System.Drawing.Size(961, 58);
            this.tcSearching.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tcSearching.TabIndex = 29;
            this.tcSearching.SelectedIndexChanged += new System.EventHandler(this.tcSearching_SelectedIndexChanged);
            // 
            // tabPage_SearchForName
            // 
            this.tabPage_SearchForName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.tabPage_SearchForName.Controls.Add(this.tbSearch);
            this.tabPage_SearchForName.Controls.Add(this.btSearch);
            this.tabPage_SearchForName.Location = new System.Drawing.Point(4, 22);
            this.tabPage_SearchForName.Name = "tabPage_SearchForName";
            this.tabPage_SearchForName.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SearchForName.Size = new System.Drawing.Size(953, 32);
            this.tabPage_SearchForName.TabIndex = 1;
            this.tabPage_SearchForName.Text = "Фамилия + Имя или номер делопроизводства";
            // 
            // tbSearch
            // 
            this.tbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSearch.BackColor = System.Drawing.SystemColors.Window;
            this.tbSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbSearch.Location = new System.Drawing.Point(5, 6);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(863, 21);
            this.tbSearch.TabIndex = 0;
            this.tbSearch.Tag = "[Enter] - поиск исковых документов по введённому шаблону";
            this.paymentRegisterViewToolTip.SetToolTip(this.tbSearch, watEtalon);
            this.tbSearch.WordWrap = false;
            this.tbSearch.Enter += new System.EventHandler(this.tbSearch_Enter);
            this.tbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearch_KeyDown);
            this.tbSearch.Leave += new System.EventHandler(this.tbSearch_Leave);
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btSearch.Image = global::Solvotia.Prometheus.BillingCenterModule.Properties.Resources.gnome_search_tool;
            this.btSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSearch.Location = new System.Drawing.Point(877, 6);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(70, 23);
            this.btSearch.TabIndex = 1;
            this.btSearch.Text = "По&иск";
            this.btSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // tabPage_SearchForAddress
            // 
            this.tabPage_SearchForAddress.Controls.Add(this.accountPicker);
            this.tabPage_SearchForAddress.Location = new System.Drawing.Point(4, 22);
            this.tabPage_SearchForAddress.Name = "tabPage_SearchForAddress";
            this.tabPage_SearchForAddress.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SearchForAddress.Size = new System.Drawing.Size(953, 32);
            this.tabPage_SearchForAddress.TabIndex = 0;
            this.tabPage_SearchForAddress.Text = "Лицевой счёт";
            this.tabPage_SearchForAddress.UseVisualStyleBackColor = true;
            // 
            // accountPicker
            // 
            this.accountPicker.AutoFindNextControl = false;
            this.accountPicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountPicker.IsAccountIdVisible = true;
            this.accountPicker.IsAddressPanelInSecondLine = false;
            this.accountPicker.IsAutoShowAddressStripHouse = true;
            this.accountPicker.IsDisplayAllAddress = false;
            this.accountPicker.IsDisplayAllFlatAddress = false;
            this.accountPicker.IsFillByAccountId = true;
            this.accountPicker.IsGkhNumberVisible = false;
            this.accountPicker.IsImportedNumberVisible = true;
            this.accountPicker.Location = new System.Drawing.Point(3, 3);
            this.accountPicker.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.accountPicker.Name = "accountPicker";
            this.accountPicker.Size = new System.Drawing.Size(947, 26);
            this.accountPicker.TabIndex = 14;
            this.accountPicker.AccountFullNumberSelected += new System.EventHandler(this.accountPickerAccountIdSelectedHandler);
            // 
            // paymentRegisterViewToolTip
            // 
            this.paymentRegisterViewToolTip.AutoPopDelay = 3000;
            this.paymentRegisterViewToolTip.InitialDelay = 300;
            this.paymentRegisterViewToolTip.IsBalloon = true;
            this.paymentRegisterViewToolTip.ReshowDelay = 3000;
            this.paymentRegisterViewToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // numPaymentOrderAmount
            // 
            this.numPaymentOrderAmount.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numPaymentOrderAmount.DecimalPlaces = 2;
            this.numPaymentOrderAmount.Enabled = false;
            this.numPaymentOrderAmount.ForeColor = System.Drawing.Color.Black;
            this.numPaymentOrderAmount.Location = new System.Drawing.Point(80, 39);
            this.numPaymentOrderAmount.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numPaymentOrderAmount.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numPaymentOrderAmount.Name = "numPaymentOrderAmount";
            this.numPaymentOrderAmount.Size = new System.Drawing.Size(91, 20);
            this.numPaymentOrderAmount.TabIndex = 10;
            this.numPaymentOrderAmount.TabStop = false;
            this.numPaymentOrderAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.paymentRegisterViewToolTip.SetToolTip(this.numPaymentOrderAmount, "Сумма всех оплат реестра");
            this.numPaymentOrderAmount.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // btnSaveRegisterInExcel
            // 
            this.btnSaveRegisterInExcel.Location = new System.Drawing.Point(793, 141);
            this.btnSaveRegisterInExcel.Name = "btnSaveRegisterInExcel";
            this.btnSaveRegisterInExcel.Size = new System.Drawing.Size(114, 23);
            this.btnSaveRegisterInExcel.TabIndex = 17;
            this.btnSaveRegisterInExcel.Text = "Сохранить в Excel";
            this.btnSaveRegisterInExcel.UseVisualStyleBackColor = true;
            this.btnSaveRegisterInExcel.Click += new System.EventHandler(this.btnSaveRegisterInExcel_Click);
            // 
            // labelSanctionType
            // 
            this.labelSanctionType.AutoSize = true;
            this.labelSanctionType.Location = new System.Drawing.Point(163, 66);
            this.labelSanctionType.Name = "labelSanctionType";
            this.labelSanctionType.Size = new System.Drawing.Size(77, 13);
            this.labelSanctionType.TabIndex = 19;
            this.labelSanctionType.Text = "Исполнитель:";
            // 
            // cbSanctionType
            // 
            this.cbSanctionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSanctionType.FormattingEnabled = true;
            this.cbSanctionType.Location = new System.Drawing.Point(256, 63);
            this.cbSanctionType.Name = "cbSanctionType";
            this.cbSanctionType.Size = new System.Drawing.Size(293, 21);
            this.cbSanctionType.TabIndex = 18;
            // 
            // gbPaymentOrder
            // 
            this.gbPaymentOrder.Controls.Add(this.tbPaymentOrderTarget);
            this.gbPaymentOrder.Controls.Add(this.labelPaymentOrderTarget);
            this.gbPaymentOrder.Controls.Add(this.tbPaymentOrderNumber);
            this.gbPaymentOrder.Controls.Add(this.numPaymentOrderAmount);
            this.gbPaymentOrder.Controls.Add(this.labelPaymentOrderAmount);
            this.gbPaymentOrder.Controls.Add(this.labelPaymentOrderNumber);
            this.gbPaymentOrder.Controls.Add(this.labelPaymentOrderDate);
            this.gbPaymentOrder.Controls.Add(this.dtPaymentOrderDate);
            this.gbPaymentOrder.Location = new System.Drawing.Point(10, 26);
            this.gbPaymentOrder.Name = "gbPaymentOrder";
            this.gbPaymentOrder.Size = new System.Drawing.Size(335, 112);
            this.gbPaymentOrder.TabIndex = 20;
            this.gbPaymentOrder.TabStop = false;
            this.gbPaymentOrder.Text = "Платежное поручение";
            // 
            // tbPaymentOrderTarget
            // 
            this.tbPaymentOrderTarget.Location = new System.Drawing.Point(80, 65);
            this.tbPaymentOrderTarget.MaxLength = 250;
            this.tbPaymentOrderTarget.Multiline = true;
            this.tbPaymentOrderTarget.Name = "tbPaymentOrderTarget";
            this.tbPaymentOrderTarget.Size = new System.Drawing.Size(250, 20);
            this.tbPaymentOrderTarget.TabIndex = 13;
            this.tbPaymentOrderTarget.TabStop = false;
            // 
            // labelPaymentOrderTarget
            // 
            this.labelPaymentOrderTarget.AutoSize = true;
            this.labelPaymentOrderTarget.Location = new System.Drawing.Point(7, 69);
            this.labelPaymentOrderTarget.Name = "labelPaymentOrderTarget";
            this.labelPaymentOrderTarget.Size = new System.Drawing.Size(71, 13);
            this.labelPaymentOrderTarget.TabIndex = 12;
            this.labelPaymentOrderTarget.Text = "Назначение:";
            // 
            // tbPaymentOrderNumber
            // 
            this.tbPaymentOrderNumber.Location = new System.Drawing.Point(232, 14);
            this.tbPaymentOrderNumber.MaxLength = 250;
            this.tbPaymentOrderNumber.Multiline = true;
            this.tbPaymentOrderNumber.Name = "tbPaymentOrderNumber";
            this.tbPaymentOrderNumber.Size = new System.Drawing.Size(98, 20);
            this.tbPaymentOrderNumber.TabIndex = 11;
            this.tbPaymentOrderNumber.TabStop = false;
            // 
            // labelPaymentOrderAmount
            // 
            this.labelPaymentOrderAmount.AutoSize = true;
            this.labelPaymentOrderAmount.Location = new System.Drawing.Point(8, 43);
            this.labelPaymentOrderAmount.Name = "labelPaymentOrderAmount";
            this.labelPaymentOrderAmount.Size = new System.Drawing.Size(44, 13);
            this.labelPaymentOrderAmount.TabIndex = 9;
            this.labelPaymentOrderAmount.Text = "Сумма:";
            // 
            // labelPaymentOrderNumber
            // 
            this.labelPaymentOrderNumber.AutoSize = true;
            this.labelPaymentOrderNumber.Location = new System.Drawing.Point(182, 18);
            this.labelPaymentOrderNumber.Name = "labelPaymentOrderNumber";
            this.labelPaymentOrderNumber.Size = new System.Drawing.Size(44, 13);
            this.labelPaymentOrderNumber.TabIndex = 8;
            this.labelPaymentOrderNumber.Text = "Номер:";
            // 
            // labelPaymentOrderDate
            // 
            this.labelPaymentOrderDate.AutoSize = true;
            this.labelPaymentOrderDate.Location = new System.Drawing.Point(8, 18);
            this.labelPaymentOrderDate.Name = "labelPaymentOrderDate";
            this.labelPaymentOrderDate.Size = new System.Drawing.Size(36, 13);
            this.labelPaymentOrderDate.TabIndex = 6;
            this.labelPaymentOrderDate.Text = "Дата:";
            // 
            // dtPaymentOrderDate
            // 
            this.dtPaymentOrderDate.CustomFormat = "dd.MM.yyyy";
            this.dtPaymentOrderDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPaymentOrderDate.Location = new System.Drawing.Point(80, 15);
            this.dtPaymentOrderDate.Name = "dtPaymentOrderDate";
            this.dtPaymentOrderDate.Size = new System.Drawing.Size(91, 20);
            this.dtPaymentOrderDate.TabIndex = 5;
            this.dtPaymentOrderDate.TabStop = false;
            // 
            // bgTransactionRegister
            // 
            this.bgTransactionRegister.Controls.Add(this.dtRegisterDate);
            this.bgTransactionRegister.Controls.Add(this.tbRegisterNumber);
            this.bgTransactionRegister.Controls.Add(this.labelSanctionType);
            this.bgTransactionRegister.Controls.Add(this.label1);
            this.bgTransactionRegister.Controls.Add(this.cbSanctionType);
            this.bgTransactionRegister.Controls.Add(this.label2);
            this.bgTransactionRegister.Controls.Add(this.label10);
            this.bgTransactionRegister.Controls.Add(this.tbRegisterNote);
            this.bgTransactionRegister.Controls.Add(this.label4);
            this.bgTransactionRegister.Controls.Add(this.label5);
            this.bgTransactionRegister.Controls.Add(this.labelRegisterPaymentWay);
            this.bgTransactionRegister.Controls.Add(this.label12);
            this.bgTransactionRegister.Controls.Add(this.numRegisterPlanAmount);
            this.bgTransactionRegister.Controls.Add(this.numTotalAmount);
            this.bgTransactionRegister.Controls.Add(this.cbRegisterPaymentWay);
            this.bgTransactionRegister.Controls.Add(this.numRegisterAmountDeficit);
            this.bgTransactionRegister.Location = new System.Drawing.Point(351, 26);
            this.bgTransactionRegister.Name = "bgTransactionRegister";
            this.bgTransactionRegister.Size = new System.Drawing.Size(556, 112);
            this.bgTransactionRegister.TabIndex = 21;
            this.bgTransactionRegister.TabStop = false;
            this.bgTransactionRegister.Text = "Реестр оплат";
            // 
            // btnImport2Ofd
            // 
            this.btnImport2Ofd.Location = new System.Drawing.Point(10, 141);
            this.btnImport2Ofd.Name = "btnImport2Ofd";
            this.btnImport2Ofd.Size = new System.Drawing.Size(131, 23);
            this.btnImport2Ofd.TabIndex = 78;
            this.btnImport2Ofd.Text = "Импортировать ОФД";
            this.btnImport2Ofd.UseVisualStyleBackColor = true;
            this.btnImport2Ofd.Visible = false;
            this.btnImport2Ofd.Click += new System.EventHandler(this.btnImport2Ofd_Click);
            // 
            // btnCheckOfd
            // 
            this.btnCheckOfd.Location = new System.Drawing.Point(656, 141);
            this.btnCheckOfd.Name = "btnCheckOfd";
            this.btnCheckOfd.Size = new System.Drawing.Size(131, 23);
            this.btnCheckOfd.TabIndex = 79;
            this.btnCheckOfd.Text = "Статус ОФД";
            this.btnCheckOfd.UseVisualStyleBackColor = true;
            this.btnCheckOfd.Click += new System.EventHandler(this.btnCheckOfd_Click);
            // 
            // lvPayments
            // 
            this.lvPayments.AllColumns.Add(this.olvcAccountFullNumber);
            this.lvPayments.AllColumns.Add(this.olvAddress);
            this.lvPayments.AllColumns.Add(this.olvFio);
            this.lvPayments.AllColumns.Add(this.olvcDate);
            this.lvPayments.AllColumns.Add(this.olvcSumAmount);
            this.lvPayments.AllColumns.Add(this.olvcPeriod);
            this.lvPayments.AllColumns.Add(this.olvScore);
            this.lvPayments.AllColumns.Add(this.olvcOfdResultMessage);
            this.lvPayments.AllColumns.Add(this.olvOfdResultStatus);
            this.lvPayments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPayments.CellEditUseWholeCell = false;
            this.lvPayments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvcAccountFullNumber,
            this.olvAddress,
            this.olvFio,
            this.olvcDate,
            this.olvcSumAmount,
            this.olvcPeriod,
            this.olvScore,
            this.olvcOfdResultMessage,
            this.olvOfdResultStatus});
            this.lvPayments.Cursor = System.Windows.Forms.Cursors.Default;
            this.lvPayments.EmptyListMsg = "Нет реестров";
            this.lvPayments.EmptyListMsgFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lvPayments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lvPayments.FullRowSelect = true;
            this.lvPayments.GridLines = true;
            this.lvPayments.HideSelection = false;
            this.lvPayments.Location = new System.Drawing.Point(10, 170);
            this.lvPayments.Name = "lvPayments";
            this.lvPayments.SelectAllOnControlA = false;
            this.lvPayments.SelectedColumnTint = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lvPayments.ShowCommandMenuOnRightClick = true;
            this.lvPayments.ShowGroups = false;
            this.lvPayments.ShowImagesOnSubItems = true;
            this.lvPayments.ShowItemCountOnGroups = true;
            this.lvPayments.Size = new System.Drawing.Size(975, 148);
            this.lvPayments.TabIndex = 81;
            this.lvPayments.TintSortColumn = true;
            this.lvPayments.UseCompatibleStateImageBehavior = false;
            this.lvPayments.UseFiltering = true;
            this.lvPayments.UseOverlays = false;
            this.lvPayments.View = System.Windows.Forms.View.Details;
            this.lvPayments.SelectedIndexChanged += new System.EventHandler(this.lvPayments_SelectedIndexChanged);
            this.lvPayments.DoubleClick += new System.EventHandler(this.lvPayments_DoubleClick);
            this.lvPayments.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvPayments_KeyDown);
            // 
            // olvcAccountFullNumber
            // 
            this.olvcAccountFullNumber.AspectName = "AccountFullNumber.FullNumber";
            this.olvcAccountFullNumber.AspectToStringFormat = "";
            this.olvcAccountFullNumber.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcAccountFullNumber.Text = "Лицевой счет";
            this.olvcAccountFullNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcAccountFullNumber.Width = 93;
            // 
            // olvAddress
            // 
            this.olvAddress.AspectName = "AccountFullNumber.AddressObjectId";
            this.olvAddress.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvAddress.Text = "Адрес";
            this.olvAddress.Width = 158;
            // 
            // olvFio
            // 
            this.olvFio.AspectName = "Fio";
            this.olvFio.AspectToStringFormat = "";
            this.olvFio.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvFio.Text = "Абонент";
            this.olvFio.Width = 171;
            // 
            // olvcDate
            // 
            this.olvcDate.AspectName = "Date";
            this.olvcDate.AspectToStringFormat = "{0:d}";
            this.olvcDate.Text = "Дата";
            this.olvcDate.Width = 74;
            // 
            // olvcSumAmount
            // 
            this.olvcSumAmount.AspectName = "Amount";
            this.olvcSumAmount.Text = "Сумма, руб.";
            this.olvcSumAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvcSumAmount.Width = 99;
            // 
            // olvcPeriod
            // 
            this.olvcPeriod.AspectName = "ChargePeriodText";
            this.olvcPeriod.Text = "Период";
            this.olvcPeriod.Width = 86;
            // 
            // olvScore
            // 
            this.olvScore.AspectName = "Scope.Name";
            this.olvScore.Text = "Статья";
            this.olvScore.Width = 76;
            // 
            // olvcOfdResultMessage
            // 
            this.olvcOfdResultMessage.AspectName = "GroupUuidResultMessage";
            this.olvcOfdResultMessage.MinimumWidth = 400;
            this.olvcOfdResultMessage.Text = "Результат импорта ОФД";
            this.olvcOfdResultMessage.Width = 400;
            // 
            // olvOfdResultStatus
            // 
            this.olvOfdResultStatus.AspectName = "GroupUuidResultStatus";
            this.olvOfdResultStatus.MinimumWidth = 100;
            this.olvOfdResultStatus.Text = "Статус импорта ОФД";
            this.olvOfdResultStatus.Width = 100;
            // 
            // paymentGroupSource
            // 
            this.paymentGroupSource.DataSource = typeof(Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank.PaymentGroup);
            // 
            // PaymentRegisterView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvPayments);
            this.Controls.Add(this.btnCheckOfd);
            this.Controls.Add(this.btnImport2Ofd);
            this.Controls.Add(this.bgTransactionRegister);
            this.Controls.Add(this.gbPaymentOrder);
            this.Controls.Add(this.btnSaveRegisterInExcel);
            this.Controls.Add(this.tabPaymentContainer);
            this.Controls.Add(this.lblAccCnt);
            this.Controls.Add(this.btnSaveRegister);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.labelTitle);
            this.Name = "PaymentRegisterView";
            this.Size = new System.Drawing.Size(989, 628);
            this.VisibleChanged += new System.EventHandler(this.PaymentRegisterView_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.numRegisterPlanAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalAmount)).EndInit();
            this.paymentGroupEditorPanel.ResumeLayout(false);
            this.gbPaymentEditControls.ResumeLayout(false);
            this.gbPaymentEditControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPaymentAmount)).EndInit();
            this.gbPaymentAccountControls.ResumeLayout(false);
            this.gbPaymentAccountControls.PerformLayout();
            this.gbChangePayment.ResumeLayout(false);
            this.gbChangePaymentControls.ResumeLayout(false);
            this.gbChangePaymentControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numChangePaymentServiceExcess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numChangePaymentService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegisterAmountDeficit)).EndInit();
            this.tabPaymentContainer.ResumeLayout(false);
            this.tabpagePayments.ResumeLayout(false);
            this.tabpageSuitPayments.ResumeLayout(false);
            this.tabpageSuitPayments.PerformLayout();
            this.gbSuits.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvWSuits)).EndInit();
            this.gbPay.ResumeLayout(false);
            this.gbPayment.ResumeLayout(false);
            this.gbPayment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPaymentSum)).EndInit();
            this.gbParams.ResumeLayout(false);
            this.gbParams.PerformLayout();
            this.gbFIO.ResumeLayout(false);
            this.tcSearching.ResumeLayout(false);
            this.tabPage_SearchForName.ResumeLayout(false);
            this.tabPage_SearchForName.PerformLayout();
            this.tabPage_SearchForAddress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPaymentOrderAmount)).EndInit();
            this.gbPaymentOrder.ResumeLayout(false);
            this.gbPaymentOrder.PerformLayout();
            this.bgTransactionRegister.ResumeLayout(false);
            this.bgTransactionRegister.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentGroupSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Container passed to the NumericEdit, ToolTip and BindingSource constructors above, so
        /// those components are registered with it rather than with the Controls collection.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox tbRegisterNote;
        private System.Windows.Forms.Label labelRegisterPaymentWay;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbRegisterPaymentWay;
        private System.Windows.Forms.TextBox tbRegisterNumber;
        private System.Windows.Forms.DateTimePicker dtRegisterDate;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numRegisterPlanAmount;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numTotalAmount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSaveRegister;
        private System.Windows.Forms.DateTimePicker dtPaymentDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ListView lvDistributedPayments;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Panel paymentGroupEditorPanel;
        private System.Windows.Forms.GroupBox gbPaymentEditControls;
        /// <summary>
        /// Its Tag keeps the label prefix text apart from Text, so the prefix is still available
        /// after Text is changed.
        /// </summary>
        private System.Windows.Forms.Label labelPaymentDateFact;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label13;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numPaymentAmount;
        private System.Windows.Forms.Button btnPaymentSave;
        private System.Windows.Forms.Button buttonGetPaymentDistribution;
        private System.Windows.Forms.Button btnPaymentDelete;
        private System.Windows.Forms.ComboBox cbPaymentAccountName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker dtPaymentChargeDateMonth;
        private System.Windows.Forms.ComboBox cbPaymentType;
        private System.Windows.Forms.Button btnPaymentNew;
        private System.Windows.Forms.GroupBox gbPaymentAccountControls;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker billPaymentAccountPicker;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cbPaymentAccountIdNewOnly;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox cbAutoSetPaymentAmount;
        private System.Windows.Forms.ComboBox cbQualitySurvey;
        private System.Windows.Forms.Label lblQualitySurvey;
        private System.Windows.Forms.GroupBox gbChangePayment;
        private System.Windows.Forms.GroupBox gbChangePaymentControls;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnChangePaymentServiceAddExcess;
        private System.Windows.Forms.Label labelChangePaymentServiceExcess;
        private System.Windows.Forms.Button btnChangePaymentServiceSave;
        private System.Windows.Forms.ComboBox cbChangePaymentService;
        /// <summary>
        /// Read-only and disabled, with Minimum -100000 and Maximum 1000000, so it can show a
        /// negative remainder as well as a positive one.
        /// </summary>
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numChangePaymentServiceExcess;
        private System.Windows.Forms.Label labelChangePaymentService;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numChangePaymentService;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Text and Tag both hold the same "{0}" template; Tag keeps a copy that stays intact if
        /// Text is replaced by a formatted count.
        /// </summary>
        private System.Windows.Forms.Label lblAccCnt;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Minimum is built from bits {1410065408, 2, 0, sign}: 2 × 4294967296 + 1410065408 =
        /// 10000000000, negated. The field therefore accepts -10,000,000,000 up to 1,000,000,000,
        /// so a total above the plan can show as a negative difference.
        /// </summary>
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numRegisterAmountDeficit;
        private System.Windows.Forms.TabControl tabPaymentContainer;
        private System.Windows.Forms.TabPage tabpagePayments;
        private System.Windows.Forms.TabPage tabpageSuitPayments;
        private System.Windows.Forms.Label lbSelectedSuit;
        private System.Windows.Forms.Label label_legendAction;
        private System.Windows.Forms.Label label_legendTitle;
        private System.Windows.Forms.GroupBox gbSuits;
        /// <summary>
        /// AllColumns registers 13 columns but Columns adds only 12. suit_debt_month_count is left
        /// out and has IsVisible false, so it stays known to the list without showing. Each
        /// AspectName must match a member name of the bound rows. Tag holds a keyboard hint string,
        /// as do the Tags of other search and payment controls.
        /// </summary>
        private BrightIdeasSoftware.DataListView dlvWSuits;
        private BrightIdeasSoftware.OLVColumn writ_number;
        private BrightIdeasSoftware.OLVColumn suit_date_decision;
        private BrightIdeasSoftware.OLVColumn suit_period_start;
        private BrightIdeasSoftware.OLVColumn suit_period_end;
        private BrightIdeasSoftware.OLVColumn suit_debt_month_count;
        private BrightIdeasSoftware.OLVColumn suit_sum;
        private BrightIdeasSoftware.OLVColumn suit_balance;
        private BrightIdeasSoftware.OLVColumn suit_debt_balance;
        private BrightIdeasSoftware.OLVColumn suit_duty_balance;
        private BrightIdeasSoftware.OLVColumn suit_penalty_balance;
        private BrightIdeasSoftware.OLVColumn suit_type;
        private BrightIdeasSoftware.OLVColumn suit_state;
        private BrightIdeasSoftware.OLVColumn suit_commentary;
        private System.Windows.Forms.GroupBox gbPay;
        private System.Windows.Forms.GroupBox gbPayment;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker dtSuitPaymentDate;
        /// <summary>
        /// Despite its tb prefix this is a NumericEdit with two decimals and range 0 to
        /// 1,000,000,000. It has ValueChanged, Enter and KeyDown handlers; btSuitPay beside it
        /// starts disabled.
        /// </summary>
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit tbPaymentSum;
        private System.Windows.Forms.Button btSuitPay;
        private System.Windows.Forms.GroupBox gbParams;
        /// <summary>
        /// The three checkboxes cbDebt, cbDuty and cbPenalty share the same CheckedChanged, Enter,
        /// KeyDown and Leave handlers, so those handlers must tell them apart through the sender.
        /// Their TabIndex order is duty 0, debt 1, penalty 2.
        /// </summary>
        private System.Windows.Forms.CheckBox cbDebt;
        private System.Windows.Forms.CheckBox cbDuty;
        private System.Windows.Forms.CheckBox cbPenalty;
        private System.Windows.Forms.Button btnCreateNewSuitPayment;
        private System.Windows.Forms.GroupBox gbFIO;
        private System.Windows.Forms.ComboBox cbSuitFio;
        private System.Windows.Forms.TabControl tcSearching;
        private System.Windows.Forms.TabPage tabPage_SearchForName;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.TabPage tabPage_SearchForAddress;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker;
        private System.Windows.Forms.ToolTip paymentRegisterViewToolTip;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numPaymentOrderAmount;
        private System.Windows.Forms.Button btnSaveRegisterInExcel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Label labelSanctionType;
        private System.Windows.Forms.ComboBox cbSanctionType;
        private System.Windows.Forms.GroupBox gbPaymentOrder;
        private System.Windows.Forms.TextBox tbPaymentOrderTarget;
        private System.Windows.Forms.Label labelPaymentOrderTarget;
        private System.Windows.Forms.TextBox tbPaymentOrderNumber;
        private System.Windows.Forms.Label labelPaymentOrderAmount;
        private System.Windows.Forms.Label labelPaymentOrderNumber;
        private System.Windows.Forms.Label labelPaymentOrderDate;
        private System.Windows.Forms.DateTimePicker dtPaymentOrderDate;
        private System.Windows.Forms.GroupBox bgTransactionRegister;
        private System.Windows.Forms.Button btnImport2Ofd;
        private System.Windows.Forms.Button btnCheckOfd;
        /// <summary>
        /// Dotted AspectNames such as "AccountFullNumber.FullNumber" and "Scope.Name" are resolved
        /// by ObjectListView through nested properties of each row object. Renaming those
        /// properties breaks the columns silently instead of at compile time.
        /// </summary>
        private BrightIdeasSoftware.ObjectListView lvPayments;
        private BrightIdeasSoftware.OLVColumn olvcAccountFullNumber;
        private BrightIdeasSoftware.OLVColumn olvAddress;
        private BrightIdeasSoftware.OLVColumn olvFio;
        private BrightIdeasSoftware.OLVColumn olvcDate;
        private BrightIdeasSoftware.OLVColumn olvcSumAmount;
        private BrightIdeasSoftware.OLVColumn olvcPeriod;
        private BrightIdeasSoftware.OLVColumn olvScore;
        private BrightIdeasSoftware.OLVColumn olvcOfdResultMessage;
        private BrightIdeasSoftware.OLVColumn olvOfdResultStatus;
        /// <summary>
        /// Its DataSource is the PaymentGroup type itself rather than an instance, which gives the
        /// binding a schema of properties but no rows until data is assigned.
        /// </summary>
        private System.Windows.Forms.BindingSource paymentGroupSource;
   }
}
