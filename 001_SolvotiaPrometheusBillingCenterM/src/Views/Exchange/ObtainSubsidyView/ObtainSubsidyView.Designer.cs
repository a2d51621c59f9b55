namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView
{
    partial class ObtainSubsidyView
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
                if (this._presenter != null)
                {
                    this._presenter.Dispose();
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
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.ofdSocPaymentWays = new System.Windows.Forms.OpenFileDialog();
            this.button1 = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.tabPageDelete = new System.Windows.Forms.TabPage();
            this.btnSubsidyVerification = new System.Windows.Forms.Button();
            this.btnSubsidyDelete = new System.Windows.Forms.Button();
            this.rbCurrentYear = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.cbHeatRegion = new System.Windows.Forms.ComboBox();
            this.labelHeatRegion = new System.Windows.Forms.Label();
            this.btnOverloadByFileName = new System.Windows.Forms.Button();
            this.lvObtainSubsidyFileNames = new System.Windows.Forms.ListView();
            this.columnHeaderFileName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderMonth = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderCountRow = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderHeatRegion = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabPageSetting = new System.Windows.Forms.TabPage();
            this.btnServiceLinkDelete = new System.Windows.Forms.Button();
            this.cbObtainService = new System.Windows.Forms.ComboBox();
            this.btnServiceLinkAdd = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.labelService = new System.Windows.Forms.Label();
            this.cbService = new System.Windows.Forms.ComboBox();
            this.btnServiceLinkSave = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lvSeviceLink = new System.Windows.Forms.ListView();
            this.obtatinServiceName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.myServiceName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.id = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.myServiceId = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.groupId = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabPageReport = new System.Windows.Forms.TabPage();
            this.gbreportGrouping = new System.Windows.Forms.GroupBox();
            this.rbReportMonth = new System.Windows.Forms.RadioButton();
            this.rbReportAll = new System.Windows.Forms.RadioButton();
            this.labelManageCompany = new System.Windows.Forms.Label();
            this.dtReportMonth = new System.Windows.Forms.DateTimePicker();
            this.cbManageCompany = new System.Windows.Forms.ComboBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.tabPageUnloadingRows = new System.Windows.Forms.TabPage();
            this.labelRelationCount2 = new System.Windows.Forms.Label();
            this.btnBondLchetWithAccountDelete2 = new System.Windows.Forms.Button();
            this.tbSubsidyFio2 = new System.Windows.Forms.TextBox();
            this.tbSubsidyAddress2 = new System.Windows.Forms.TextBox();
            this.tbSubsidyLchet2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnBondLchetWithAccount2 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.accountPicker2 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.lvSubsidyExport = new System.Windows.Forms.ListView();
            this.tabPageErrorRows = new System.Windows.Forms.TabPage();
            this.panel10 = new System.Windows.Forms.Panel();
            this.labelRelationCount = new System.Windows.Forms.Label();
            this.btnErrorRowsSaveToBuffer = new System.Windows.Forms.Button();
            this.btnBondLchetWithAccountDelete = new System.Windows.Forms.Button();
            this.tbSubsidyFio = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbSubsidyAddress = new System.Windows.Forms.TextBox();
            this.tbSubsidyLchet = new System.Windows.Forms.TextBox();
            this.btnBondLchetWithAccount = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.label1 = new System.Windows.Forms.Label();
            this.lvErrorRows = new System.Windows.Forms.ListView();
            this.obtainsubsidyid = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.rowIndex = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lchet = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.importedFIO = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.importedAddress = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.setAccountId = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.setAccountNumber = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.setFio = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.setAddress = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tcSubsidyResults = new System.Windows.Forms.TabControl();
            this.labelWhite = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.grLegend = new System.Windows.Forms.GroupBox();
            this.btnSubsidyLoad = new System.Windows.Forms.Button();
            this.btnSubsidyCalculate = new System.Windows.Forms.Button();
            this.richTextBoxLog = new System.Windows.Forms.RichTextBox();
            this.tbDirectoryForExport = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSubsidyFileGenerate = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.dtpFinedDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOpenUserManual = new System.Windows.Forms.Button();
            this.bntHelpTitle = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.tabPageDelete.SuspendLayout();
            this.tabPageSetting.SuspendLayout();
            this.tabPageReport.SuspendLayout();
            this.gbreportGrouping.SuspendLayout();
            this.tabPageUnloadingRows.SuspendLayout();
            this.tabPageErrorRows.SuspendLayout();
            this.panel10.SuspendLayout();
            this.tcSubsidyResults.SuspendLayout();
            this.grLegend.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(362, 53);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(92, 23);
            this.button1.TabIndex = 45;
            this.button1.Text = "Сформировать";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(16, 36);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(250, 17);
            this.radioButton1.TabIndex = 47;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "сводный (с выбранного месяца по текущий)";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(16, 13);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(72, 17);
            this.radioButton2.TabIndex = 46;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "за месяц";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // reportViewer1
            // 
            this.reportViewer1.AutoSize = true;
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Fine001.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(3, 82);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(806, 256);
            this.reportViewer1.TabIndex = 13;
            // 
            // tabPageDelete
            // 
            this.tabPageDelete.Controls.Add(this.btnSubsidyVerification);
            this.tabPageDelete.Controls.Add(this.btnSubsidyDelete);
            this.tabPageDelete.Controls.Add(this.rbCurrentYear);
            this.tabPageDelete.Controls.Add(this.rbAll);
            this.tabPageDelete.Controls.Add(this.cbHeatRegion);
            this.tabPageDelete.Controls.Add(this.labelHeatRegion);
            this.tabPageDelete.Controls.Add(this.btnOverloadByFileName);
            this.tabPageDelete.Controls.Add(this.lvObtainSubsidyFileNames);
            this.tabPageDelete.Location = new System.Drawing.Point(4, 22);
            this.tabPageDelete.Name = "tabPageDelete";
            this.tabPageDelete.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDelete.Size = new System.Drawing.Size(809, 293);
            this.tabPageDelete.TabIndex = 8;
            this.tabPageDelete.Text = "Работа с импортироваными данными";
            this.tabPageDelete.UseVisualStyleBackColor = true;
            // 
            // btnSubsidyVerification
            // 
            this.btnSubsidyVerification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSubsidyVerification.Location = new System.Drawing.Point(88, 258);
            this.btnSubsidyVerification.Name = "btnSubsidyVerification";
            this.btnSubsidyVerification.Size = new System.Drawing.Size(180, 23);
            this.btnSubsidyVerification.TabIndex = 65;
            this.btnSubsidyVerification.Text = "Выгрузить расхождения в Excel";
            this.btnSubsidyVerification.UseVisualStyleBackColor = true;
            this.btnSubsidyVerification.Click += new System.EventHandler(this.btnSubsidyVerification_Click);
            // 
            // btnSubsidyDelete
            // 
            this.btnSubsidyDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSubsidyDelete.Location = new System.Drawing.Point(6, 258);
            this.btnSubsidyDelete.Name = "btnSubsidyDelete";
            this.btnSubsidyDelete.Size = new System.Drawing.Size(75, 23);
            this.btnSubsidyDelete.TabIndex = 64;
            this.btnSubsidyDelete.Text = "Удалить";
            this.btnSubsidyDelete.UseVisualStyleBackColor = true;
            this.btnSubsidyDelete.Click += new System.EventHandler(this.btnSubsidyDelete_Click);
            // 
            // rbCurrentYear
            // 
            this.rbCurrentYear.AutoSize = true;
            this.rbCurrentYear.Location = new System.Drawing.Point(534, 8);
            this.rbCurrentYear.Name = "rbCurrentYear";
            this.rbCurrentYear.Size = new System.Drawing.Size(150, 17);
            this.rbCurrentYear.TabIndex = 73;
            this.rbCurrentYear.TabStop = true;
            this.rbCurrentYear.Text = "Скрыть старые периоды";
            this.rbCurrentYear.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(437, 8);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(91, 17);
            this.rbAll.TabIndex = 72;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "Все периоды";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // cbHeatRegion
            // 
            this.cbHeatRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatRegion.FormattingEnabled = true;
            this.cbHeatRegion.Location = new System.Drawing.Point(148, 5);
            this.cbHeatRegion.Name = "cbHeatRegion";
            this.cbHeatRegion.Size = new System.Drawing.Size(273, 21);
            this.cbHeatRegion.TabIndex = 71;
            this.cbHeatRegion.SelectedIndexChanged += new System.EventHandler(this.cbHeatRegion_SelectedIndexChanged);
            // 
            // labelHeatRegion
            // 
            this.labelHeatRegion.AutoSize = true;
            this.labelHeatRegion.Location = new System.Drawing.Point(4, 8);
            this.labelHeatRegion.Name = "labelHeatRegion";
            this.labelHeatRegion.Size = new System.Drawing.Size(136, 13);
            this.labelHeatRegion.TabIndex = 70;
            this.labelHeatRegion.Text = "Управляющая компания:";
            // 
            // btnOverloadByFileName
            // 
            this.btnOverloadByFileName.Location = new System.Drawing.Point(690, 5);
            this.btnOverloadByFileName.Name = "btnOverloadByFileName";
            this.btnOverloadByFileName.Size = new System.Drawing.Size(75, 23);
            this.btnOverloadByFileName.TabIndex = 69;
            this.btnOverloadByFileName.Text = "Обновить";
            this.btnOverloadByFileName.UseVisualStyleBackColor = true;
            this.btnOverloadByFileName.Click += new System.EventHandler(this.btnOverloadByFileName_Click);
            // 
            // lvObtainSubsidyFileNames
            // 
            this.lvObtainSubsidyFileNames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvObtainSubsidyFileNames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderFileName,
            this.columnHeaderMonth,
            this.columnHeaderCountRow,
            this.columnHeaderHeatRegion});
            this.lvObtainSubsidyFileNames.FullRowSelect = true;
            this.lvObtainSubsidyFileNames.GridLines = true;
            this.lvObtainSubsidyFileNames.HideSelection = false;
            this.lvObtainSubsidyFileNames.Location = new System.Drawing.Point(6, 34);
            this.lvObtainSubsidyFileNames.MultiSelect = false;
            this.lvObtainSubsidyFileNames.Name = "lvObtainSubsidyFileNames";
            this.lvObtainSubsidyFileNames.Size = new System.Drawing.Size(797, 218);
            this.lvObtainSubsidyFileNames.TabIndex = 56;
            this.lvObtainSubsidyFileNames.UseCompatibleStateImageBehavior = false;
            this.lvObtainSubsidyFileNames.View = System.Windows.Forms.View.Details;
            this.lvObtainSubsidyFileNames.SelectedIndexChanged += new System.EventHandler(this.lvObtainSubsidyFileNames_SelectedIndexChanged);
            this.lvObtainSubsidyFileNames.DoubleClick += new System.EventHandler(this.lvObtainSubsidyFileNames_DoubleClick);
            // 
            // columnHeaderFileName
            // 
            this.columnHeaderFileName.Text = "Название файла";
            this.columnHeaderFileName.Width = 250;
            // 
            // columnHeaderMonth
            // 
            this.columnHeaderMonth.Text = "Загруженный месяц";
            this.columnHeaderMonth.Width = 150;
            // 
            // columnHeaderCountRow
            // 
            this.columnHeaderCountRow.Text = "Количество строк загруженно из файла";
            this.columnHeaderCountRow.Width = 219;
            // 
            // columnHeaderHeatRegion
            // 
            this.columnHeaderHeatRegion.Text = "УК";
            this.columnHeaderHeatRegion.Width = 159;
            // 
            // tabPageSetting
            // 
            this.tabPageSetting.Controls.Add(this.btnServiceLinkDelete);
            this.tabPageSetting.Controls.Add(this.cbObtainService);
            this.tabPageSetting.Controls.Add(this.btnServiceLinkAdd);
            this.tabPageSetting.Controls.Add(this.label6);
            this.tabPageSetting.Controls.Add(this.labelService);
            this.tabPageSetting.Controls.Add(this.cbService);
            this.tabPageSetting.Controls.Add(this.btnServiceLinkSave);
            this.tabPageSetting.Controls.Add(this.label4);
            this.tabPageSetting.Controls.Add(this.lvSeviceLink);
            this.tabPageSetting.Location = new System.Drawing.Point(4, 22);
            this.tabPageSetting.Name = "tabPageSetting";
            this.tabPageSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSetting.Size = new System.Drawing.Size(809, 293);
            this.tabPageSetting.TabIndex = 7;
            this.tabPageSetting.Text = "Настройки";
            this.tabPageSetting.UseVisualStyleBackColor = true;
            // 
            // btnServiceLinkDelete
            // 
            this.btnServiceLinkDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnServiceLinkDelete.Location = new System.Drawing.Point(98, 190);
            this.btnServiceLinkDelete.Name = "btnServiceLinkDelete";
            this.btnServiceLinkDelete.Size = new System.Drawing.Size(75, 23);
            this.btnServiceLinkDelete.TabIndex = 55;
            this.btnServiceLinkDelete.Text = "Удалить";
            this.btnServiceLinkDelete.UseVisualStyleBackColor = true;
            this.btnServiceLinkDelete.Click += new System.EventHandler(this.btnServiceLinkDelete_Click);
            // 
            // cbObtainService
            // 
            this.cbObtainService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbObtainService.FormattingEnabled = true;
            this.cbObtainService.Location = new System.Drawing.Point(178, 222);
            this.cbObtainService.Name = "cbObtainService";
            this.cbObtainService.Size = new System.Drawing.Size(277, 21);
            this.cbObtainService.TabIndex = 54;
            // 
            // btnServiceLinkAdd
            // 
            this.btnServiceLinkAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnServiceLinkAdd.Location = new System.Drawing.Point(17, 190);
            this.btnServiceLinkAdd.Name = "btnServiceLinkAdd";
            this.btnServiceLinkAdd.Size = new System.Drawing.Size(75, 23);
            this.btnServiceLinkAdd.TabIndex = 53;
            this.btnServiceLinkAdd.Text = "Добавить";
            this.btnServiceLinkAdd.UseVisualStyleBackColor = true;
            this.btnServiceLinkAdd.Click += new System.EventHandler(this.btnServiceLinkAdd_Click);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 225);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(146, 13);
            this.label6.TabIndex = 52;
            this.label6.Text = "Название услуги из файла:";
            // 
            // labelService
            // 
            this.labelService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelService.AutoSize = true;
            this.labelService.Location = new System.Drawing.Point(14, 254);
            this.labelService.Name = "labelService";
            this.labelService.Size = new System.Drawing.Size(46, 13);
            this.labelService.TabIndex = 50;
            this.labelService.Text = "Услуга:";
            // 
            // cbService
            // 
            this.cbService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new System.Drawing.Point(178, 251);
            this.cbService.Name = "cbService";
            this.cbService.Size = new System.Drawing.Size(277, 21);
            this.cbService.TabIndex = 49;
            // 
            // btnServiceLinkSave
            // 
            this.btnServiceLinkSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnServiceLinkSave.Location = new System.Drawing.Point(461, 250);
            this.btnServiceLinkSave.Name = "btnServiceLinkSave";
            this.btnServiceLinkSave.Size = new System.Drawing.Size(75, 23);
            this.btnServiceLinkSave.TabIndex = 3;
            this.btnServiceLinkSave.Text = "Связать";
            this.btnServiceLinkSave.UseVisualStyleBackColor = true;
            this.btnServiceLinkSave.Click += new System.EventHandler(this.btnServiceLinkSave_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(427, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Связь между названием услуг, присланных соцзащитой и принятыми в Прометее";
            // 
            // lvSeviceLink
            // 
            this.lvSeviceLink.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSeviceLink.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.obtatinServiceName,
            this.myServiceName,
            this.id,
            this.myServiceId,
            this.groupId});
            this.lvSeviceLink.FullRowSelect = true;
            this.lvSeviceLink.GridLines = true;
            this.lvSeviceLink.HideSelection = false;
            this.lvSeviceLink.Location = new System.Drawing.Point(6, 29);
            this.lvSeviceLink.MultiSelect = false;
            this.lvSeviceLink.Name = "lvSeviceLink";
            this.lvSeviceLink.Size = new System.Drawing.Size(797, 155);
            this.lvSeviceLink.TabIndex = 1;
            this.lvSeviceLink.UseCompatibleStateImageBehavior = false;
            this.lvSeviceLink.View = System.Windows.Forms.View.Details;
            this.lvSeviceLink.SelectedIndexChanged += new System.EventHandler(this.lvSeviceLink_SelectedIndexChanged);
            // 
            // obtatinServiceName
            // 
            this.obtatinServiceName.Text = "название услуги из файла";
            this.obtatinServiceName.Width = 231;
            // 
            // myServiceName
            // 
            this.myServiceName.Text = "наша услуга";
            this.myServiceName.Width = 288;
            // 
            // id
            // 
            this.id.Text = "id";
            this.id.Width = 0;
            // 
            // myServiceId
            // 
            this.myServiceId.Text = "serviceId";
            this.myServiceId.Width = 0;
            // 
            // groupId
            // 
            this.groupId.Text = "группа";
            this.groupId.Width = 0;
            // 
            // tabPageReport
            // 
            this.tabPageReport.Controls.Add(this.gbreportGrouping);
            this.tabPageReport.Controls.Add(this.labelManageCompany);
            this.tabPageReport.Controls.Add(this.dtReportMonth);
            this.tabPageReport.Controls.Add(this.cbManageCompany);
            this.tabPageReport.Controls.Add(this.btnGenerate);
            this.tabPageReport.Controls.Add(this.reportViewer);
            this.tabPageReport.Location = new System.Drawing.Point(4, 22);
            this.tabPageReport.Name = "tabPageReport";
            this.tabPageReport.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageReport.Size = new System.Drawing.Size(809, 293);
            this.tabPageReport.TabIndex = 6;
            this.tabPageReport.Text = "Отчет";
            this.tabPageReport.UseVisualStyleBackColor = true;
            // 
            // gbreportGrouping
            // 
            this.gbreportGrouping.Controls.Add(this.rbReportMonth);
            this.gbreportGrouping.Controls.Add(this.rbReportAll);
            this.gbreportGrouping.Location = new System.Drawing.Point(6, 6);
            this.gbreportGrouping.Name = "gbreportGrouping";
            this.gbreportGrouping.Size = new System.Drawing.Size(266, 65);
            this.gbreportGrouping.TabIndex = 51;
            this.gbreportGrouping.TabStop = false;
            this.gbreportGrouping.Text = "Группировка";
            // 
            // rbReportMonth
            // 
            this.rbReportMonth.AutoSize = true;
            this.rbReportMonth.Location = new System.Drawing.Point(12, 19);
            this.rbReportMonth.Name = "rbReportMonth";
            this.rbReportMonth.Size = new System.Drawing.Size(72, 17);
            this.rbReportMonth.TabIndex = 46;
            this.rbReportMonth.TabStop = true;
            this.rbReportMonth.Text = "за месяц";
            this.rbReportMonth.UseVisualStyleBackColor = true;
            // 
            // rbReportAll
            // 
            this.rbReportAll.AutoSize = true;
            this.rbReportAll.Location = new System.Drawing.Point(12, 42);
            this.rbReportAll.Name = "rbReportAll";
            this.rbReportAll.Size = new System.Drawing.Size(250, 17);
            this.rbReportAll.TabIndex = 47;
            this.rbReportAll.TabStop = true;
            this.rbReportAll.Text = "сводный (с выбранного месяца по текущий)";
            this.rbReportAll.UseVisualStyleBackColor = true;
            // 
            // labelManageCompany
            // 
            this.labelManageCompany.AutoSize = true;
            this.labelManageCompany.Location = new System.Drawing.Point(413, 23);
            this.labelManageCompany.Name = "labelManageCompany";
            this.labelManageCompany.Size = new System.Drawing.Size(136, 13);
            this.labelManageCompany.TabIndex = 49;
            this.labelManageCompany.Text = "Управляющая компания:";
            // 
            // dtReportMonth
            // 
            this.dtReportMonth.CustomFormat = "MMMM yyyy";
            this.dtReportMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtReportMonth.Location = new System.Drawing.Point(278, 20);
            this.dtReportMonth.Name = "dtReportMonth";
            this.dtReportMonth.ShowUpDown = true;
            this.dtReportMonth.Size = new System.Drawing.Size(121, 20);
            this.dtReportMonth.TabIndex = 50;
            this.dtReportMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // cbManageCompany
            // 
            this.cbManageCompany.BackColor = System.Drawing.SystemColors.Control;
            this.cbManageCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbManageCompany.FormattingEnabled = true;
            this.cbManageCompany.Location = new System.Drawing.Point(555, 20);
            this.cbManageCompany.Name = "cbManageCompany";
            this.cbManageCompany.Size = new System.Drawing.Size(251, 21);
            this.cbManageCompany.TabIndex = 48;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(306, 45);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(92, 23);
            this.btnGenerate.TabIndex = 45;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.AutoSize = true;
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Fine001.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(3, 77);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(803, 210);
            this.reportViewer.TabIndex = 13;
            // 
            // tabPageUnloadingRows
            // 
            this.tabPageUnloadingRows.Controls.Add(this.labelRelationCount2);
            this.tabPageUnloadingRows.Controls.Add(this.btnBondLchetWithAccountDelete2);
            this.tabPageUnloadingRows.Controls.Add(this.tbSubsidyFio2);
            this.tabPageUnloadingRows.Controls.Add(this.tbSubsidyAddress2);
            this.tabPageUnloadingRows.Controls.Add(this.tbSubsidyLchet2);
            this.tabPageUnloadingRows.Controls.Add(this.label7);
            this.tabPageUnloadingRows.Controls.Add(this.btnBondLchetWithAccount2);
            this.tabPageUnloadingRows.Controls.Add(this.label8);
            this.tabPageUnloadingRows.Controls.Add(this.accountPicker2);
            this.tabPageUnloadingRows.Controls.Add(this.lvSubsidyExport);
            this.tabPageUnloadingRows.Location = new System.Drawing.Point(4, 22);
            this.tabPageUnloadingRows.Name = "tabPageUnloadingRows";
            this.tabPageUnloadingRows.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUnloadingRows.Size = new System.Drawing.Size(809, 293);
            this.tabPageUnloadingRows.TabIndex = 5;
            this.tabPageUnloadingRows.Text = "Выгружаемые данные";
            this.tabPageUnloadingRows.UseVisualStyleBackColor = true;
            // 
            // labelRelationCount2
            // 
            this.labelRelationCount2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelRelationCount2.AutoSize = true;
            this.labelRelationCount2.Location = new System.Drawing.Point(6, 269);
            this.labelRelationCount2.Name = "labelRelationCount2";
            this.labelRelationCount2.Size = new System.Drawing.Size(122, 13);
            this.labelRelationCount2.TabIndex = 33;
            this.labelRelationCount2.Text = "Несвязанных лицевых";
            // 
            // btnBondLchetWithAccountDelete2
            // 
            this.btnBondLchetWithAccountDelete2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBondLchetWithAccountDelete2.Location = new System.Drawing.Point(9, 243);
            this.btnBondLchetWithAccountDelete2.Name = "btnBondLchetWithAccountDelete2";
            this.btnBondLchetWithAccountDelete2.Size = new System.Drawing.Size(75, 23);
            this.btnBondLchetWithAccountDelete2.TabIndex = 32;
            this.btnBondLchetWithAccountDelete2.Text = "Отменить";
            this.btnBondLchetWithAccountDelete2.UseVisualStyleBackColor = true;
            this.btnBondLchetWithAccountDelete2.Click += new System.EventHandler(this.btnBondLchetWithAccountDelete2_Click);
            // 
            // tbSubsidyFio2
            // 
            this.tbSubsidyFio2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbSubsidyFio2.Location = new System.Drawing.Point(239, 185);
            this.tbSubsidyFio2.Name = "tbSubsidyFio2";
            this.tbSubsidyFio2.ReadOnly = true;
            this.tbSubsidyFio2.Size = new System.Drawing.Size(259, 20);
            this.tbSubsidyFio2.TabIndex = 31;
            // 
            // tbSubsidyAddress2
            // 
            this.tbSubsidyAddress2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSubsidyAddress2.Location = new System.Drawing.Point(504, 185);
            this.tbSubsidyAddress2.Name = "tbSubsidyAddress2";
            this.tbSubsidyAddress2.ReadOnly = true;
            this.tbSubsidyAddress2.Size = new System.Drawing.Size(299, 20);
            this.tbSubsidyAddress2.TabIndex = 29;
            // 
            // tbSubsidyLchet2
            // 
            this.tbSubsidyLchet2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbSubsidyLchet2.Location = new System.Drawing.Point(146, 185);
            this.tbSubsidyLchet2.Name = "tbSubsidyLchet2";
            this.tbSubsidyLchet2.ReadOnly = true;
            this.tbSubsidyLchet2.Size = new System.Drawing.Size(87, 20);
            this.tbSubsidyLchet2.TabIndex = 28;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 188);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(126, 13);
            this.label7.TabIndex = 30;
            this.label7.Text = "Данные от соцзащиты:";
            // 
            // btnBondLchetWithAccount2
            // 
            this.btnBondLchetWithAccount2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBondLchetWithAccount2.Location = new System.Drawing.Point(85, 243);
            this.btnBondLchetWithAccount2.Name = "btnBondLchetWithAccount2";
            this.btnBondLchetWithAccount2.Size = new System.Drawing.Size(300, 23);
            this.btnBondLchetWithAccount2.TabIndex = 27;
            this.btnBondLchetWithAccount2.Text = "Связать выбранный л/с (идентификатору абонента)";
            this.btnBondLchetWithAccount2.UseVisualStyleBackColor = true;
            this.btnBondLchetWithAccount2.Click += new System.EventHandler(this.btnBondLchetWithAccount2_Click);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 217);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(114, 13);
            this.label8.TabIndex = 26;
            this.label8.Text = "Поиск соответствия:";
            // 
            // accountPicker2
            // 
            this.accountPicker2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.accountPicker2.IsAccountIdVisible = true;
            this.accountPicker2.IsAddressPanelInSecondLine = false;
            this.accountPicker2.IsAutoShowAddressStripHouse = true;
            this.accountPicker2.IsDisplayAllAddress = false;
            this.accountPicker2.IsDisplayAllFlatAddress = false;
            this.accountPicker2.IsFillByAccountId = true;
            this.accountPicker2.IsImportedNumberVisible = true;
            this.accountPicker2.Location = new System.Drawing.Point(119, 211);
            this.accountPicker2.Name = "accountPicker2";
            this.accountPicker2.Size = new System.Drawing.Size(687, 23);
            this.accountPicker2.TabIndex = 25;
            // 
            // lvSubsidyExport
            // 
            this.lvSubsidyExport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSubsidyExport.FullRowSelect = true;
            this.lvSubsidyExport.GridLines = true;
            this.lvSubsidyExport.Location = new System.Drawing.Point(3, 3);
            this.lvSubsidyExport.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lvSubsidyExport.Name = "lvSubsidyExport";
            this.lvSubsidyExport.Size = new System.Drawing.Size(803, 175);
            this.lvSubsidyExport.TabIndex = 13;
            this.lvSubsidyExport.UseCompatibleStateImageBehavior = false;
            this.lvSubsidyExport.View = System.Windows.Forms.View.Details;
            this.lvSubsidyExport.SelectedIndexChanged += new System.EventHandler(this.lvSubsidyExport_SelectedIndexChanged);
            this.lvSubsidyExport.DoubleClick += new System.EventHandler(this.lvSubsidyExport_DoubleClick);
            // 
            // tabPageErrorRows
            // 
            this.tabPageErrorRows.Controls.Add(this.panel10);
            this.tabPageErrorRows.Location = new System.Drawing.Point(4, 22);
            this.tabPageErrorRows.Name = "tabPageErrorRows";
            this.tabPageErrorRows.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageErrorRows.Size = new System.Drawing.Size(809, 293);
            this.tabPageErrorRows.TabIndex = 4;
            this.tabPageErrorRows.Text = "Некорректные данные";
            this.tabPageErrorRows.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.labelRelationCount);
            this.panel10.Controls.Add(this.btnErrorRowsSaveToBuffer);
            this.panel10.Controls.Add(this.btnBondLchetWithAccountDelete);
            this.panel10.Controls.Add(this.tbSubsidyFio);
            this.panel10.Controls.Add(this.label5);
            this.panel10.Controls.Add(this.tbSubsidyAddress);
            this.panel10.Controls.Add(this.tbSubsidyLchet);
            this.panel10.Controls.Add(this.btnBondLchetWithAccount);
            this.panel10.Controls.Add(this.label3);
            this.panel10.Controls.Add(this.accountPicker1);
            this.panel10.Controls.Add(this.label1);
            this.panel10.Controls.Add(this.lvErrorRows);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(3, 3);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(803, 287);
            this.panel10.TabIndex = 0;
            // 
            // labelRelationCount
            // 
            this.labelRelationCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelRelationCount.AutoSize = true;
            this.labelRelationCount.Location = new System.Drawing.Point(3, 243);
            this.labelRelationCount.Name = "labelRelationCount";
            this.labelRelationCount.Size = new System.Drawing.Size(122, 13);
            this.labelRelationCount.TabIndex = 27;
            this.labelRelationCount.Text = "Несвязанных лицевых";
            // 
            // btnErrorRowsSaveToBuffer
            // 
            this.btnErrorRowsSaveToBuffer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnErrorRowsSaveToBuffer.Location = new System.Drawing.Point(648, 218);
            this.btnErrorRowsSaveToBuffer.Name = "btnErrorRowsSaveToBuffer";
            this.btnErrorRowsSaveToBuffer.Size = new System.Drawing.Size(152, 23);
            this.btnErrorRowsSaveToBuffer.TabIndex = 25;
            this.btnErrorRowsSaveToBuffer.Text = "Скопировать в буфер";
            this.btnErrorRowsSaveToBuffer.UseVisualStyleBackColor = true;
            this.btnErrorRowsSaveToBuffer.Click += new System.EventHandler(this.btnErrorRowsSaveToBuffer_Click);
            // 
            // btnBondLchetWithAccountDelete
            // 
            this.btnBondLchetWithAccountDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBondLchetWithAccountDelete.Location = new System.Drawing.Point(6, 218);
            this.btnBondLchetWithAccountDelete.Name = "btnBondLchetWithAccountDelete";
            this.btnBondLchetWithAccountDelete.Size = new System.Drawing.Size(75, 23);
            this.btnBondLchetWithAccountDelete.TabIndex = 24;
            this.btnBondLchetWithAccountDelete.Text = "Отменить";
            this.btnBondLchetWithAccountDelete.UseVisualStyleBackColor = true;
            this.btnBondLchetWithAccountDelete.Click += new System.EventHandler(this.btnBondLchetWithAccountDelete_Click);
            // 
            // tbSubsidyFio
            // 
            this.tbSubsidyFio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbSubsidyFio.Location = new System.Drawing.Point(236, 160);
            this.tbSubsidyFio.Name = "tbSubsidyFio";
            this.tbSubsidyFio.ReadOnly = true;
            this.tbSubsidyFio.Size = new System.Drawing.Size(259, 20);
            this.tbSubsidyFio.TabIndex = 23;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 163);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(126, 13);
            this.label5.TabIndex = 22;
            this.label5.Text = "Данные от соцзащиты:";
            // 
            // tbSubsidyAddress
            // 
            this.tbSubsidyAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSubsidyAddress.Location = new System.Drawing.Point(501, 160);
            this.tbSubsidyAddress.Name = "tbSubsidyAddress";
            this.tbSubsidyAddress.ReadOnly = true;
            this.tbSubsidyAddress.Size = new System.Drawing.Size(299, 20);
            this.tbSubsidyAddress.TabIndex = 21;
            // 
            // tbSubsidyLchet
            // 
            this.tbSubsidyLchet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbSubsidyLchet.Location = new System.Drawing.Point(143, 160);
            this.tbSubsidyLchet.Name = "tbSubsidyLchet";
            this.tbSubsidyLchet.ReadOnly = true;
            this.tbSubsidyLchet.Size = new System.Drawing.Size(87, 20);
            this.tbSubsidyLchet.TabIndex = 20;
            // 
            // btnBondLchetWithAccount
            // 
            this.btnBondLchetWithAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBondLchetWithAccount.Location = new System.Drawing.Point(82, 218);
            this.btnBondLchetWithAccount.Name = "btnBondLchetWithAccount";
            this.btnBondLchetWithAccount.Size = new System.Drawing.Size(140, 23);
            this.btnBondLchetWithAccount.TabIndex = 18;
            this.btnBondLchetWithAccount.Text = "Связать выбранный л/с";
            this.btnBondLchetWithAccount.UseVisualStyleBackColor = true;
            this.btnBondLchetWithAccount.Click += new System.EventHandler(this.btnBondLchetWithAccount_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 192);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Поиск соответствия:";
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = true;
            this.accountPicker1.IsImportedNumberVisible = true;
            this.accountPicker1.Location = new System.Drawing.Point(116, 186);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(684, 23);
            this.accountPicker1.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(605, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Загруженные строки не имеющие полного совпадения с существующими данными (по поля" +
                "м: лицевой счет и ФИО) ";
            // 
            // lvErrorRows
            // 
            this.lvErrorRows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvErrorRows.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.obtainsubsidyid,
            this.rowIndex,
            this.lchet,
            this.importedFIO,
            this.importedAddress,
            this.setAccountId,
            this.setAccountNumber,
            this.setFio,
            this.setAddress});
            this.lvErrorRows.FullRowSelect = true;
            this.lvErrorRows.GridLines = true;
            this.lvErrorRows.Location = new System.Drawing.Point(0, 25);
            this.lvErrorRows.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lvErrorRows.MultiSelect = false;
            this.lvErrorRows.Name = "lvErrorRows";
            this.lvErrorRows.Size = new System.Drawing.Size(800, 132);
            this.lvErrorRows.TabIndex = 13;
            this.lvErrorRows.UseCompatibleStateImageBehavior = false;
            this.lvErrorRows.View = System.Windows.Forms.View.Details;
            this.lvErrorRows.SelectedIndexChanged += new System.EventHandler(this.lvErrorRows_SelectedIndexChanged);
            this.lvErrorRows.DoubleClick += new System.EventHandler(this.lvErrorRows_DoubleClick);
            // 
            // obtainsubsidyid
            // 
            this.obtainsubsidyid.Text = "obtainsubsidyid";
            this.obtainsubsidyid.Width = 95;
            // 
            // rowIndex
            // 
            this.rowIndex.Text = "rowIndex";
            // 
            // lchet
            // 
            this.lchet.Text = "lchet";
            // 
            // importedFIO
            // 
            this.importedFIO.Text = "ФИО от соцзащиты";
            this.importedFIO.Width = 81;
            // 
            // importedAddress
            // 
            this.importedAddress.Text = "Адрес от соцзащиты";
            this.importedAddress.Width = 96;
            // 
            // setAccountId
            // 
            this.setAccountId.Text = "Связанный AccountId";
            this.setAccountId.Width = 85;
            // 
            // setAccountNumber
            // 
            this.setAccountNumber.Text = "Связанный л/с";
            this.setAccountNumber.Width = 112;
            // 
            // setFio
            // 
            this.setFio.Text = "ФИО";
            this.setFio.Width = 108;
            // 
            // setAddress
            // 
            this.setAddress.Text = "Адрес";
            this.setAddress.Width = 162;
            // 
            // tcSubsidyResults
            // 
            this.tcSubsidyResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcSubsidyResults.Controls.Add(this.tabPageErrorRows);
            this.tcSubsidyResults.Controls.Add(this.tabPageUnloadingRows);
            this.tcSubsidyResults.Controls.Add(this.tabPageReport);
            this.tcSubsidyResults.Controls.Add(this.tabPageSetting);
            this.tcSubsidyResults.Controls.Add(this.tabPageDelete);
            this.tcSubsidyResults.Location = new System.Drawing.Point(0, 139);
            this.tcSubsidyResults.Name = "tcSubsidyResults";
            this.tcSubsidyResults.SelectedIndex = 0;
            this.tcSubsidyResults.Size = new System.Drawing.Size(817, 319);
            this.tcSubsidyResults.TabIndex = 12;
            // 
            // labelWhite
            // 
            this.labelWhite.AutoSize = true;
            this.labelWhite.BackColor = System.Drawing.Color.White;
            this.labelWhite.Location = new System.Drawing.Point(10, 15);
            this.labelWhite.Name = "labelWhite";
            this.labelWhite.Size = new System.Drawing.Size(211, 13);
            this.labelWhite.TabIndex = 38;
            this.labelWhite.Text = "• По старым данными или по лс и ФИО";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.LightGreen;
            this.label9.Location = new System.Drawing.Point(229, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(118, 13);
            this.label9.TabIndex = 39;
            this.label9.Text = "• Выставлена руками";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Yellow;
            this.label10.Location = new System.Drawing.Point(356, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(185, 13);
            this.label10.TabIndex = 40;
            this.label10.Text = "• По импортированному лс и ФИО";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Pink;
            this.label11.Location = new System.Drawing.Point(551, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(107, 13);
            this.label11.TabIndex = 41;
            this.label11.Text = "• Нет соответствия";
            // 
            // grLegend
            // 
            this.grLegend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grLegend.BackColor = System.Drawing.Color.LightCyan;
            this.grLegend.Controls.Add(this.label11);
            this.grLegend.Controls.Add(this.label10);
            this.grLegend.Controls.Add(this.label9);
            this.grLegend.Controls.Add(this.labelWhite);
            this.grLegend.Location = new System.Drawing.Point(10, 98);
            this.grLegend.Name = "grLegend";
            this.grLegend.Size = new System.Drawing.Size(802, 35);
            this.grLegend.TabIndex = 38;
            this.grLegend.TabStop = false;
            this.grLegend.Text = "Описание связи с нашил лс:";
            // 
            // btnSubsidyLoad
            // 
            this.btnSubsidyLoad.Location = new System.Drawing.Point(10, 29);
            this.btnSubsidyLoad.Name = "btnSubsidyLoad";
            this.btnSubsidyLoad.Size = new System.Drawing.Size(75, 23);
            this.btnSubsidyLoad.TabIndex = 40;
            this.btnSubsidyLoad.Text = "Загрузить";
            this.btnSubsidyLoad.UseVisualStyleBackColor = true;
            this.btnSubsidyLoad.Click += new System.EventHandler(this.btnSubsidyLoad_Click);
            // 
            // btnSubsidyCalculate
            // 
            this.btnSubsidyCalculate.Location = new System.Drawing.Point(92, 29);
            this.btnSubsidyCalculate.Name = "btnSubsidyCalculate";
            this.btnSubsidyCalculate.Size = new System.Drawing.Size(75, 23);
            this.btnSubsidyCalculate.TabIndex = 39;
            this.btnSubsidyCalculate.Text = "Обработать";
            this.btnSubsidyCalculate.UseVisualStyleBackColor = true;
            this.btnSubsidyCalculate.Click += new System.EventHandler(this.btnSubsidyCalculate_Click);
            // 
            // richTextBoxLog
            // 
            this.richTextBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxLog.Location = new System.Drawing.Point(408, 31);
            this.richTextBoxLog.Name = "richTextBoxLog";
            this.richTextBoxLog.Size = new System.Drawing.Size(407, 64);
            this.richTextBoxLog.TabIndex = 41;
            this.richTextBoxLog.Text = "";
            // 
            // tbDirectoryForExport
            // 
            this.tbDirectoryForExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDirectoryForExport.Location = new System.Drawing.Point(6, 16);
            this.tbDirectoryForExport.Name = "tbDirectoryForExport";
            this.tbDirectoryForExport.ReadOnly = true;
            this.tbDirectoryForExport.Size = new System.Drawing.Size(380, 20);
            this.tbDirectoryForExport.TabIndex = 8;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbDirectoryForExport);
            this.groupBox2.Location = new System.Drawing.Point(10, 55);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(392, 40);
            this.groupBox2.TabIndex = 42;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Директория для выгрузки";
            // 
            // btnSubsidyFileGenerate
            // 
            this.btnSubsidyFileGenerate.Location = new System.Drawing.Point(174, 29);
            this.btnSubsidyFileGenerate.Name = "btnSubsidyFileGenerate";
            this.btnSubsidyFileGenerate.Size = new System.Drawing.Size(75, 23);
            this.btnSubsidyFileGenerate.TabIndex = 0;
            this.btnSubsidyFileGenerate.Text = "Выгрузить";
            this.btnSubsidyFileGenerate.UseVisualStyleBackColor = true;
            this.btnSubsidyFileGenerate.Click += new System.EventHandler(this.btnGenerateFile_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 22);
            this.labelTitle.TabIndex = 47;
            this.labelTitle.Text = "Социальные субсидии";
            // 
            // dtpFinedDate
            // 
            this.dtpFinedDate.CustomFormat = "MMMM yyyy";
            this.dtpFinedDate.Enabled = false;
            this.dtpFinedDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFinedDate.Location = new System.Drawing.Point(502, 4);
            this.dtpFinedDate.Name = "dtpFinedDate";
            this.dtpFinedDate.ShowUpDown = true;
            this.dtpFinedDate.Size = new System.Drawing.Size(121, 20);
            this.dtpFinedDate.TabIndex = 55;
            this.dtpFinedDate.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(407, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 56;
            this.label2.Text = "Найденная дата:";
            // 
            // btnOpenUserManual
            // 
            this.btnOpenUserManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenUserManual.Location = new System.Drawing.Point(734, 2);
            this.btnOpenUserManual.Name = "btnOpenUserManual";
            this.btnOpenUserManual.Size = new System.Drawing.Size(80, 23);
            this.btnOpenUserManual.TabIndex = 57;
            this.btnOpenUserManual.Text = "Инструкция";
            this.btnOpenUserManual.UseVisualStyleBackColor = true;
            this.btnOpenUserManual.Click += new System.EventHandler(this.btnOpenUserManual_Click);
            // 
            // bntHelpTitle
            // 
            this.bntHelpTitle.Location = new System.Drawing.Point(224, 5);
            this.bntHelpTitle.Name = "bntHelpTitle";
            this.bntHelpTitle.Size = new System.Drawing.Size(25, 21);
            this.bntHelpTitle.TabIndex = 58;
            this.bntHelpTitle.Text = "?";
            this.bntHelpTitle.UseVisualStyleBackColor = true;
            this.bntHelpTitle.Click += new System.EventHandler(this.bntHelpTitle_Click);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(255, 29);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(75, 23);
            this.btHide.TabIndex = 59;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // ObtainSubsidyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.bntHelpTitle);
            this.Controls.Add(this.btnOpenUserManual);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpFinedDate);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.btnSubsidyFileGenerate);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.richTextBoxLog);
            this.Controls.Add(this.btnSubsidyCalculate);
            this.Controls.Add(this.btnSubsidyLoad);
            this.Controls.Add(this.grLegend);
            this.Controls.Add(this.tcSubsidyResults);
            this.Name = "ObtainSubsidyView";
            this.Size = new System.Drawing.Size(819, 457);
            this.tabPageDelete.ResumeLayout(false);
            this.tabPageDelete.PerformLayout();
            this.tabPageSetting.ResumeLayout(false);
            this.tabPageSetting.PerformLayout();
            this.tabPageReport.ResumeLayout(false);
            this.tabPageReport.PerformLayout();
            this.gbreportGrouping.ResumeLayout(false);
            this.gbreportGrouping.PerformLayout();
            this.tabPageUnloadingRows.ResumeLayout(false);
            this.tabPageUnloadingRows.PerformLayout();
            this.tabPageErrorRows.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.tcSubsidyResults.ResumeLayout(false);
            this.grLegend.ResumeLayout(false);
            this.grLegend.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.OpenFileDialog ofdSocPaymentWays;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.TabPage tabPageDelete;
        private System.Windows.Forms.Button btnSubsidyVerification;
        private System.Windows.Forms.Button btnSubsidyDelete;
        private System.Windows.Forms.RadioButton rbCurrentYear;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.ComboBox cbHeatRegion;
        private System.Windows.Forms.Label labelHeatRegion;
        private System.Windows.Forms.Button btnOverloadByFileName;
        private System.Windows.Forms.ListView lvObtainSubsidyFileNames;
        private System.Windows.Forms.ColumnHeader columnHeaderFileName;
        private System.Windows.Forms.ColumnHeader columnHeaderMonth;
        private System.Windows.Forms.ColumnHeader columnHeaderCountRow;
        private System.Windows.Forms.ColumnHeader columnHeaderHeatRegion;
        private System.Windows.Forms.TabPage tabPageSetting;
        private System.Windows.Forms.Button btnServiceLinkDelete;
        private System.Windows.Forms.ComboBox cbObtainService;
        private System.Windows.Forms.Button btnServiceLinkAdd;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelService;
        private System.Windows.Forms.ComboBox cbService;
        private System.Windows.Forms.Button btnServiceLinkSave;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListView lvSeviceLink;
        private System.Windows.Forms.ColumnHeader obtatinServiceName;
        private System.Windows.Forms.ColumnHeader myServiceName;
        private System.Windows.Forms.ColumnHeader id;
        private System.Windows.Forms.ColumnHeader myServiceId;
        private System.Windows.Forms.ColumnHeader groupId;
        private System.Windows.Forms.TabPage tabPageReport;
        private System.Windows.Forms.GroupBox gbreportGrouping;
        private System.Windows.Forms.RadioButton rbReportMonth;
        private System.Windows.Forms.RadioButton rbReportAll;
        private System.Windows.Forms.Label labelManageCompany;
        private System.Windows.Forms.DateTimePicker dtReportMonth;
        public System.Windows.Forms.ComboBox cbManageCompany;
        private System.Windows.Forms.Button btnGenerate;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.TabPage tabPageUnloadingRows;
        private System.Windows.Forms.Label labelRelationCount2;
        private System.Windows.Forms.Button btnBondLchetWithAccountDelete2;
        private System.Windows.Forms.TextBox tbSubsidyFio2;
        private System.Windows.Forms.TextBox tbSubsidyAddress2;
        private System.Windows.Forms.TextBox tbSubsidyLchet2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnBondLchetWithAccount2;
        private System.Windows.Forms.Label label8;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker2;
        private System.Windows.Forms.ListView lvSubsidyExport;
        private System.Windows.Forms.TabPage tabPageErrorRows;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label labelRelationCount;
        private System.Windows.Forms.Button btnErrorRowsSaveToBuffer;
        private System.Windows.Forms.Button btnBondLchetWithAccountDelete;
        private System.Windows.Forms.TextBox tbSubsidyFio;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbSubsidyAddress;
        private System.Windows.Forms.TextBox tbSubsidyLchet;
        private System.Windows.Forms.Button btnBondLchetWithAccount;
        private System.Windows.Forms.Label label3;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView lvErrorRows;
        private System.Windows.Forms.ColumnHeader obtainsubsidyid;
        private System.Windows.Forms.ColumnHeader rowIndex;
        private System.Windows.Forms.ColumnHeader lchet;
        private System.Windows.Forms.ColumnHeader importedFIO;
        private System.Windows.Forms.ColumnHeader importedAddress;
        private System.Windows.Forms.ColumnHeader setAccountId;
        private System.Windows.Forms.ColumnHeader setAccountNumber;
        private System.Windows.Forms.ColumnHeader setFio;
        private System.Windows.Forms.ColumnHeader setAddress;
        private System.Windows.Forms.TabControl tcSubsidyResults;
        private System.Windows.Forms.Label labelWhite;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox grLegend;
        private System.Windows.Forms.Button btnSubsidyLoad;
        private System.Windows.Forms.Button btnSubsidyCalculate;
        private System.Windows.Forms.RichTextBox richTextBoxLog;
        private System.Windows.Forms.TextBox tbDirectoryForExport;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnSubsidyFileGenerate;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.DateTimePicker dtpFinedDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOpenUserManual;
        private System.Windows.Forms.Button bntHelpTitle;
        private System.Windows.Forms.Button btHide;
    }
}
