#region

using Microsoft.Reporting.WinForms;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.CollectorAgencyWarningsView
{
    /// <summary>
    /// Представление "Квитанции для коллекторского агентства" (Квитанция_ПРОМЕТЕЙ_КА).
    /// </summary>
    partial class CollectorAgencyWarningsView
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

        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtMonth;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btnOpenUserManual;
        private System.Windows.Forms.Button btnReloadDocumentList;
        private System.Windows.Forms.ComboBox cbDocumentList;
        private System.Windows.Forms.Label lblDocument;
        private System.Windows.Forms.TabControl tabControlReport;
        private System.Windows.Forms.TabPage tabPageBill;
        private ReportViewer reportViewerWarning;
        private System.Windows.Forms.TabPage tabPageBillProtocol;
        private ReportViewer reportViewerProtocol;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ProgressBar progressBar1;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnGenerate = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.dtMonth = new System.Windows.Forms.DateTimePicker();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnOpenUserManual = new System.Windows.Forms.Button();
            this.btnReloadDocumentList = new System.Windows.Forms.Button();
            this.cbDocumentList = new System.Windows.Forms.ComboBox();
            this.lblDocument = new System.Windows.Forms.Label();
            this.tabControlReport = new System.Windows.Forms.TabControl();
            this.tabPageBill = new System.Windows.Forms.TabPage();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.reportViewerWarning = new Microsoft.Reporting.WinForms.ReportViewer();
            this.tabPageBillProtocol = new System.Windows.Forms.TabPage();
            this.reportViewerProtocol = new Microsoft.Reporting.WinForms.ReportViewer();
            this.button1 = new System.Windows.Forms.Button();
            this.tabControlReport.SuspendLayout();
            this.tabPageBill.SuspendLayout();
            this.tabPageBillProtocol.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(11, 104);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(96, 23);
            this.btnGenerate.TabIndex = 3;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Месяц";
            // 
            // dtMonth
            // 
            this.dtMonth.CustomFormat = "MMMM yyyy";
            this.dtMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonth.Location = new System.Drawing.Point(76, 70);
            this.dtMonth.Name = "dtMonth";
            this.dtMonth.ShowUpDown = true;
            this.dtMonth.Size = new System.Drawing.Size(105, 20);
            this.dtMonth.TabIndex = 2;
            this.dtMonth.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(365, 22);
            this.labelTitle.TabIndex = 46;
            this.labelTitle.Text = "Квитанции для коллекторского агентства";
            // 
            // btnOpenUserManual
            // 
            this.btnOpenUserManual.Location = new System.Drawing.Point(111, 104);
            this.btnOpenUserManual.Name = "btnOpenUserManual";
            this.btnOpenUserManual.Size = new System.Drawing.Size(96, 23);
            this.btnOpenUserManual.TabIndex = 71;
            this.btnOpenUserManual.Text = "Инструкция";
            this.btnOpenUserManual.UseVisualStyleBackColor = true;
            this.btnOpenUserManual.Click += new System.EventHandler(this.btnOpenUserManual_Click);
            // 
            // btnReloadDocumentList
            // 
            this.btnReloadDocumentList.Location = new System.Drawing.Point(523, 42);
            this.btnReloadDocumentList.Name = "btnReloadDocumentList";
            this.btnReloadDocumentList.Size = new System.Drawing.Size(75, 23);
            this.btnReloadDocumentList.TabIndex = 74;
            this.btnReloadDocumentList.Text = "обновить";
            this.btnReloadDocumentList.UseVisualStyleBackColor = true;
            this.btnReloadDocumentList.Click += new System.EventHandler(this.btnReloadDocumentList_Click);
            // 
            // cbDocumentList
            // 
            this.cbDocumentList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDocumentList.FormattingEnabled = true;
            this.cbDocumentList.Location = new System.Drawing.Point(76, 43);
            this.cbDocumentList.Name = "cbDocumentList";
            this.cbDocumentList.Size = new System.Drawing.Size(441, 21);
            this.cbDocumentList.TabIndex = 73;
            this.cbDocumentList.SelectedIndexChanged += new System.EventHandler(this.cbDocumentList_SelectedIndexChanged);
            // 
            // lblDocument
            // 
            this.lblDocument.AutoSize = true;
            this.lblDocument.Location = new System.Drawing.Point(10, 47);
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.Size = new System.Drawing.Size(61, 13);
            this.lblDocument.TabIndex = 72;
            this.lblDocument.Text = "Документ:";
            // 
            // tabControlReport
            // 
            this.tabControlReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlReport.Controls.Add(this.tabPageBill);
            this.tabControlReport.Controls.Add(this.tabPageBillProtocol);
            this.tabControlReport.Location = new System.Drawing.Point(9, 134);
            this.tabControlReport.Name = "tabControlReport";
            this.tabControlReport.SelectedIndex = 0;
            this.tabControlReport.Size = new System.Drawing.Size(802, 268);
            this.tabControlReport.TabIndex = 75;
            // 
            // tabPageBill
            // 
            this.tabPageBill.Controls.Add(this.progressBar1);
            this.tabPageBill.Controls.Add(this.reportViewerWarning);
            this.tabPageBill.Location = new System.Drawing.Point(4, 22);
            this.tabPageBill.Name = "tabPageBill";
            this.tabPageBill.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBill.Size = new System.Drawing.Size(794, 242);
            this.tabPageBill.TabIndex = 0;
            this.tabPageBill.Text = "Квитанции";
            this.tabPageBill.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.ForeColor = System.Drawing.Color.Black;
            this.progressBar1.Location = new System.Drawing.Point(3, 31);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(788, 14);
            this.progressBar1.TabIndex = 10;
            this.progressBar1.UseWaitCursor = true;
            this.progressBar1.Visible = false;
            // 
            // reportViewerWarning
            // 
            this.reportViewerWarning.AllowDrop = true;
            this.reportViewerWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewerWarning.KeepSessionAlive = false;
            this.reportViewerWarning.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.DeptWarningsCollectorAgency.rdlc";
            this.reportViewerWarning.Location = new System.Drawing.Point(3, 3);
            this.reportViewerWarning.Name = "reportViewerWarning";
            this.reportViewerWarning.PageCountMode = Microsoft.Reporting.WinForms.PageCountMode.Actual;
            this.reportViewerWarning.Size = new System.Drawing.Size(788, 236);
            this.reportViewerWarning.TabIndex = 9;
            this.reportViewerWarning.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // tabPageBillProtocol
            // 
            this.tabPageBillProtocol.Controls.Add(this.reportViewerProtocol);
            this.tabPageBillProtocol.Location = new System.Drawing.Point(4, 22);
            this.tabPageBillProtocol.Name = "tabPageBillProtocol";
            this.tabPageBillProtocol.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBillProtocol.Size = new System.Drawing.Size(794, 242);
            this.tabPageBillProtocol.TabIndex = 1;
            this.tabPageBillProtocol.Text = "Протокол печати";
            this.tabPageBillProtocol.UseVisualStyleBackColor = true;
            // 
            // reportViewerProtocol
            // 
            this.reportViewerProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewerProtocol.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Bill201105.rdlc";
            this.reportViewerProtocol.Location = new System.Drawing.Point(3, 3);
            this.reportViewerProtocol.Name = "reportViewerProtocol";
            this.reportViewerProtocol.Size = new System.Drawing.Size(788, 236);
            this.reportViewerProtocol.TabIndex = 10;
            this.reportViewerProtocol.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(211, 104);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(96, 23);
            this.button1.TabIndex = 76;
            this.button1.Text = "Закрыт&ь";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // CollectorAgencyWarningsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tabControlReport);
            this.Controls.Add(this.btnReloadDocumentList);
            this.Controls.Add(this.cbDocumentList);
            this.Controls.Add(this.lblDocument);
            this.Controls.Add(this.btnOpenUserManual);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.dtMonth);
            this.Controls.Add(this.label2);
            this.Name = "CollectorAgencyWarningsView";
            this.Size = new System.Drawing.Size(816, 418);
            this.tabControlReport.ResumeLayout(false);
            this.tabPageBill.ResumeLayout(false);
            this.tabPageBillProtocol.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
