namespace Solvotia.Prometheus.Infrastructure.UI
{
    partial class DocumentAddPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblDocumentType = new System.Windows.Forms.Label();
            this.cbDocumentType = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblNumber = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.lblDocumentDate = new System.Windows.Forms.Label();
            this.dtpDocumentDate = new System.Windows.Forms.DateTimePicker();
            this.lblAmount = new System.Windows.Forms.Label();
            this.nudAmount = new System.Windows.Forms.NumericUpDown();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.dtpPeriodStart = new System.Windows.Forms.DateTimePicker();
            this.lblPeriodEnd = new System.Windows.Forms.Label();
            this.dtpPeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.lblAccount = new System.Windows.Forms.Label();
            this.accountPicker = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.lblFile = new System.Windows.Forms.Label();
            this.tbFilePath = new System.Windows.Forms.TextBox();
            this.btnFileLoad = new System.Windows.Forms.Button();
            this.btnFileView = new System.Windows.Forms.Button();
            this.btnFileDelete = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudAmount)).BeginInit();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.lblDocumentType.AutoSize = true;
            this.lblDocumentType.Location = new System.Drawing.Point(3, 6);
            this.lblDocumentType.Text = "Тип:";
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 31);
            this.lblName.Text = "Название:";
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(3, 56);
            this.lblNumber.Text = "Номер:";
            this.lblDocumentDate.AutoSize = true;
            this.lblDocumentDate.Location = new System.Drawing.Point(240, 56);
            this.lblDocumentDate.Text = "Дата:";
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(390, 56);
            this.lblAmount.Text = "Сумма:";
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(3, 81);
            this.lblPeriod.Text = "Действует с:";
            this.lblPeriodEnd.AutoSize = true;
            this.lblPeriodEnd.Location = new System.Drawing.Point(190, 81);
            this.lblPeriodEnd.Text = "по:";
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(3, 106);
            this.lblAccount.Text = "Лицевой:";
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(3, 131);
            this.lblFile.Text = "Файл:";
            // 
            // cbDocumentType
            // 
            this.cbDocumentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDocumentType.Location = new System.Drawing.Point(80, 3);
            this.cbDocumentType.Name = "cbDocumentType";
            this.cbDocumentType.Size = new System.Drawing.Size(360, 21);
            this.cbDocumentType.TabIndex = 0;
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Location = new System.Drawing.Point(80, 28);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(420, 20);
            this.tbName.TabIndex = 1;
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(80, 53);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(150, 20);
            this.tbNumber.TabIndex = 2;
            // 
            // dtpDocumentDate
            // 
            this.dtpDocumentDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDocumentDate.Location = new System.Drawing.Point(280, 53);
            this.dtpDocumentDate.Name = "dtpDocumentDate";
            this.dtpDocumentDate.Size = new System.Drawing.Size(100, 20);
            this.dtpDocumentDate.TabIndex = 3;
            // 
            // nudAmount
            // 
            this.nudAmount.DecimalPlaces = 2;
            this.nudAmount.Location = new System.Drawing.Point(440, 53);
            this.nudAmount.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.nudAmount.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.nudAmount.Name = "nudAmount";
            this.nudAmount.Size = new System.Drawing.Size(100, 20);
            this.nudAmount.TabIndex = 4;
            // 
            // dtpPeriodStart
            // 
            this.dtpPeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPeriodStart.Location = new System.Drawing.Point(80, 78);
            this.dtpPeriodStart.Name = "dtpPeriodStart";
            this.dtpPeriodStart.Size = new System.Drawing.Size(100, 20);
            this.dtpPeriodStart.TabIndex = 5;
            // 
            // dtpPeriodEnd
            // 
            this.dtpPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPeriodEnd.Location = new System.Drawing.Point(215, 78);
            this.dtpPeriodEnd.Name = "dtpPeriodEnd";
            this.dtpPeriodEnd.Size = new System.Drawing.Size(100, 20);
            this.dtpPeriodEnd.TabIndex = 6;
            // 
            // accountPicker
            // 
            this.accountPicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker.IsAccountIdVisible = false;
            this.accountPicker.IsGkhNumberVisible = false;
            this.accountPicker.IsImportedNumberVisible = false;
            this.accountPicker.IsAccountListAutoShow = false;
            this.accountPicker.AutoFindNextControl = false;
            this.accountPicker.Location = new System.Drawing.Point(80, 103);
            this.accountPicker.Name = "accountPicker";
            this.accountPicker.Size = new System.Drawing.Size(620, 23);
            this.accountPicker.TabIndex = 7;
            // 
            // tbFilePath
            // 
            this.tbFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFilePath.Location = new System.Drawing.Point(80, 128);
            this.tbFilePath.Name = "tbFilePath";
            this.tbFilePath.ReadOnly = true;
            this.tbFilePath.Size = new System.Drawing.Size(380, 20);
            this.tbFilePath.TabIndex = 8;
            // 
            // file buttons
            // 
            this.btnFileLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileLoad.Location = new System.Drawing.Point(465, 126);
            this.btnFileLoad.Name = "btnFileLoad";
            this.btnFileLoad.Size = new System.Drawing.Size(75, 23);
            this.btnFileLoad.TabIndex = 9;
            this.btnFileLoad.Text = "Выбрать...";
            this.btnFileLoad.Click += new System.EventHandler(this.btnFileLoad_Click);
            this.btnFileView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileView.Location = new System.Drawing.Point(545, 126);
            this.btnFileView.Name = "btnFileView";
            this.btnFileView.Size = new System.Drawing.Size(75, 23);
            this.btnFileView.TabIndex = 10;
            this.btnFileView.Text = "Открыть";
            this.btnFileView.Click += new System.EventHandler(this.btnFileView_Click);
            this.btnFileDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileDelete.Location = new System.Drawing.Point(625, 126);
            this.btnFileDelete.Name = "btnFileDelete";
            this.btnFileDelete.Size = new System.Drawing.Size(75, 23);
            this.btnFileDelete.TabIndex = 11;
            this.btnFileDelete.Text = "Убрать";
            this.btnFileDelete.Click += new System.EventHandler(this.btnFileDelete_Click);
            // 
            // document buttons
            // 
            this.btnNew.Location = new System.Drawing.Point(80, 153);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(90, 23);
            this.btnNew.TabIndex = 12;
            this.btnNew.Text = "Новый";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnSave.Location = new System.Drawing.Point(175, 153);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 23);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnDelete.Location = new System.Drawing.Point(270, 153);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 23);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "Удалить";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // DocumentAddPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblDocumentType, this.cbDocumentType, this.lblName, this.tbName,
            this.lblNumber, this.tbNumber, this.lblDocumentDate, this.dtpDocumentDate,
            this.lblAmount, this.nudAmount, this.lblPeriod, this.dtpPeriodStart,
            this.lblPeriodEnd, this.dtpPeriodEnd, this.lblAccount, this.accountPicker,
            this.lblFile, this.tbFilePath, this.btnFileLoad, this.btnFileView,
            this.btnFileDelete, this.btnNew, this.btnSave, this.btnDelete});
            this.Name = "DocumentAddPanel";
            this.Size = new System.Drawing.Size(704, 178);
            ((System.ComponentModel.ISupportInitialize)(this.nudAmount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblDocumentType;
        private System.Windows.Forms.ComboBox cbDocumentType;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.TextBox tbNumber;
        private System.Windows.Forms.Label lblDocumentDate;
        private System.Windows.Forms.DateTimePicker dtpDocumentDate;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.NumericUpDown nudAmount;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.DateTimePicker dtpPeriodStart;
        private System.Windows.Forms.Label lblPeriodEnd;
        private System.Windows.Forms.DateTimePicker dtpPeriodEnd;
        private System.Windows.Forms.Label lblAccount;
        private AccountPicker accountPicker;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.TextBox tbFilePath;
        private System.Windows.Forms.Button btnFileLoad;
        private System.Windows.Forms.Button btnFileView;
        private System.Windows.Forms.Button btnFileDelete;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
    }
}
