namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.BankExportView
{
    partial class SbExportView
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
            this.cbImportedAccount = new System.Windows.Forms.CheckBox();
            this.btnStartExport = new System.Windows.Forms.Button();
            this.groupBoxMain = new System.Windows.Forms.GroupBox();
            this.btnExportHelp = new System.Windows.Forms.Button();
            this.btnSuppliersHeatingHelp = new System.Windows.Forms.Button();
            this.rbSolvotiaHeating = new System.Windows.Forms.RadioButton();
            this.rbSuppliersHeating = new System.Windows.Forms.RadioButton();
            this.cbIsIncludeLastCharge = new System.Windows.Forms.CheckBox();
            this.btnStartExport2BaseFile = new System.Windows.Forms.Button();
            this.labelFolderPathBaseFile = new System.Windows.Forms.Label();
            this.tbFolderPathBaseFile = new System.Windows.Forms.TextBox();
            this.btnStartExportZip = new System.Windows.Forms.Button();
            this.labelBanks = new System.Windows.Forms.Label();
            this.cbBanks = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonChooseFile = new System.Windows.Forms.Button();
            this.tbFolderPath = new System.Windows.Forms.TextBox();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.groupBoxLog = new System.Windows.Forms.GroupBox();
            this.richTextBoxLog = new System.Windows.Forms.RichTextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btHide = new System.Windows.Forms.Button();
            this.groupBoxMain.SuspendLayout();
            this.groupBoxLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbImportedAccount
            // 
            this.cbImportedAccount.AutoSize = true;
            this.cbImportedAccount.Location = new System.Drawing.Point(123, 40);
            this.cbImportedAccount.Name = "cbImportedAccount";
            this.cbImportedAccount.Size = new System.Drawing.Size(198, 17);
            this.cbImportedAccount.TabIndex = 0;
            this.cbImportedAccount.Text = "Выгружать импортированные л\\c";
            this.cbImportedAccount.UseVisualStyleBackColor = true;
            // 
            // btnStartExport
            // 
            this.btnStartExport.Location = new System.Drawing.Point(123, 137);
            this.btnStartExport.Name = "btnStartExport";
            this.btnStartExport.Size = new System.Drawing.Size(124, 23);
            this.btnStartExport.TabIndex = 1;
            this.btnStartExport.Text = "Сохранить в файл";
            this.btnStartExport.UseVisualStyleBackColor = true;
            this.btnStartExport.Click += new System.EventHandler(this.buttonStartExport_Click);
            // 
            // groupBoxMain
            // 
            this.groupBoxMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMain.Controls.Add(this.btnExportHelp);
            this.groupBoxMain.Controls.Add(this.btnSuppliersHeatingHelp);
            this.groupBoxMain.Controls.Add(this.rbSolvotiaHeating);
            this.groupBoxMain.Controls.Add(this.rbSuppliersHeating);
            this.groupBoxMain.Controls.Add(this.cbIsIncludeLastCharge);
            this.groupBoxMain.Controls.Add(this.btnStartExport2BaseFile);
            this.groupBoxMain.Controls.Add(this.labelFolderPathBaseFile);
            this.groupBoxMain.Controls.Add(this.tbFolderPathBaseFile);
            this.groupBoxMain.Controls.Add(this.btnStartExportZip);
            this.groupBoxMain.Controls.Add(this.labelBanks);
            this.groupBoxMain.Controls.Add(this.cbBanks);
            this.groupBoxMain.Controls.Add(this.label6);
            this.groupBoxMain.Controls.Add(this.label1);
            this.groupBoxMain.Controls.Add(this.buttonChooseFile);
            this.groupBoxMain.Controls.Add(this.tbFolderPath);
            this.groupBoxMain.Controls.Add(this.dtStartDate);
            this.groupBoxMain.Controls.Add(this.cbImportedAccount);
            this.groupBoxMain.Controls.Add(this.btnStartExport);
            this.groupBoxMain.Location = new System.Drawing.Point(6, 29);
            this.groupBoxMain.Name = "groupBoxMain";
            this.groupBoxMain.Size = new System.Drawing.Size(918, 193);
            this.groupBoxMain.TabIndex = 2;
            this.groupBoxMain.TabStop = false;
            // 
            // btnExportHelp
            // 
            this.btnExportHelp.Location = new System.Drawing.Point(55, 111);
            this.btnExportHelp.Name = "btnExportHelp";
            this.btnExportHelp.Size = new System.Drawing.Size(23, 23);
            this.btnExportHelp.TabIndex = 45;
            this.btnExportHelp.Text = "?";
            this.btnExportHelp.UseVisualStyleBackColor = true;
            this.btnExportHelp.Click += new System.EventHandler(this.btnExportHelp_Click);
            // 
            // btnSuppliersHeatingHelp
            // 
            this.btnSuppliersHeatingHelp.Location = new System.Drawing.Point(528, 60);
            this.btnSuppliersHeatingHelp.Name = "btnSuppliersHeatingHelp";
            this.btnSuppliersHeatingHelp.Size = new System.Drawing.Size(23, 23);
            this.btnSuppliersHeatingHelp.TabIndex = 42;
            this.btnSuppliersHeatingHelp.Text = "?";
            this.btnSuppliersHeatingHelp.UseVisualStyleBackColor = true;
            this.btnSuppliersHeatingHelp.Click += new System.EventHandler(this.btnSuppliersHeatingHelp_Click);
            // 
            // rbSolvotiaHeating
            // 
            this.rbSolvotiaHeating.AutoSize = true;
            this.rbSolvotiaHeating.Checked = true;
            this.rbSolvotiaHeating.Location = new System.Drawing.Point(123, 64);
            this.rbSolvotiaHeating.Name = "rbSolvotiaHeating";
            this.rbSolvotiaHeating.Size = new System.Drawing.Size(175, 17);
            this.rbSolvotiaHeating.TabIndex = 41;
            this.rbSolvotiaHeating.TabStop = true;
            this.rbSolvotiaHeating.Text = "Отопление Альфатепло";
            this.rbSolvotiaHeating.UseVisualStyleBackColor = true;
            // 
            // rbSuppliersHeating
            // 
            this.rbSuppliersHeating.AutoSize = true;
            this.rbSuppliersHeating.Location = new System.Drawing.Point(328, 64);
            this.rbSuppliersHeating.Name = "rbSuppliersHeating";
            this.rbSuppliersHeating.Size = new System.Drawing.Size(168, 17);
            this.rbSuppliersHeating.TabIndex = 40;
            this.rbSuppliersHeating.Text = "Отопление по поставщикам";
            this.rbSuppliersHeating.UseVisualStyleBackColor = true;
            // 
            // cbIsIncludeLastCharge
            // 
            this.cbIsIncludeLastCharge.AutoSize = true;
            this.cbIsIncludeLastCharge.Location = new System.Drawing.Point(328, 40);
            this.cbIsIncludeLastCharge.Name = "cbIsIncludeLastCharge";
            this.cbIsIncludeLastCharge.Size = new System.Drawing.Size(229, 17);
            this.cbIsIncludeLastCharge.TabIndex = 39;
            this.cbIsIncludeLastCharge.Text = "Включить начисления текущего месяца";
            this.cbIsIncludeLastCharge.UseVisualStyleBackColor = true;
            // 
            // btnStartExport2BaseFile
            // 
            this.btnStartExport2BaseFile.Location = new System.Drawing.Point(123, 166);
            this.btnStartExport2BaseFile.Name = "btnStartExport2BaseFile";
            this.btnStartExport2BaseFile.Size = new System.Drawing.Size(245, 23);
            this.btnStartExport2BaseFile.TabIndex = 38;
            this.btnStartExport2BaseFile.Text = "Сохранить в существующий файл";
            this.btnStartExport2BaseFile.UseVisualStyleBackColor = true;
            this.btnStartExport2BaseFile.Click += new System.EventHandler(this.btnStartExport2BaseFile_Click);
            // 
            // labelFolderPathBaseFile
            // 
            this.labelFolderPathBaseFile.AutoSize = true;
            this.labelFolderPathBaseFile.Location = new System.Drawing.Point(387, 152);
            this.labelFolderPathBaseFile.Name = "labelFolderPathBaseFile";
            this.labelFolderPathBaseFile.Size = new System.Drawing.Size(240, 13);
            this.labelFolderPathBaseFile.TabIndex = 37;
            this.labelFolderPathBaseFile.Text = "Файл, в который дописывается информация:";
            // 
            // tbFolderPathBaseFile
            // 
            this.tbFolderPathBaseFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFolderPathBaseFile.Location = new System.Drawing.Point(390, 168);
            this.tbFolderPathBaseFile.Name = "tbFolderPathBaseFile";
            this.tbFolderPathBaseFile.ReadOnly = true;
            this.tbFolderPathBaseFile.Size = new System.Drawing.Size(523, 20);
            this.tbFolderPathBaseFile.TabIndex = 35;
            // 
            // btnStartExportZip
            // 
            this.btnStartExportZip.Location = new System.Drawing.Point(253, 137);
            this.btnStartExportZip.Name = "btnStartExportZip";
            this.btnStartExportZip.Size = new System.Drawing.Size(115, 23);
            this.btnStartExportZip.TabIndex = 34;
            this.btnStartExportZip.Text = "Сохранить в ZIP";
            this.btnStartExportZip.UseVisualStyleBackColor = true;
            this.btnStartExportZip.Click += new System.EventHandler(this.btnStartExportZip_Click);
            // 
            // labelBanks
            // 
            this.labelBanks.AutoSize = true;
            this.labelBanks.Location = new System.Drawing.Point(82, 115);
            this.labelBanks.Name = "labelBanks";
            this.labelBanks.Size = new System.Drawing.Size(35, 13);
            this.labelBanks.TabIndex = 31;
            this.labelBanks.Text = "Банк:";
            // 
            // cbBanks
            // 
            this.cbBanks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBanks.FormattingEnabled = true;
            this.cbBanks.Location = new System.Drawing.Point(123, 112);
            this.cbBanks.Name = "cbBanks";
            this.cbBanks.Size = new System.Drawing.Size(278, 21);
            this.cbBanks.TabIndex = 30;
            this.cbBanks.SelectedIndexChanged += new System.EventHandler(this.cbBanks_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 91);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(114, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = "Папка для выгрузки:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Месяц:";
            // 
            // buttonChooseFile
            // 
            this.buttonChooseFile.Location = new System.Drawing.Point(676, 88);
            this.buttonChooseFile.Name = "buttonChooseFile";
            this.buttonChooseFile.Size = new System.Drawing.Size(24, 22);
            this.buttonChooseFile.TabIndex = 26;
            this.buttonChooseFile.Text = "...";
            this.buttonChooseFile.UseVisualStyleBackColor = true;
            this.buttonChooseFile.Click += new System.EventHandler(this.buttonChooseFile_Click);
            // 
            // tbFolderPath
            // 
            this.tbFolderPath.Location = new System.Drawing.Point(123, 89);
            this.tbFolderPath.Name = "tbFolderPath";
            this.tbFolderPath.Size = new System.Drawing.Size(547, 20);
            this.tbFolderPath.TabIndex = 25;
            this.tbFolderPath.TextChanged += new System.EventHandler(this.tbFolderPath_TextChanged);
            // 
            // dtStartDate
            // 
            this.dtStartDate.CustomFormat = "MMMM yyyy";
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartDate.Location = new System.Drawing.Point(123, 13);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.ShowUpDown = true;
            this.dtStartDate.Size = new System.Drawing.Size(124, 20);
            this.dtStartDate.TabIndex = 24;
            this.dtStartDate.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // groupBoxLog
            // 
            this.groupBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxLog.Controls.Add(this.richTextBoxLog);
            this.groupBoxLog.Location = new System.Drawing.Point(6, 228);
            this.groupBoxLog.Name = "groupBoxLog";
            this.groupBoxLog.Size = new System.Drawing.Size(918, 252);
            this.groupBoxLog.TabIndex = 4;
            this.groupBoxLog.TabStop = false;
            this.groupBoxLog.Text = "Журнал работы";
            // 
            // richTextBoxLog
            // 
            this.richTextBoxLog.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxLog.Location = new System.Drawing.Point(3, 16);
            this.richTextBoxLog.Name = "richTextBoxLog";
            this.richTextBoxLog.ReadOnly = true;
            this.richTextBoxLog.Size = new System.Drawing.Size(912, 233);
            this.richTextBoxLog.TabIndex = 0;
            this.richTextBoxLog.Text = "";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(431, 22);
            this.labelTitle.TabIndex = 5;
            this.labelTitle.Text = "Выгрузка данных для банков (по всем ТР сразу)";
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(813, 5);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(110, 23);
            this.btHide.TabIndex = 39;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // SbExportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBoxLog);
            this.Controls.Add(this.groupBoxMain);
            this.Name = "SbExportView";
            this.Size = new System.Drawing.Size(932, 483);
            this.groupBoxMain.ResumeLayout(false);
            this.groupBoxMain.PerformLayout();
            this.groupBoxLog.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox cbImportedAccount;
        private System.Windows.Forms.Button btnStartExport;
        private System.Windows.Forms.GroupBox groupBoxMain;
        private System.Windows.Forms.GroupBox groupBoxLog;
        private System.Windows.Forms.RichTextBox richTextBoxLog;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button buttonChooseFile;
        private System.Windows.Forms.TextBox tbFolderPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelBanks;
        private System.Windows.Forms.ComboBox cbBanks;
        private System.Windows.Forms.Button btnStartExportZip;
        private System.Windows.Forms.TextBox tbFolderPathBaseFile;
        private System.Windows.Forms.Button btnStartExport2BaseFile;
        private System.Windows.Forms.Label labelFolderPathBaseFile;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.CheckBox cbIsIncludeLastCharge;
        private System.Windows.Forms.RadioButton rbSuppliersHeating;
        private System.Windows.Forms.RadioButton rbSolvotiaHeating;
        private System.Windows.Forms.Button btnSuppliersHeatingHelp;
        private System.Windows.Forms.Button btnExportHelp;
    }
}
