namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ReportTemplateEditorView
{
    partial class ReportTemplateEditorView
    {
        /// <summary> 
        /// Требуется переменная конструктора.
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
                    _presenter.Dispose();

                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Вызываемый метод конструктора. Содержит код. 
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxReportTemplateType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbDirectoryForExport = new System.Windows.Forms.TextBox();
            this.btnSubsidyFileGenerate = new System.Windows.Forms.Button();
            this.btnPathForNewFileChoose = new System.Windows.Forms.Button();
            this.btnReturnView = new System.Windows.Forms.Button();
            this.textBoxFileComment = new System.Windows.Forms.TextBox();
            this.labelFileComment = new System.Windows.Forms.Label();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnReportTemplatePreview = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxReportTemplateType
            // 
            this.comboBoxReportTemplateType.FormattingEnabled = true;
            this.comboBoxReportTemplateType.Location = new System.Drawing.Point(9, 130);
            this.comboBoxReportTemplateType.Name = "comboBoxReportTemplateType";
            this.comboBoxReportTemplateType.Size = new System.Drawing.Size(359, 21);
            this.comboBoxReportTemplateType.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Название шаблона";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(546, 181);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 22;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbDirectoryForExport);
            this.groupBox1.Controls.Add(this.btnSubsidyFileGenerate);
            this.groupBox1.Controls.Add(this.btnPathForNewFileChoose);
            this.groupBox1.Location = new System.Drawing.Point(3, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(368, 49);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Расположение шаблона";
            // 
            // tbDirectoryForExport
            // 
            this.tbDirectoryForExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDirectoryForExport.Enabled = false;
            this.tbDirectoryForExport.Location = new System.Drawing.Point(6, 20);
            this.tbDirectoryForExport.Name = "tbDirectoryForExport";
            this.tbDirectoryForExport.Size = new System.Drawing.Size(247, 20);
            this.tbDirectoryForExport.TabIndex = 8;
            // 
            // btnSubsidyFileGenerate
            // 
            this.btnSubsidyFileGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubsidyFileGenerate.Location = new System.Drawing.Point(287, 18);
            this.btnSubsidyFileGenerate.Name = "btnSubsidyFileGenerate";
            this.btnSubsidyFileGenerate.Size = new System.Drawing.Size(75, 23);
            this.btnSubsidyFileGenerate.TabIndex = 0;
            this.btnSubsidyFileGenerate.Text = "Загрузить";
            this.btnSubsidyFileGenerate.UseVisualStyleBackColor = true;
            this.btnSubsidyFileGenerate.Click += new System.EventHandler(this.btnSubsidyFileGenerate_Click);
            // 
            // btnPathForNewFileChoose
            // 
            this.btnPathForNewFileChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPathForNewFileChoose.Location = new System.Drawing.Point(259, 18);
            this.btnPathForNewFileChoose.Name = "btnPathForNewFileChoose";
            this.btnPathForNewFileChoose.Size = new System.Drawing.Size(25, 23);
            this.btnPathForNewFileChoose.TabIndex = 10;
            this.btnPathForNewFileChoose.Text = "...";
            this.btnPathForNewFileChoose.UseVisualStyleBackColor = true;
            this.btnPathForNewFileChoose.Click += new System.EventHandler(this.btnPathForNewFileChoose_Click);
            // 
            // btnReturnView
            // 
            this.btnReturnView.Location = new System.Drawing.Point(559, 13);
            this.btnReturnView.Name = "btnReturnView";
            this.btnReturnView.Size = new System.Drawing.Size(75, 23);
            this.btnReturnView.TabIndex = 23;
            this.btnReturnView.Text = "Вернуться";
            this.btnReturnView.UseVisualStyleBackColor = true;
            this.btnReturnView.Click += new System.EventHandler(this.btnReturnView_Click);
            // 
            // textBoxFileComment
            // 
            this.textBoxFileComment.Location = new System.Drawing.Point(377, 78);
            this.textBoxFileComment.Multiline = true;
            this.textBoxFileComment.Name = "textBoxFileComment";
            this.textBoxFileComment.Size = new System.Drawing.Size(257, 90);
            this.textBoxFileComment.TabIndex = 24;
            // 
            // labelFileComment
            // 
            this.labelFileComment.AutoSize = true;
            this.labelFileComment.Location = new System.Drawing.Point(377, 60);
            this.labelFileComment.Name = "labelFileComment";
            this.labelFileComment.Size = new System.Drawing.Size(69, 13);
            this.labelFileComment.TabIndex = 25;
            this.labelFileComment.Text = "Коментарий";
            // 
            // reportViewer
            // 
            this.reportViewer.AutoSize = true;
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Fine001.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(8, 225);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(626, 168);
            this.reportViewer.TabIndex = 26;
            // 
            // btnReportTemplatePreview
            // 
            this.btnReportTemplatePreview.Location = new System.Drawing.Point(380, 181);
            this.btnReportTemplatePreview.Name = "btnReportTemplatePreview";
            this.btnReportTemplatePreview.Size = new System.Drawing.Size(75, 23);
            this.btnReportTemplatePreview.TabIndex = 27;
            this.btnReportTemplatePreview.Text = "Просмотр шаблона";
            this.btnReportTemplatePreview.UseVisualStyleBackColor = true;
            // 
            // ReportTemplateEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnReportTemplatePreview);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.labelFileComment);
            this.Controls.Add(this.textBoxFileComment);
            this.Controls.Add(this.btnReturnView);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxReportTemplateType);
            this.Name = "ReportTemplateEditorView";
            this.Size = new System.Drawing.Size(670, 455);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxReportTemplateType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbDirectoryForExport;
        private System.Windows.Forms.Button btnSubsidyFileGenerate;
        private System.Windows.Forms.Button btnPathForNewFileChoose;
        private System.Windows.Forms.Button btnReturnView;
        private System.Windows.Forms.TextBox textBoxFileComment;
        private System.Windows.Forms.Label labelFileComment;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Button btnReportTemplatePreview;
    }
}
