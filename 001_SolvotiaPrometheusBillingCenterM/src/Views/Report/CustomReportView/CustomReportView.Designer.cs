namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.CustomReportView
{
    partial class CustomReportView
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
            this.lbReports = new System.Windows.Forms.ListBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.labelParameters = new System.Windows.Forms.Label();
            this.panelParameters = new System.Windows.Forms.Panel();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.dgvReportData = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReportData)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(170, 22);
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Генератор отчетов";
            // 
            // lbReports
            // 
            this.lbReports.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.lbReports.Location = new System.Drawing.Point(3, 31);
            this.lbReports.Name = "lbReports";
            this.lbReports.Size = new System.Drawing.Size(240, 419);
            this.lbReports.FormattingEnabled = true;
            this.lbReports.IntegralHeight = false;
            this.lbReports.TabIndex = 1;
            this.lbReports.SelectedIndexChanged += new System.EventHandler(this.lbReports_SelectedIndexChanged);
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(249, 31);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(60, 13);
            this.labelDescription.AutoSize = true;
            this.labelDescription.TabIndex = 2;
            this.labelDescription.Text = "Описание:";
            // 
            // tbDescription
            // 
            this.tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.tbDescription.Location = new System.Drawing.Point(249, 47);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(548, 50);
            this.tbDescription.Multiline = true;
            this.tbDescription.ReadOnly = true;
            this.tbDescription.TabIndex = 3;
            // 
            // labelParameters
            // 
            this.labelParameters.Location = new System.Drawing.Point(249, 103);
            this.labelParameters.Name = "labelParameters";
            this.labelParameters.Size = new System.Drawing.Size(69, 13);
            this.labelParameters.AutoSize = true;
            this.labelParameters.TabIndex = 4;
            this.labelParameters.Text = "Параметры:";
            // 
            // panelParameters
            // 
            this.panelParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.panelParameters.Location = new System.Drawing.Point(249, 119);
            this.panelParameters.Name = "panelParameters";
            this.panelParameters.Size = new System.Drawing.Size(548, 110);
            this.panelParameters.AutoScroll = true;
            this.panelParameters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelParameters.TabIndex = 5;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(249, 235);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(95, 23);
            this.btnGenerate.TabIndex = 6;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(350, 235);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(95, 23);
            this.btHide.TabIndex = 7;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // dgvReportData
            // 
            this.dgvReportData.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dgvReportData.Location = new System.Drawing.Point(249, 264);
            this.dgvReportData.Name = "dgvReportData";
            this.dgvReportData.Size = new System.Drawing.Size(548, 186);
            this.dgvReportData.AllowUserToAddRows = false;
            this.dgvReportData.AllowUserToDeleteRows = false;
            this.dgvReportData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReportData.ReadOnly = true;
            this.dgvReportData.TabIndex = 8;
            // 
            // CustomReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.lbReports);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.labelParameters);
            this.Controls.Add(this.panelParameters);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.dgvReportData);
            this.Name = "CustomReportView";
            this.Size = new System.Drawing.Size(800, 453);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReportData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ListBox lbReports;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label labelParameters;
        private System.Windows.Forms.Panel panelParameters;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.DataGridView dgvReportData;
    }
}
