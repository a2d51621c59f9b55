namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.SelectionChargeRegistersView
{
    public partial class SelectionChargeRegistersView
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tbNote = new System.Windows.Forms.TextBox();
            this.labelNote = new System.Windows.Forms.Label();
            this.labelNumber = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.rbCurrent6Month = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.cbAddressRegion = new System.Windows.Forms.ComboBox();
            this.btnOverloadRegisters = new System.Windows.Forms.Button();
            this.lvRegisters = new System.Windows.Forms.ListView();
            this.TransactionRegisterId = new System.Windows.Forms.ColumnHeader();
            this.number = new System.Windows.Forms.ColumnHeader();
            this.date = new System.Windows.Forms.ColumnHeader();
            this.PeriodStartDate = new System.Windows.Forms.ColumnHeader();
            this.PeriodEndDate = new System.Windows.Forms.ColumnHeader();
            this.AddressObject = new System.Windows.Forms.ColumnHeader();
            this.note = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.numNumber = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
            this.labelFindRegister = new System.Windows.Forms.Label();
            this.labelRegisterMonth = new System.Windows.Forms.Label();
            this.dtRegisterMonth = new System.Windows.Forms.DateTimePicker();
            this.tbFindRegister = new System.Windows.Forms.TextBox();
            this.btnNewRegister = new System.Windows.Forms.Button();
            this.btnSaveChargeRegister = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnDeleteRegister = new System.Windows.Forms.Button();
            this.lvRegisterService = new System.Windows.Forms.ListView();
            this.chID = new System.Windows.Forms.ColumnHeader();
            this.chService = new System.Windows.Forms.ColumnHeader();
            this.chActNumber2 = new System.Windows.Forms.ColumnHeader();
            this.btnActNumberSave = new System.Windows.Forms.Button();
            this.labelActNumber = new System.Windows.Forms.Label();
            this.tbActNumber = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelRegisterDetail = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNumber)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbNote
            // 
            this.tbNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNote.Location = new System.Drawing.Point(93, 86);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(256, 49);
            this.tbNote.TabIndex = 17;
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.Location = new System.Drawing.Point(7, 86);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(80, 13);
            this.labelNote.TabIndex = 15;
            this.labelNote.Text = "Комментарий:";
            // 
            // labelNumber
            // 
            this.labelNumber.AutoSize = true;
            this.labelNumber.Location = new System.Drawing.Point(7, 12);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(44, 13);
            this.labelNumber.TabIndex = 12;
            this.labelNumber.Text = "Номер:";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.rbCurrent6Month);
            this.panel1.Controls.Add(this.rbAll);
            this.panel1.Controls.Add(this.cbAddressRegion);
            this.panel1.Controls.Add(this.btnOverloadRegisters);
            this.panel1.Controls.Add(this.lvRegisters);
            this.panel1.Location = new System.Drawing.Point(5, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(810, 242);
            this.panel1.TabIndex = 22;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(253, 22);
            this.labelTitle.TabIndex = 74;
            this.labelTitle.Text = "Выбор реестра начислений";
            // 
            // rbCurrent6Month
            // 
            this.rbCurrent6Month.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbCurrent6Month.AutoSize = true;
            this.rbCurrent6Month.Location = new System.Drawing.Point(389, 215);
            this.rbCurrent6Month.Name = "rbCurrent6Month";
            this.rbCurrent6Month.Size = new System.Drawing.Size(137, 17);
            this.rbCurrent6Month.TabIndex = 73;
            this.rbCurrent6Month.TabStop = true;
            this.rbCurrent6Month.Text = "Последние 6 месяцев";
            this.rbCurrent6Month.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            this.rbAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(292, 215);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(91, 17);
            this.rbAll.TabIndex = 72;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "Все периоды";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // cbAddressRegion
            // 
            this.cbAddressRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbAddressRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAddressRegion.FormattingEnabled = true;
            this.cbAddressRegion.Location = new System.Drawing.Point(3, 212);
            this.cbAddressRegion.Name = "cbAddressRegion";
            this.cbAddressRegion.Size = new System.Drawing.Size(273, 21);
            this.cbAddressRegion.TabIndex = 71;
            this.cbAddressRegion.SelectedIndexChanged += new System.EventHandler(this.cbAddressRegion_SelectedIndexChanged);
            // 
            // btnOverloadRegisters
            // 
            this.btnOverloadRegisters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOverloadRegisters.Location = new System.Drawing.Point(545, 211);
            this.btnOverloadRegisters.Name = "btnOverloadRegisters";
            this.btnOverloadRegisters.Size = new System.Drawing.Size(75, 23);
            this.btnOverloadRegisters.TabIndex = 69;
            this.btnOverloadRegisters.Text = "Обновить";
            this.btnOverloadRegisters.UseVisualStyleBackColor = true;
            this.btnOverloadRegisters.Click += new System.EventHandler(this.btnOverloadRegisters_Click);
            // 
            // lvRegisters
            // 
            this.lvRegisters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvRegisters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.TransactionRegisterId,
            this.number,
            this.date,
            this.PeriodStartDate,
            this.PeriodEndDate,
            this.AddressObject,
            this.note});
            this.lvRegisters.FullRowSelect = true;
            this.lvRegisters.Location = new System.Drawing.Point(3, 31);
            this.lvRegisters.MultiSelect = false;
            this.lvRegisters.Name = "lvRegisters";
            this.lvRegisters.Size = new System.Drawing.Size(804, 174);
            this.lvRegisters.TabIndex = 0;
            this.lvRegisters.UseCompatibleStateImageBehavior = false;
            this.lvRegisters.View = System.Windows.Forms.View.Details;
            this.lvRegisters.SelectedIndexChanged += new System.EventHandler(this.lvRegisters_SelectedIndexChanged);
            this.lvRegisters.DoubleClick += new System.EventHandler(this.btnSelect_Click);
            // 
            // TransactionRegisterId
            // 
            this.TransactionRegisterId.Text = "Вн.номер";
            this.TransactionRegisterId.Width = 76;
            // 
            // number
            // 
            this.number.Text = "Номер реестра";
            this.number.Width = 97;
            // 
            // date
            // 
            this.date.Text = "Дата реестра";
            this.date.Width = 85;
            // 
            // PeriodStartDate
            // 
            this.PeriodStartDate.Text = "Дата начала периода";
            this.PeriodStartDate.Width = 108;
            // 
            // PeriodEndDate
            // 
            this.PeriodEndDate.Text = "Дата окончания периода";
            this.PeriodEndDate.Width = 104;
            // 
            // AddressObject
            // 
            this.AddressObject.Text = "Адрес";
            this.AddressObject.Width = 141;
            // 
            // note
            // 
            this.note.Text = "Комментарий";
            this.note.Width = 103;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.numNumber);
            this.panel2.Controls.Add(this.labelFindRegister);
            this.panel2.Controls.Add(this.labelRegisterMonth);
            this.panel2.Controls.Add(this.dtRegisterMonth);
            this.panel2.Controls.Add(this.tbFindRegister);
            this.panel2.Controls.Add(this.btnNewRegister);
            this.panel2.Controls.Add(this.btnSaveChargeRegister);
            this.panel2.Controls.Add(this.labelNumber);
            this.panel2.Controls.Add(this.labelNote);
            this.panel2.Controls.Add(this.tbNote);
            this.panel2.Location = new System.Drawing.Point(3, 283);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(352, 186);
            this.panel2.TabIndex = 23;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(240, 151);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(101, 23);
            this.btnCancel.TabIndex = 58;
            this.btnCancel.Text = "Отменить";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // numNumber
            // 
            this.numNumber.Location = new System.Drawing.Point(93, 10);
            this.numNumber.Name = "numNumber";
            this.numNumber.Size = new System.Drawing.Size(108, 20);
            this.numNumber.TabIndex = 57;
            this.numNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelFindRegister
            // 
            this.labelFindRegister.AutoSize = true;
            this.labelFindRegister.Location = new System.Drawing.Point(7, 61);
            this.labelFindRegister.Name = "labelFindRegister";
            this.labelFindRegister.Size = new System.Drawing.Size(61, 13);
            this.labelFindRegister.TabIndex = 56;
            this.labelFindRegister.Text = "Вн. номер:";
            // 
            // labelRegisterMonth
            // 
            this.labelRegisterMonth.AutoSize = true;
            this.labelRegisterMonth.Location = new System.Drawing.Point(7, 36);
            this.labelRegisterMonth.Name = "labelRegisterMonth";
            this.labelRegisterMonth.Size = new System.Drawing.Size(43, 13);
            this.labelRegisterMonth.TabIndex = 55;
            this.labelRegisterMonth.Text = "Месяц:";
            // 
            // dtRegisterMonth
            // 
            this.dtRegisterMonth.CustomFormat = "MMMM yyyy";
            this.dtRegisterMonth.Enabled = false;
            this.dtRegisterMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtRegisterMonth.Location = new System.Drawing.Point(92, 33);
            this.dtRegisterMonth.Name = "dtRegisterMonth";
            this.dtRegisterMonth.ShowUpDown = true;
            this.dtRegisterMonth.Size = new System.Drawing.Size(109, 20);
            this.dtRegisterMonth.TabIndex = 54;
            this.dtRegisterMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // tbFindRegister
            // 
            this.tbFindRegister.Enabled = false;
            this.tbFindRegister.Location = new System.Drawing.Point(93, 57);
            this.tbFindRegister.Name = "tbFindRegister";
            this.tbFindRegister.ReadOnly = true;
            this.tbFindRegister.Size = new System.Drawing.Size(108, 20);
            this.tbFindRegister.TabIndex = 29;
            this.tbFindRegister.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnNewRegister
            // 
            this.btnNewRegister.Location = new System.Drawing.Point(8, 151);
            this.btnNewRegister.Name = "btnNewRegister";
            this.btnNewRegister.Size = new System.Drawing.Size(106, 23);
            this.btnNewRegister.TabIndex = 28;
            this.btnNewRegister.Text = "Новый реестр";
            this.btnNewRegister.UseVisualStyleBackColor = true;
            this.btnNewRegister.Click += new System.EventHandler(this.btnNewRegister_Click);
            // 
            // btnSaveChargeRegister
            // 
            this.btnSaveChargeRegister.Location = new System.Drawing.Point(124, 151);
            this.btnSaveChargeRegister.Name = "btnSaveChargeRegister";
            this.btnSaveChargeRegister.Size = new System.Drawing.Size(106, 23);
            this.btnSaveChargeRegister.TabIndex = 26;
            this.btnSaveChargeRegister.Text = "Сохранить реестр";
            this.btnSaveChargeRegister.UseVisualStyleBackColor = true;
            this.btnSaveChargeRegister.Click += new System.EventHandler(this.btnSaveChargeRegister_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelect.Location = new System.Drawing.Point(6, 254);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 24;
            this.btnSelect.Text = "Выбрать";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.Location = new System.Drawing.Point(87, 254);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 25;
            this.btnExit.Text = "Выход";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnDeleteRegister
            // 
            this.btnDeleteRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteRegister.Location = new System.Drawing.Point(239, 254);
            this.btnDeleteRegister.Name = "btnDeleteRegister";
            this.btnDeleteRegister.Size = new System.Drawing.Size(105, 23);
            this.btnDeleteRegister.TabIndex = 27;
            this.btnDeleteRegister.Text = "Удалить реестр";
            this.btnDeleteRegister.UseVisualStyleBackColor = true;
            this.btnDeleteRegister.Click += new System.EventHandler(this.btnDeleteRegister_Click);
            // 
            // lvRegisterService
            // 
            this.lvRegisterService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lvRegisterService.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chID,
            this.chService,
            this.chActNumber2});
            this.lvRegisterService.FullRowSelect = true;
            this.lvRegisterService.Location = new System.Drawing.Point(8, 39);
            this.lvRegisterService.MultiSelect = false;
            this.lvRegisterService.Name = "lvRegisterService";
            this.lvRegisterService.Size = new System.Drawing.Size(418, 134);
            this.lvRegisterService.TabIndex = 77;
            this.lvRegisterService.UseCompatibleStateImageBehavior = false;
            this.lvRegisterService.View = System.Windows.Forms.View.Details;
            this.lvRegisterService.SelectedIndexChanged += new System.EventHandler(this.lvRegisterService_SelectedIndexChanged);
            // 
            // chID
            // 
            this.chID.Text = "Вн.номер";
            this.chID.Width = 76;
            // 
            // chService
            // 
            this.chService.Text = "Услуга";
            this.chService.Width = 211;
            // 
            // chActNumber2
            // 
            this.chActNumber2.Text = "Номер акта";
            this.chActNumber2.Width = 103;
            // 
            // btnActNumberSave
            // 
            this.btnActNumberSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnActNumberSave.Location = new System.Drawing.Point(305, 181);
            this.btnActNumberSave.Name = "btnActNumberSave";
            this.btnActNumberSave.Size = new System.Drawing.Size(97, 23);
            this.btnActNumberSave.TabIndex = 80;
            this.btnActNumberSave.Text = "Сохранить";
            this.btnActNumberSave.UseVisualStyleBackColor = true;
            this.btnActNumberSave.Click += new System.EventHandler(this.btnActNumberSave_Click);
            // 
            // labelActNumber
            // 
            this.labelActNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelActNumber.AutoSize = true;
            this.labelActNumber.Location = new System.Drawing.Point(11, 185);
            this.labelActNumber.Name = "labelActNumber";
            this.labelActNumber.Size = new System.Drawing.Size(174, 13);
            this.labelActNumber.TabIndex = 78;
            this.labelActNumber.Text = "Номер акта выполненных работ:";
            // 
            // tbActNumber
            // 
            this.tbActNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbActNumber.Location = new System.Drawing.Point(191, 182);
            this.tbActNumber.Name = "tbActNumber";
            this.tbActNumber.Size = new System.Drawing.Size(99, 20);
            this.tbActNumber.TabIndex = 79;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.labelRegisterDetail);
            this.groupBox1.Controls.Add(this.lvRegisterService);
            this.groupBox1.Controls.Add(this.btnActNumberSave);
            this.groupBox1.Controls.Add(this.labelActNumber);
            this.groupBox1.Controls.Add(this.tbActNumber);
            this.groupBox1.Location = new System.Drawing.Point(374, 254);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(438, 215);
            this.groupBox1.TabIndex = 82;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Редактор \"Номер акта выполненных работ\"";
            // 
            // labelRegisterDetail
            // 
            this.labelRegisterDetail.AutoSize = true;
            this.labelRegisterDetail.Location = new System.Drawing.Point(11, 16);
            this.labelRegisterDetail.Name = "labelRegisterDetail";
            this.labelRegisterDetail.Size = new System.Drawing.Size(104, 13);
            this.labelRegisterDetail.TabIndex = 81;
            this.labelRegisterDetail.Text = "Описание реестра:";
            // 
            // SelectionChargeRegistersView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnDeleteRegister);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "SelectionChargeRegistersView";
            this.Size = new System.Drawing.Size(820, 472);
            this.VisibleChanged += new System.EventHandler(this.SelectionChargeRegistersView_VisibleChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNumber)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.Label labelNumber;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView lvRegisters;
        private System.Windows.Forms.ColumnHeader TransactionRegisterId;
        private System.Windows.Forms.ColumnHeader number;
        private System.Windows.Forms.ColumnHeader date;
        private System.Windows.Forms.ColumnHeader PeriodStartDate;
        private System.Windows.Forms.ColumnHeader PeriodEndDate;
        private System.Windows.Forms.ColumnHeader AddressObject;
        private System.Windows.Forms.ColumnHeader note;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnNewRegister;
        private System.Windows.Forms.Button btnSaveChargeRegister;
        private System.Windows.Forms.Button btnDeleteRegister;
        private System.Windows.Forms.TextBox tbFindRegister;
        private System.Windows.Forms.RadioButton rbCurrent6Month;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.ComboBox cbAddressRegion;
        private System.Windows.Forms.Button btnOverloadRegisters;
        private System.Windows.Forms.Label labelFindRegister;
        private System.Windows.Forms.Label labelRegisterMonth;
        private System.Windows.Forms.DateTimePicker dtRegisterMonth;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numNumber;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ListView lvRegisterService;
        private System.Windows.Forms.ColumnHeader chID;
        private System.Windows.Forms.ColumnHeader chService;
        private System.Windows.Forms.ColumnHeader chActNumber2;
        private System.Windows.Forms.Button btnActNumberSave;
        private System.Windows.Forms.Label labelActNumber;
        private System.Windows.Forms.TextBox tbActNumber;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelRegisterDetail;
    }
}
