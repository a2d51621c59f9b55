namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.CounterRegistrationImportView
{
    partial class CounterRegistrationImportView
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFinedDate = new System.Windows.Forms.Label();
            this.dtpFoundDate = new System.Windows.Forms.DateTimePicker();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.btnCounterRegistrationLoadFromFile = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tbFileNamePathImport = new System.Windows.Forms.TextBox();
            this.tcCounterRegistration = new System.Windows.Forms.TabControl();
            this.tpCounterRegistrationLoad = new System.Windows.Forms.TabPage();
            this.gbImportData = new System.Windows.Forms.GroupBox();
            this.tbImportCounterId = new System.Windows.Forms.TextBox();
            this.lblImportCounterId = new System.Windows.Forms.Label();
            this.tbImportFullNumber = new System.Windows.Forms.TextBox();
            this.tbImportCounterNumber = new System.Windows.Forms.TextBox();
            this.tbImportCounterName = new System.Windows.Forms.TextBox();
            this.lblImportCounterName = new System.Windows.Forms.Label();
            this.lblImportRate = new System.Windows.Forms.Label();
            this.lblImportCounterNumber = new System.Windows.Forms.Label();
            this.tbImportRate = new System.Windows.Forms.TextBox();
            this.lblImportFullnumber = new System.Windows.Forms.Label();
            this.lblImportAddress = new System.Windows.Forms.Label();
            this.tbImportAddress = new System.Windows.Forms.TextBox();
            this.btnDeleteImportedCounterRegistration = new System.Windows.Forms.Button();
            this.lblImportedCount = new System.Windows.Forms.Label();
            this.gbLegend = new System.Windows.Forms.GroupBox();
            this.lblLessQuantityLinked = new System.Windows.Forms.Label();
            this.lblNotLinked = new System.Windows.Forms.Label();
            this.lblLinkedRightQuantityColor = new System.Windows.Forms.Label();
            this.gbCounterLink = new System.Windows.Forms.GroupBox();
            this.lblLinkedCounterColorHelp = new System.Windows.Forms.Label();
            this.lblCounterToLinkList = new System.Windows.Forms.Label();
            this.lvCounterToLink = new System.Windows.Forms.ListView();
            this.chCounterName = new System.Windows.Forms.ColumnHeader();
            this.chCounterNumber = new System.Windows.Forms.ColumnHeader();
            this.chServiceName = new System.Windows.Forms.ColumnHeader();
            this.chCounterPeriodStartDate = new System.Windows.Forms.ColumnHeader();
            this.chCounterPeriodEndDate = new System.Windows.Forms.ColumnHeader();
            this.chLastRegistration = new System.Windows.Forms.ColumnHeader();
            this.accountPicker = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.btnCounterRegistrationImport = new System.Windows.Forms.Button();
            this.lvImportCounterRegistration = new System.Windows.Forms.ListView();
            this.btnCounterRegsitration2CounterNext = new System.Windows.Forms.Button();
            this.lblRelationCount = new System.Windows.Forms.Label();
            this.btnCounterRegsitration2CounterUnLink = new System.Windows.Forms.Button();
            this.btnCounterRegsitration2CounterLink = new System.Windows.Forms.Button();
            this.tpCounterRegistrationImportFiles = new System.Windows.Forms.TabPage();
            this.rbCurrentYear = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.btnCounterRegistrationExportFromBdToFile = new System.Windows.Forms.Button();
            this.btnCounterRegistrationFileLoadFromDb = new System.Windows.Forms.Button();
            this.btnFileNamesUpdate = new System.Windows.Forms.Button();
            this.lvFileNames = new System.Windows.Forms.ListView();
            this.columnHeaderFileName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMonth = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCountRow = new System.Windows.Forms.ColumnHeader();
            this.chCountImported = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTransactionDate = new System.Windows.Forms.ColumnHeader();
            this.chCountColumn = new System.Windows.Forms.ColumnHeader();
            this.btnCounterRegistrationFileDelete = new System.Windows.Forms.Button();
            this.tpCounterRegistrationFromSite = new System.Windows.Forms.TabPage();
            this.labelCounterRegistrationFromSite = new System.Windows.Forms.Label();
            this.olCounterRegistrationFromSite = new BrightIdeasSoftware.ObjectListView();
            this.olvAccountFullNumber = new BrightIdeasSoftware.OLVColumn();
            this.olvCounterId = new BrightIdeasSoftware.OLVColumn();
            this.olvDate = new BrightIdeasSoftware.OLVColumn();
            this.olvValue = new BrightIdeasSoftware.OLVColumn();
            this.olvResult = new BrightIdeasSoftware.OLVColumn();
            this.btnOpenUserManual = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.btnCounterRegistrationLoadMethodHelp = new System.Windows.Forms.Button();
            this.btnCounterRegistrationLoadFromSite = new System.Windows.Forms.Button();
            this.tbCounterRegistrationFromSite = new System.Windows.Forms.TextBox();
            this.tcCounterRegistration.SuspendLayout();
            this.tpCounterRegistrationLoad.SuspendLayout();
            this.gbImportData.SuspendLayout();
            this.gbLegend.SuspendLayout();
            this.gbCounterLink.SuspendLayout();
            this.tpCounterRegistrationImportFiles.SuspendLayout();
            this.tpCounterRegistrationFromSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olCounterRegistrationFromSite)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFinedDate
            // 
            this.lblFinedDate.AutoSize = true;
            this.lblFinedDate.Location = new System.Drawing.Point(214, 59);
            this.lblFinedDate.Name = "lblFinedDate";
            this.lblFinedDate.Size = new System.Drawing.Size(92, 13);
            this.lblFinedDate.TabIndex = 64;
            this.lblFinedDate.Text = "Найденная дата:";
            // 
            // dtpFoundDate
            // 
            this.dtpFoundDate.CustomFormat = "MMMM yyyy";
            this.dtpFoundDate.Enabled = false;
            this.dtpFoundDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFoundDate.Location = new System.Drawing.Point(323, 56);
            this.dtpFoundDate.Name = "dtpFoundDate";
            this.dtpFoundDate.ShowUpDown = true;
            this.dtpFoundDate.Size = new System.Drawing.Size(121, 20);
            this.dtpFoundDate.TabIndex = 63;
            this.dtpFoundDate.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // lblFilePath
            // 
            this.lblFilePath.AutoSize = true;
            this.lblFilePath.Location = new System.Drawing.Point(214, 34);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(108, 13);
            this.lblFilePath.TabIndex = 61;
            this.lblFilePath.Text = "Загруженный файл:";
            // 
            // btnCounterRegistrationLoadFromFile
            // 
            this.btnCounterRegistrationLoadFromFile.Location = new System.Drawing.Point(3, 29);
            this.btnCounterRegistrationLoadFromFile.Name = "btnCounterRegistrationLoadFromFile";
            this.btnCounterRegistrationLoadFromFile.Size = new System.Drawing.Size(196, 23);
            this.btnCounterRegistrationLoadFromFile.TabIndex = 58;
            this.btnCounterRegistrationLoadFromFile.Text = "Загрузить из файла";
            this.btnCounterRegistrationLoadFromFile.UseVisualStyleBackColor = true;
            this.btnCounterRegistrationLoadFromFile.Click += new System.EventHandler(this.btnCounterRegistrationLoadFromFile_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle.Location = new System.Drawing.Point(6, 4);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(260, 22);
            this.lblTitle.TabIndex = 60;
            this.lblTitle.Text = "Импорт показаний счетчиков";
            // 
            // tbFileNamePathImport
            // 
            this.tbFileNamePathImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFileNamePathImport.Location = new System.Drawing.Point(325, 31);
            this.tbFileNamePathImport.Name = "tbFileNamePathImport";
            this.tbFileNamePathImport.ReadOnly = true;
            this.tbFileNamePathImport.Size = new System.Drawing.Size(503, 20);
            this.tbFileNamePathImport.TabIndex = 59;
            // 
            // tcCounterRegistration
            // 
            this.tcCounterRegistration.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcCounterRegistration.Controls.Add(this.tpCounterRegistrationLoad);
            this.tcCounterRegistration.Controls.Add(this.tpCounterRegistrationImportFiles);
            this.tcCounterRegistration.Controls.Add(this.tpCounterRegistrationFromSite);
            this.tcCounterRegistration.Location = new System.Drawing.Point(3, 84);
            this.tcCounterRegistration.Name = "tcCounterRegistration";
            this.tcCounterRegistration.SelectedIndex = 0;
            this.tcCounterRegistration.Size = new System.Drawing.Size(838, 589);
            this.tcCounterRegistration.TabIndex = 67;
            // 
            // tpCounterRegistrationLoad
            // 
            this.tpCounterRegistrationLoad.Controls.Add(this.gbImportData);
            this.tpCounterRegistrationLoad.Controls.Add(this.btnDeleteImportedCounterRegistration);
            this.tpCounterRegistrationLoad.Controls.Add(this.lblImportedCount);
            this.tpCounterRegistrationLoad.Controls.Add(this.gbLegend);
            this.tpCounterRegistrationLoad.Controls.Add(this.gbCounterLink);
            this.tpCounterRegistrationLoad.Controls.Add(this.btnCounterRegistrationImport);
            this.tpCounterRegistrationLoad.Controls.Add(this.lvImportCounterRegistration);
            this.tpCounterRegistrationLoad.Controls.Add(this.btnCounterRegsitration2CounterNext);
            this.tpCounterRegistrationLoad.Controls.Add(this.lblRelationCount);
            this.tpCounterRegistrationLoad.Controls.Add(this.btnCounterRegsitration2CounterUnLink);
            this.tpCounterRegistrationLoad.Controls.Add(this.btnCounterRegsitration2CounterLink);
            this.tpCounterRegistrationLoad.Location = new System.Drawing.Point(4, 22);
            this.tpCounterRegistrationLoad.Name = "tpCounterRegistrationLoad";
            this.tpCounterRegistrationLoad.Padding = new System.Windows.Forms.Padding(3);
            this.tpCounterRegistrationLoad.Size = new System.Drawing.Size(830, 563);
            this.tpCounterRegistrationLoad.TabIndex = 1;
            this.tpCounterRegistrationLoad.Text = "Обработка показаний из загруженного файла";
            this.tpCounterRegistrationLoad.UseVisualStyleBackColor = true;
            // 
            // gbImportData
            // 
            this.gbImportData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbImportData.Controls.Add(this.tbImportCounterId);
            this.gbImportData.Controls.Add(this.lblImportCounterId);
            this.gbImportData.Controls.Add(this.tbImportFullNumber);
            this.gbImportData.Controls.Add(this.tbImportCounterNumber);
            this.gbImportData.Controls.Add(this.tbImportCounterName);
            this.gbImportData.Controls.Add(this.lblImportCounterName);
            this.gbImportData.Controls.Add(this.lblImportRate);
            this.gbImportData.Controls.Add(this.lblImportCounterNumber);
            this.gbImportData.Controls.Add(this.tbImportRate);
            this.gbImportData.Controls.Add(this.lblImportFullnumber);
            this.gbImportData.Controls.Add(this.lblImportAddress);
            this.gbImportData.Controls.Add(this.tbImportAddress);
            this.gbImportData.Location = new System.Drawing.Point(3, 287);
            this.gbImportData.Name = "gbImportData";
            this.gbImportData.Size = new System.Drawing.Size(825, 58);
            this.gbImportData.TabIndex = 90;
            this.gbImportData.TabStop = false;
            this.gbImportData.Text = "Данные из файла или базы данных:";
            // 
            // tbImportCounterId
            // 
            this.tbImportCounterId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbImportCounterId.Location = new System.Drawing.Point(328, 33);
            this.tbImportCounterId.Name = "tbImportCounterId";
            this.tbImportCounterId.ReadOnly = true;
            this.tbImportCounterId.Size = new System.Drawing.Size(86, 20);
            this.tbImportCounterId.TabIndex = 87;
            // 
            // lblImportCounterId
            // 
            this.lblImportCounterId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblImportCounterId.AutoSize = true;
            this.lblImportCounterId.Location = new System.Drawing.Point(339, 18);
            this.lblImportCounterId.Name = "lblImportCounterId";
            this.lblImportCounterId.Size = new System.Drawing.Size(67, 13);
            this.lblImportCounterId.TabIndex = 86;
            this.lblImportCounterId.Text = "Id счетчика:";
            // 
            // tbImportFullNumber
            // 
            this.tbImportFullNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbImportFullNumber.Location = new System.Drawing.Point(6, 33);
            this.tbImportFullNumber.Name = "tbImportFullNumber";
            this.tbImportFullNumber.ReadOnly = true;
            this.tbImportFullNumber.Size = new System.Drawing.Size(118, 20);
            this.tbImportFullNumber.TabIndex = 80;
            // 
            // tbImportCounterNumber
            // 
            this.tbImportCounterNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbImportCounterNumber.Location = new System.Drawing.Point(590, 33);
            this.tbImportCounterNumber.Name = "tbImportCounterNumber";
            this.tbImportCounterNumber.ReadOnly = true;
            this.tbImportCounterNumber.Size = new System.Drawing.Size(171, 20);
            this.tbImportCounterNumber.TabIndex = 27;
            // 
            // tbImportCounterName
            // 
            this.tbImportCounterName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbImportCounterName.Location = new System.Drawing.Point(420, 33);
            this.tbImportCounterName.Name = "tbImportCounterName";
            this.tbImportCounterName.ReadOnly = true;
            this.tbImportCounterName.Size = new System.Drawing.Size(165, 20);
            this.tbImportCounterName.TabIndex = 24;
            // 
            // lblImportCounterName
            // 
            this.lblImportCounterName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblImportCounterName.AutoSize = true;
            this.lblImportCounterName.Location = new System.Drawing.Point(442, 18);
            this.lblImportCounterName.Name = "lblImportCounterName";
            this.lblImportCounterName.Size = new System.Drawing.Size(108, 13);
            this.lblImportCounterName.TabIndex = 78;
            this.lblImportCounterName.Text = "Название счетчика:";
            // 
            // lblImportRate
            // 
            this.lblImportRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblImportRate.AutoSize = true;
            this.lblImportRate.Location = new System.Drawing.Point(770, 18);
            this.lblImportRate.Name = "lblImportRate";
            this.lblImportRate.Size = new System.Drawing.Size(43, 13);
            this.lblImportRate.TabIndex = 85;
            this.lblImportRate.Text = "Тариф:";
            // 
            // lblImportCounterNumber
            // 
            this.lblImportCounterNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblImportCounterNumber.AutoSize = true;
            this.lblImportCounterNumber.Location = new System.Drawing.Point(620, 18);
            this.lblImportCounterNumber.Name = "lblImportCounterNumber";
            this.lblImportCounterNumber.Size = new System.Drawing.Size(92, 13);
            this.lblImportCounterNumber.TabIndex = 79;
            this.lblImportCounterNumber.Text = "Номер счетчика:";
            // 
            // tbImportRate
            // 
            this.tbImportRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbImportRate.Location = new System.Drawing.Point(766, 33);
            this.tbImportRate.Name = "tbImportRate";
            this.tbImportRate.ReadOnly = true;
            this.tbImportRate.Size = new System.Drawing.Size(53, 20);
            this.tbImportRate.TabIndex = 84;
            // 
            // lblImportFullnumber
            // 
            this.lblImportFullnumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblImportFullnumber.AutoSize = true;
            this.lblImportFullnumber.Location = new System.Drawing.Point(36, 18);
            this.lblImportFullnumber.Name = "lblImportFullnumber";
            this.lblImportFullnumber.Size = new System.Drawing.Size(54, 13);
            this.lblImportFullnumber.TabIndex = 81;
            this.lblImportFullnumber.Text = "Лицевой:";
            // 
            // lblImportAddress
            // 
            this.lblImportAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblImportAddress.AutoSize = true;
            this.lblImportAddress.Location = new System.Drawing.Point(204, 18);
            this.lblImportAddress.Name = "lblImportAddress";
            this.lblImportAddress.Size = new System.Drawing.Size(41, 13);
            this.lblImportAddress.TabIndex = 83;
            this.lblImportAddress.Text = "Адрес:";
            // 
            // tbImportAddress
            // 
            this.tbImportAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbImportAddress.Location = new System.Drawing.Point(129, 33);
            this.tbImportAddress.Name = "tbImportAddress";
            this.tbImportAddress.ReadOnly = true;
            this.tbImportAddress.Size = new System.Drawing.Size(193, 20);
            this.tbImportAddress.TabIndex = 82;
            // 
            // btnDeleteImportedCounterRegistration
            // 
            this.btnDeleteImportedCounterRegistration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteImportedCounterRegistration.Location = new System.Drawing.Point(460, 538);
            this.btnDeleteImportedCounterRegistration.Name = "btnDeleteImportedCounterRegistration";
            this.btnDeleteImportedCounterRegistration.Size = new System.Drawing.Size(174, 23);
            this.btnDeleteImportedCounterRegistration.TabIndex = 89;
            this.btnDeleteImportedCounterRegistration.Text = "Удалить выбранное показание";
            this.btnDeleteImportedCounterRegistration.UseVisualStyleBackColor = true;
            this.btnDeleteImportedCounterRegistration.Click += new System.EventHandler(this.btnDeleteImportedCounterRegistration_Click);
            // 
            // lblImportedCount
            // 
            this.lblImportedCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblImportedCount.AutoSize = true;
            this.lblImportedCount.Location = new System.Drawing.Point(7, 522);
            this.lblImportedCount.Name = "lblImportedCount";
            this.lblImportedCount.Size = new System.Drawing.Size(168, 13);
            this.lblImportedCount.TabIndex = 88;
            this.lblImportedCount.Text = "Статистика импорта показаний";
            // 
            // gbLegend
            // 
            this.gbLegend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbLegend.BackColor = System.Drawing.Color.LightCyan;
            this.gbLegend.Controls.Add(this.lblLessQuantityLinked);
            this.gbLegend.Controls.Add(this.lblNotLinked);
            this.gbLegend.Controls.Add(this.lblLinkedRightQuantityColor);
            this.gbLegend.Location = new System.Drawing.Point(3, 230);
            this.gbLegend.Name = "gbLegend";
            this.gbLegend.Size = new System.Drawing.Size(825, 55);
            this.gbLegend.TabIndex = 87;
            this.gbLegend.TabStop = false;
            this.gbLegend.Text = "Описание связи счетчика из файла или базы данных со счетчиком из Прометея:";
            // 
            // lblLessQuantityLinked
            // 
            this.lblLessQuantityLinked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLessQuantityLinked.AutoSize = true;
            this.lblLessQuantityLinked.BackColor = System.Drawing.Color.Pink;
            this.lblLessQuantityLinked.Location = new System.Drawing.Point(10, 36);
            this.lblLessQuantityLinked.Name = "lblLessQuantityLinked";
            this.lblLessQuantityLinked.Size = new System.Drawing.Size(790, 13);
            this.lblLessQuantityLinked.TabIndex = 2;
            this.lblLessQuantityLinked.Text = "• Вручную, автоматически по лс, названию, номеру счетчика, и тарифу (или id счетчика) или по старым данным, но показ. меньше последн. из Прометея";
            // 
            // lblNotLinked
            // 
            this.lblNotLinked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNotLinked.AutoSize = true;
            this.lblNotLinked.BackColor = System.Drawing.Color.Red;
            this.lblNotLinked.Location = new System.Drawing.Point(693, 18);
            this.lblNotLinked.Name = "lblNotLinked";
            this.lblNotLinked.Size = new System.Drawing.Size(107, 13);
            this.lblNotLinked.TabIndex = 1;
            this.lblNotLinked.Text = "• Нет соответствия";
            // 
            // lblLinkedRightQuantityColor
            // 
            this.lblLinkedRightQuantityColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLinkedRightQuantityColor.AutoSize = true;
            this.lblLinkedRightQuantityColor.BackColor = System.Drawing.Color.White;
            this.lblLinkedRightQuantityColor.Location = new System.Drawing.Point(10, 18);
            this.lblLinkedRightQuantityColor.Name = "lblLinkedRightQuantityColor";
            this.lblLinkedRightQuantityColor.Size = new System.Drawing.Size(638, 13);
            this.lblLinkedRightQuantityColor.TabIndex = 0;
            this.lblLinkedRightQuantityColor.Text = "• Вручную, автоматически по лс, названию, номеру счетчика, и тарифу (или id счетчика) или по старым данным без ошибок";
            // 
            // gbCounterLink
            // 
            this.gbCounterLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCounterLink.Controls.Add(this.lblLinkedCounterColorHelp);
            this.gbCounterLink.Controls.Add(this.lblCounterToLinkList);
            this.gbCounterLink.Controls.Add(this.lvCounterToLink);
            this.gbCounterLink.Controls.Add(this.accountPicker);
            this.gbCounterLink.Location = new System.Drawing.Point(7, 345);
            this.gbCounterLink.Name = "gbCounterLink";
            this.gbCounterLink.Size = new System.Drawing.Size(821, 160);
            this.gbCounterLink.TabIndex = 86;
            this.gbCounterLink.TabStop = false;
            this.gbCounterLink.Text = "Поиск соответствия:";
            // 
            // lblLinkedCounterColorHelp
            // 
            this.lblLinkedCounterColorHelp.AutoSize = true;
            this.lblLinkedCounterColorHelp.BackColor = System.Drawing.Color.GreenYellow;
            this.lblLinkedCounterColorHelp.Location = new System.Drawing.Point(114, 46);
            this.lblLinkedCounterColorHelp.Name = "lblLinkedCounterColorHelp";
            this.lblLinkedCounterColorHelp.Size = new System.Drawing.Size(249, 13);
            this.lblLinkedCounterColorHelp.TabIndex = 31;
            this.lblLinkedCounterColorHelp.Text = "(связанный счетчик выделяется таким цветом)";
            // 
            // lblCounterToLinkList
            // 
            this.lblCounterToLinkList.AutoSize = true;
            this.lblCounterToLinkList.Location = new System.Drawing.Point(6, 46);
            this.lblCounterToLinkList.Name = "lblCounterToLinkList";
            this.lblCounterToLinkList.Size = new System.Drawing.Size(101, 13);
            this.lblCounterToLinkList.TabIndex = 30;
            this.lblCounterToLinkList.Text = "Список счетчиков:";
            // 
            // lvCounterToLink
            // 
            this.lvCounterToLink.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvCounterToLink.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chCounterName,
            this.chCounterNumber,
            this.chServiceName,
            this.chCounterPeriodStartDate,
            this.chCounterPeriodEndDate,
            this.chLastRegistration});
            this.lvCounterToLink.FullRowSelect = true;
            this.lvCounterToLink.GridLines = true;
            this.lvCounterToLink.HideSelection = false;
            this.lvCounterToLink.Location = new System.Drawing.Point(7, 63);
            this.lvCounterToLink.MultiSelect = false;
            this.lvCounterToLink.Name = "lvCounterToLink";
            this.lvCounterToLink.Size = new System.Drawing.Size(808, 92);
            this.lvCounterToLink.TabIndex = 29;
            this.lvCounterToLink.UseCompatibleStateImageBehavior = false;
            this.lvCounterToLink.View = System.Windows.Forms.View.Details;
            this.lvCounterToLink.SelectedIndexChanged += new System.EventHandler(this.lvCounterToLink_SelectedIndexChanged);
            this.lvCounterToLink.DoubleClick += new System.EventHandler(this.lvCounterToLink_DoubleClick);
            // 
            // chCounterName
            // 
            this.chCounterName.Text = "Наименование";
            this.chCounterName.Width = 110;
            // 
            // chCounterNumber
            // 
            this.chCounterNumber.Text = "Номер";
            this.chCounterNumber.Width = 80;
            // 
            // chServiceName
            // 
            this.chServiceName.Text = "Услуга";
            this.chServiceName.Width = 270;
            // 
            // chCounterPeriodStartDate
            // 
            this.chCounterPeriodStartDate.Text = "Дата установки";
            this.chCounterPeriodStartDate.Width = 100;
            // 
            // chCounterPeriodEndDate
            // 
            this.chCounterPeriodEndDate.Text = "Дата снятия";
            this.chCounterPeriodEndDate.Width = 100;
            // 
            // chLastRegistration
            // 
            this.chLastRegistration.Text = "Последнее показание";
            this.chLastRegistration.Width = 130;
            // 
            // accountPicker
            // 
            this.accountPicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker.IsAccountIdVisible = true;
            this.accountPicker.IsAddressPanelInSecondLine = false;
            this.accountPicker.IsAutoShowAddressStripHouse = true;
            this.accountPicker.IsDisplayAllAddress = false;
            this.accountPicker.IsDisplayAllFlatAddress = false;
            this.accountPicker.IsFillByAccountId = true;
            this.accountPicker.IsGkhNumberVisible = false;
            this.accountPicker.IsImportedNumberVisible = true;
            this.accountPicker.Location = new System.Drawing.Point(7, 18);
            this.accountPicker.Name = "accountPicker";
            this.accountPicker.Size = new System.Drawing.Size(808, 23);
            this.accountPicker.TabIndex = 28;
            // 
            // btnCounterRegistrationImport
            // 
            this.btnCounterRegistrationImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCounterRegistrationImport.Enabled = false;
            this.btnCounterRegistrationImport.Location = new System.Drawing.Point(642, 538);
            this.btnCounterRegistrationImport.Name = "btnCounterRegistrationImport";
            this.btnCounterRegistrationImport.Size = new System.Drawing.Size(186, 23);
            this.btnCounterRegistrationImport.TabIndex = 68;
            this.btnCounterRegistrationImport.Text = "Внести все доступные показания";
            this.btnCounterRegistrationImport.UseVisualStyleBackColor = true;
            this.btnCounterRegistrationImport.Click += new System.EventHandler(this.btnCounterRegistrationImport_Click);
            // 
            // lvImportCounterRegistration
            // 
            this.lvImportCounterRegistration.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvImportCounterRegistration.FullRowSelect = true;
            this.lvImportCounterRegistration.GridLines = true;
            this.lvImportCounterRegistration.HideSelection = false;
            this.lvImportCounterRegistration.Location = new System.Drawing.Point(3, 4);
            this.lvImportCounterRegistration.MultiSelect = false;
            this.lvImportCounterRegistration.Name = "lvImportCounterRegistration";
            this.lvImportCounterRegistration.Size = new System.Drawing.Size(825, 223);
            this.lvImportCounterRegistration.TabIndex = 1;
            this.lvImportCounterRegistration.UseCompatibleStateImageBehavior = false;
            this.lvImportCounterRegistration.View = System.Windows.Forms.View.Details;
            this.lvImportCounterRegistration.SelectedIndexChanged += new System.EventHandler(this.lvImportCounterRegistration_SelectedIndexChanged);
            // 
            // btnCounterRegsitration2CounterNext
            // 
            this.btnCounterRegsitration2CounterNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCounterRegsitration2CounterNext.Location = new System.Drawing.Point(283, 538);
            this.btnCounterRegsitration2CounterNext.Name = "btnCounterRegsitration2CounterNext";
            this.btnCounterRegsitration2CounterNext.Size = new System.Drawing.Size(75, 23);
            this.btnCounterRegsitration2CounterNext.TabIndex = 32;
            this.btnCounterRegsitration2CounterNext.Text = "Следующий";
            this.btnCounterRegsitration2CounterNext.UseVisualStyleBackColor = true;
            this.btnCounterRegsitration2CounterNext.Click += new System.EventHandler(this.btnCounterRegsitration2CounterNext_Click);
            // 
            // lblRelationCount
            // 
            this.lblRelationCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRelationCount.AutoSize = true;
            this.lblRelationCount.Location = new System.Drawing.Point(7, 505);
            this.lblRelationCount.Name = "lblRelationCount";
            this.lblRelationCount.Size = new System.Drawing.Size(152, 13);
            this.lblRelationCount.TabIndex = 33;
            this.lblRelationCount.Text = "Статистика связи счетчиков";
            // 
            // btnCounterRegsitration2CounterUnLink
            // 
            this.btnCounterRegsitration2CounterUnLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCounterRegsitration2CounterUnLink.Location = new System.Drawing.Point(173, 538);
            this.btnCounterRegsitration2CounterUnLink.Name = "btnCounterRegsitration2CounterUnLink";
            this.btnCounterRegsitration2CounterUnLink.Size = new System.Drawing.Size(91, 23);
            this.btnCounterRegsitration2CounterUnLink.TabIndex = 33;
            this.btnCounterRegsitration2CounterUnLink.Text = "Удалить связь";
            this.btnCounterRegsitration2CounterUnLink.UseVisualStyleBackColor = true;
            this.btnCounterRegsitration2CounterUnLink.Click += new System.EventHandler(this.btnCounterRegsitration2CounterUnLink_Click);
            // 
            // btnCounterRegsitration2CounterLink
            // 
            this.btnCounterRegsitration2CounterLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCounterRegsitration2CounterLink.Location = new System.Drawing.Point(7, 538);
            this.btnCounterRegsitration2CounterLink.Name = "btnCounterRegsitration2CounterLink";
            this.btnCounterRegsitration2CounterLink.Size = new System.Drawing.Size(160, 23);
            this.btnCounterRegsitration2CounterLink.TabIndex = 30;
            this.btnCounterRegsitration2CounterLink.Text = "Связать выбранный счетчик";
            this.btnCounterRegsitration2CounterLink.UseVisualStyleBackColor = true;
            this.btnCounterRegsitration2CounterLink.Click += new System.EventHandler(this.btnCounterRegsitration2CounterLink_Click);
            // 
            // tpCounterRegistrationImportFiles
            // 
            this.tpCounterRegistrationImportFiles.Controls.Add(this.rbCurrentYear);
            this.tpCounterRegistrationImportFiles.Controls.Add(this.rbAll);
            this.tpCounterRegistrationImportFiles.Controls.Add(this.btnCounterRegistrationExportFromBdToFile);
            this.tpCounterRegistrationImportFiles.Controls.Add(this.btnCounterRegistrationFileLoadFromDb);
            this.tpCounterRegistrationImportFiles.Controls.Add(this.btnFileNamesUpdate);
            this.tpCounterRegistrationImportFiles.Controls.Add(this.lvFileNames);
            this.tpCounterRegistrationImportFiles.Controls.Add(this.btnCounterRegistrationFileDelete);
            this.tpCounterRegistrationImportFiles.Location = new System.Drawing.Point(4, 22);
            this.tpCounterRegistrationImportFiles.Name = "tpCounterRegistrationImportFiles";
            this.tpCounterRegistrationImportFiles.Padding = new System.Windows.Forms.Padding(3);
            this.tpCounterRegistrationImportFiles.Size = new System.Drawing.Size(830, 563);
            this.tpCounterRegistrationImportFiles.TabIndex = 2;
            this.tpCounterRegistrationImportFiles.Text = "Работа с импортированными данными";
            this.tpCounterRegistrationImportFiles.UseVisualStyleBackColor = true;
            // 
            // rbCurrentYear
            // 
            this.rbCurrentYear.AutoSize = true;
            this.rbCurrentYear.Location = new System.Drawing.Point(114, 9);
            this.rbCurrentYear.Name = "rbCurrentYear";
            this.rbCurrentYear.Size = new System.Drawing.Size(150, 17);
            this.rbCurrentYear.TabIndex = 78;
            this.rbCurrentYear.TabStop = true;
            this.rbCurrentYear.Text = "Скрыть старые периоды";
            this.rbCurrentYear.UseVisualStyleBackColor = true;
            this.rbCurrentYear.CheckedChanged += new System.EventHandler(this.rbCurrentYear_CheckedChanged);
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(14, 9);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(91, 17);
            this.rbAll.TabIndex = 77;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "Все периоды";
            this.rbAll.UseVisualStyleBackColor = true;
            // 
            // btnCounterRegistrationExportFromBdToFile
            // 
            this.btnCounterRegistrationExportFromBdToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCounterRegistrationExportFromBdToFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCounterRegistrationExportFromBdToFile.Location = new System.Drawing.Point(311, 535);
            this.btnCounterRegistrationExportFromBdToFile.Name = "btnCounterRegistrationExportFromBdToFile";
            this.btnCounterRegistrationExportFromBdToFile.Size = new System.Drawing.Size(112, 23);
            this.btnCounterRegistrationExportFromBdToFile.TabIndex = 76;
            this.btnCounterRegistrationExportFromBdToFile.Text = "Выгрузить в файл";
            this.btnCounterRegistrationExportFromBdToFile.UseVisualStyleBackColor = true;
            this.btnCounterRegistrationExportFromBdToFile.Click += new System.EventHandler(this.btnCounterRegistrationExport_Click);
            // 
            // btnCounterRegistrationFileLoadFromDb
            // 
            this.btnCounterRegistrationFileLoadFromDb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCounterRegistrationFileLoadFromDb.Location = new System.Drawing.Point(110, 535);
            this.btnCounterRegistrationFileLoadFromDb.Name = "btnCounterRegistrationFileLoadFromDb";
            this.btnCounterRegistrationFileLoadFromDb.Size = new System.Drawing.Size(192, 23);
            this.btnCounterRegistrationFileLoadFromDb.TabIndex = 65;
            this.btnCounterRegistrationFileLoadFromDb.Text = "Загрузить файл из базы данных";
            this.btnCounterRegistrationFileLoadFromDb.UseVisualStyleBackColor = true;
            this.btnCounterRegistrationFileLoadFromDb.Click += new System.EventHandler(this.btnCounterRegistrationExport_Click);
            // 
            // btnFileNamesUpdate
            // 
            this.btnFileNamesUpdate.Location = new System.Drawing.Point(273, 6);
            this.btnFileNamesUpdate.Name = "btnFileNamesUpdate";
            this.btnFileNamesUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnFileNamesUpdate.TabIndex = 64;
            this.btnFileNamesUpdate.Text = "Обновить";
            this.btnFileNamesUpdate.UseVisualStyleBackColor = true;
            this.btnFileNamesUpdate.Click += new System.EventHandler(this.btnFileNamesUpdate_Click);
            // 
            // lvFileNames
            // 
            this.lvFileNames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvFileNames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderFileName,
            this.columnHeaderMonth,
            this.columnHeaderCountRow,
            this.chCountImported,
            this.columnHeaderTransactionDate,
            this.chCountColumn});
            this.lvFileNames.FullRowSelect = true;
            this.lvFileNames.GridLines = true;
            this.lvFileNames.HideSelection = false;
            this.lvFileNames.Location = new System.Drawing.Point(3, 35);
            this.lvFileNames.MultiSelect = false;
            this.lvFileNames.Name = "lvFileNames";
            this.lvFileNames.Size = new System.Drawing.Size(811, 486);
            this.lvFileNames.TabIndex = 58;
            this.lvFileNames.UseCompatibleStateImageBehavior = false;
            this.lvFileNames.View = System.Windows.Forms.View.Details;
            this.lvFileNames.SelectedIndexChanged += new System.EventHandler(this.lvFileNames_SelectedIndexChanged);
            this.lvFileNames.DoubleClick += new System.EventHandler(this.lvFileNames_DoubleClick);
            // 
            // columnHeaderFileName
            // 
            this.columnHeaderFileName.Text = "Название файла";
            this.columnHeaderFileName.Width = 280;
            // 
            // columnHeaderMonth
            // 
            this.columnHeaderMonth.Text = "Загруженный месяц";
            this.columnHeaderMonth.Width = 130;
            // 
            // columnHeaderCountRow
            // 
            this.columnHeaderCountRow.Text = "Кол-во строк";
            this.columnHeaderCountRow.Width = 85;
            // 
            // chCountImported
            // 
            this.chCountImported.Text = "Кол-во внесенных";
            this.chCountImported.Width = 110;
            // 
            // columnHeaderTransactionDate
            // 
            this.columnHeaderTransactionDate.Text = "Дата импорта";
            this.columnHeaderTransactionDate.Width = 90;
            // 
            // chCountColumn
            // 
            this.chCountColumn.Text = "Кол-во столбцов (формат файла)";
            this.chCountColumn.Width = 105;
            // 
            // btnCounterRegistrationFileDelete
            // 
            this.btnCounterRegistrationFileDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCounterRegistrationFileDelete.Location = new System.Drawing.Point(6, 535);
            this.btnCounterRegistrationFileDelete.Name = "btnCounterRegistrationFileDelete";
            this.btnCounterRegistrationFileDelete.Size = new System.Drawing.Size(75, 23);
            this.btnCounterRegistrationFileDelete.TabIndex = 38;
            this.btnCounterRegistrationFileDelete.Text = "Удалить";
            this.btnCounterRegistrationFileDelete.UseVisualStyleBackColor = true;
            this.btnCounterRegistrationFileDelete.Click += new System.EventHandler(this.btnCounterRegistrationFileDelete_Click);
            // 
            // tpCounterRegistrationFromSite
            // 
            this.tpCounterRegistrationFromSite.Controls.Add(this.tbCounterRegistrationFromSite);
            this.tpCounterRegistrationFromSite.Controls.Add(this.labelCounterRegistrationFromSite);
            this.tpCounterRegistrationFromSite.Controls.Add(this.olCounterRegistrationFromSite);
            this.tpCounterRegistrationFromSite.Location = new System.Drawing.Point(4, 22);
            this.tpCounterRegistrationFromSite.Name = "tpCounterRegistrationFromSite";
            this.tpCounterRegistrationFromSite.Padding = new System.Windows.Forms.Padding(3);
            this.tpCounterRegistrationFromSite.Size = new System.Drawing.Size(830, 563);
            this.tpCounterRegistrationFromSite.TabIndex = 3;
            this.tpCounterRegistrationFromSite.Text = "Показания с сайта\\Система \"Город\"";
            this.tpCounterRegistrationFromSite.UseVisualStyleBackColor = true;
            // 
            // labelCounterRegistrationFromSite
            // 
            this.labelCounterRegistrationFromSite.AutoSize = true;
            this.labelCounterRegistrationFromSite.Location = new System.Drawing.Point(6, 6);
            this.labelCounterRegistrationFromSite.Name = "labelCounterRegistrationFromSite";
            this.labelCounterRegistrationFromSite.Size = new System.Drawing.Size(100, 13);
            this.labelCounterRegistrationFromSite.TabIndex = 62;
            this.labelCounterRegistrationFromSite.Tag = "Загруженно строк {0}";
            this.labelCounterRegistrationFromSite.Text = "Загруженно строк";
            // 
            // olCounterRegistrationFromSite
            // 
            this.olCounterRegistrationFromSite.AllColumns.Add(this.olvAccountFullNumber);
            this.olCounterRegistrationFromSite.AllColumns.Add(this.olvCounterId);
            this.olCounterRegistrationFromSite.AllColumns.Add(this.olvDate);
            this.olCounterRegistrationFromSite.AllColumns.Add(this.olvValue);
            this.olCounterRegistrationFromSite.AllColumns.Add(this.olvResult);
            this.olCounterRegistrationFromSite.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olCounterRegistrationFromSite.CellEditUseWholeCell = false;
            this.olCounterRegistrationFromSite.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvAccountFullNumber,
            this.olvCounterId,
            this.olvDate,
            this.olvValue,
            this.olvResult});
            this.olCounterRegistrationFromSite.Cursor = System.Windows.Forms.Cursors.Default;
            this.olCounterRegistrationFromSite.EmptyListMsg = "Нет реестров";
            this.olCounterRegistrationFromSite.EmptyListMsgFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.olCounterRegistrationFromSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.olCounterRegistrationFromSite.FullRowSelect = true;
            this.olCounterRegistrationFromSite.GridLines = true;
            this.olCounterRegistrationFromSite.HideSelection = false;
            this.olCounterRegistrationFromSite.Location = new System.Drawing.Point(6, 27);
            this.olCounterRegistrationFromSite.MultiSelect = false;
            this.olCounterRegistrationFromSite.Name = "olCounterRegistrationFromSite";
            this.olCounterRegistrationFromSite.SelectAllOnControlA = false;
            this.olCounterRegistrationFromSite.SelectedColumnTint = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.olCounterRegistrationFromSite.ShowCommandMenuOnRightClick = true;
            this.olCounterRegistrationFromSite.ShowGroups = false;
            this.olCounterRegistrationFromSite.ShowImagesOnSubItems = true;
            this.olCounterRegistrationFromSite.ShowItemCountOnGroups = true;
            this.olCounterRegistrationFromSite.Size = new System.Drawing.Size(815, 504);
            this.olCounterRegistrationFromSite.TabIndex = 12;
            this.olCounterRegistrationFromSite.TintSortColumn = true;
            this.olCounterRegistrationFromSite.UseCompatibleStateImageBehavior = false;
            this.olCounterRegistrationFromSite.UseFiltering = true;
            this.olCounterRegistrationFromSite.UseOverlays = false;
            this.olCounterRegistrationFromSite.View = System.Windows.Forms.View.Details;
            this.olCounterRegistrationFromSite.SelectedIndexChanged += new System.EventHandler(this.olCounterRegistrationFromSite_SelectedIndexChanged);
            // 
            // olvAccountFullNumber
            // 
            this.olvAccountFullNumber.AspectName = "AccountFullNumber";
            this.olvAccountFullNumber.AspectToStringFormat = "";
            this.olvAccountFullNumber.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvAccountFullNumber.Text = "Лицевой счет";
            this.olvAccountFullNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvAccountFullNumber.Width = 148;
            // 
            // olvCounterId
            // 
            this.olvCounterId.AspectName = "CounterId";
            this.olvCounterId.Text = "ID счетчика";
            this.olvCounterId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvCounterId.Width = 160;
            // 
            // olvDate
            // 
            this.olvDate.AspectName = "Date";
            this.olvDate.AspectToStringFormat = "{0:d}";
            this.olvDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvDate.Text = "Дата";
            this.olvDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvDate.Width = 90;
            // 
            // olvValue
            // 
            this.olvValue.AspectName = "Value";
            this.olvValue.AspectToStringFormat = "{0:f}";
            this.olvValue.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvValue.Text = "Показание";
            this.olvValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvValue.Width = 74;
            // 
            // olvResult
            // 
            this.olvResult.AspectName = "Result";
            this.olvResult.Text = "Результат";
            this.olvResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvResult.Width = 214;
            // 
            // btnOpenUserManual
            // 
            this.btnOpenUserManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenUserManual.Location = new System.Drawing.Point(685, 3);
            this.btnOpenUserManual.Name = "btnOpenUserManual";
            this.btnOpenUserManual.Size = new System.Drawing.Size(75, 23);
            this.btnOpenUserManual.TabIndex = 76;
            this.btnOpenUserManual.Text = "Инструкция";
            this.btnOpenUserManual.UseVisualStyleBackColor = true;
            this.btnOpenUserManual.Click += new System.EventHandler(this.btnOpenUserManual_Click);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(766, 3);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(75, 23);
            this.btHide.TabIndex = 77;
            this.btHide.Text = "Закрыть";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // btnCounterRegistrationLoadMethodHelp
            // 
            this.btnCounterRegistrationLoadMethodHelp.Location = new System.Drawing.Point(272, 6);
            this.btnCounterRegistrationLoadMethodHelp.Name = "btnCounterRegistrationLoadMethodHelp";
            this.btnCounterRegistrationLoadMethodHelp.Size = new System.Drawing.Size(23, 23);
            this.btnCounterRegistrationLoadMethodHelp.TabIndex = 78;
            this.btnCounterRegistrationLoadMethodHelp.Text = "?";
            this.btnCounterRegistrationLoadMethodHelp.UseVisualStyleBackColor = true;
            this.btnCounterRegistrationLoadMethodHelp.Click += new System.EventHandler(this.btnCounterRegistrationLoadMethodHelp_Click);
            // 
            // btnCounterRegistrationLoadFromSite
            // 
            this.btnCounterRegistrationLoadFromSite.Location = new System.Drawing.Point(3, 56);
            this.btnCounterRegistrationLoadFromSite.Name = "btnCounterRegistrationLoadFromSite";
            this.btnCounterRegistrationLoadFromSite.Size = new System.Drawing.Size(196, 23);
            this.btnCounterRegistrationLoadFromSite.TabIndex = 79;
            this.btnCounterRegistrationLoadFromSite.Text = "Загрузить из личного кабинета";
            this.btnCounterRegistrationLoadFromSite.UseVisualStyleBackColor = true;
            this.btnCounterRegistrationLoadFromSite.Click += new System.EventHandler(this.btnCounterRegistrationLoadFromSite_Click);
            // 
            // tbCounterRegistrationFromSite
            // 
            this.tbCounterRegistrationFromSite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCounterRegistrationFromSite.Location = new System.Drawing.Point(6, 537);
            this.tbCounterRegistrationFromSite.Name = "tbCounterRegistrationFromSite";
            this.tbCounterRegistrationFromSite.Size = new System.Drawing.Size(815, 20);
            this.tbCounterRegistrationFromSite.TabIndex = 63;
            // 
            // CounterRegistrationImportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCounterRegistrationLoadFromSite);
            this.Controls.Add(this.btnCounterRegistrationLoadMethodHelp);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.btnOpenUserManual);
            this.Controls.Add(this.tcCounterRegistration);
            this.Controls.Add(this.lblFinedDate);
            this.Controls.Add(this.dtpFoundDate);
            this.Controls.Add(this.lblFilePath);
            this.Controls.Add(this.btnCounterRegistrationLoadFromFile);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tbFileNamePathImport);
            this.Name = "CounterRegistrationImportView";
            this.Size = new System.Drawing.Size(841, 675);
            this.tcCounterRegistration.ResumeLayout(false);
            this.tpCounterRegistrationLoad.ResumeLayout(false);
            this.tpCounterRegistrationLoad.PerformLayout();
            this.gbImportData.ResumeLayout(false);
            this.gbImportData.PerformLayout();
            this.gbLegend.ResumeLayout(false);
            this.gbLegend.PerformLayout();
            this.gbCounterLink.ResumeLayout(false);
            this.gbCounterLink.PerformLayout();
            this.tpCounterRegistrationImportFiles.ResumeLayout(false);
            this.tpCounterRegistrationImportFiles.PerformLayout();
            this.tpCounterRegistrationFromSite.ResumeLayout(false);
            this.tpCounterRegistrationFromSite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olCounterRegistrationFromSite)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFinedDate;
        private System.Windows.Forms.DateTimePicker dtpFoundDate;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.Button btnCounterRegistrationLoadFromFile;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox tbFileNamePathImport;
        private System.Windows.Forms.TabControl tcCounterRegistration;
        private System.Windows.Forms.TabPage tpCounterRegistrationLoad;
        private System.Windows.Forms.ListView lvImportCounterRegistration;
        private System.Windows.Forms.Button btnCounterRegsitration2CounterNext;
        private System.Windows.Forms.TextBox tbImportCounterName;
        private System.Windows.Forms.TextBox tbImportCounterNumber;
        private System.Windows.Forms.Label lblRelationCount;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker;
        private System.Windows.Forms.Button btnCounterRegsitration2CounterUnLink;
        private System.Windows.Forms.Button btnCounterRegsitration2CounterLink;
        private System.Windows.Forms.TabPage tpCounterRegistrationImportFiles;
        private System.Windows.Forms.Button btnFileNamesUpdate;
        private System.Windows.Forms.ListView lvFileNames;
        private System.Windows.Forms.ColumnHeader columnHeaderFileName;
        private System.Windows.Forms.ColumnHeader columnHeaderMonth;
        private System.Windows.Forms.ColumnHeader columnHeaderCountRow;
        private System.Windows.Forms.ColumnHeader columnHeaderTransactionDate;
        private System.Windows.Forms.Button btnCounterRegistrationFileDelete;
        private System.Windows.Forms.Button btnCounterRegistrationFileLoadFromDb;
        private System.Windows.Forms.Button btnCounterRegistrationImport;
        private System.Windows.Forms.Button btnCounterRegistrationExportFromBdToFile;
        private System.Windows.Forms.RadioButton rbCurrentYear;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.Label lblImportCounterNumber;
        private System.Windows.Forms.Label lblImportCounterName;
        private System.Windows.Forms.Label lblImportRate;
        private System.Windows.Forms.TextBox tbImportRate;
        private System.Windows.Forms.Label lblImportAddress;
        private System.Windows.Forms.TextBox tbImportAddress;
        private System.Windows.Forms.Label lblImportFullnumber;
        private System.Windows.Forms.TextBox tbImportFullNumber;
        private System.Windows.Forms.GroupBox gbCounterLink;
        private System.Windows.Forms.Label lblCounterToLinkList;
        private System.Windows.Forms.ListView lvCounterToLink;
        private System.Windows.Forms.GroupBox gbLegend;
        private System.Windows.Forms.Label lblLinkedRightQuantityColor;
        private System.Windows.Forms.Label lblNotLinked;
        private System.Windows.Forms.Label lblLessQuantityLinked;
        private System.Windows.Forms.ColumnHeader chCounterName;
        private System.Windows.Forms.ColumnHeader chCounterNumber;
        private System.Windows.Forms.ColumnHeader chServiceName;
        private System.Windows.Forms.ColumnHeader chCounterPeriodStartDate;
        private System.Windows.Forms.ColumnHeader chCounterPeriodEndDate;
        private System.Windows.Forms.Label lblLinkedCounterColorHelp;
        private System.Windows.Forms.ColumnHeader chLastRegistration;
        private System.Windows.Forms.Label lblImportedCount;
        private System.Windows.Forms.ColumnHeader chCountColumn;
        private System.Windows.Forms.Button btnDeleteImportedCounterRegistration;
        private System.Windows.Forms.ColumnHeader chCountImported;
        private System.Windows.Forms.Button btnOpenUserManual;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Button btnCounterRegistrationLoadMethodHelp;
        private System.Windows.Forms.Button btnCounterRegistrationLoadFromSite;
        private System.Windows.Forms.GroupBox gbImportData;
        private System.Windows.Forms.Label lblImportCounterId;
        private System.Windows.Forms.TextBox tbImportCounterId;
        private System.Windows.Forms.TabPage tpCounterRegistrationFromSite;
        private BrightIdeasSoftware.ObjectListView olCounterRegistrationFromSite;
        private BrightIdeasSoftware.OLVColumn olvAccountFullNumber;
        private BrightIdeasSoftware.OLVColumn olvCounterId;
        private BrightIdeasSoftware.OLVColumn olvDate;
        private BrightIdeasSoftware.OLVColumn olvValue;
        private BrightIdeasSoftware.OLVColumn olvResult;
        private System.Windows.Forms.Label labelCounterRegistrationFromSite;
        private System.Windows.Forms.TextBox tbCounterRegistrationFromSite;
    }
}
