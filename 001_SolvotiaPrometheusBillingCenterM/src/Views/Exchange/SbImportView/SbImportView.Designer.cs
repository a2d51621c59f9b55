namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.SbImportView
{
    partial class SbImportView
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
            this.lblImportType = new System.Windows.Forms.Label();
            this.cbImportType = new System.Windows.Forms.ComboBox();
            this.lblPaymentWay = new System.Windows.Forms.Label();
            this.cbPaymentWay = new System.Windows.Forms.ComboBox();
            this.lbFiles = new System.Windows.Forms.ListBox();
            this.btnAddFiles = new System.Windows.Forms.Button();
            this.btnClearFiles = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.cbImportedFilesRemove = new System.Windows.Forms.CheckBox();
            this.lvRows = new System.Windows.Forms.ListView();
            this.lblStatistics = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Банк. Импорт данных";
            // 
            // lblImportType
            // 
            this.lblImportType.AutoSize = true;
            this.lblImportType.Location = new System.Drawing.Point(6, 44);
            this.lblImportType.Name = "lblImportType";
            this.lblImportType.TabIndex = 1;
            this.lblImportType.Text = "Формат файла:";
            // 
            // cbImportType
            // 
            this.cbImportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImportType.Location = new System.Drawing.Point(110, 41);
            this.cbImportType.Name = "cbImportType";
            this.cbImportType.Size = new System.Drawing.Size(260, 21);
            this.cbImportType.TabIndex = 2;
            this.cbImportType.SelectedIndexChanged += new System.EventHandler(this.cbImportType_SelectedIndexChanged);
            // 
            // lblPaymentWay
            // 
            this.lblPaymentWay.AutoSize = true;
            this.lblPaymentWay.Location = new System.Drawing.Point(6, 71);
            this.lblPaymentWay.Name = "lblPaymentWay";
            this.lblPaymentWay.TabIndex = 3;
            this.lblPaymentWay.Text = "Способ оплаты:";
            // 
            // cbPaymentWay
            // 
            this.cbPaymentWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPaymentWay.Location = new System.Drawing.Point(110, 68);
            this.cbPaymentWay.Name = "cbPaymentWay";
            this.cbPaymentWay.Size = new System.Drawing.Size(260, 21);
            this.cbPaymentWay.TabIndex = 4;
            // 
            // lbFiles
            // 
            this.lbFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFiles.HorizontalScrollbar = true;
            this.lbFiles.Location = new System.Drawing.Point(380, 41);
            this.lbFiles.Name = "lbFiles";
            this.lbFiles.Size = new System.Drawing.Size(390, 82);
            this.lbFiles.TabIndex = 5;
            // 
            // btnAddFiles
            // 
            this.btnAddFiles.Location = new System.Drawing.Point(780, 41);
            this.btnAddFiles.Name = "btnAddFiles";
            this.btnAddFiles.Size = new System.Drawing.Size(120, 23);
            this.btnAddFiles.TabIndex = 6;
            this.btnAddFiles.Text = "Добавить файлы";
            this.btnAddFiles.UseVisualStyleBackColor = true;
            this.btnAddFiles.Click += new System.EventHandler(this.btnAddFiles_Click);
            // 
            // btnClearFiles
            // 
            this.btnClearFiles.Location = new System.Drawing.Point(780, 70);
            this.btnClearFiles.Name = "btnClearFiles";
            this.btnClearFiles.Size = new System.Drawing.Size(120, 23);
            this.btnClearFiles.TabIndex = 7;
            this.btnClearFiles.Text = "Очистить список";
            this.btnClearFiles.UseVisualStyleBackColor = true;
            this.btnClearFiles.Click += new System.EventHandler(this.btnClearFiles_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(6, 100);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(120, 23);
            this.btnCheck.TabIndex = 8;
            this.btnCheck.Text = "Проверить";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnImport
            // 
            this.btnImport.Enabled = false;
            this.btnImport.Location = new System.Drawing.Point(132, 100);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(120, 23);
            this.btnImport.TabIndex = 9;
            this.btnImport.Text = "Импортировать";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // cbImportedFilesRemove
            // 
            this.cbImportedFilesRemove.AutoSize = true;
            this.cbImportedFilesRemove.Location = new System.Drawing.Point(6, 130);
            this.cbImportedFilesRemove.Name = "cbImportedFilesRemove";
            this.cbImportedFilesRemove.TabIndex = 10;
            this.cbImportedFilesRemove.Text = "Перемещать импортированные файлы в архив";
            this.cbImportedFilesRemove.UseVisualStyleBackColor = true;
            // 
            // lvRows
            // 
            this.lvRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lvRows.FullRowSelect = true;
            this.lvRows.GridLines = true;
            this.lvRows.HideSelection = false;
            this.lvRows.Location = new System.Drawing.Point(6, 156);
            this.lvRows.Name = "lvRows";
            this.lvRows.Size = new System.Drawing.Size(898, 310);
            this.lvRows.TabIndex = 11;
            this.lvRows.UseCompatibleStateImageBehavior = false;
            this.lvRows.View = System.Windows.Forms.View.Details;
            // 
            // lblStatistics
            // 
            this.lblStatistics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatistics.AutoSize = true;
            this.lblStatistics.Location = new System.Drawing.Point(6, 472);
            this.lblStatistics.Name = "lblStatistics";
            this.lblStatistics.TabIndex = 12;
            // 
            // SbImportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.lblImportType);
            this.Controls.Add(this.cbImportType);
            this.Controls.Add(this.lblPaymentWay);
            this.Controls.Add(this.cbPaymentWay);
            this.Controls.Add(this.lbFiles);
            this.Controls.Add(this.btnAddFiles);
            this.Controls.Add(this.btnClearFiles);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.cbImportedFilesRemove);
            this.Controls.Add(this.lvRows);
            this.Controls.Add(this.lblStatistics);
            this.Name = "SbImportView";
            this.Size = new System.Drawing.Size(910, 495);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label lblImportType;
        private System.Windows.Forms.ComboBox cbImportType;
        private System.Windows.Forms.Label lblPaymentWay;
        private System.Windows.Forms.ComboBox cbPaymentWay;
        private System.Windows.Forms.ListBox lbFiles;
        private System.Windows.Forms.Button btnAddFiles;
        private System.Windows.Forms.Button btnClearFiles;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.CheckBox cbImportedFilesRemove;
        private System.Windows.Forms.ListView lvRows;
        private System.Windows.Forms.Label lblStatistics;
    }
}
