namespace Solvotia.Prometheus.BillingCenterModule.Views.References.RateView
{
    partial class RateView
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelAddressPanel = new System.Windows.Forms.Label();
            this.labelFilterService = new System.Windows.Forms.Label();
            this.cbFilterService = new Solvotia.Prometheus.Infrastructure.Components.TextSearchCombobox.TextSearchCombobox(this.components);
            this.addressPanel = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.groupBoxFilterDate = new System.Windows.Forms.GroupBox();
            this.panelFilterDate = new System.Windows.Forms.Panel();
            this.dtFilterEnd = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.dtFilterStart = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBoxDateFilter = new System.Windows.Forms.CheckBox();
            this.listViewRate = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.chRate = new System.Windows.Forms.ColumnHeader();
            this.chRateJuridical = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.Note = new System.Windows.Forms.ColumnHeader();
            this.btnDelete = new System.Windows.Forms.Button();
            this.groupBoxEdit = new System.Windows.Forms.GroupBox();
            this.numRateQuantityJuridical = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.labelRateQuantityJuridical = new System.Windows.Forms.Label();
            this.lbNote = new System.Windows.Forms.Label();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.gbDocumentDetails = new System.Windows.Forms.GroupBox();
            this.lvDocumentDetails = new System.Windows.Forms.ListView();
            this.chDocumentNumber = new System.Windows.Forms.ColumnHeader();
            this.chDocumentDate = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chPeriodStartDate = new System.Windows.Forms.ColumnHeader();
            this.chPeriodEndDate = new System.Windows.Forms.ColumnHeader();
            this.chEditable = new System.Windows.Forms.ColumnHeader();
            this.chVersion = new System.Windows.Forms.ColumnHeader();
            this.cbDocument = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkWithVAT = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.labelPeriodEnd = new System.Windows.Forms.Label();
            this.numRateQuantity = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.addressPanelEdit = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.dtPeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.labelPeriodStart = new System.Windows.Forms.Label();
            this.dtPeriodStart = new System.Windows.Forms.DateTimePicker();
            this.labelRateQuantity = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btHide = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBoxFilterDate.SuspendLayout();
            this.panelFilterDate.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRateQuantityJuridical)).BeginInit();
            this.gbDocumentDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRateQuantity)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.labelAddressPanel);
            this.groupBox1.Controls.Add(this.labelFilterService);
            this.groupBox1.Controls.Add(this.cbFilterService);
            this.groupBox1.Controls.Add(this.addressPanel);
            this.groupBox1.Location = new System.Drawing.Point(6, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(525, 65);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Фильтры";
            // 
            // labelAddressPanel
            // 
            this.labelAddressPanel.AutoSize = true;
            this.labelAddressPanel.Location = new System.Drawing.Point(11, 20);
            this.labelAddressPanel.Name = "labelAddressPanel";
            this.labelAddressPanel.Size = new System.Drawing.Size(41, 13);
            this.labelAddressPanel.TabIndex = 33;
            this.labelAddressPanel.Text = "Адрес:";
            // 
            // labelFilterService
            // 
            this.labelFilterService.AutoSize = true;
            this.labelFilterService.Location = new System.Drawing.Point(11, 42);
            this.labelFilterService.Name = "labelFilterService";
            this.labelFilterService.Size = new System.Drawing.Size(46, 13);
            this.labelFilterService.TabIndex = 32;
            this.labelFilterService.Text = "Услуга:";
            // 
            // cbFilterService
            // 
            this.cbFilterService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFilterService.FormattingEnabled = true;
            this.cbFilterService.Location = new System.Drawing.Point(63, 39);
            this.cbFilterService.Name = "cbFilterService";
            this.cbFilterService.Size = new System.Drawing.Size(456, 21);
            this.cbFilterService.TabIndex = 31;
            this.cbFilterService.SelectedIndexChanged += new System.EventHandler(this.cbFilterService_SelectedIndexChanged);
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
            this.addressPanel.Location = new System.Drawing.Point(63, 14);
            this.addressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.Size = new System.Drawing.Size(456, 22);
            this.addressPanel.TabIndex = 0;
            // 
            // groupBoxFilterDate
            // 
            this.groupBoxFilterDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFilterDate.Controls.Add(this.panelFilterDate);
            this.groupBoxFilterDate.Controls.Add(this.checkBoxDateFilter);
            this.groupBoxFilterDate.Location = new System.Drawing.Point(541, 30);
            this.groupBoxFilterDate.Name = "groupBoxFilterDate";
            this.groupBoxFilterDate.Size = new System.Drawing.Size(265, 49);
            this.groupBoxFilterDate.TabIndex = 15;
            this.groupBoxFilterDate.TabStop = false;
            this.groupBoxFilterDate.Text = "               ";
            // 
            // panelFilterDate
            // 
            this.panelFilterDate.Controls.Add(this.dtFilterEnd);
            this.panelFilterDate.Controls.Add(this.label8);
            this.panelFilterDate.Controls.Add(this.dtFilterStart);
            this.panelFilterDate.Controls.Add(this.label9);
            this.panelFilterDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilterDate.Enabled = false;
            this.panelFilterDate.Location = new System.Drawing.Point(3, 16);
            this.panelFilterDate.Name = "panelFilterDate";
            this.panelFilterDate.Size = new System.Drawing.Size(259, 30);
            this.panelFilterDate.TabIndex = 16;
            // 
            // dtFilterEnd
            // 
            this.dtFilterEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtFilterEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFilterEnd.Location = new System.Drawing.Point(154, 4);
            this.dtFilterEnd.Name = "dtFilterEnd";
            this.dtFilterEnd.Size = new System.Drawing.Size(93, 20);
            this.dtFilterEnd.TabIndex = 32;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(129, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(19, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "по";
            // 
            // dtFilterStart
            // 
            this.dtFilterStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtFilterStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFilterStart.Location = new System.Drawing.Point(24, 4);
            this.dtFilterStart.Name = "dtFilterStart";
            this.dtFilterStart.Size = new System.Drawing.Size(93, 20);
            this.dtFilterStart.TabIndex = 31;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(13, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "с";
            // 
            // checkBoxDateFilter
            // 
            this.checkBoxDateFilter.AutoSize = true;
            this.checkBoxDateFilter.Location = new System.Drawing.Point(11, -1);
            this.checkBoxDateFilter.Name = "checkBoxDateFilter";
            this.checkBoxDateFilter.Size = new System.Drawing.Size(136, 17);
            this.checkBoxDateFilter.TabIndex = 15;
            this.checkBoxDateFilter.Text = "Фильтровать по дате";
            this.checkBoxDateFilter.UseVisualStyleBackColor = true;
            this.checkBoxDateFilter.CheckedChanged += new System.EventHandler(this.checkBoxDateFilter_CheckedChanged);
            // 
            // listViewRate
            // 
            this.listViewRate.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewRate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewRate.AutoArrange = false;
            this.listViewRate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader2,
            this.chRate,
            this.chRateJuridical,
            this.columnHeader5,
            this.columnHeader6,
            this.Note});
            this.listViewRate.FullRowSelect = true;
            this.listViewRate.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewRate.HoverSelection = true;
            this.listViewRate.LabelWrap = false;
            this.listViewRate.Location = new System.Drawing.Point(6, 101);
            this.listViewRate.MultiSelect = false;
            this.listViewRate.Name = "listViewRate";
            this.listViewRate.Size = new System.Drawing.Size(800, 185);
            this.listViewRate.TabIndex = 10;
            this.listViewRate.UseCompatibleStateImageBehavior = false;
            this.listViewRate.View = System.Windows.Forms.View.Details;
            this.listViewRate.SelectedIndexChanged += new System.EventHandler(this.listViewRate_SelectedIndexChanged);
            this.listViewRate.DoubleClick += new System.EventHandler(this.listViewRate_DoubleClick);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "  Адрес";
            this.columnHeader4.Width = 237;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Период действия";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 170;
            // 
            // chRate
            // 
            this.chRate.Text = "Тариф                    ";
            this.chRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chRate.Width = 160;
            // 
            // chRateJuridical
            // 
            this.chRateJuridical.Text = "Тариф Юр.Лиц";
            this.chRateJuridical.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "НДС";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Перерасчет";
            this.columnHeader6.Width = 121;
            // 
            // Note
            // 
            this.Note.Text = "Комментарий";
            this.Note.Width = 300;
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(7, 175);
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
            this.groupBoxEdit.Controls.Add(this.numRateQuantityJuridical);
            this.groupBoxEdit.Controls.Add(this.labelRateQuantityJuridical);
            this.groupBoxEdit.Controls.Add(this.lbNote);
            this.groupBoxEdit.Controls.Add(this.tbNote);
            this.groupBoxEdit.Controls.Add(this.gbDocumentDetails);
            this.groupBoxEdit.Controls.Add(this.btnCancel);
            this.groupBoxEdit.Controls.Add(this.chkWithVAT);
            this.groupBoxEdit.Controls.Add(this.btnDelete);
            this.groupBoxEdit.Controls.Add(this.btnSave);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Controls.Add(this.labelPeriodEnd);
            this.groupBoxEdit.Controls.Add(this.numRateQuantity);
            this.groupBoxEdit.Controls.Add(this.addressPanelEdit);
            this.groupBoxEdit.Controls.Add(this.dtPeriodEnd);
            this.groupBoxEdit.Controls.Add(this.labelPeriodStart);
            this.groupBoxEdit.Controls.Add(this.dtPeriodStart);
            this.groupBoxEdit.Controls.Add(this.labelRateQuantity);
            this.groupBoxEdit.Location = new System.Drawing.Point(3, 292);
            this.groupBoxEdit.Name = "groupBoxEdit";
            this.groupBoxEdit.Size = new System.Drawing.Size(805, 214);
            this.groupBoxEdit.TabIndex = 1;
            this.groupBoxEdit.TabStop = false;
            this.groupBoxEdit.Text = "Редактор";
            // 
            // numRateQuantityJuridical
            // 
            this.numRateQuantityJuridical.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numRateQuantityJuridical.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numRateQuantityJuridical.DecimalPlaces = 6;
            this.numRateQuantityJuridical.ForeColor = System.Drawing.Color.Black;
            this.numRateQuantityJuridical.Location = new System.Drawing.Point(99, 66);
            this.numRateQuantityJuridical.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numRateQuantityJuridical.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numRateQuantityJuridical.Name = "numRateQuantityJuridical";
            this.numRateQuantityJuridical.Size = new System.Drawing.Size(101, 20);
            this.numRateQuantityJuridical.TabIndex = 32;
            this.numRateQuantityJuridical.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numRateQuantityJuridical.Value = new decimal(new int[] {
            0,
            0,
            0,
            393216});
            this.numRateQuantityJuridical.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numRateQuantityJuridical_KeyUp);
            // 
            // labelRateQuantityJuridical
            // 
            this.labelRateQuantityJuridical.AutoSize = true;
            this.labelRateQuantityJuridical.Location = new System.Drawing.Point(9, 68);
            this.labelRateQuantityJuridical.Name = "labelRateQuantityJuridical";
            this.labelRateQuantityJuridical.Size = new System.Drawing.Size(85, 13);
            this.labelRateQuantityJuridical.TabIndex = 33;
            this.labelRateQuantityJuridical.Text = "Тариф Юр.лица";
            // 
            // lbNote
            // 
            this.lbNote.AutoSize = true;
            this.lbNote.Location = new System.Drawing.Point(8, 144);
            this.lbNote.Name = "lbNote";
            this.lbNote.Size = new System.Drawing.Size(77, 13);
            this.lbNote.TabIndex = 2;
            this.lbNote.Text = "Комментарий";
            // 
            // tbNote
            // 
            this.tbNote.Location = new System.Drawing.Point(85, 142);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(195, 20);
            this.tbNote.TabIndex = 18;
            this.tbNote.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbNote_KeyUp);
            // 
            // gbDocumentDetails
            // 
            this.gbDocumentDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDocumentDetails.Controls.Add(this.lvDocumentDetails);
            this.gbDocumentDetails.Controls.Add(this.cbDocument);
            this.gbDocumentDetails.Location = new System.Drawing.Point(284, 45);
            this.gbDocumentDetails.Name = "gbDocumentDetails";
            this.gbDocumentDetails.Size = new System.Drawing.Size(509, 167);
            this.gbDocumentDetails.TabIndex = 31;
            this.gbDocumentDetails.TabStop = false;
            this.gbDocumentDetails.Text = "Документ-обоснование:";
            // 
            // lvDocumentDetails
            // 
            this.lvDocumentDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDocumentDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDocumentNumber,
            this.chDocumentDate,
            this.chName,
            this.chPeriodStartDate,
            this.chPeriodEndDate,
            this.chEditable,
            this.chVersion});
            this.lvDocumentDetails.FullRowSelect = true;
            this.lvDocumentDetails.GridLines = true;
            this.lvDocumentDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvDocumentDetails.Location = new System.Drawing.Point(4, 41);
            this.lvDocumentDetails.MultiSelect = false;
            this.lvDocumentDetails.Name = "lvDocumentDetails";
            this.lvDocumentDetails.Size = new System.Drawing.Size(499, 120);
            this.lvDocumentDetails.TabIndex = 1;
            this.lvDocumentDetails.UseCompatibleStateImageBehavior = false;
            this.lvDocumentDetails.View = System.Windows.Forms.View.Details;
            // 
            // chDocumentNumber
            // 
            this.chDocumentNumber.Text = "Номер";
            this.chDocumentNumber.Width = 50;
            // 
            // chDocumentDate
            // 
            this.chDocumentDate.Text = "Дата документа";
            this.chDocumentDate.Width = 96;
            // 
            // chName
            // 
            this.chName.Text = "Название";
            this.chName.Width = 65;
            // 
            // chPeriodStartDate
            // 
            this.chPeriodStartDate.Text = "Нач. действия";
            this.chPeriodStartDate.Width = 80;
            // 
            // chPeriodEndDate
            // 
            this.chPeriodEndDate.Text = "Конец действия";
            this.chPeriodEndDate.Width = 55;
            // 
            // chEditable
            // 
            this.chEditable.Text = "Редактируемый";
            this.chEditable.Width = 100;
            // 
            // chVersion
            // 
            this.chVersion.Text = "Добавлен(изменен)";
            this.chVersion.Width = 123;
            // 
            // cbDocument
            // 
            this.cbDocument.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDocument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDocument.FormattingEnabled = true;
            this.cbDocument.Location = new System.Drawing.Point(4, 17);
            this.cbDocument.Name = "cbDocument";
            this.cbDocument.Size = new System.Drawing.Size(500, 21);
            this.cbDocument.Sorted = true;
            this.cbDocument.TabIndex = 0;
            this.cbDocument.SelectedIndexChanged += new System.EventHandler(this.cbDocument_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(125, 175);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkWithVAT
            // 
            this.chkWithVAT.AutoSize = true;
            this.chkWithVAT.Checked = true;
            this.chkWithVAT.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWithVAT.Location = new System.Drawing.Point(206, 44);
            this.chkWithVAT.Name = "chkWithVAT";
            this.chkWithVAT.Size = new System.Drawing.Size(59, 17);
            this.chkWithVAT.TabIndex = 14;
            this.chkWithVAT.Text = "с НДС";
            this.chkWithVAT.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(205, 175);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "Адрес";
            // 
            // labelPeriodEnd
            // 
            this.labelPeriodEnd.AutoSize = true;
            this.labelPeriodEnd.Location = new System.Drawing.Point(9, 118);
            this.labelPeriodEnd.Name = "labelPeriodEnd";
            this.labelPeriodEnd.Size = new System.Drawing.Size(62, 13);
            this.labelPeriodEnd.TabIndex = 18;
            this.labelPeriodEnd.Text = "Окончание";
            // 
            // numRateQuantity
            // 
            this.numRateQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numRateQuantity.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numRateQuantity.DecimalPlaces = 6;
            this.numRateQuantity.ForeColor = System.Drawing.Color.Black;
            this.numRateQuantity.Location = new System.Drawing.Point(99, 43);
            this.numRateQuantity.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numRateQuantity.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numRateQuantity.Name = "numRateQuantity";
            this.numRateQuantity.Size = new System.Drawing.Size(101, 20);
            this.numRateQuantity.TabIndex = 13;
            this.numRateQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numRateQuantity.Value = new decimal(new int[] {
            0,
            0,
            0,
            393216});
            this.numRateQuantity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numRateQuantity_KeyUp);
            // 
            // addressPanelEdit
            // 
            this.addressPanelEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanelEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addressPanelEdit.CurrentAddressTop = null;
            this.addressPanelEdit.CurrentHeatRegion = null;
            this.addressPanelEdit.IsDisplayAllAddress = false;
            this.addressPanelEdit.IsDisplayAllFlatAddress = false;
            this.addressPanelEdit.Location = new System.Drawing.Point(74, 16);
            this.addressPanelEdit.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanelEdit.Name = "addressPanelEdit";
            this.addressPanelEdit.Size = new System.Drawing.Size(708, 22);
            this.addressPanelEdit.TabIndex = 23;
            // 
            // dtPeriodEnd
            // 
            this.dtPeriodEnd.Location = new System.Drawing.Point(99, 117);
            this.dtPeriodEnd.Name = "dtPeriodEnd";
            this.dtPeriodEnd.Size = new System.Drawing.Size(141, 20);
            this.dtPeriodEnd.TabIndex = 10;
            this.dtPeriodEnd.Value = new System.DateTime(2009, 12, 31, 9, 9, 0, 0);
            this.dtPeriodEnd.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dtPeriodEnd_KeyUp);
            // 
            // labelPeriodStart
            // 
            this.labelPeriodStart.AutoSize = true;
            this.labelPeriodStart.Location = new System.Drawing.Point(9, 93);
            this.labelPeriodStart.Name = "labelPeriodStart";
            this.labelPeriodStart.Size = new System.Drawing.Size(47, 13);
            this.labelPeriodStart.TabIndex = 25;
            this.labelPeriodStart.Text = "Начало ";
            // 
            // dtPeriodStart
            // 
            this.dtPeriodStart.Location = new System.Drawing.Point(99, 92);
            this.dtPeriodStart.Name = "dtPeriodStart";
            this.dtPeriodStart.Size = new System.Drawing.Size(141, 20);
            this.dtPeriodStart.TabIndex = 9;
            this.dtPeriodStart.Value = new System.DateTime(2009, 1, 1, 9, 9, 0, 0);
            this.dtPeriodStart.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dtPeriodStart_KeyUp);
            // 
            // labelRateQuantity
            // 
            this.labelRateQuantity.AutoSize = true;
            this.labelRateQuantity.Location = new System.Drawing.Point(9, 45);
            this.labelRateQuantity.Name = "labelRateQuantity";
            this.labelRateQuantity.Size = new System.Drawing.Size(40, 13);
            this.labelRateQuantity.TabIndex = 15;
            this.labelRateQuantity.Text = "Тариф";
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(262, 97);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(35, 13);
            this.label.TabIndex = 21;
            this.label.Text = "Поставщик";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(173, 22);
            this.labelTitle.TabIndex = 17;
            this.labelTitle.Text = "Редактор тарифов";
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(731, 6);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(75, 23);
            this.btHide.TabIndex = 34;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // RateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.listViewRate);
            this.Controls.Add(this.groupBoxFilterDate);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBoxEdit);
            this.Name = "RateView";
            this.Size = new System.Drawing.Size(811, 507);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxFilterDate.ResumeLayout(false);
            this.groupBoxFilterDate.PerformLayout();
            this.panelFilterDate.ResumeLayout(false);
            this.panelFilterDate.PerformLayout();
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRateQuantityJuridical)).EndInit();
            this.gbDocumentDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numRateQuantity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBoxEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ListView listViewRate;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numRateQuantity;
        private System.Windows.Forms.DateTimePicker dtPeriodEnd;
        private System.Windows.Forms.DateTimePicker dtPeriodStart;
        private System.Windows.Forms.Label labelRateQuantity;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel;
        private System.Windows.Forms.Label labelPeriodEnd;
        private System.Windows.Forms.ColumnHeader chRate;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label label3;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanelEdit;
        private System.Windows.Forms.Label labelPeriodStart;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBoxFilterDate;
        private System.Windows.Forms.Panel panelFilterDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBoxDateFilter;
        private System.Windows.Forms.CheckBox chkWithVAT;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private Solvotia.Prometheus.Infrastructure.Components.TextSearchCombobox.TextSearchCombobox cbFilterService;
        private System.Windows.Forms.Label labelAddressPanel;
        private System.Windows.Forms.Label labelFilterService;
        private System.Windows.Forms.DateTimePicker dtFilterEnd;
        private System.Windows.Forms.DateTimePicker dtFilterStart;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.GroupBox gbDocumentDetails;
        private System.Windows.Forms.ComboBox cbDocument;
        private System.Windows.Forms.ListView lvDocumentDetails;
        private System.Windows.Forms.ColumnHeader chDocumentNumber;
        private System.Windows.Forms.ColumnHeader chDocumentDate;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chPeriodStartDate;
        private System.Windows.Forms.ColumnHeader chPeriodEndDate;
        private System.Windows.Forms.ColumnHeader chEditable;
        private System.Windows.Forms.ColumnHeader chVersion;
        private System.Windows.Forms.Label lbNote;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.ColumnHeader Note;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numRateQuantityJuridical;
        private System.Windows.Forms.Label labelRateQuantityJuridical;
        private System.Windows.Forms.ColumnHeader chRateJuridical;
        private System.Windows.Forms.Button btHide;
    }
}
