namespace Solvotia.Prometheus.JuristModule.Views.SuitWorkReport
{
    partial class SuitWorkReportView
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ToolStripProfessionalRenderer toolStripProfessionalRenderer1 = new System.Windows.Forms.ToolStripProfessionalRenderer();
            this.dateTimePickerMonth = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.btnGenerateReport = new System.Windows.Forms.Button();
            this.btnOpenSuitReportInfo = new System.Windows.Forms.Button();
            this.gbFilter = new System.Windows.Forms.GroupBox();
            this.rbHeaRegion = new System.Windows.Forms.RadioButton();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.addrPicker = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.accPicker = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.btHide = new System.Windows.Forms.Button();
            this.btDetails = new System.Windows.Forms.Button();
            this.lbTitle = new System.Windows.Forms.Label();
            this.suitWorkReportManager = new Solvotia.Prometheus.JuristModule.Views.SuitWorkReport.SuitWorkReportDockControls._SuitWorkReportManager();
            this.gbFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateTimePickerMonth
            // 
            this.dateTimePickerMonth.CustomFormat = "MMMM yyyy";
            this.dateTimePickerMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerMonth.Location = new System.Drawing.Point(179, 69);
            this.dateTimePickerMonth.Name = "dateTimePickerMonth";
            this.dateTimePickerMonth.ShowUpDown = true;
            this.dateTimePickerMonth.Size = new System.Drawing.Size(117, 20);
            this.dateTimePickerMonth.TabIndex = 5;
            this.dateTimePickerMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.Location = new System.Drawing.Point(154, 71);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "за";
            // 
            // btnGenerateReport
            // 
            this.btnGenerateReport.Location = new System.Drawing.Point(319, 66);
            this.btnGenerateReport.Name = "btnGenerateReport";
            this.btnGenerateReport.Size = new System.Drawing.Size(115, 23);
            this.btnGenerateReport.TabIndex = 6;
            this.btnGenerateReport.Text = "Сформировать";
            this.btnGenerateReport.UseVisualStyleBackColor = true;
            this.btnGenerateReport.Click += new System.EventHandler(this.btnGenerateReport_Click);
            // 
            // btnOpenSuitReportInfo
            // 
            this.btnOpenSuitReportInfo.Location = new System.Drawing.Point(439, 66);
            this.btnOpenSuitReportInfo.Name = "btnOpenSuitReportInfo";
            this.btnOpenSuitReportInfo.Size = new System.Drawing.Size(115, 23);
            this.btnOpenSuitReportInfo.TabIndex = 7;
            this.btnOpenSuitReportInfo.Text = "Информация";
            this.btnOpenSuitReportInfo.UseVisualStyleBackColor = true;
            this.btnOpenSuitReportInfo.Click += new System.EventHandler(this.btnOpenSuitReportInfo_Click);
            // 
            // gbFilter
            // 
            this.gbFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbFilter.Controls.Add(this.rbHeaRegion);
            this.gbFilter.Controls.Add(this.rbAddress);
            this.gbFilter.Controls.Add(this.addrPicker);
            this.gbFilter.Controls.Add(this.rbAddressGroup);
            this.gbFilter.Controls.Add(this.accPicker);
            this.gbFilter.Controls.Add(this.btHide);
            this.gbFilter.Controls.Add(this.btDetails);
            this.gbFilter.Controls.Add(this.btnOpenSuitReportInfo);
            this.gbFilter.Controls.Add(this.dateTimePickerMonth);
            this.gbFilter.Controls.Add(this.btnGenerateReport);
            this.gbFilter.Controls.Add(this.label1);
            this.gbFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFilter.Location = new System.Drawing.Point(0, 22);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.Size = new System.Drawing.Size(1132, 96);
            this.gbFilter.TabIndex = 19;
            this.gbFilter.TabStop = false;
            // 
            // rbHeaRegion
            // 
            this.rbHeaRegion.AutoSize = true;
            this.rbHeaRegion.Checked = true;
            this.rbHeaRegion.Location = new System.Drawing.Point(8, 69);
            this.rbHeaRegion.Name = "rbHeaRegion";
            this.rbHeaRegion.Size = new System.Drawing.Size(137, 17);
            this.rbHeaRegion.TabIndex = 2;
            this.rbHeaRegion.TabStop = true;
            this.rbHeaRegion.Text = "Все тепловые районы";
            this.rbHeaRegion.UseVisualStyleBackColor = true;
            this.rbHeaRegion.CheckedChanged += new System.EventHandler(this.rbGroupChanged);
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(8, 17);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 0;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbGroupChanged);
            // 
            // addrPicker
            // 
            this.addrPicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addrPicker.CurrentAddressTop = null;
            this.addrPicker.CurrentHeatRegion = null;
            this.addrPicker.Enabled = false;
            this.addrPicker.Location = new System.Drawing.Point(154, 40);
            this.addrPicker.Margin = new System.Windows.Forms.Padding(0);
            this.addrPicker.Name = "addrPicker";
            this.addrPicker.Size = new System.Drawing.Size(972, 23);
            this.addrPicker.TabIndex = 4;
            this.addrPicker.WithMergeObjectCompany = false;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(8, 43);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 1;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbGroupChanged);
            // 
            // accPicker
            // 
            this.accPicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accPicker.Enabled = false;
            this.accPicker.IsAccountIdVisible = true;
            this.accPicker.IsAddressPanelInSecondLine = false;
            this.accPicker.IsAutoShowAddressStripHouse = true;
            this.accPicker.IsDisplayAllAddress = false;
            this.accPicker.IsDisplayAllFlatAddress = false;
            this.accPicker.IsFillByAccountId = false;
            this.accPicker.IsImportedNumberVisible = false;
            this.accPicker.Location = new System.Drawing.Point(154, 14);
            this.accPicker.Name = "accPicker";
            this.accPicker.Size = new System.Drawing.Size(972, 23);
            this.accPicker.TabIndex = 3;
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(1011, 66);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(115, 23);
            this.btHide.TabIndex = 9;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // btDetails
            // 
            this.btDetails.Location = new System.Drawing.Point(559, 66);
            this.btDetails.Name = "btDetails";
            this.btDetails.Size = new System.Drawing.Size(115, 23);
            this.btDetails.TabIndex = 8;
            this.btDetails.Text = "Детализация";
            this.btDetails.UseVisualStyleBackColor = true;
            this.btDetails.Click += new System.EventHandler(this.btDetails_Click);
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbTitle.ForeColor = System.Drawing.Color.Navy;
            this.lbTitle.Location = new System.Drawing.Point(0, 0);
            this.lbTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(228, 22);
            this.lbTitle.TabIndex = 21;
            this.lbTitle.Text = "Отчет по исковой работе";
            // 
            // suitWorkReportManager
            // 
            this.suitWorkReportManager.AddressGroup = null;
            this.suitWorkReportManager.BackColor = System.Drawing.SystemColors.Control;
            this.suitWorkReportManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.suitWorkReportManager.Location = new System.Drawing.Point(0, 118);
            this.suitWorkReportManager.Name = "suitWorkReportManager";
            toolStripProfessionalRenderer1.RoundedEdges = true;
            this.suitWorkReportManager.Renderer = toolStripProfessionalRenderer1;
            this.suitWorkReportManager.Size = new System.Drawing.Size(1132, 482);
            this.suitWorkReportManager.TabIndex = 20;
            this.suitWorkReportManager.ViewPresenter = null;
            // 
            // SuitWorkReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.suitWorkReportManager);
            this.Controls.Add(this.gbFilter);
            this.Controls.Add(this.lbTitle);
            this.Name = "SuitWorkReportView";
            this.Size = new System.Drawing.Size(1132, 600);
            this.gbFilter.ResumeLayout(false);
            this.gbFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.DateTimePicker dateTimePickerMonth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnGenerateReport;
        private System.Windows.Forms.Button btnOpenSuitReportInfo;
        private System.Windows.Forms.GroupBox gbFilter;
        private System.Windows.Forms.Button btDetails;
        private SuitWorkReportDockControls._SuitWorkReportManager suitWorkReportManager;
        private System.Windows.Forms.Button btHide;

        private System.Windows.Forms.RadioButton rbAddress;
        private Infrastructure.UI.AddressGroupPanel addrPicker;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private Infrastructure.UI.AccountPicker accPicker;
        private System.Windows.Forms.RadioButton rbHeaRegion;
        private System.Windows.Forms.Label lbTitle;
    }
}
