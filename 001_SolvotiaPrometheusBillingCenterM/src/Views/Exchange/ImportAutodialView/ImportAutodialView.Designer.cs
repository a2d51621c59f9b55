namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ImportAutodialView
{
    partial class ImportAutodialView
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnReportNotCall = new System.Windows.Forms.Button();
            this.btnDownloadFile = new System.Windows.Forms.Button();
            this.olvAutodialObjects = new BrightIdeasSoftware.ObjectListView();
            this.olvPhone = new BrightIdeasSoftware.OLVColumn();
            this.olvDebit = new BrightIdeasSoftware.OLVColumn();
            this.olvDateOfCall = new BrightIdeasSoftware.OLVColumn();
            this.olvResultOfCall = new BrightIdeasSoftware.OLVColumn();
            this.olvAccountFullNumber = new BrightIdeasSoftware.OLVColumn();
            this.olvFio = new BrightIdeasSoftware.OLVColumn();
            this.olvAddress = new BrightIdeasSoftware.OLVColumn();
            this.labelPath4CompanyObjectLoad = new System.Windows.Forms.Label();
            this.tbPathFile = new System.Windows.Forms.TextBox();
            this.btHide = new System.Windows.Forms.Button();
            this.cbRezult = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.olvAutodialObjects)).BeginInit();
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
            this.labelTitle.Size = new System.Drawing.Size(382, 22);
            this.labelTitle.TabIndex = 11;
            this.labelTitle.Text = "Обработка файла автодозвона населению";
            // 
            // btnReportNotCall
            // 
            this.btnReportNotCall.Location = new System.Drawing.Point(271, 77);
            this.btnReportNotCall.Name = "btnReportNotCall";
            this.btnReportNotCall.Size = new System.Drawing.Size(271, 23);
            this.btnReportNotCall.TabIndex = 94;
            this.btnReportNotCall.Text = "Сформировать и сохранить отчет в файл xlsx";
            this.btnReportNotCall.UseVisualStyleBackColor = true;
            this.btnReportNotCall.Click += new System.EventHandler(this.btnReportNotCall_Click);
            // 
            // btnDownloadFile
            // 
            this.btnDownloadFile.Location = new System.Drawing.Point(10, 48);
            this.btnDownloadFile.Name = "btnDownloadFile";
            this.btnDownloadFile.Size = new System.Drawing.Size(185, 23);
            this.btnDownloadFile.TabIndex = 93;
            this.btnDownloadFile.Text = "Загрузить файл";
            this.btnDownloadFile.UseVisualStyleBackColor = true;
            this.btnDownloadFile.Click += new System.EventHandler(this.btnDownloadFile_Click);
            // 
            // olvAutodialObjects
            // 
            this.olvAutodialObjects.AllColumns.Add(this.olvPhone);
            this.olvAutodialObjects.AllColumns.Add(this.olvDebit);
            this.olvAutodialObjects.AllColumns.Add(this.olvDateOfCall);
            this.olvAutodialObjects.AllColumns.Add(this.olvResultOfCall);
            this.olvAutodialObjects.AllColumns.Add(this.olvAccountFullNumber);
            this.olvAutodialObjects.AllColumns.Add(this.olvFio);
            this.olvAutodialObjects.AllColumns.Add(this.olvAddress);
            this.olvAutodialObjects.AllowColumnReorder = true;
            this.olvAutodialObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olvAutodialObjects.CellEditUseWholeCell = false;
            this.olvAutodialObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvPhone,
            this.olvDebit,
            this.olvDateOfCall,
            this.olvResultOfCall,
            this.olvAccountFullNumber,
            this.olvFio,
            this.olvAddress});
            this.olvAutodialObjects.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvAutodialObjects.EmptyListMsg = "";
            this.olvAutodialObjects.FullRowSelect = true;
            this.olvAutodialObjects.GridLines = true;
            this.olvAutodialObjects.HideSelection = false;
            this.olvAutodialObjects.Location = new System.Drawing.Point(10, 106);
            this.olvAutodialObjects.MultiSelect = false;
            this.olvAutodialObjects.Name = "olvAutodialObjects";
            this.olvAutodialObjects.SelectAllOnControlA = false;
            this.olvAutodialObjects.SelectedColumnTint = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.olvAutodialObjects.ShowCommandMenuOnRightClick = true;
            this.olvAutodialObjects.ShowGroups = false;
            this.olvAutodialObjects.ShowImagesOnSubItems = true;
            this.olvAutodialObjects.ShowItemCountOnGroups = true;
            this.olvAutodialObjects.Size = new System.Drawing.Size(930, 352);
            this.olvAutodialObjects.TabIndex = 92;
            this.olvAutodialObjects.TintSortColumn = true;
            this.olvAutodialObjects.UseCellFormatEvents = true;
            this.olvAutodialObjects.UseCompatibleStateImageBehavior = false;
            this.olvAutodialObjects.UseFiltering = true;
            this.olvAutodialObjects.UseOverlays = false;
            this.olvAutodialObjects.View = System.Windows.Forms.View.Details;
            this.olvAutodialObjects.DoubleClick += new System.EventHandler(this.olvAutodialObjects_DoubleClick);
            // 
            // olvPhone
            // 
            this.olvPhone.AspectName = "Phone";
            this.olvPhone.AspectToStringFormat = "";
            this.olvPhone.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPhone.Text = "Номер телефона";
            this.olvPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvPhone.Width = 128;
            // 
            // olvDebit
            // 
            this.olvDebit.AspectName = "DebitString";
            this.olvDebit.Text = "Сумма долга";
            this.olvDebit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvDebit.Width = 86;
            // 
            // olvDateOfCall
            // 
            this.olvDateOfCall.AspectName = "DateOfCallText";
            this.olvDateOfCall.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvDateOfCall.Text = "Дата звонка";
            this.olvDateOfCall.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvDateOfCall.Width = 105;
            // 
            // olvResultOfCall
            // 
            this.olvResultOfCall.AspectName = "RezultOfCall";
            this.olvResultOfCall.Text = "Результат звонка";
            this.olvResultOfCall.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvResultOfCall.Width = 85;
            // 
            // olvAccountFullNumber
            // 
            this.olvAccountFullNumber.AspectName = "FlatLodger.AccountFullNumberCurrent";
            this.olvAccountFullNumber.AspectToStringFormat = "";
            this.olvAccountFullNumber.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvAccountFullNumber.Text = "Лицевой";
            this.olvAccountFullNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvAccountFullNumber.Width = 104;
            // 
            // olvFio
            // 
            this.olvFio.AspectName = "FlatLodger.Fio";
            this.olvFio.Text = "Ф.И.О.";
            this.olvFio.Width = 282;
            // 
            // olvAddress
            // 
            this.olvAddress.AspectName = "FlatLodger.AddressObject";
            this.olvAddress.Text = "Адрес";
            this.olvAddress.Width = 300;
            // 
            // labelPath4CompanyObjectLoad
            // 
            this.labelPath4CompanyObjectLoad.AutoSize = true;
            this.labelPath4CompanyObjectLoad.Location = new System.Drawing.Point(223, 53);
            this.labelPath4CompanyObjectLoad.Name = "labelPath4CompanyObjectLoad";
            this.labelPath4CompanyObjectLoad.Size = new System.Drawing.Size(42, 13);
            this.labelPath4CompanyObjectLoad.TabIndex = 91;
            this.labelPath4CompanyObjectLoad.Text = "Папка:";
            // 
            // tbPathFile
            // 
            this.tbPathFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPathFile.Location = new System.Drawing.Point(271, 50);
            this.tbPathFile.Name = "tbPathFile";
            this.tbPathFile.ReadOnly = true;
            this.tbPathFile.Size = new System.Drawing.Size(669, 20);
            this.tbPathFile.TabIndex = 90;
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(840, 6);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(110, 23);
            this.btHide.TabIndex = 83;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // cbRezult
            // 
            this.cbRezult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRezult.FormattingEnabled = true;
            this.cbRezult.Location = new System.Drawing.Point(548, 79);
            this.cbRezult.Name = "cbRezult";
            this.cbRezult.Size = new System.Drawing.Size(171, 21);
            this.cbRezult.TabIndex = 95;
            // 
            // ImportAutodialView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.cbRezult);
            this.Controls.Add(this.btnReportNotCall);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.btnDownloadFile);
            this.Controls.Add(this.olvAutodialObjects);
            this.Controls.Add(this.labelPath4CompanyObjectLoad);
            this.Controls.Add(this.tbPathFile);
            this.Controls.Add(this.labelTitle);
            this.Name = "ImportAutodialView";
            this.Size = new System.Drawing.Size(957, 461);
            ((System.ComponentModel.ISupportInitialize)(this.olvAutodialObjects)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btnDownloadFile;
        private BrightIdeasSoftware.ObjectListView olvAutodialObjects;
        private BrightIdeasSoftware.OLVColumn olvPhone;
        private BrightIdeasSoftware.OLVColumn olvDebit;
        private BrightIdeasSoftware.OLVColumn olvDateOfCall;
        private BrightIdeasSoftware.OLVColumn olvResultOfCall;
        private BrightIdeasSoftware.OLVColumn olvAccountFullNumber;
        private BrightIdeasSoftware.OLVColumn olvFio;
        private BrightIdeasSoftware.OLVColumn olvAddress;
        private System.Windows.Forms.Label labelPath4CompanyObjectLoad;
        private System.Windows.Forms.TextBox tbPathFile;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Button btnReportNotCall;
        private System.Windows.Forms.ComboBox cbRezult;
    }
}
