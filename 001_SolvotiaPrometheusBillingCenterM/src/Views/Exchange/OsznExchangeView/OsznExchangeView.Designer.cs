namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.OsznExchangeView
{
    partial class OsznExchangeView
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
            this.gbFilters = new System.Windows.Forms.GroupBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.addressPanel = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.lblMonth = new System.Windows.Forms.Label();
            this.dtpMonth = new System.Windows.Forms.DateTimePicker();
            this.cbCollapseAddress = new System.Windows.Forms.CheckBox();
            this.cbRecalculation = new System.Windows.Forms.CheckBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.dgvSzs = new System.Windows.Forms.DataGridView();
            this.lblFileName = new System.Windows.Forms.Label();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.btnSaveDbf = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSzs)).BeginInit();
            this.gbFilters.SuspendLayout();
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
            this.labelTitle.Text = "Приложение №2 (SZS)";
            // 
            // gbFilters
            // 
            this.gbFilters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFilters.Controls.Add(this.lblAddress);
            this.gbFilters.Controls.Add(this.addressPanel);
            this.gbFilters.Controls.Add(this.lblMonth);
            this.gbFilters.Controls.Add(this.dtpMonth);
            this.gbFilters.Controls.Add(this.cbCollapseAddress);
            this.gbFilters.Controls.Add(this.cbRecalculation);
            this.gbFilters.Controls.Add(this.btnGenerate);
            this.gbFilters.Location = new System.Drawing.Point(3, 35);
            this.gbFilters.Name = "gbFilters";
            this.gbFilters.Size = new System.Drawing.Size(899, 80);
            this.gbFilters.TabIndex = 1;
            this.gbFilters.TabStop = false;
            this.gbFilters.Text = "Фильтры:";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(11, 25);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "Адрес:";
            // 
            // addressPanel
            // 
            this.addressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel.Location = new System.Drawing.Point(54, 21);
            this.addressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.Size = new System.Drawing.Size(835, 22);
            this.addressPanel.TabIndex = 2;
            this.addressPanel.TabStop = false;
            // 
            // lblMonth
            // 
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new System.Drawing.Point(11, 54);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Text = "Месяц:";
            // 
            // dtpMonth
            // 
            this.dtpMonth.CustomFormat = "MMMM yyyy";
            this.dtpMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonth.Location = new System.Drawing.Point(54, 51);
            this.dtpMonth.Name = "dtpMonth";
            this.dtpMonth.ShowUpDown = true;
            this.dtpMonth.Size = new System.Drawing.Size(121, 20);
            this.dtpMonth.TabIndex = 3;
            // 
            // cbCollapseAddress
            // 
            this.cbCollapseAddress.AutoSize = true;
            this.cbCollapseAddress.Location = new System.Drawing.Point(190, 53);
            this.cbCollapseAddress.Name = "cbCollapseAddress";
            this.cbCollapseAddress.TabIndex = 4;
            this.cbCollapseAddress.Text = "Свернуть адреса";
            // 
            // cbRecalculation
            // 
            this.cbRecalculation.AutoSize = true;
            this.cbRecalculation.Location = new System.Drawing.Point(330, 53);
            this.cbRecalculation.Name = "cbRecalculation";
            this.cbRecalculation.TabIndex = 5;
            this.cbRecalculation.Text = "Перерасчёты";
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(460, 49);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(109, 23);
            this.btnGenerate.TabIndex = 6;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // dgvSzs
            // 
            this.dgvSzs.AllowUserToAddRows = false;
            this.dgvSzs.AllowUserToDeleteRows = false;
            this.dgvSzs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSzs.Location = new System.Drawing.Point(3, 121);
            this.dgvSzs.Name = "dgvSzs";
            this.dgvSzs.ReadOnly = true;
            this.dgvSzs.Size = new System.Drawing.Size(899, 340);
            this.dgvSzs.TabIndex = 7;
            // 
            // lblFileName
            // 
            this.lblFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(1, 473);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Text = "Выгружаемый файл:";
            // 
            // tbFileName
            // 
            this.tbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbFileName.Location = new System.Drawing.Point(114, 470);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.ReadOnly = true;
            this.tbFileName.Size = new System.Drawing.Size(300, 20);
            this.tbFileName.TabIndex = 8;
            // 
            // btnSaveDbf
            // 
            this.btnSaveDbf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveDbf.Enabled = false;
            this.btnSaveDbf.Location = new System.Drawing.Point(430, 467);
            this.btnSaveDbf.Name = "btnSaveDbf";
            this.btnSaveDbf.Size = new System.Drawing.Size(109, 25);
            this.btnSaveDbf.TabIndex = 9;
            this.btnSaveDbf.Text = "Выгрузить в DBF";
            this.btnSaveDbf.UseVisualStyleBackColor = true;
            this.btnSaveDbf.Click += new System.EventHandler(this.btnSaveDbf_Click);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(786, 467);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(116, 25);
            this.btHide.TabIndex = 10;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // OsznExchangeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.gbFilters);
            this.Controls.Add(this.dgvSzs);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.tbFileName);
            this.Controls.Add(this.btnSaveDbf);
            this.Controls.Add(this.btHide);
            this.Name = "OsznExchangeView";
            this.Size = new System.Drawing.Size(905, 500);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSzs)).EndInit();
            this.gbFilters.ResumeLayout(false);
            this.gbFilters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.GroupBox gbFilters;
        private System.Windows.Forms.Label lblAddress;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.DateTimePicker dtpMonth;
        private System.Windows.Forms.CheckBox cbCollapseAddress;
        private System.Windows.Forms.CheckBox cbRecalculation;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.DataGridView dgvSzs;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.Button btnSaveDbf;
        private System.Windows.Forms.Button btHide;
    }
}
