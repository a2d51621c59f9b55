namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.AccountsWithoutDebtView
{
    partial class AccountsWithoutDebtView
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
            this.lblMainTitle = new System.Windows.Forms.Label();
            this.bntHelp = new System.Windows.Forms.Button();
            this.btnSaveDbf = new System.Windows.Forms.Button();
            this.lblFileName = new System.Windows.Forms.Label();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.dtpMonth = new System.Windows.Forms.DateTimePicker();
            this.lblMonth = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.addressPanel = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.gbFilters = new System.Windows.Forms.GroupBox();
            this.lvAccountObjects = new System.Windows.Forms.ListView();
            this.chFulllnumber = new System.Windows.Forms.ColumnHeader();
            this.chSurname = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chMiddlename = new System.Windows.Forms.ColumnHeader();
            this.chPlace = new System.Windows.Forms.ColumnHeader();
            this.chStreet = new System.Windows.Forms.ColumnHeader();
            this.chHouse = new System.Windows.Forms.ColumnHeader();
            this.chDepartment = new System.Windows.Forms.ColumnHeader();
            this.chFlat = new System.Windows.Forms.ColumnHeader();
            this.chSquare = new System.Windows.Forms.ColumnHeader();
            this.chDate = new System.Windows.Forms.ColumnHeader();
            this.chDebitType = new System.Windows.Forms.ColumnHeader();
            this.chPayment_Fact = new System.Windows.Forms.ColumnHeader();
            this.chAgreement_Fact = new System.Windows.Forms.ColumnHeader();
            this.btnSaveExcel = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.gbFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMainTitle
            // 
            this.lblMainTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.lblMainTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblMainTitle.Location = new System.Drawing.Point(6, 4);
            this.lblMainTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lblMainTitle.Name = "lblMainTitle";
            this.lblMainTitle.Size = new System.Drawing.Size(810, 52);
            this.lblMainTitle.TabIndex = 52;
            this.lblMainTitle.Text = "Приложение №4. Список абонентов, оплативших дебиторскую задолженность, либо закли" +
    "вчивших соглашение о рассрочке платежа для восстановления социальной выплаты";
            // 
            // bntHelp
            // 
            this.bntHelp.ForeColor = System.Drawing.Color.Navy;
            this.bntHelp.Location = new System.Drawing.Point(866, 3);
            this.bntHelp.Name = "bntHelp";
            this.bntHelp.Size = new System.Drawing.Size(26, 26);
            this.bntHelp.TabIndex = 56;
            this.bntHelp.Text = "?";
            this.bntHelp.UseVisualStyleBackColor = true;
            this.bntHelp.Click += new System.EventHandler(this.bntHelp_Click);
            // 
            // btnSaveDbf
            // 
            this.btnSaveDbf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveDbf.Enabled = false;
            this.btnSaveDbf.Location = new System.Drawing.Point(381, 446);
            this.btnSaveDbf.Name = "btnSaveDbf";
            this.btnSaveDbf.Size = new System.Drawing.Size(109, 25);
            this.btnSaveDbf.TabIndex = 66;
            this.btnSaveDbf.Text = "Выгрузить в DBF";
            this.btnSaveDbf.UseVisualStyleBackColor = true;
            this.btnSaveDbf.Click += new System.EventHandler(this.btnSaveDbf_Click);
            // 
            // lblFileName
            // 
            this.lblFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(1, 451);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(112, 13);
            this.lblFileName.TabIndex = 65;
            this.lblFileName.Text = "Выгружаемый файл:";
            // 
            // tbFileName
            // 
            this.tbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbFileName.Location = new System.Drawing.Point(114, 449);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.ReadOnly = true;
            this.tbFileName.Size = new System.Drawing.Size(245, 20);
            this.tbFileName.TabIndex = 64;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGenerate.Location = new System.Drawing.Point(185, 49);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(109, 23);
            this.btnGenerate.TabIndex = 57;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // dtpMonth
            // 
            this.dtpMonth.CustomFormat = "MMMM yyyy";
            this.dtpMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonth.Location = new System.Drawing.Point(54, 51);
            this.dtpMonth.Name = "dtpMonth";
            this.dtpMonth.ShowUpDown = true;
            this.dtpMonth.Size = new System.Drawing.Size(121, 20);
            this.dtpMonth.TabIndex = 58;
            this.dtpMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // lblMonth
            // 
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new System.Drawing.Point(11, 54);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(43, 13);
            this.lblMonth.TabIndex = 61;
            this.lblMonth.Text = "Месяц:";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(11, 25);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(41, 13);
            this.lblAddress.TabIndex = 67;
            this.lblAddress.Text = "Адрес:";
            // 
            // addressPanel
            // 
            this.addressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel.CurrentAddressTop = null;
            this.addressPanel.CurrentHeatRegion = null;
            this.addressPanel.IsDisplayAllAddress = false;
            this.addressPanel.IsDisplayAllFlatAddress = false;
            this.addressPanel.Location = new System.Drawing.Point(54, 21);
            this.addressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.Size = new System.Drawing.Size(835, 22);
            this.addressPanel.TabIndex = 68;
            this.addressPanel.TabStop = false;
            // 
            // gbFilters
            // 
            this.gbFilters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFilters.Controls.Add(this.addressPanel);
            this.gbFilters.Controls.Add(this.lblAddress);
            this.gbFilters.Controls.Add(this.lblMonth);
            this.gbFilters.Controls.Add(this.dtpMonth);
            this.gbFilters.Controls.Add(this.btnGenerate);
            this.gbFilters.Location = new System.Drawing.Point(3, 55);
            this.gbFilters.Name = "gbFilters";
            this.gbFilters.Size = new System.Drawing.Size(901, 80);
            this.gbFilters.TabIndex = 62;
            this.gbFilters.TabStop = false;
            this.gbFilters.Text = "Фильтры:";
            // 
            // lvAccountObjects
            // 
            this.lvAccountObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvAccountObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chFulllnumber,
            this.chSurname,
            this.chName,
            this.chMiddlename,
            this.chPlace,
            this.chStreet,
            this.chHouse,
            this.chDepartment,
            this.chFlat,
            this.chSquare,
            this.chDate,
            this.chDebitType,
            this.chPayment_Fact,
            this.chAgreement_Fact});
            this.lvAccountObjects.FullRowSelect = true;
            this.lvAccountObjects.GridLines = true;
            this.lvAccountObjects.HideSelection = false;
            this.lvAccountObjects.Location = new System.Drawing.Point(4, 151);
            this.lvAccountObjects.Name = "lvAccountObjects";
            this.lvAccountObjects.Size = new System.Drawing.Size(901, 292);
            this.lvAccountObjects.TabIndex = 67;
            this.lvAccountObjects.UseCompatibleStateImageBehavior = false;
            this.lvAccountObjects.View = System.Windows.Forms.View.Details;
            this.lvAccountObjects.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvAccountObjects_ColumnClick);
            // 
            // chFulllnumber
            // 
            this.chFulllnumber.Text = "Номер счета";
            // 
            // chSurname
            // 
            this.chSurname.Text = "Фамилия";
            // 
            // chName
            // 
            this.chName.Text = "Имя";
            // 
            // chMiddlename
            // 
            this.chMiddlename.Text = "Отчество";
            // 
            // chPlace
            // 
            this.chPlace.Text = "Населенный пункт";
            // 
            // chStreet
            // 
            this.chStreet.Text = "Улица";
            // 
            // chHouse
            // 
            this.chHouse.Text = "Дом";
            // 
            // chDepartment
            // 
            this.chDepartment.Text = "Корпус";
            // 
            // chFlat
            // 
            this.chFlat.Text = "Квартира";
            // 
            // chSquare
            // 
            this.chSquare.Text = "Площадь";
            // 
            // chDate
            // 
            this.chDate.Text = "Дата погашения/заключения";
            // 
            // chDebitType
            // 
            this.chDebitType.Text = "Тип дебиторской задолженности";
            // 
            // chPayment_Fact
            // 
            this.chPayment_Fact.Text = "Абонент погасил долг";
            // 
            // chAgreement_Fact
            // 
            this.chAgreement_Fact.Text = "Абонент заключил соглашение";
            // 
            // btnSaveExcel
            // 
            this.btnSaveExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveExcel.Enabled = false;
            this.btnSaveExcel.Location = new System.Drawing.Point(502, 446);
            this.btnSaveExcel.Name = "btnSaveExcel";
            this.btnSaveExcel.Size = new System.Drawing.Size(116, 25);
            this.btnSaveExcel.TabIndex = 68;
            this.btnSaveExcel.Text = "Выгрузить в EXCEL";
            this.btnSaveExcel.UseVisualStyleBackColor = true;
            this.btnSaveExcel.Click += new System.EventHandler(this.btnSaveExcel_Click);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(789, 446);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(116, 25);
            this.btHide.TabIndex = 69;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // AccountsWithoutDebtView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.btnSaveExcel);
            this.Controls.Add(this.lvAccountObjects);
            this.Controls.Add(this.gbFilters);
            this.Controls.Add(this.btnSaveDbf);
            this.Controls.Add(this.lblMainTitle);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.bntHelp);
            this.Controls.Add(this.tbFileName);
            this.Name = "AccountsWithoutDebtView";
            this.Size = new System.Drawing.Size(908, 475);
            this.gbFilters.ResumeLayout(false);
            this.gbFilters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region controls
        private System.Windows.Forms.Label lblMainTitle;
        private System.Windows.Forms.Button bntHelp;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.Button btnSaveDbf;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.DateTimePicker dtpMonth;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.Label lblAddress;
        private Prometheus.Infrastructure.UI.AddressPanel addressPanel;
        private System.Windows.Forms.GroupBox gbFilters;
        private System.Windows.Forms.ListView lvAccountObjects;
        private System.Windows.Forms.Button btnSaveExcel;
        private System.Windows.Forms.ColumnHeader chFulllnumber;
        private System.Windows.Forms.ColumnHeader chSurname;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chMiddlename;
        private System.Windows.Forms.ColumnHeader chPlace;
        private System.Windows.Forms.ColumnHeader chStreet;
        private System.Windows.Forms.ColumnHeader chHouse;
        private System.Windows.Forms.ColumnHeader chDepartment;
        private System.Windows.Forms.ColumnHeader chFlat;
        private System.Windows.Forms.ColumnHeader chSquare;
        private System.Windows.Forms.ColumnHeader chDate;
        private System.Windows.Forms.ColumnHeader chDebitType;
        private System.Windows.Forms.ColumnHeader chPayment_Fact;
        private System.Windows.Forms.ColumnHeader chAgreement_Fact;
        private System.Windows.Forms.Button btHide;
        #endregion
    }
}
