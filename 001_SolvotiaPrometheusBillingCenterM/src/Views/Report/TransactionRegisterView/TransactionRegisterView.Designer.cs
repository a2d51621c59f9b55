namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.TransactionRegisterView
{
    partial class TransactionRegisterView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransactionRegisterView));
            this.btGet = new System.Windows.Forms.Button();
            this.gbFilter = new System.Windows.Forms.GroupBox();
            this.btRetieveHelp = new System.Windows.Forms.Button();
            this.btRetieve = new System.Windows.Forms.Button();
            this.lbService = new System.Windows.Forms.Label();
            this.cbServiceFilter = new System.Windows.Forms.ComboBox();
            this.pnFilterDetails = new System.Windows.Forms.Panel();
            this.btnGroupType = new System.Windows.Forms.Button();
            this.labelGroupType = new System.Windows.Forms.Label();
            this.cbGroupType = new System.Windows.Forms.ComboBox();
            this.btAddMonth = new System.Windows.Forms.Button();
            this.chbTrTypesAll = new System.Windows.Forms.CheckBox();
            this.dtpMonth = new System.Windows.Forms.DateTimePicker();
            this.btRemMonth = new System.Windows.Forms.Button();
            this.chbMonth = new System.Windows.Forms.CheckBox();
            this.btHide = new System.Windows.Forms.Button();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.labelTitle = new System.Windows.Forms.Label();
            this.pnFilter = new System.Windows.Forms.Panel();
            this.tmGet = new System.Windows.Forms.Timer(this.components);
            this.pnTable = new System.Windows.Forms.Panel();
            this.dlvData = new BrightIdeasSoftware.ObjectListView();
            this.cTransactionRegisterId = new BrightIdeasSoftware.OLVColumn();
            this.cTransactionDate = new BrightIdeasSoftware.OLVColumn();
            this.cTypeName = new BrightIdeasSoftware.OLVColumn();
            this.cScopeName = new BrightIdeasSoftware.OLVColumn();
            this.cServiceName = new BrightIdeasSoftware.OLVColumn();
            this.cTransactionRegisterNumber = new BrightIdeasSoftware.OLVColumn();
            this.cAmount = new BrightIdeasSoftware.OLVColumn();
            this.cTransactionGroupAmount = new BrightIdeasSoftware.OLVColumn();
            this.cPeriodStartDate = new BrightIdeasSoftware.OLVColumn();
            this.cPeriodEndDate = new BrightIdeasSoftware.OLVColumn();
            this.cServiceQuantity = new BrightIdeasSoftware.OLVColumn();
            this.cQuotaQuantity = new BrightIdeasSoftware.OLVColumn();
            this.cRateQuantity = new BrightIdeasSoftware.OLVColumn();
            this.cSquarePeoplesCount = new BrightIdeasSoftware.OLVColumn();
            this.cQuotaName = new BrightIdeasSoftware.OLVColumn();
            this.cPaymentWayName = new BrightIdeasSoftware.OLVColumn();
            this.cTransactionRegisterDate = new BrightIdeasSoftware.OLVColumn();
            this.cTransactionRegisterNote = new BrightIdeasSoftware.OLVColumn();
            this.cTransactionId = new BrightIdeasSoftware.OLVColumn();
            this.cTransactionDateFact = new BrightIdeasSoftware.OLVColumn();
            this.bailiffs_department = new BrightIdeasSoftware.OLVColumn();
            this.partial_payment = new BrightIdeasSoftware.OLVColumn();
            this.claimant = new BrightIdeasSoftware.OLVColumn();
            this.type_exec_doc = new BrightIdeasSoftware.OLVColumn();
            this.debtor_birth_day = new BrightIdeasSoftware.OLVColumn();
            this.debtor = new BrightIdeasSoftware.OLVColumn();
            this.debt_amount = new BrightIdeasSoftware.OLVColumn();
            this.number_exec_doc = new BrightIdeasSoftware.OLVColumn();
            this.number_court = new BrightIdeasSoftware.OLVColumn();
            this.date_exec_production = new BrightIdeasSoftware.OLVColumn();
            this.number_exec_production = new BrightIdeasSoftware.OLVColumn();
            this.gbFilter.SuspendLayout();
            this.pnFilterDetails.SuspendLayout();
            this.pnFilter.SuspendLayout();
            this.pnTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvData)).BeginInit();
            this.SuspendLayout();
            // 
            // btGet
            // 
            this.btGet.Enabled = false;
            this.btGet.Location = new System.Drawing.Point(402, 97);
            this.btGet.Name = "btGet";
            this.btGet.Size = new System.Drawing.Size(69, 23);
            this.btGet.TabIndex = 3;
            this.btGet.Text = "Обно&вить";
            this.btGet.UseVisualStyleBackColor = true;
            this.btGet.Click += new System.EventHandler(this.buttonGet_Click);
            // 
            // gbFilter
            // 
            this.gbFilter.Controls.Add(this.btRetieveHelp);
            this.gbFilter.Controls.Add(this.btRetieve);
            this.gbFilter.Controls.Add(this.lbService);
            this.gbFilter.Controls.Add(this.cbServiceFilter);
            this.gbFilter.Controls.Add(this.btGet);
            this.gbFilter.Controls.Add(this.pnFilterDetails);
            this.gbFilter.Controls.Add(this.btHide);
            this.gbFilter.Controls.Add(this.accountPicker1);
            this.gbFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFilter.Location = new System.Drawing.Point(0, 0);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.Size = new System.Drawing.Size(956, 125);
            this.gbFilter.TabIndex = 22;
            this.gbFilter.TabStop = false;
            this.gbFilter.Text = "Фильтр";
            // 
            // btRetieveHelp
            // 
            this.btRetieveHelp.Enabled = false;
            this.btRetieveHelp.Location = new System.Drawing.Point(586, 97);
            this.btRetieveHelp.Name = "btRetieveHelp";
            this.btRetieveHelp.Size = new System.Drawing.Size(23, 23);
            this.btRetieveHelp.TabIndex = 24;
            this.btRetieveHelp.Text = "?";
            this.btRetieveHelp.UseVisualStyleBackColor = true;
            this.btRetieveHelp.Click += new System.EventHandler(this.btRetieveHelp_Click);
            // 
            // btRetieve
            // 
            this.btRetieve.Enabled = false;
            this.btRetieve.Location = new System.Drawing.Point(475, 97);
            this.btRetieve.Name = "btRetieve";
            this.btRetieve.Size = new System.Drawing.Size(107, 23);
            this.btRetieve.TabIndex = 4;
            this.btRetieve.Text = "Во&зврат оплаты";
            this.btRetieve.UseVisualStyleBackColor = true;
            this.btRetieve.Click += new System.EventHandler(this.btRetieve_Click);
            // 
            // lbService
            // 
            this.lbService.AutoSize = true;
            this.lbService.Location = new System.Drawing.Point(7, 102);
            this.lbService.Name = "lbService";
            this.lbService.Size = new System.Drawing.Size(46, 13);
            this.lbService.TabIndex = 23;
            this.lbService.Text = "Усл&уга:";
            // 
            // cbServiceFilter
            // 
            this.cbServiceFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServiceFilter.FormattingEnabled = true;
            this.cbServiceFilter.Location = new System.Drawing.Point(57, 98);
            this.cbServiceFilter.Name = "cbServiceFilter";
            this.cbServiceFilter.Size = new System.Drawing.Size(341, 21);
            this.cbServiceFilter.TabIndex = 2;
            this.cbServiceFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxService_SelectedIndexChanged);
            // 
            // pnFilterDetails
            // 
            this.pnFilterDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnFilterDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.pnFilterDetails.Controls.Add(this.btnGroupType);
            this.pnFilterDetails.Controls.Add(this.labelGroupType);
            this.pnFilterDetails.Controls.Add(this.cbGroupType);
            this.pnFilterDetails.Controls.Add(this.btAddMonth);
            this.pnFilterDetails.Controls.Add(this.chbTrTypesAll);
            this.pnFilterDetails.Controls.Add(this.dtpMonth);
            this.pnFilterDetails.Controls.Add(this.btRemMonth);
            this.pnFilterDetails.Controls.Add(this.chbMonth);
            this.pnFilterDetails.Location = new System.Drawing.Point(6, 41);
            this.pnFilterDetails.Name = "pnFilterDetails";
            this.pnFilterDetails.Size = new System.Drawing.Size(944, 52);
            this.pnFilterDetails.TabIndex = 1;
            // 
            // btnGroupType
            // 
            this.btnGroupType.Location = new System.Drawing.Point(582, 2);
            this.btnGroupType.Name = "btnGroupType";
            this.btnGroupType.Size = new System.Drawing.Size(21, 21);
            this.btnGroupType.TabIndex = 73;
            this.btnGroupType.Text = "?";
            this.btnGroupType.UseVisualStyleBackColor = true;
            this.btnGroupType.Click += new System.EventHandler(this.btnGroupType_Click);
            // 
            // labelGroupType
            // 
            this.labelGroupType.AutoSize = true;
            this.labelGroupType.Location = new System.Drawing.Point(250, 6);
            this.labelGroupType.Name = "labelGroupType";
            this.labelGroupType.Size = new System.Drawing.Size(72, 13);
            this.labelGroupType.TabIndex = 72;
            this.labelGroupType.Text = "Группировка";
            // 
            // cbGroupType
            // 
            this.cbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupType.FormattingEnabled = true;
            this.cbGroupType.Location = new System.Drawing.Point(331, 3);
            this.cbGroupType.Name = "cbGroupType";
            this.cbGroupType.Size = new System.Drawing.Size(245, 21);
            this.cbGroupType.TabIndex = 71;
            this.cbGroupType.SelectedIndexChanged += new System.EventHandler(this.cbGroupType_SelectedIndexChanged);
            // 
            // btAddMonth
            // 
            this.btAddMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAddMonth.FlatAppearance.BorderSize = 0;
            this.btAddMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAddMonth.Image = ((System.Drawing.Image)(resources.GetObject("btAddMonth.Image")));
            this.btAddMonth.Location = new System.Drawing.Point(214, 2);
            this.btAddMonth.Name = "btAddMonth";
            this.btAddMonth.Size = new System.Drawing.Size(23, 23);
            this.btAddMonth.TabIndex = 10;
            this.btAddMonth.UseVisualStyleBackColor = true;
            this.btAddMonth.Click += new System.EventHandler(this.btAddMonth_Click);
            // 
            // chbTrTypesAll
            // 
            this.chbTrTypesAll.AutoSize = true;
            this.chbTrTypesAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chbTrTypesAll.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.chbTrTypesAll.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.chbTrTypesAll.Location = new System.Drawing.Point(4, 31);
            this.chbTrTypesAll.Name = "chbTrTypesAll";
            this.chbTrTypesAll.Size = new System.Drawing.Size(45, 17);
            this.chbTrTypesAll.TabIndex = 12;
            this.chbTrTypesAll.Text = "Ви&д";
            this.chbTrTypesAll.UseVisualStyleBackColor = false;
            this.chbTrTypesAll.CheckedChanged += new System.EventHandler(this.chbTrTypesAll_CheckedChanged);
            // 
            // dtpMonth
            // 
            this.dtpMonth.CustomFormat = "MMMM yyyy";
            this.dtpMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonth.Location = new System.Drawing.Point(88, 3);
            this.dtpMonth.Name = "dtpMonth";
            this.dtpMonth.ShowUpDown = true;
            this.dtpMonth.Size = new System.Drawing.Size(124, 20);
            this.dtpMonth.TabIndex = 4;
            this.dtpMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            this.dtpMonth.ValueChanged += new System.EventHandler(this.dateTimePickerMonth_ValueChanged);
            // 
            // btRemMonth
            // 
            this.btRemMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRemMonth.FlatAppearance.BorderSize = 0;
            this.btRemMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btRemMonth.Image = ((System.Drawing.Image)(resources.GetObject("btRemMonth.Image")));
            this.btRemMonth.Location = new System.Drawing.Point(63, 2);
            this.btRemMonth.Name = "btRemMonth";
            this.btRemMonth.Size = new System.Drawing.Size(23, 23);
            this.btRemMonth.TabIndex = 11;
            this.btRemMonth.UseVisualStyleBackColor = true;
            this.btRemMonth.Click += new System.EventHandler(this.btRemMonth_Click);
            // 
            // chbMonth
            // 
            this.chbMonth.AutoSize = true;
            this.chbMonth.Checked = true;
            this.chbMonth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chbMonth.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.chbMonth.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.chbMonth.Location = new System.Drawing.Point(4, 6);
            this.chbMonth.Name = "chbMonth";
            this.chbMonth.Size = new System.Drawing.Size(59, 17);
            this.chbMonth.TabIndex = 8;
            this.chbMonth.Text = "Мес&яц";
            this.chbMonth.UseVisualStyleBackColor = false;
            this.chbMonth.CheckedChanged += new System.EventHandler(this.chbMonth_CheckedChanged);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(881, 97);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(69, 23);
            this.btHide.TabIndex = 5;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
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
            this.accountPicker1.IsImportedNumberVisible = true;
            this.accountPicker1.Location = new System.Drawing.Point(6, 17);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(944, 26);
            this.accountPicker1.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(185, 22);
            this.labelTitle.TabIndex = 22;
            this.labelTitle.Text = "Журнал документов";
            // 
            // pnFilter
            // 
            this.pnFilter.Controls.Add(this.gbFilter);
            this.pnFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnFilter.Location = new System.Drawing.Point(0, 22);
            this.pnFilter.Name = "pnFilter";
            this.pnFilter.Size = new System.Drawing.Size(956, 125);
            this.pnFilter.TabIndex = 23;
            // 
            // tmGet
            // 
            this.tmGet.Interval = 300;
            this.tmGet.Tick += new System.EventHandler(this.tmGet_Tick);
            // 
            // pnTable
            // 
            this.pnTable.Controls.Add(this.dlvData);
            this.pnTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnTable.Location = new System.Drawing.Point(0, 147);
            this.pnTable.Name = "pnTable";
            this.pnTable.Size = new System.Drawing.Size(956, 445);
            this.pnTable.TabIndex = 25;
            // 
            // dlvData
            // 
            this.dlvData.AllColumns.Add(this.cTransactionRegisterId);
            this.dlvData.AllColumns.Add(this.cTransactionDate);
            this.dlvData.AllColumns.Add(this.cTypeName);
            this.dlvData.AllColumns.Add(this.cScopeName);
            this.dlvData.AllColumns.Add(this.cServiceName);
            this.dlvData.AllColumns.Add(this.cTransactionRegisterNumber);
            this.dlvData.AllColumns.Add(this.cAmount);
            this.dlvData.AllColumns.Add(this.cTransactionGroupAmount);
            this.dlvData.AllColumns.Add(this.cPeriodStartDate);
            this.dlvData.AllColumns.Add(this.cPeriodEndDate);
            this.dlvData.AllColumns.Add(this.cServiceQuantity);
            this.dlvData.AllColumns.Add(this.cQuotaQuantity);
            this.dlvData.AllColumns.Add(this.cRateQuantity);
            this.dlvData.AllColumns.Add(this.cSquarePeoplesCount);
            this.dlvData.AllColumns.Add(this.cQuotaName);
            this.dlvData.AllColumns.Add(this.cPaymentWayName);
            this.dlvData.AllColumns.Add(this.cTransactionRegisterDate);
            this.dlvData.AllColumns.Add(this.cTransactionRegisterNote);
            this.dlvData.AllColumns.Add(this.cTransactionId);
            this.dlvData.AllColumns.Add(this.cTransactionDateFact);
            this.dlvData.AlternateRowBackColor = System.Drawing.Color.White;
            this.dlvData.AutoArrange = false;
            this.dlvData.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvData.CellEditUseWholeCell = false;
            this.dlvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cTransactionRegisterId,
            this.cTransactionDate,
            this.cTypeName,
            this.cScopeName,
            this.cServiceName,
            this.cTransactionRegisterNumber,
            this.cAmount,
            this.cTransactionGroupAmount,
            this.cPeriodStartDate,
            this.cPeriodEndDate,
            this.cServiceQuantity,
            this.cQuotaQuantity,
            this.cRateQuantity,
            this.cSquarePeoplesCount,
            this.cQuotaName,
            this.cPaymentWayName,
            this.cTransactionRegisterDate,
            this.cTransactionRegisterNote,
            this.cTransactionDateFact});
            this.dlvData.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvData.EmptyListMsg = "";
            this.dlvData.FullRowSelect = true;
            this.dlvData.GridLines = true;
            this.dlvData.HeaderWordWrap = true;
            this.dlvData.HideSelection = false;
            this.dlvData.IsSearchOnSortColumn = false;
            this.dlvData.Location = new System.Drawing.Point(0, 0);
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
            this.dlvData.Size = new System.Drawing.Size(956, 445);
            this.dlvData.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.dlvData.SpaceBetweenGroups = 3;
            this.dlvData.TabIndex = 6;
            this.dlvData.TintSortColumn = true;
            this.dlvData.UseCellFormatEvents = true;
            this.dlvData.UseCompatibleStateImageBehavior = false;
            this.dlvData.UseHotItem = true;
            this.dlvData.View = System.Windows.Forms.View.Details;
            this.dlvData.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.dlvData_FormatCell);
            this.dlvData.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvData_FormatRow);
            this.dlvData.SelectedIndexChanged += new System.EventHandler(this.dlvData_SelectedIndexChanged);
            // 
            // cTransactionRegisterId
            // 
            this.cTransactionRegisterId.AspectName = "TransactionRegister.Id";
            this.cTransactionRegisterId.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cTransactionRegisterId.IsEditable = false;
            this.cTransactionRegisterId.IsVisible = false;
            this.cTransactionRegisterId.Text = "Регистр №";
            this.cTransactionRegisterId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cTransactionRegisterId.UseFiltering = false;
            this.cTransactionRegisterId.Width = 0;
            // 
            // cTransactionDate
            // 
            this.cTransactionDate.AspectName = "TransactionDate";
            this.cTransactionDate.AspectToStringFormat = "{0:d}";
            this.cTransactionDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cTransactionDate.IsEditable = false;
            this.cTransactionDate.Searchable = false;
            this.cTransactionDate.Text = "Дата";
            this.cTransactionDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cTransactionDate.UseFiltering = false;
            this.cTransactionDate.Width = 76;
            // 
            // cTypeName
            // 
            this.cTypeName.AspectName = "TransactionType.name";
            this.cTypeName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cTypeName.IsEditable = false;
            this.cTypeName.Searchable = false;
            this.cTypeName.Text = "Вид";
            this.cTypeName.UseFiltering = false;
            this.cTypeName.Width = 83;
            // 
            // cScopeName
            // 
            this.cScopeName.AspectName = "Scope.Name";
            this.cScopeName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cScopeName.IsEditable = false;
            this.cScopeName.Searchable = false;
            this.cScopeName.Text = "Область";
            this.cScopeName.UseFiltering = false;
            this.cScopeName.Width = 76;
            // 
            // cServiceName
            // 
            this.cServiceName.AspectName = "Service.Name";
            this.cServiceName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cServiceName.IsEditable = false;
            this.cServiceName.Searchable = false;
            this.cServiceName.Text = "Услуга";
            this.cServiceName.UseFiltering = false;
            this.cServiceName.Width = 190;
            // 
            // cTransactionRegisterNumber
            // 
            this.cTransactionRegisterNumber.AspectName = "TransactionRegisterNumber";
            this.cTransactionRegisterNumber.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cTransactionRegisterNumber.IsEditable = false;
            this.cTransactionRegisterNumber.Searchable = false;
            this.cTransactionRegisterNumber.Text = "Номер реестра";
            this.cTransactionRegisterNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cTransactionRegisterNumber.UseFiltering = false;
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
            this.cAmount.Width = 76;
            // 
            // cTransactionGroupAmount
            // 
            this.cTransactionGroupAmount.AspectName = "TransactionGroupAmount";
            this.cTransactionGroupAmount.AspectToStringFormat = "{0:,0.00}";
            this.cTransactionGroupAmount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cTransactionGroupAmount.IsEditable = false;
            this.cTransactionGroupAmount.Searchable = false;
            this.cTransactionGroupAmount.Text = "Группа, сумма";
            this.cTransactionGroupAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cTransactionGroupAmount.UseFiltering = false;
            this.cTransactionGroupAmount.Width = 76;
            // 
            // cPeriodStartDate
            // 
            this.cPeriodStartDate.AspectName = "PeriodStartDate";
            this.cPeriodStartDate.AspectToStringFormat = "{0:d}";
            this.cPeriodStartDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cPeriodStartDate.IsEditable = false;
            this.cPeriodStartDate.Searchable = false;
            this.cPeriodStartDate.Text = "За период с";
            this.cPeriodStartDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cPeriodStartDate.UseFiltering = false;
            this.cPeriodStartDate.Width = 76;
            // 
            // cPeriodEndDate
            // 
            this.cPeriodEndDate.AspectName = "PeriodEndDate";
            this.cPeriodEndDate.AspectToStringFormat = "{0:d}";
            this.cPeriodEndDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cPeriodEndDate.IsEditable = false;
            this.cPeriodEndDate.Searchable = false;
            this.cPeriodEndDate.Text = "по";
            this.cPeriodEndDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cPeriodEndDate.UseFiltering = false;
            this.cPeriodEndDate.Width = 76;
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
            this.cServiceQuantity.Width = 76;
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
            this.cQuotaQuantity.Width = 76;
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
            this.cRateQuantity.Width = 76;
            // 
            // cSquarePeoplesCount
            // 
            this.cSquarePeoplesCount.AspectName = "SquarePeoplesCount";
            this.cSquarePeoplesCount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cSquarePeoplesCount.IsEditable = false;
            this.cSquarePeoplesCount.Searchable = false;
            this.cSquarePeoplesCount.Text = "Площадь/жильцов/животных";
            this.cSquarePeoplesCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cSquarePeoplesCount.UseFiltering = false;
            // 
            // cQuotaName
            // 
            this.cQuotaName.AspectName = "QuotaName";
            this.cQuotaName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cQuotaName.IsEditable = false;
            this.cQuotaName.Searchable = false;
            this.cQuotaName.Text = "Тип норматива";
            this.cQuotaName.UseFiltering = false;
            this.cQuotaName.Width = 190;
            // 
            // cPaymentWayName
            // 
            this.cPaymentWayName.AspectName = "PaymentWayName";
            this.cPaymentWayName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cPaymentWayName.IsEditable = false;
            this.cPaymentWayName.Searchable = false;
            this.cPaymentWayName.Text = "Способ оплаты";
            this.cPaymentWayName.UseFiltering = false;
            this.cPaymentWayName.Width = 138;
            // 
            // cTransactionRegisterDate
            // 
            this.cTransactionRegisterDate.AspectName = "TransactionRegister.Date";
            this.cTransactionRegisterDate.AspectToStringFormat = "{0:d}";
            this.cTransactionRegisterDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cTransactionRegisterDate.IsEditable = false;
            this.cTransactionRegisterDate.Searchable = false;
            this.cTransactionRegisterDate.Text = "Дата реестра";
            this.cTransactionRegisterDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cTransactionRegisterDate.UseFiltering = false;
            this.cTransactionRegisterDate.Width = 76;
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
            // cTransactionId
            // 
            this.cTransactionId.AspectName = "Id";
            this.cTransactionId.DisplayIndex = 18;
            this.cTransactionId.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cTransactionId.IsEditable = false;
            this.cTransactionId.IsVisible = false;
            this.cTransactionId.Searchable = false;
            this.cTransactionId.Sortable = false;
            this.cTransactionId.Text = "ID транзакции";
            this.cTransactionId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cTransactionId.UseFiltering = false;
            this.cTransactionId.Width = 67;
            this.cTransactionId.WordWrap = true;
            // 
            // cTransactionDateFact
            // 
            this.cTransactionDateFact.AspectName = "TransactionDateFact";
            this.cTransactionDateFact.Text = "Факт.дата оплаты";
            // 
            // bailiffs_department
            // 
            this.bailiffs_department.AspectName = "bailiffs_department";
            this.bailiffs_department.DisplayIndex = 10;
            this.bailiffs_department.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bailiffs_department.Text = "ОСП";
            this.bailiffs_department.Width = 230;
            // 
            // partial_payment
            // 
            this.partial_payment.AspectName = "partial_payment";
            this.partial_payment.DisplayIndex = 9;
            this.partial_payment.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.partial_payment.Text = "Сумма частичной оплаты";
            this.partial_payment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.partial_payment.Width = 90;
            // 
            // claimant
            // 
            this.claimant.AspectName = "claimant";
            this.claimant.DisplayIndex = 8;
            this.claimant.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.claimant.Text = "Взыскатель";
            this.claimant.Width = 300;
            // 
            // type_exec_doc
            // 
            this.type_exec_doc.AspectName = "type_exec_doc";
            this.type_exec_doc.DisplayIndex = 7;
            this.type_exec_doc.Text = "Тип ИД";
            this.type_exec_doc.Width = 125;
            // 
            // debtor_birth_day
            // 
            this.debtor_birth_day.AspectName = "debtor_birth_day";
            this.debtor_birth_day.AspectToStringFormat = "{0:d}";
            this.debtor_birth_day.DisplayIndex = 6;
            this.debtor_birth_day.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.debtor_birth_day.Text = "Дата рождения";
            this.debtor_birth_day.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.debtor_birth_day.Width = 85;
            // 
            // debtor
            // 
            this.debtor.AspectName = "debtor";
            this.debtor.DisplayIndex = 5;
            this.debtor.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.debtor.Text = "Должник";
            this.debtor.Width = 250;
            // 
            // debt_amount
            // 
            this.debt_amount.AspectName = "debt_amount";
            this.debt_amount.DisplayIndex = 4;
            this.debt_amount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.debt_amount.Text = "Долг";
            this.debt_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.debt_amount.Width = 90;
            // 
            // number_exec_doc
            // 
            this.number_exec_doc.AspectName = "number_exec_doc";
            this.number_exec_doc.DisplayIndex = 3;
            this.number_exec_doc.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.number_exec_doc.Text = "Номер ИД";
            this.number_exec_doc.Width = 100;
            // 
            // number_court
            // 
            this.number_court.AspectName = "number_court";
            this.number_court.DisplayIndex = 2;
            this.number_court.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.number_court.Text = "Номер дела";
            this.number_court.Width = 90;
            // 
            // date_exec_production
            // 
            this.date_exec_production.AspectName = "date_exec_production";
            this.date_exec_production.AspectToStringFormat = "{0:d}";
            this.date_exec_production.DisplayIndex = 1;
            this.date_exec_production.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.date_exec_production.Text = "Дата возбуждения";
            this.date_exec_production.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.date_exec_production.Width = 85;
            this.date_exec_production.WordWrap = true;
            // 
            // number_exec_production
            // 
            this.number_exec_production.AspectName = "number_exec_production";
            this.number_exec_production.DisplayIndex = 0;
            this.number_exec_production.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.number_exec_production.Text = "Номер ИП";
            this.number_exec_production.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.number_exec_production.Width = 100;
            // 
            // TransactionRegisterView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnTable);
            this.Controls.Add(this.pnFilter);
            this.Controls.Add(this.labelTitle);
            this.Name = "TransactionRegisterView";
            this.Size = new System.Drawing.Size(956, 592);
            this.gbFilter.ResumeLayout(false);
            this.gbFilter.PerformLayout();
            this.pnFilterDetails.ResumeLayout(false);
            this.pnFilterDetails.PerformLayout();
            this.pnFilter.ResumeLayout(false);
            this.pnTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btGet;
        private System.Windows.Forms.GroupBox gbFilter;
        private System.Windows.Forms.ComboBox cbServiceFilter;
        private System.Windows.Forms.DateTimePicker dtpMonth;
        private System.Windows.Forms.CheckBox chbMonth;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Panel pnFilter;
        private System.Windows.Forms.Button btRemMonth;
        private System.Windows.Forms.Button btAddMonth;
        private System.Windows.Forms.Timer tmGet;
        private System.Windows.Forms.CheckBox chbTrTypesAll;
        private System.Windows.Forms.Panel pnFilterDetails;
        private System.Windows.Forms.Label lbService;
        private System.Windows.Forms.Button btRetieve;
        private System.Windows.Forms.Panel pnTable;
        private BrightIdeasSoftware.ObjectListView dlvData;
        private BrightIdeasSoftware.OLVColumn bailiffs_department;
        private BrightIdeasSoftware.OLVColumn partial_payment;
        private BrightIdeasSoftware.OLVColumn claimant;
        private BrightIdeasSoftware.OLVColumn type_exec_doc;
        private BrightIdeasSoftware.OLVColumn debtor_birth_day;
        private BrightIdeasSoftware.OLVColumn debtor;
        private BrightIdeasSoftware.OLVColumn debt_amount;
        private BrightIdeasSoftware.OLVColumn number_exec_doc;
        private BrightIdeasSoftware.OLVColumn number_court;
        private BrightIdeasSoftware.OLVColumn date_exec_production;
        private BrightIdeasSoftware.OLVColumn number_exec_production;
        private BrightIdeasSoftware.OLVColumn cTransactionRegisterId;
        private BrightIdeasSoftware.OLVColumn cTransactionId;
        private BrightIdeasSoftware.OLVColumn cTransactionDate;
        private BrightIdeasSoftware.OLVColumn cTypeName;
        private BrightIdeasSoftware.OLVColumn cScopeName;
        private BrightIdeasSoftware.OLVColumn cServiceName;
        private BrightIdeasSoftware.OLVColumn cPaymentWayName;
        private BrightIdeasSoftware.OLVColumn cAmount;
        private BrightIdeasSoftware.OLVColumn cTransactionGroupAmount;
        private BrightIdeasSoftware.OLVColumn cTransactionRegisterNumber;
        private BrightIdeasSoftware.OLVColumn cTransactionRegisterDate;
        private BrightIdeasSoftware.OLVColumn cTransactionRegisterNote;
        private BrightIdeasSoftware.OLVColumn cPeriodStartDate;
        private BrightIdeasSoftware.OLVColumn cPeriodEndDate;
        private BrightIdeasSoftware.OLVColumn cQuotaName;
        private BrightIdeasSoftware.OLVColumn cSquarePeoplesCount;
        private BrightIdeasSoftware.OLVColumn cQuotaQuantity;
        private BrightIdeasSoftware.OLVColumn cServiceQuantity;
        private BrightIdeasSoftware.OLVColumn cRateQuantity;
        private System.Windows.Forms.Button btRetieveHelp;
        private System.Windows.Forms.Label labelGroupType;
        private System.Windows.Forms.ComboBox cbGroupType;
        private System.Windows.Forms.Button btnGroupType;
        private BrightIdeasSoftware.OLVColumn cTransactionDateFact;
    }
}
