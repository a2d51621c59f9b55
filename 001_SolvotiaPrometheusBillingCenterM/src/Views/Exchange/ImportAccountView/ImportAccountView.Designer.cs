namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ImportAccountView
{
    public partial class ImportAccountView
    {
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lvAccountList = new System.Windows.Forms.ListView();
            this.chAccountNumber = new System.Windows.Forms.ColumnHeader();
            this.chDateAdd = new System.Windows.Forms.ColumnHeader();
            this.chPaymentDate = new System.Windows.Forms.ColumnHeader();
            this.chClosedDate = new System.Windows.Forms.ColumnHeader();
            this.chPaymentAmount = new System.Windows.Forms.ColumnHeader();
            this.OpenFileDialogButton = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.labelTitle = new System.Windows.Forms.Label();
            this.btHide = new System.Windows.Forms.Button();
            this.labelStatistica = new System.Windows.Forms.Label();
            this.tbImportFile = new System.Windows.Forms.TextBox();
            this.tcSubsidyCharge = new System.Windows.Forms.TabControl();
            this.tpImportedAutopay = new System.Windows.Forms.TabPage();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.tpFiles = new System.Windows.Forms.TabPage();
            this.btnLoadFileFromDb = new System.Windows.Forms.Button();
            this.btnFileNamesUpdate = new System.Windows.Forms.Button();
            this.lvFileNames = new System.Windows.Forms.ListView();
            this.columnHeaderFileName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMonth = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCountRow = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTransactionDate = new System.Windows.Forms.ColumnHeader();
            this.chTransactionId = new System.Windows.Forms.ColumnHeader();
            this.btnDeleteFile = new System.Windows.Forms.Button();
            this.chNextPaymentDate = new System.Windows.Forms.ColumnHeader();
            this.tcSubsidyCharge.SuspendLayout();
            this.tpImportedAutopay.SuspendLayout();
            this.tpFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvAccountList
            // 
            this.lvAccountList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvAccountList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.chAccountNumber,
                this.chDateAdd,
                this.chNextPaymentDate,
                this.chClosedDate,
                this.chPaymentDate,
                this.chPaymentAmount});
            this.lvAccountList.FullRowSelect = true;
            this.lvAccountList.GridLines = true;
            this.lvAccountList.HideSelection = false;
            this.lvAccountList.Location = new System.Drawing.Point(10, 32);
            this.lvAccountList.MultiSelect = false;
            this.lvAccountList.Name = "lvAccountList";
            this.lvAccountList.Size = new System.Drawing.Size(905, 280);
            this.lvAccountList.TabIndex = 1;
            this.lvAccountList.UseCompatibleStateImageBehavior = false;
            this.lvAccountList.View = System.Windows.Forms.View.Details;
            this.lvAccountList.DoubleClick += new System.EventHandler(this.lvAccountList_DoubleClick);
            // 
            // chAccountNumber
            // 
            this.chAccountNumber.Text = "л\\с";
            this.chAccountNumber.Width = 159;
            // 
            // chDateAdd
            // 
            this.chDateAdd.Text = "Дата подключения";
            this.chDateAdd.Width = 120;
            // 
            // chPaymentDate
            // 
            this.chPaymentDate.Text = "Дата оплаты";
            this.chPaymentDate.Width = 120;
            // 
            // chClosedDate
            // 
            this.chClosedDate.Text = "Дата отключения";
            this.chClosedDate.Width = 120;
            // 
            // chPaymentAmount
            // 
            this.chPaymentAmount.Text = "Сумма оплаты";
            this.chPaymentAmount.Width = 120;
            // 
            // OpenFileDialogButton
            // 
            this.OpenFileDialogButton.Location = new System.Drawing.Point(635, 4);
            this.OpenFileDialogButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.OpenFileDialogButton.Name = "OpenFileDialogButton";
            this.OpenFileDialogButton.Size = new System.Drawing.Size(25, 24);
            this.OpenFileDialogButton.TabIndex = 2;
            this.OpenFileDialogButton.Text = "...";
            this.OpenFileDialogButton.UseVisualStyleBackColor = true;
            this.OpenFileDialogButton.Click += new System.EventHandler(this.OpenFileDialogButton_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(301, 22);
            this.labelTitle.TabIndex = 13;
            this.labelTitle.Text = "Импорт лицевых с автоплатежом";
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(338, 3);
            this.btHide.Margin = new System.Windows.Forms.Padding(1);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(101, 23);
            this.btHide.TabIndex = 17;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // labelStatistica
            // 
            this.labelStatistica.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelStatistica.AutoSize = true;
            this.labelStatistica.Location = new System.Drawing.Point(19, 315);
            this.labelStatistica.Name = "labelStatistica";
            this.labelStatistica.Size = new System.Drawing.Size(64, 13);
            this.labelStatistica.TabIndex = 18;
            this.labelStatistica.Text = "нет данных";
            // 
            // tbImportFile
            // 
            this.tbImportFile.Location = new System.Drawing.Point(9, 6);
            this.tbImportFile.Name = "tbImportFile";
            this.tbImportFile.ReadOnly = true;
            this.tbImportFile.Size = new System.Drawing.Size(620, 20);
            this.tbImportFile.TabIndex = 19;
            // 
            // tcSubsidyCharge
            // 
            this.tcSubsidyCharge.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tcSubsidyCharge.Controls.Add(this.tpImportedAutopay);
            this.tcSubsidyCharge.Controls.Add(this.tpFiles);
            this.tcSubsidyCharge.Location = new System.Drawing.Point(3, 39);
            this.tcSubsidyCharge.Name = "tcSubsidyCharge";
            this.tcSubsidyCharge.SelectedIndex = 0;
            this.tcSubsidyCharge.Size = new System.Drawing.Size(932, 401);
            this.tcSubsidyCharge.TabIndex = 68;
            // 
            // tpImportedAutopay
            // 
            this.tpImportedAutopay.Controls.Add(this.labelStatistica);
            this.tpImportedAutopay.Controls.Add(this.tbImportFile);
            this.tpImportedAutopay.Controls.Add(this.OpenFileDialogButton);
            this.tpImportedAutopay.Controls.Add(this.lvAccountList);
            this.tpImportedAutopay.Controls.Add(this.accountPicker1);
            this.tpImportedAutopay.Location = new System.Drawing.Point(4, 22);
            this.tpImportedAutopay.Name = "tpImportedAutopay";
            this.tpImportedAutopay.Padding = new System.Windows.Forms.Padding(3);
            this.tpImportedAutopay.Size = new System.Drawing.Size(924, 375);
            this.tpImportedAutopay.TabIndex = 1;
            this.tpImportedAutopay.Text = "Обработка файла";
            this.tpImportedAutopay.UseVisualStyleBackColor = true;
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left
                | System.Windows.Forms.AnchorStyles.Right;
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = true;
            this.accountPicker1.IsImportedNumberVisible = true;
            this.accountPicker1.Location = new System.Drawing.Point(10, 341);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(908, 23);
            this.accountPicker1.TabIndex = 28;
            // 
            // tpFiles
            // 
            this.tpFiles.Controls.Add(this.btnLoadFileFromDb);
            this.tpFiles.Controls.Add(this.btnFileNamesUpdate);
            this.tpFiles.Controls.Add(this.lvFileNames);
            this.tpFiles.Controls.Add(this.btnDeleteFile);
            this.tpFiles.Location = new System.Drawing.Point(4, 22);
            this.tpFiles.Name = "tpFiles";
            this.tpFiles.Padding = new System.Windows.Forms.Padding(3);
            this.tpFiles.Size = new System.Drawing.Size(924, 375);
            this.tpFiles.TabIndex = 2;
            this.tpFiles.Text = "Работа с импортированными данными";
            this.tpFiles.UseVisualStyleBackColor = true;
            // 
            // btnLoadFileFromDb
            // 
            this.btnLoadFileFromDb.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnLoadFileFromDb.Location = new System.Drawing.Point(110, 346);
            this.btnLoadFileFromDb.Name = "btnLoadFileFromDb";
            this.btnLoadFileFromDb.Size = new System.Drawing.Size(223, 23);
            this.btnLoadFileFromDb.TabIndex = 65;
            this.btnLoadFileFromDb.Text = "Загрузить файл из Базы данных";
            this.btnLoadFileFromDb.UseVisualStyleBackColor = true;
            this.btnLoadFileFromDb.Click += new System.EventHandler(this.btnSubsidyFileLoadFromDb_Click);
            // 
            // btnFileNamesUpdate
            // 
            this.btnFileNamesUpdate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnFileNamesUpdate.Location = new System.Drawing.Point(385, 346);
            this.btnFileNamesUpdate.Name = "btnFileNamesUpdate";
            this.btnFileNamesUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnFileNamesUpdate.TabIndex = 64;
            this.btnFileNamesUpdate.Text = "Обновить";
            this.btnFileNamesUpdate.UseVisualStyleBackColor = true;
            this.btnFileNamesUpdate.Click += new System.EventHandler(this.btnFileNamesUpdate_Click);
            // 
            // lvFileNames
            // 
            this.lvFileNames.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvFileNames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeaderFileName,
                this.columnHeaderMonth,
                this.columnHeaderCountRow,
                this.columnHeaderTransactionDate,
                this.chTransactionId});
            this.lvFileNames.FullRowSelect = true;
            this.lvFileNames.GridLines = true;
            this.lvFileNames.HideSelection = false;
            this.lvFileNames.Location = new System.Drawing.Point(3, 6);
            this.lvFileNames.MultiSelect = false;
            this.lvFileNames.Name = "lvFileNames";
            this.lvFileNames.Size = new System.Drawing.Size(915, 334);
            this.lvFileNames.TabIndex = 58;
            this.lvFileNames.UseCompatibleStateImageBehavior = false;
            this.lvFileNames.View = System.Windows.Forms.View.Details;
            this.lvFileNames.SelectedIndexChanged += new System.EventHandler(this.lvSubsidyFileNames_SelectedIndexChanged);
            this.lvFileNames.DoubleClick += new System.EventHandler(this.lvFileNames_DoubleClick);
            // 
            // columnHeaderFileName
            // 
            this.columnHeaderFileName.Text = "Название файла";
            this.columnHeaderFileName.Width = 350;
            // 
            // columnHeaderMonth
            // 
            this.columnHeaderMonth.Text = "Загруженный месяц";
            this.columnHeaderMonth.Width = 130;
            // 
            // columnHeaderCountRow
            // 
            this.columnHeaderCountRow.Text = "Кол-во строк";
            this.columnHeaderCountRow.Width = 130;
            // 
            // columnHeaderTransactionDate
            // 
            this.columnHeaderTransactionDate.Text = "Дата импорта";
            this.columnHeaderTransactionDate.Width = 130;
            // 
            // chTransactionId
            // 
            this.chTransactionId.Text = "ID реестра";
            this.chTransactionId.Width = 91;
            // 
            // btnDeleteFile
            // 
            this.btnDeleteFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnDeleteFile.Location = new System.Drawing.Point(6, 346);
            this.btnDeleteFile.Name = "btnDeleteFile";
            this.btnDeleteFile.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteFile.TabIndex = 38;
            this.btnDeleteFile.Text = "Удалить";
            this.btnDeleteFile.UseVisualStyleBackColor = true;
            this.btnDeleteFile.Click += new System.EventHandler(this.btnSubsidyFileDelete_Click);
            // 
            // chNextPaymentDate
            // 
            this.chNextPaymentDate.Text = "Дата следующего платежа";
            this.chNextPaymentDate.Width = 120;
            // 
            // ImportAccountView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcSubsidyCharge);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.labelTitle);
            this.Name = "ImportAccountView";
            this.Size = new System.Drawing.Size(938, 443);
            this.tcSubsidyCharge.ResumeLayout(false);
            this.tpImportedAutopay.ResumeLayout(false);
            this.tpImportedAutopay.PerformLayout();
            this.tpFiles.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView lvAccountList;
        private System.Windows.Forms.ColumnHeader chAccountNumber;
        private System.Windows.Forms.Button OpenFileDialogButton;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.ColumnHeader chDateAdd;
        private System.Windows.Forms.ColumnHeader chPaymentDate;
        private System.Windows.Forms.ColumnHeader chPaymentAmount;
        private System.Windows.Forms.ColumnHeader chClosedDate;
        private System.Windows.Forms.Label labelStatistica;
        private System.Windows.Forms.TextBox tbImportFile;
        private System.Windows.Forms.TabControl tcSubsidyCharge;
        private System.Windows.Forms.TabPage tpImportedAutopay;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.TabPage tpFiles;
        private System.Windows.Forms.Button btnLoadFileFromDb;
        private System.Windows.Forms.Button btnFileNamesUpdate;
        private System.Windows.Forms.ListView lvFileNames;
        private System.Windows.Forms.ColumnHeader columnHeaderFileName;
        private System.Windows.Forms.ColumnHeader columnHeaderMonth;
        private System.Windows.Forms.ColumnHeader columnHeaderCountRow;
        private System.Windows.Forms.ColumnHeader columnHeaderTransactionDate;
        private System.Windows.Forms.Button btnDeleteFile;
        private System.Windows.Forms.ColumnHeader chTransactionId;
        private System.Windows.Forms.ColumnHeader chNextPaymentDate;
    }
}
