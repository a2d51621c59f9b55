namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.AccountSocialNotInPeriodView
{
    partial class AccountSocialNotInPeriodView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelPeriodStart = new System.Windows.Forms.Label();
            this.dtPeriodStart = new System.Windows.Forms.DateTimePicker();
            this.labelPeriodEnd = new System.Windows.Forms.Label();
            this.dtPeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.labelAddress = new System.Windows.Forms.Label();
            this.addressPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.labelPhysicalGroup = new System.Windows.Forms.Label();
            this.cbPhysicalGroup = new System.Windows.Forms.ComboBox();
            this.cbOnlyActive = new System.Windows.Forms.CheckBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(520, 22);
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Отчет об абонентах не получавших соцвыплату за период";
            // 
            // labelPeriodStart
            // 
            this.labelPeriodStart.Location = new System.Drawing.Point(8, 40);
            this.labelPeriodStart.Name = "labelPeriodStart";
            this.labelPeriodStart.Size = new System.Drawing.Size(96, 13);
            this.labelPeriodStart.AutoSize = true;
            this.labelPeriodStart.TabIndex = 1;
            this.labelPeriodStart.Text = "Начало периода";
            // 
            // dtPeriodStart
            // 
            this.dtPeriodStart.Location = new System.Drawing.Point(115, 37);
            this.dtPeriodStart.Name = "dtPeriodStart";
            this.dtPeriodStart.Size = new System.Drawing.Size(124, 20);
            this.dtPeriodStart.CustomFormat = "MMMM yyyy";
            this.dtPeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodStart.ShowUpDown = true;
            this.dtPeriodStart.TabIndex = 2;
            // 
            // labelPeriodEnd
            // 
            this.labelPeriodEnd.Location = new System.Drawing.Point(8, 66);
            this.labelPeriodEnd.Name = "labelPeriodEnd";
            this.labelPeriodEnd.Size = new System.Drawing.Size(102, 13);
            this.labelPeriodEnd.AutoSize = true;
            this.labelPeriodEnd.TabIndex = 3;
            this.labelPeriodEnd.Text = "Окончание периода";
            // 
            // dtPeriodEnd
            // 
            this.dtPeriodEnd.Location = new System.Drawing.Point(115, 63);
            this.dtPeriodEnd.Name = "dtPeriodEnd";
            this.dtPeriodEnd.Size = new System.Drawing.Size(124, 20);
            this.dtPeriodEnd.CustomFormat = "MMMM yyyy";
            this.dtPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodEnd.ShowUpDown = true;
            this.dtPeriodEnd.TabIndex = 4;
            // 
            // labelAddress
            // 
            this.labelAddress.Location = new System.Drawing.Point(8, 92);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(38, 13);
            this.labelAddress.AutoSize = true;
            this.labelAddress.TabIndex = 5;
            this.labelAddress.Text = "Адрес";
            // 
            // addressPanel1
            // 
            this.addressPanel1.Location = new System.Drawing.Point(115, 89);
            this.addressPanel1.Name = "addressPanel1";
            this.addressPanel1.Size = new System.Drawing.Size(438, 22);
            this.addressPanel1.CurrentAddressTop = null;
            this.addressPanel1.CurrentHeatRegion = null;
            this.addressPanel1.IsDisplayAllAddress = false;
            this.addressPanel1.IsDisplayAllFlatAddress = false;
            this.addressPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel1.TabIndex = 6;
            // 
            // labelPhysicalGroup
            // 
            this.labelPhysicalGroup.Location = new System.Drawing.Point(8, 120);
            this.labelPhysicalGroup.Name = "labelPhysicalGroup";
            this.labelPhysicalGroup.Size = new System.Drawing.Size(78, 13);
            this.labelPhysicalGroup.AutoSize = true;
            this.labelPhysicalGroup.TabIndex = 7;
            this.labelPhysicalGroup.Text = "Учет физ. лиц";
            // 
            // cbPhysicalGroup
            // 
            this.cbPhysicalGroup.Location = new System.Drawing.Point(115, 117);
            this.cbPhysicalGroup.Name = "cbPhysicalGroup";
            this.cbPhysicalGroup.Size = new System.Drawing.Size(225, 21);
            this.cbPhysicalGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysicalGroup.FormattingEnabled = true;
            this.cbPhysicalGroup.TabIndex = 8;
            // 
            // cbOnlyActive
            // 
            this.cbOnlyActive.Location = new System.Drawing.Point(11, 144);
            this.cbOnlyActive.Name = "cbOnlyActive";
            this.cbOnlyActive.Size = new System.Drawing.Size(160, 17);
            this.cbOnlyActive.AutoSize = true;
            this.cbOnlyActive.Checked = true;
            this.cbOnlyActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOnlyActive.TabIndex = 9;
            this.cbOnlyActive.Text = "Только открытые лицевые";
            this.cbOnlyActive.UseVisualStyleBackColor = true;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(8, 167);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(95, 23);
            this.btnGenerate.TabIndex = 10;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(109, 167);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(95, 23);
            this.btHide.TabIndex = 11;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.reportViewer.Location = new System.Drawing.Point(3, 196);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(794, 254);
            this.reportViewer.TabIndex = 12;
            // 
            // AccountSocialNotInPeriodView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelPeriodStart);
            this.Controls.Add(this.dtPeriodStart);
            this.Controls.Add(this.labelPeriodEnd);
            this.Controls.Add(this.dtPeriodEnd);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.addressPanel1);
            this.Controls.Add(this.labelPhysicalGroup);
            this.Controls.Add(this.cbPhysicalGroup);
            this.Controls.Add(this.cbOnlyActive);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.reportViewer);
            this.Name = "AccountSocialNotInPeriodView";
            this.Size = new System.Drawing.Size(800, 453);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelPeriodStart;
        private System.Windows.Forms.DateTimePicker dtPeriodStart;
        private System.Windows.Forms.Label labelPeriodEnd;
        private System.Windows.Forms.DateTimePicker dtPeriodEnd;
        private System.Windows.Forms.Label labelAddress;
        private Infrastructure.UI.AddressPanel addressPanel1;
        private System.Windows.Forms.Label labelPhysicalGroup;
        private System.Windows.Forms.ComboBox cbPhysicalGroup;
        private System.Windows.Forms.CheckBox cbOnlyActive;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Button btHide;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
    }
}
