namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.Payment2SuitLinkView
{
    partial class Payment2SuitLinkView
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnLinkTransactionToSuit = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.wsSuits = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dlvPayments = new BrightIdeasSoftware.DataListView();
            this.col_transactionregisterdate = new BrightIdeasSoftware.OLVColumn();
            this.col_transactionregisterway = new BrightIdeasSoftware.OLVColumn();
            this.col_transactiongroupid = new BrightIdeasSoftware.OLVColumn();
            this.col_transactiongroupamount = new BrightIdeasSoftware.OLVColumn();
            this.col_servicename = new BrightIdeasSoftware.OLVColumn();
            this.col_paymentamount = new BrightIdeasSoftware.OLVColumn();
            this.col_freeamount = new BrightIdeasSoftware.OLVColumn();
            this.col_paymentdate = new BrightIdeasSoftware.OLVColumn();
            this.col_paymentchargedate = new BrightIdeasSoftware.OLVColumn();
            this.col_linkedsuitid = new BrightIdeasSoftware.OLVColumn();
            this.col_linkedAmountPart = new BrightIdeasSoftware.OLVColumn();
            this.col_transactionregistercomment = new BrightIdeasSoftware.OLVColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this._chbScope_4 = new System.Windows.Forms.CheckBox();
            this._chbScope_2 = new System.Windows.Forms.CheckBox();
            this._chbScope_1 = new System.Windows.Forms.CheckBox();
            this._chbScope = new System.Windows.Forms.CheckBox();
            this.btnClearFilterPayments = new System.Windows.Forms.Button();
            this.btnSearchPayments = new System.Windows.Forms.Button();
            this.textBoxPaymentFilterData = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.gbFIO = new System.Windows.Forms.GroupBox();
            this.cbSuitFio = new System.Windows.Forms.ComboBox();
            this.numPartAmount = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.labelLinkedAmountPenalty = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelLinkedAmountDuty = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnRemovePaymentLink = new System.Windows.Forms.Button();
            this.labelLinkedAmount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tooltipSearch = new System.Windows.Forms.ToolTip(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.tmGet = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvPayments)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbFIO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPartAmount)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLinkTransactionToSuit
            // 
            this.btnLinkTransactionToSuit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLinkTransactionToSuit.Enabled = false;
            this.btnLinkTransactionToSuit.Location = new System.Drawing.Point(11, 195);
            this.btnLinkTransactionToSuit.Name = "btnLinkTransactionToSuit";
            this.btnLinkTransactionToSuit.Size = new System.Drawing.Size(308, 23);
            this.btnLinkTransactionToSuit.TabIndex = 1;
            this.btnLinkTransactionToSuit.Text = "Привязать выбранную оплату к иску";
            this.btnLinkTransactionToSuit.UseVisualStyleBackColor = true;
            this.btnLinkTransactionToSuit.Click += new System.EventHandler(this.btnLinkTransactionToSuit_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel6);
            this.splitContainer1.Panel2.Controls.Add(this.panel5);
            this.splitContainer1.Size = new System.Drawing.Size(1086, 544);
            this.splitContainer1.SplitterDistance = 227;
            this.splitContainer1.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.wsSuits);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1086, 227);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Список исков";
            // 
            // wsSuits
            // 
            this.wsSuits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wsSuits.Location = new System.Drawing.Point(3, 16);
            this.wsSuits.Name = "wsSuits";
            this.wsSuits.Size = new System.Drawing.Size(1080, 208);
            this.wsSuits.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.groupBox2);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(755, 313);
            this.panel6.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dlvPayments);
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(755, 313);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Список платежей по адресу иска";
            // 
            // dlvPayments
            // 
            this.dlvPayments.AllColumns.Add(this.col_transactionregisterdate);
            this.dlvPayments.AllColumns.Add(this.col_transactionregisterway);
            this.dlvPayments.AllColumns.Add(this.col_transactiongroupid);
            this.dlvPayments.AllColumns.Add(this.col_transactiongroupamount);
            this.dlvPayments.AllColumns.Add(this.col_servicename);
            this.dlvPayments.AllColumns.Add(this.col_paymentamount);
            this.dlvPayments.AllColumns.Add(this.col_freeamount);
            this.dlvPayments.AllColumns.Add(this.col_paymentdate);
            this.dlvPayments.AllColumns.Add(this.col_paymentchargedate);
            this.dlvPayments.AllColumns.Add(this.col_linkedsuitid);
            this.dlvPayments.AllColumns.Add(this.col_linkedAmountPart);
            this.dlvPayments.AllColumns.Add(this.col_transactionregistercomment);
            this.dlvPayments.AllowColumnReorder = true;
            this.dlvPayments.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvPayments.CellEditUseWholeCell = false;
            this.dlvPayments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_transactionregisterdate,
            this.col_transactionregisterway,
            this.col_transactiongroupid,
            this.col_transactiongroupamount,
            this.col_servicename,
            this.col_paymentamount,
            this.col_freeamount,
            this.col_paymentdate,
            this.col_paymentchargedate,
            this.col_linkedsuitid,
            this.col_linkedAmountPart,
            this.col_transactionregistercomment});
            this.dlvPayments.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvPayments.DataSource = null;
            this.dlvPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvPayments.EmptyListMsg = "Не выбран иск или нет платежей по указанному фильтру";
            this.dlvPayments.FullRowSelect = true;
            this.dlvPayments.GridLines = true;
            this.dlvPayments.HeaderWordWrap = true;
            this.dlvPayments.HideSelection = false;
            this.dlvPayments.Location = new System.Drawing.Point(3, 79);
            this.dlvPayments.MenuLabelColumns = "Колонки";
            this.dlvPayments.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvPayments.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvPayments.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvPayments.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvPayments.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvPayments.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvPayments.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvPayments.MenuLabelUnsort = "Убрать сортировку";
            this.dlvPayments.MultiSelect = false;
            this.dlvPayments.Name = "dlvPayments";
            this.dlvPayments.OverlayText.Text = "Платежи";
            this.dlvPayments.SelectAllOnControlA = false;
            this.dlvPayments.ShowCommandMenuOnRightClick = true;
            this.dlvPayments.ShowGroups = false;
            this.dlvPayments.ShowItemCountOnGroups = true;
            this.dlvPayments.Size = new System.Drawing.Size(749, 231);
            this.dlvPayments.SortGroupItemsByPrimaryColumn = false;
            this.dlvPayments.TabIndex = 1;
            this.dlvPayments.TintSortColumn = true;
            this.dlvPayments.UseCellFormatEvents = true;
            this.dlvPayments.UseCompatibleStateImageBehavior = false;
            this.dlvPayments.UseFiltering = true;
            this.dlvPayments.UseOverlays = false;
            this.dlvPayments.View = System.Windows.Forms.View.Details;
            this.dlvPayments.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.dlvPayments_FormatCell);
            this.dlvPayments.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvPayments_FormatRow);
            this.dlvPayments.SelectedIndexChanged += new System.EventHandler(this.dlvPayments_SelectedIndexChanged);
            // 
            // col_transactionregisterdate
            // 
            this.col_transactionregisterdate.AspectName = "transaction_register_date";
            this.col_transactionregisterdate.AspectToStringFormat = "{0:d}";
            this.col_transactionregisterdate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_transactionregisterdate.IsEditable = false;
            this.col_transactionregisterdate.Text = "Дата реестра";
            this.col_transactionregisterdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_transactionregisterdate.Width = 83;
            this.col_transactionregisterdate.WordWrap = true;
            // 
            // col_transactionregisterway
            // 
            this.col_transactionregisterway.AspectName = "transaction_register_way";
            this.col_transactionregisterway.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_transactionregisterway.IsEditable = false;
            this.col_transactionregisterway.Text = "Банк";
            this.col_transactionregisterway.Width = 130;
            // 
            // col_transactiongroupid
            // 
            this.col_transactiongroupid.AspectName = "transaction_group_id";
            this.col_transactiongroupid.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_transactiongroupid.Text = "Внутренний ID операции";
            this.col_transactiongroupid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.col_transactiongroupid.Width = 90;
            this.col_transactiongroupid.WordWrap = true;
            // 
            // col_transactiongroupamount
            // 
            this.col_transactiongroupamount.AspectName = "transaction_group_amount";
            this.col_transactiongroupamount.AspectToStringFormat = "{0:0,0.00}";
            this.col_transactiongroupamount.Groupable = false;
            this.col_transactiongroupamount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_transactiongroupamount.IsEditable = false;
            this.col_transactiongroupamount.Text = "Полная сумма операции";
            this.col_transactiongroupamount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.col_transactiongroupamount.Width = 100;
            this.col_transactiongroupamount.WordWrap = true;
            // 
            // col_servicename
            // 
            this.col_servicename.AspectName = "service_name";
            this.col_servicename.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_servicename.IsEditable = false;
            this.col_servicename.Text = "Услуга";
            this.col_servicename.Width = 120;
            // 
            // col_paymentamount
            // 
            this.col_paymentamount.AspectName = "payment_amount";
            this.col_paymentamount.AspectToStringFormat = "{0:0,0.00}";
            this.col_paymentamount.Groupable = false;
            this.col_paymentamount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_paymentamount.Text = "Сумма платежа";
            this.col_paymentamount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.col_paymentamount.Width = 100;
            this.col_paymentamount.WordWrap = true;
            // 
            // col_freeamount
            // 
            this.col_freeamount.AspectName = "free_amount";
            this.col_freeamount.AspectToStringFormat = "{0:0,0.00}";
            this.col_freeamount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_freeamount.Text = "Доступно для привязки";
            this.col_freeamount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.col_freeamount.Width = 100;
            this.col_freeamount.WordWrap = true;
            // 
            // col_paymentdate
            // 
            this.col_paymentdate.AspectName = "payment_date";
            this.col_paymentdate.AspectToStringFormat = "{0:d}";
            this.col_paymentdate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_paymentdate.Text = "Дата платежа";
            this.col_paymentdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_paymentdate.Width = 105;
            this.col_paymentdate.WordWrap = true;
            // 
            // col_paymentchargedate
            // 
            this.col_paymentchargedate.AspectName = "payment_charge_date";
            this.col_paymentchargedate.AspectToStringFormat = "{0:d}";
            this.col_paymentchargedate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_paymentchargedate.Text = "Целевой месяц оплаты";
            this.col_paymentchargedate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_paymentchargedate.Width = 100;
            this.col_paymentchargedate.WordWrap = true;
            // 
            // col_linkedsuitid
            // 
            this.col_linkedsuitid.AspectName = "suit_ids";
            this.col_linkedsuitid.Groupable = false;
            this.col_linkedsuitid.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_linkedsuitid.Text = "ID привязанного иска";
            this.col_linkedsuitid.Width = 100;
            this.col_linkedsuitid.WordWrap = true;
            // 
            // col_linkedAmountPart
            // 
            this.col_linkedAmountPart.AspectName = "used_amount";
            this.col_linkedAmountPart.AspectToStringFormat = "{0:0,0.00}";
            this.col_linkedAmountPart.Groupable = false;
            this.col_linkedAmountPart.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_linkedAmountPart.Text = "Привязанная часть от суммы";
            this.col_linkedAmountPart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.col_linkedAmountPart.Width = 100;
            this.col_linkedAmountPart.WordWrap = true;
            // 
            // col_transactionregistercomment
            // 
            this.col_transactionregistercomment.AspectName = "transaction_register_comment";
            this.col_transactionregistercomment.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_transactionregistercomment.IsEditable = false;
            this.col_transactionregistercomment.Text = "Комментарий в реестре";
            this.col_transactionregistercomment.Width = 255;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this._chbScope_4);
            this.panel4.Controls.Add(this._chbScope_2);
            this.panel4.Controls.Add(this._chbScope_1);
            this.panel4.Controls.Add(this._chbScope);
            this.panel4.Controls.Add(this.btnClearFilterPayments);
            this.panel4.Controls.Add(this.btnSearchPayments);
            this.panel4.Controls.Add(this.textBoxPaymentFilterData);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 16);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(749, 63);
            this.panel4.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Фильтр:";
            // 
            // _chbScope_4
            // 
            this._chbScope_4.Appearance = System.Windows.Forms.Appearance.Button;
            this._chbScope_4.AutoSize = true;
            this._chbScope_4.Cursor = System.Windows.Forms.Cursors.Hand;
            this._chbScope_4.Enabled = false;
            this._chbScope_4.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this._chbScope_4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._chbScope_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chbScope_4.Location = new System.Drawing.Point(283, 8);
            this._chbScope_4.Name = "_chbScope_4";
            this._chbScope_4.Size = new System.Drawing.Size(113, 23);
            this._chbScope_4.TabIndex = 19;
            this._chbScope_4.Text = "Судебные расходы";
            this._chbScope_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._chbScope_4.UseVisualStyleBackColor = false;
            this._chbScope_4.CheckedChanged += new System.EventHandler(this.btTrType_CheckedChanged);
            // 
            // _chbScope_2
            // 
            this._chbScope_2.Appearance = System.Windows.Forms.Appearance.Button;
            this._chbScope_2.AutoSize = true;
            this._chbScope_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this._chbScope_2.Enabled = false;
            this._chbScope_2.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this._chbScope_2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._chbScope_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chbScope_2.Location = new System.Drawing.Point(233, 8);
            this._chbScope_2.Name = "_chbScope_2";
            this._chbScope_2.Size = new System.Drawing.Size(43, 23);
            this._chbScope_2.TabIndex = 18;
            this._chbScope_2.Text = "Пеня";
            this._chbScope_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._chbScope_2.UseVisualStyleBackColor = false;
            this._chbScope_2.CheckedChanged += new System.EventHandler(this.btTrType_CheckedChanged);
            // 
            // _chbScope_1
            // 
            this._chbScope_1.Appearance = System.Windows.Forms.Appearance.Button;
            this._chbScope_1.AutoSize = true;
            this._chbScope_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this._chbScope_1.Enabled = false;
            this._chbScope_1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this._chbScope_1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._chbScope_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chbScope_1.Location = new System.Drawing.Point(148, 8);
            this._chbScope_1.Name = "_chbScope_1";
            this._chbScope_1.Size = new System.Drawing.Size(78, 23);
            this._chbScope_1.TabIndex = 17;
            this._chbScope_1.Text = "Реализация";
            this._chbScope_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._chbScope_1.UseVisualStyleBackColor = false;
            this._chbScope_1.CheckedChanged += new System.EventHandler(this.btTrType_CheckedChanged);
            // 
            // _chbScope
            // 
            this._chbScope.AutoSize = true;
            this._chbScope.Cursor = System.Windows.Forms.Cursors.Hand;
            this._chbScope.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this._chbScope.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._chbScope.Location = new System.Drawing.Point(9, 11);
            this._chbScope.Name = "_chbScope";
            this._chbScope.Size = new System.Drawing.Size(136, 17);
            this._chbScope.TabIndex = 16;
            this._chbScope.Text = "Назначение плате&жа:";
            this._chbScope.UseVisualStyleBackColor = false;
            this._chbScope.CheckedChanged += new System.EventHandler(this._chbScope_CheckedChanged);
            // 
            // btnClearFilterPayments
            // 
            this.btnClearFilterPayments.Enabled = false;
            this.btnClearFilterPayments.Location = new System.Drawing.Point(410, 35);
            this.btnClearFilterPayments.Name = "btnClearFilterPayments";
            this.btnClearFilterPayments.Size = new System.Drawing.Size(116, 23);
            this.btnClearFilterPayments.TabIndex = 2;
            this.btnClearFilterPayments.Text = "Очистить фильтр";
            this.btnClearFilterPayments.UseVisualStyleBackColor = true;
            this.btnClearFilterPayments.Click += new System.EventHandler(this.btnClearFilterPayments_Click);
            // 
            // btnSearchPayments
            // 
            this.btnSearchPayments.Location = new System.Drawing.Point(334, 35);
            this.btnSearchPayments.Name = "btnSearchPayments";
            this.btnSearchPayments.Size = new System.Drawing.Size(71, 23);
            this.btnSearchPayments.TabIndex = 1;
            this.btnSearchPayments.Text = "Искать";
            this.btnSearchPayments.UseVisualStyleBackColor = true;
            this.btnSearchPayments.Click += new System.EventHandler(this.btnSearchPayments_Click);
            // 
            // textBoxPaymentFilterData
            // 
            this.textBoxPaymentFilterData.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxPaymentFilterData.Location = new System.Drawing.Point(61, 37);
            this.textBoxPaymentFilterData.Name = "textBoxPaymentFilterData";
            this.textBoxPaymentFilterData.Size = new System.Drawing.Size(268, 20);
            this.textBoxPaymentFilterData.TabIndex = 0;
            this.tooltipSearch.SetToolTip(this.textBoxPaymentFilterData, "Для поиска введите текст, содержащийся в любой из отображаемых ниже колонок.");
            this.textBoxPaymentFilterData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPaymentFilterData_KeyDown);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.groupBox3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(755, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(331, 313);
            this.panel5.TabIndex = 3;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.gbFIO);
            this.groupBox3.Controls.Add(this.numPartAmount);
            this.groupBox3.Controls.Add(this.labelLinkedAmountPenalty);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.labelLinkedAmountDuty);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.btnRemovePaymentLink);
            this.groupBox3.Controls.Add(this.labelLinkedAmount);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.btnLinkTransactionToSuit);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(331, 313);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Привязка выбранной оплаты";
            // 
            // gbFIO
            // 
            this.gbFIO.Controls.Add(this.cbSuitFio);
            this.gbFIO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gbFIO.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gbFIO.Location = new System.Drawing.Point(6, 129);
            this.gbFIO.Name = "gbFIO";
            this.gbFIO.Size = new System.Drawing.Size(319, 45);
            this.gbFIO.TabIndex = 12;
            this.gbFIO.TabStop = false;
            this.gbFIO.Text = "Фамилия И. О. абонента";
            // 
            // cbSuitFio
            // 
            this.cbSuitFio.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbSuitFio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSuitFio.Enabled = false;
            this.cbSuitFio.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbSuitFio.Location = new System.Drawing.Point(7, 16);
            this.cbSuitFio.Name = "cbSuitFio";
            this.cbSuitFio.Size = new System.Drawing.Size(306, 22);
            this.cbSuitFio.TabIndex = 0;
            this.cbSuitFio.TabStop = false;
            // 
            // numPartAmount
            // 
            this.numPartAmount.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numPartAmount.DecimalPlaces = 2;
            this.numPartAmount.ForeColor = System.Drawing.Color.Black;
            this.numPartAmount.Location = new System.Drawing.Point(216, 23);
            this.numPartAmount.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numPartAmount.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numPartAmount.Name = "numPartAmount";
            this.numPartAmount.Size = new System.Drawing.Size(109, 20);
            this.numPartAmount.TabIndex = 11;
            this.numPartAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPartAmount.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // labelLinkedAmountPenalty
            // 
            this.labelLinkedAmountPenalty.AutoSize = true;
            this.labelLinkedAmountPenalty.Location = new System.Drawing.Point(215, 100);
            this.labelLinkedAmountPenalty.Name = "labelLinkedAmountPenalty";
            this.labelLinkedAmountPenalty.Size = new System.Drawing.Size(118, 13);
            this.labelLinkedAmountPenalty.TabIndex = 10;
            this.labelLinkedAmountPenalty.Text = "lbLinkedAmountPenalty";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(175, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Привязано оплат пени на сумму:";
            // 
            // labelLinkedAmountDuty
            // 
            this.labelLinkedAmountDuty.AutoSize = true;
            this.labelLinkedAmountDuty.Location = new System.Drawing.Point(215, 83);
            this.labelLinkedAmountDuty.Name = "labelLinkedAmountDuty";
            this.labelLinkedAmountDuty.Size = new System.Drawing.Size(105, 13);
            this.labelLinkedAmountDuty.TabIndex = 8;
            this.labelLinkedAmountDuty.Text = "lbLinkedAmountDuty";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(206, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Привязано оплат накладных на сумму:";
            // 
            // btnRemovePaymentLink
            // 
            this.btnRemovePaymentLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemovePaymentLink.Enabled = false;
            this.btnRemovePaymentLink.Location = new System.Drawing.Point(11, 219);
            this.btnRemovePaymentLink.Name = "btnRemovePaymentLink";
            this.btnRemovePaymentLink.Size = new System.Drawing.Size(308, 23);
            this.btnRemovePaymentLink.TabIndex = 0;
            this.btnRemovePaymentLink.Text = "Убрать привязку выбранной оплаты к иску";
            this.btnRemovePaymentLink.UseVisualStyleBackColor = true;
            this.btnRemovePaymentLink.Click += new System.EventHandler(this.btnRemovePaymentLink_Click);
            // 
            // labelLinkedAmount
            // 
            this.labelLinkedAmount.AutoSize = true;
            this.labelLinkedAmount.Location = new System.Drawing.Point(215, 66);
            this.labelLinkedAmount.Name = "labelLinkedAmount";
            this.labelLinkedAmount.Size = new System.Drawing.Size(83, 13);
            this.labelLinkedAmount.TabIndex = 6;
            this.labelLinkedAmount.Text = "lbLinkedAmount";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(189, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Привязано оплат по иску на сумму:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(5, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(208, 28);
            this.label5.TabIndex = 2;
            this.label5.Text = "Укажите часть суммы оплаты, которая будет учтена как оплата по иску:";
            // 
            // tooltipSearch
            // 
            this.tooltipSearch.ShowAlways = true;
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
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text = "Анализ дебеторской задолженности";
            // 
            // tmGet
            // 
            this.tmGet.Interval = 300;
            this.tmGet.Tick += new System.EventHandler(this.tmGet_Tick);
            // 
            // Payment2SuitLinkView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.splitContainer1);
            this.Name = "Payment2SuitLinkView";
            this.Size = new System.Drawing.Size(1086, 544);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvPayments)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbFIO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPartAmount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox textBoxPaymentFilterData;
        private BrightIdeasSoftware.OLVColumn col_transactionregisterdate;
        private BrightIdeasSoftware.OLVColumn col_transactionregistercomment;
        private BrightIdeasSoftware.OLVColumn col_transactiongroupid;
        private BrightIdeasSoftware.OLVColumn col_servicename;
        private BrightIdeasSoftware.OLVColumn col_paymentamount;
        private BrightIdeasSoftware.OLVColumn col_paymentdate;
        private BrightIdeasSoftware.OLVColumn col_paymentchargedate;
        private BrightIdeasSoftware.OLVColumn col_linkedsuitid;
        private System.Windows.Forms.Button btnLinkTransactionToSuit;
        private BrightIdeasSoftware.DataListView dlvPayments;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ToolTip tooltipSearch;
        private System.Windows.Forms.Label labelLinkedAmount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnRemovePaymentLink;
        private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace wsSuits;
        private System.Windows.Forms.Button btnClearFilterPayments;
        private System.Windows.Forms.Button btnSearchPayments;
        private BrightIdeasSoftware.OLVColumn col_linkedAmountPart;
        private BrightIdeasSoftware.OLVColumn col_transactiongroupamount;
        private System.Windows.Forms.Label labelLinkedAmountDuty;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelLinkedAmountPenalty;
        private System.Windows.Forms.Label label7;
        private BrightIdeasSoftware.OLVColumn col_transactionregisterway;
        private System.Windows.Forms.Label lblTitle;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numPartAmount;
        private BrightIdeasSoftware.OLVColumn col_freeamount;
        private System.Windows.Forms.GroupBox gbFIO;
        private System.Windows.Forms.ComboBox cbSuitFio;
        private System.Windows.Forms.CheckBox _chbScope_4;
        private System.Windows.Forms.CheckBox _chbScope_2;
        private System.Windows.Forms.CheckBox _chbScope_1;
        private System.Windows.Forms.CheckBox _chbScope;
        private System.Windows.Forms.Timer tmGet;
        private System.Windows.Forms.Label label1;
    }
}
