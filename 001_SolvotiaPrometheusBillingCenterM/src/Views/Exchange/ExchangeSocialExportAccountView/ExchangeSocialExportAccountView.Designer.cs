namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialExportAccountView
{
    partial class ExchangeSocialExportAccountView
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnChooseFolder = new System.Windows.Forms.Button();
            this.labelExportPath = new System.Windows.Forms.Label();
            this.tbExportPath = new System.Windows.Forms.TextBox();
            this.lvSZA = new System.Windows.Forms.ListView();
            this.accountNumber = new System.Windows.Forms.ColumnHeader();
            this.importedNumber = new System.Windows.Forms.ColumnHeader();
            this.surname = new System.Windows.Forms.ColumnHeader();
            this.name = new System.Windows.Forms.ColumnHeader();
            this.middlename = new System.Windows.Forms.ColumnHeader();
            this.city = new System.Windows.Forms.ColumnHeader();
            this.street = new System.Windows.Forms.ColumnHeader();
            this.house = new System.Windows.Forms.ColumnHeader();
            this.flat = new System.Windows.Forms.ColumnHeader();
            this.dateCreate = new System.Windows.Forms.ColumnHeader();
            this.rbSzaOnlyNew = new System.Windows.Forms.RadioButton();
            this.rbSzaCompareImport = new System.Windows.Forms.RadioButton();
            this.dtMonthAccountCreate = new System.Windows.Forms.DateTimePicker();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnSaveSza = new System.Windows.Forms.Button();
            this.addressPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.lblAccCnt = new System.Windows.Forms.Label();
            this.labelAddress = new System.Windows.Forms.Label();
            this.btHide = new System.Windows.Forms.Button();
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
            this.labelTitle.Size = new System.Drawing.Size(381, 22);
            this.labelTitle.TabIndex = 16;
            this.labelTitle.Text = "Выгрузка абонентов для соцзащиты (SZA)";
            // 
            // btnChooseFolder
            // 
            this.btnChooseFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnChooseFolder.Location = new System.Drawing.Point(546, 346);
            this.btnChooseFolder.Name = "btnChooseFolder";
            this.btnChooseFolder.Size = new System.Drawing.Size(25, 23);
            this.btnChooseFolder.TabIndex = 19;
            this.btnChooseFolder.Text = "...";
            this.btnChooseFolder.UseVisualStyleBackColor = true;
            this.btnChooseFolder.Click += new System.EventHandler(this.btnChooseFolder_Click);
            // 
            // labelExportPath
            // 
            this.labelExportPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelExportPath.AutoSize = true;
            this.labelExportPath.Location = new System.Drawing.Point(12, 351);
            this.labelExportPath.Name = "labelExportPath";
            this.labelExportPath.Size = new System.Drawing.Size(114, 13);
            this.labelExportPath.TabIndex = 18;
            this.labelExportPath.Text = "Папка для выгрузки:";
            // 
            // tbExportPath
            // 
            this.tbExportPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbExportPath.Location = new System.Drawing.Point(127, 348);
            this.tbExportPath.Name = "tbExportPath";
            this.tbExportPath.Size = new System.Drawing.Size(413, 20);
            this.tbExportPath.TabIndex = 17;
            // 
            // lvSZA
            // 
            this.lvSZA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSZA.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.accountNumber,
            this.importedNumber,
            this.surname,
            this.name,
            this.middlename,
            this.city,
            this.street,
            this.house,
            this.flat,
            this.dateCreate});
            this.lvSZA.Location = new System.Drawing.Point(3, 123);
            this.lvSZA.Name = "lvSZA";
            this.lvSZA.Size = new System.Drawing.Size(586, 199);
            this.lvSZA.TabIndex = 20;
            this.lvSZA.UseCompatibleStateImageBehavior = false;
            this.lvSZA.View = System.Windows.Forms.View.Details;
            // 
            // accountNumber
            // 
            this.accountNumber.Text = "account number";
            this.accountNumber.Width = 128;
            // 
            // importedNumber
            // 
            this.importedNumber.Text = "imported number";
            this.importedNumber.Width = 119;
            // 
            // surname
            // 
            this.surname.Text = "surname";
            // 
            // name
            // 
            this.name.Text = "name";
            // 
            // middlename
            // 
            this.middlename.Text = "middlename";
            // 
            // city
            // 
            this.city.Text = "city";
            // 
            // street
            // 
            this.street.Text = "street";
            // 
            // house
            // 
            this.house.Text = "house";
            // 
            // flat
            // 
            this.flat.Text = "flat";
            // 
            // dateCreate
            // 
            this.dateCreate.Text = "date Create";
            // 
            // rbSzaOnlyNew
            // 
            this.rbSzaOnlyNew.AutoSize = true;
            this.rbSzaOnlyNew.Location = new System.Drawing.Point(323, 65);
            this.rbSzaOnlyNew.Name = "rbSzaOnlyNew";
            this.rbSzaOnlyNew.Size = new System.Drawing.Size(125, 17);
            this.rbSzaOnlyNew.TabIndex = 62;
            this.rbSzaOnlyNew.TabStop = true;
            this.rbSzaOnlyNew.Text = "созданые в месяце";
            this.rbSzaOnlyNew.UseVisualStyleBackColor = true;
            this.rbSzaOnlyNew.CheckedChanged += new System.EventHandler(this.rbSzaOnlyNew_CheckedChanged);
            // 
            // rbSzaCompareImport
            // 
            this.rbSzaCompareImport.AutoSize = true;
            this.rbSzaCompareImport.Location = new System.Drawing.Point(14, 65);
            this.rbSzaCompareImport.Name = "rbSzaCompareImport";
            this.rbSzaCompareImport.Size = new System.Drawing.Size(296, 17);
            this.rbSzaCompareImport.TabIndex = 61;
            this.rbSzaCompareImport.TabStop = true;
            this.rbSzaCompareImport.Text = "лицевые связанные с импортированными лицевыми";
            this.rbSzaCompareImport.UseVisualStyleBackColor = true;
            this.rbSzaCompareImport.CheckedChanged += new System.EventHandler(this.rbSzaCompareImport_CheckedChanged);
            // 
            // dtMonthAccountCreate
            // 
            this.dtMonthAccountCreate.CustomFormat = "MMMM yyyy";
            this.dtMonthAccountCreate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonthAccountCreate.Location = new System.Drawing.Point(454, 64);
            this.dtMonthAccountCreate.Name = "dtMonthAccountCreate";
            this.dtMonthAccountCreate.ShowUpDown = true;
            this.dtMonthAccountCreate.Size = new System.Drawing.Size(121, 20);
            this.dtMonthAccountCreate.TabIndex = 60;
            this.dtMonthAccountCreate.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(3, 94);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(110, 23);
            this.btnCreate.TabIndex = 59;
            this.btnCreate.Text = "Сформировать";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnSaveSza
            // 
            this.btnSaveSza.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveSza.Enabled = false;
            this.btnSaveSza.Location = new System.Drawing.Point(10, 377);
            this.btnSaveSza.Name = "btnSaveSza";
            this.btnSaveSza.Size = new System.Drawing.Size(75, 23);
            this.btnSaveSza.TabIndex = 58;
            this.btnSaveSza.Text = "Сохранить";
            this.btnSaveSza.UseVisualStyleBackColor = true;
            this.btnSaveSza.Click += new System.EventHandler(this.btnSaveSza_Click);
            // 
            // addressPanel1
            // 
            this.addressPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel1.CurrentAddressTop = null;
            this.addressPanel1.CurrentHeatRegion = null;
            this.addressPanel1.IsDisplayAllAddress = false;
            this.addressPanel1.IsDisplayAllFlatAddress = false;
            this.addressPanel1.Location = new System.Drawing.Point(64, 37);
            this.addressPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel1.Name = "addressPanel1";
            this.addressPanel1.Size = new System.Drawing.Size(524, 22);
            this.addressPanel1.TabIndex = 63;
            // 
            // lblAccCnt
            // 
            this.lblAccCnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAccCnt.AutoSize = true;
            this.lblAccCnt.Location = new System.Drawing.Point(12, 325);
            this.lblAccCnt.Name = "lblAccCnt";
            this.lblAccCnt.Size = new System.Drawing.Size(131, 13);
            this.lblAccCnt.TabIndex = 64;
            this.lblAccCnt.Tag = "Количество записей {0}.";
            this.lblAccCnt.Text = "Количество записей {0}.";
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(12, 42);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(38, 13);
            this.labelAddress.TabIndex = 65;
            this.labelAddress.Text = "Адрес";
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(119, 94);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(110, 23);
            this.btHide.TabIndex = 66;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // ExchangeSocialExportAccountView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.lblAccCnt);
            this.Controls.Add(this.addressPanel1);
            this.Controls.Add(this.rbSzaOnlyNew);
            this.Controls.Add(this.rbSzaCompareImport);
            this.Controls.Add(this.dtMonthAccountCreate);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnSaveSza);
            this.Controls.Add(this.lvSZA);
            this.Controls.Add(this.btnChooseFolder);
            this.Controls.Add(this.labelExportPath);
            this.Controls.Add(this.tbExportPath);
            this.Controls.Add(this.labelTitle);
            this.Name = "ExchangeSocialExportAccountView";
            this.Size = new System.Drawing.Size(596, 403);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btnChooseFolder;
        private System.Windows.Forms.Label labelExportPath;
        private System.Windows.Forms.TextBox tbExportPath;
        private System.Windows.Forms.ListView lvSZA;
        private System.Windows.Forms.ColumnHeader accountNumber;
        private System.Windows.Forms.ColumnHeader importedNumber;
        private System.Windows.Forms.ColumnHeader surname;
        private System.Windows.Forms.ColumnHeader name;
        private System.Windows.Forms.ColumnHeader middlename;
        private System.Windows.Forms.ColumnHeader city;
        private System.Windows.Forms.ColumnHeader street;
        private System.Windows.Forms.ColumnHeader house;
        private System.Windows.Forms.ColumnHeader flat;
        private System.Windows.Forms.ColumnHeader dateCreate;
        private System.Windows.Forms.RadioButton rbSzaOnlyNew;
        private System.Windows.Forms.RadioButton rbSzaCompareImport;
        private System.Windows.Forms.DateTimePicker dtMonthAccountCreate;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnSaveSza;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel1;
        private System.Windows.Forms.Label lblAccCnt;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.Button btHide;
    }
}
