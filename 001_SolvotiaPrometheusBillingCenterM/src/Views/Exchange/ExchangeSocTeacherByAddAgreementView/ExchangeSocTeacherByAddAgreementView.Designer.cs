namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocTeacherByAddAgreementView
{
    partial class ExchangeSocTeacherByAddAgreementView
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows generated code

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.lblMonth = new System.Windows.Forms.Label();
            this.dtpMonth = new System.Windows.Forms.DateTimePicker();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnAutoLink = new System.Windows.Forms.Button();
            this.btnDeleteLink = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnExportReport = new System.Windows.Forms.Button();
            this.btnLink = new System.Windows.Forms.Button();
            this.lvTeachers = new System.Windows.Forms.ListView();
            this.chAccountNumber = new System.Windows.Forms.ColumnHeader();
            this.chSurName = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chMiddleName = new System.Windows.Forms.ColumnHeader();
            this.chAddress = new System.Windows.Forms.ColumnHeader();
            this.chFirstService = new System.Windows.Forms.ColumnHeader();
            this.chFirstPayment = new System.Windows.Forms.ColumnHeader();
            this.chSecondService = new System.Windows.Forms.ColumnHeader();
            this.chSecondPayment = new System.Windows.Forms.ColumnHeader();
            this.chThirdService = new System.Windows.Forms.ColumnHeader();
            this.chThirdPayment = new System.Windows.Forms.ColumnHeader();
            this.chAccountId = new System.Windows.Forms.ColumnHeader();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(890, 40);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Обмен с ОСЗН, педагоги. В соответствии с дополнительным соглашением №1 от 31.12.2013";
            // 
            // lblMonth
            // 
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new System.Drawing.Point(6, 55);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.TabIndex = 1;
            this.lblMonth.Text = "Месяц:";
            // 
            // dtpMonth
            // 
            this.dtpMonth.CustomFormat = "MMMM yyyy";
            this.dtpMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonth.Location = new System.Drawing.Point(56, 52);
            this.dtpMonth.Name = "dtpMonth";
            this.dtpMonth.ShowUpDown = true;
            this.dtpMonth.Size = new System.Drawing.Size(121, 20);
            this.dtpMonth.TabIndex = 2;
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(190, 50);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(104, 23);
            this.btnLoad.TabIndex = 3;
            this.btnLoad.Text = "Показать";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(300, 50);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(104, 23);
            this.btnImport.TabIndex = 4;
            this.btnImport.Text = "Загрузить файл";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnAutoLink
            // 
            this.btnAutoLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAutoLink.Location = new System.Drawing.Point(6, 466);
            this.btnAutoLink.Name = "btnAutoLink";
            this.btnAutoLink.Size = new System.Drawing.Size(104, 23);
            this.btnAutoLink.TabIndex = 5;
            this.btnAutoLink.Text = "Автопривязка";
            this.btnAutoLink.UseVisualStyleBackColor = true;
            this.btnAutoLink.Click += new System.EventHandler(this.btnAutoLink_Click);
            // 
            // btnDeleteLink
            // 
            this.btnDeleteLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteLink.Location = new System.Drawing.Point(116, 466);
            this.btnDeleteLink.Name = "btnDeleteLink";
            this.btnDeleteLink.Size = new System.Drawing.Size(104, 23);
            this.btnDeleteLink.TabIndex = 6;
            this.btnDeleteLink.Text = "Удалить привязку";
            this.btnDeleteLink.UseVisualStyleBackColor = true;
            this.btnDeleteLink.Click += new System.EventHandler(this.btnDeleteLink_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(690, 466);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(104, 23);
            this.btnExport.TabIndex = 7;
            this.btnExport.Text = "Выгрузить в ОСЗН";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExportReport
            // 
            this.btnExportReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportReport.Location = new System.Drawing.Point(800, 466);
            this.btnExportReport.Name = "btnExportReport";
            this.btnExportReport.Size = new System.Drawing.Size(104, 23);
            this.btnExportReport.TabIndex = 8;
            this.btnExportReport.Text = "Протокол";
            this.btnExportReport.UseVisualStyleBackColor = true;
            this.btnExportReport.Click += new System.EventHandler(this.btnExportReport_Click);
            // 
            // btnLink
            // 
            this.btnLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLink.Location = new System.Drawing.Point(800, 436);
            this.btnLink.Name = "btnLink";
            this.btnLink.Size = new System.Drawing.Size(104, 23);
            this.btnLink.TabIndex = 9;
            this.btnLink.Text = "Привязать";
            this.btnLink.UseVisualStyleBackColor = true;
            this.btnLink.Click += new System.EventHandler(this.btnLink_Click);
            // 
            // lvTeachers
            // 
            this.lvTeachers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lvTeachers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAccountNumber,
            this.chSurName,
            this.chName,
            this.chMiddleName,
            this.chAddress,
            this.chFirstService,
            this.chFirstPayment,
            this.chSecondService,
            this.chSecondPayment,
            this.chThirdService,
            this.chThirdPayment,
            this.chAccountId});
            this.lvTeachers.FullRowSelect = true;
            this.lvTeachers.GridLines = true;
            this.lvTeachers.HideSelection = false;
            this.lvTeachers.Location = new System.Drawing.Point(6, 80);
            this.lvTeachers.Name = "lvTeachers";
            this.lvTeachers.Size = new System.Drawing.Size(898, 348);
            this.lvTeachers.TabIndex = 10;
            this.lvTeachers.UseCompatibleStateImageBehavior = false;
            this.lvTeachers.View = System.Windows.Forms.View.Details;
            // 
            // chAccountNumber
            // 
            this.chAccountNumber.Text = "Лицевой (файл)";
            this.chAccountNumber.Width = 90;
            // 
            // chSurName
            // 
            this.chSurName.Text = "Фамилия";
            this.chSurName.Width = 100;
            // 
            // chName
            // 
            this.chName.Text = "Имя";
            this.chName.Width = 90;
            // 
            // chMiddleName
            // 
            this.chMiddleName.Text = "Отчество";
            this.chMiddleName.Width = 100;
            // 
            // chAddress
            // 
            this.chAddress.Text = "Адрес";
            this.chAddress.Width = 200;
            // 
            // chFirstService
            // 
            this.chFirstService.Text = "Услуга 1";
            this.chFirstService.Width = 90;
            // 
            // chFirstPayment
            // 
            this.chFirstPayment.Text = "Выплата 1";
            this.chFirstPayment.Width = 70;
            // 
            // chSecondService
            // 
            this.chSecondService.Text = "Услуга 2";
            this.chSecondService.Width = 90;
            // 
            // chSecondPayment
            // 
            this.chSecondPayment.Text = "Выплата 2";
            this.chSecondPayment.Width = 70;
            // 
            // chThirdService
            // 
            this.chThirdService.Text = "Услуга 3";
            this.chThirdService.Width = 90;
            // 
            // chThirdPayment
            // 
            this.chThirdPayment.Text = "Выплата 3";
            this.chThirdPayment.Width = 70;
            // 
            // chAccountId
            // 
            this.chAccountId.Text = "ИД лицевого";
            this.chAccountId.Width = 80;
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker1.Location = new System.Drawing.Point(6, 436);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(780, 23);
            this.accountPicker1.TabIndex = 11;
            // 
            // ExchangeSocTeacherByAddAgreementView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.lblMonth);
            this.Controls.Add(this.dtpMonth);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnAutoLink);
            this.Controls.Add(this.btnDeleteLink);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnExportReport);
            this.Controls.Add(this.btnLink);
            this.Controls.Add(this.lvTeachers);
            this.Controls.Add(this.accountPicker1);
            this.Name = "ExchangeSocTeacherByAddAgreementView";
            this.Size = new System.Drawing.Size(910, 495);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.DateTimePicker dtpMonth;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnAutoLink;
        private System.Windows.Forms.Button btnDeleteLink;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnExportReport;
        private System.Windows.Forms.Button btnLink;
        private System.Windows.Forms.ListView lvTeachers;
        private System.Windows.Forms.ColumnHeader chAccountNumber;
        private System.Windows.Forms.ColumnHeader chSurName;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chMiddleName;
        private System.Windows.Forms.ColumnHeader chAddress;
        private System.Windows.Forms.ColumnHeader chFirstService;
        private System.Windows.Forms.ColumnHeader chFirstPayment;
        private System.Windows.Forms.ColumnHeader chSecondService;
        private System.Windows.Forms.ColumnHeader chSecondPayment;
        private System.Windows.Forms.ColumnHeader chThirdService;
        private System.Windows.Forms.ColumnHeader chThirdPayment;
        private System.Windows.Forms.ColumnHeader chAccountId;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
    }
}
