namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.CountersRegisterExportView
{
    partial class CountersRegisterExportView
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
            this.btnStartExport = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.btnChooseFile = new System.Windows.Forms.Button();
            this.tbFolderPath = new System.Windows.Forms.TextBox();
            this.groupBoxLog = new System.Windows.Forms.GroupBox();
            this.richTextBoxLog = new System.Windows.Forms.RichTextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelGroupType = new System.Windows.Forms.Label();
            this.cbGroupType = new System.Windows.Forms.ComboBox();
            this.addressPanel = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.dtFilterMonth = new System.Windows.Forms.DateTimePicker();
            this.groupBoxLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStartExport
            // 
            this.btnStartExport.Location = new System.Drawing.Point(11, 87);
            this.btnStartExport.Name = "btnStartExport";
            this.btnStartExport.Size = new System.Drawing.Size(110, 23);
            this.btnStartExport.TabIndex = 1;
            this.btnStartExport.Text = "Сохранить в файл";
            this.btnStartExport.UseVisualStyleBackColor = true;
            this.btnStartExport.Click += new System.EventHandler(this.buttonStartExport_Click);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(126, 87);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(110, 23);
            this.btHide.TabIndex = 30;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(114, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = "Папка для выгрузки:";
            // 
            // btnChooseFile
            // 
            this.btnChooseFile.Location = new System.Drawing.Point(631, 63);
            this.btnChooseFile.Name = "btnChooseFile";
            this.btnChooseFile.Size = new System.Drawing.Size(24, 22);
            this.btnChooseFile.TabIndex = 26;
            this.btnChooseFile.Text = "...";
            this.btnChooseFile.UseVisualStyleBackColor = true;
            this.btnChooseFile.Click += new System.EventHandler(this.buttonChooseFile_Click);
            // 
            // tbFolderPath
            // 
            this.tbFolderPath.Location = new System.Drawing.Point(126, 64);
            this.tbFolderPath.Name = "tbFolderPath";
            this.tbFolderPath.Size = new System.Drawing.Size(499, 20);
            this.tbFolderPath.TabIndex = 25;
            this.tbFolderPath.TextChanged += new System.EventHandler(this.tbFolderPath_TextChanged);
            // 
            // groupBoxLog
            // 
            this.groupBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxLog.Controls.Add(this.richTextBoxLog);
            this.groupBoxLog.Location = new System.Drawing.Point(6, 133);
            this.groupBoxLog.Name = "groupBoxLog";
            this.groupBoxLog.Size = new System.Drawing.Size(817, 284);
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
            this.richTextBoxLog.Size = new System.Drawing.Size(811, 265);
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
            this.labelTitle.Size = new System.Drawing.Size(202, 22);
            this.labelTitle.TabIndex = 5;
            this.labelTitle.Text = "Экспорт реестра ИПУ";
            // 
            // labelGroupType
            // 
            this.labelGroupType.AutoSize = true;
            this.labelGroupType.Location = new System.Drawing.Point(45, 41);
            this.labelGroupType.Name = "labelGroupType";
            this.labelGroupType.Size = new System.Drawing.Size(77, 13);
            this.labelGroupType.TabIndex = 75;
            this.labelGroupType.Text = "Тип выгрузки";
            // 
            // cbGroupType
            // 
            this.cbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupType.FormattingEnabled = true;
            this.cbGroupType.Location = new System.Drawing.Point(126, 38);
            this.cbGroupType.Name = "cbGroupType";
            this.cbGroupType.Size = new System.Drawing.Size(198, 21);
            this.cbGroupType.TabIndex = 74;
            this.cbGroupType.SelectedIndexChanged += new System.EventHandler(this.cbGroupType_SelectedIndexChanged);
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
            this.addressPanel.Location = new System.Drawing.Point(417, 38);
            this.addressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.Size = new System.Drawing.Size(405, 22);
            this.addressPanel.TabIndex = 76;
            // 
            // dtFilterMonth
            // 
            this.dtFilterMonth.CustomFormat = "MM.yyyy";
            this.dtFilterMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFilterMonth.Location = new System.Drawing.Point(335, 38);
            this.dtFilterMonth.Name = "dtFilterMonth";
            this.dtFilterMonth.Size = new System.Drawing.Size(75, 20);
            this.dtFilterMonth.TabIndex = 77;
            this.dtFilterMonth.Value = new System.DateTime(2013, 8, 4, 0, 0, 0, 0);
            // 
            // CountersRegisterExportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dtFilterMonth);
            this.Controls.Add(this.addressPanel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.btnChooseFile);
            this.Controls.Add(this.tbFolderPath);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelGroupType);
            this.Controls.Add(this.groupBoxLog);
            this.Controls.Add(this.btnStartExport);
            this.Controls.Add(this.cbGroupType);
            this.Name = "CountersRegisterExportView";
            this.Size = new System.Drawing.Size(831, 420);
            this.groupBoxLog.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnStartExport;
        private System.Windows.Forms.GroupBox groupBoxLog;
        private System.Windows.Forms.RichTextBox richTextBoxLog;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btnChooseFile;
        private System.Windows.Forms.TextBox tbFolderPath;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Label labelGroupType;
        private System.Windows.Forms.ComboBox cbGroupType;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel;
        private System.Windows.Forms.DateTimePicker dtFilterMonth;
    }
}
