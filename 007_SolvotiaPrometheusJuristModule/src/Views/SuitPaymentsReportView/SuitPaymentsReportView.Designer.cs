namespace Solvotia.Prometheus.JuristModule.Views.SuitPaymentsReportView
{
  partial class SuitPaymentsReportView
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

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.lbTitle = new System.Windows.Forms.Label();
      this.suitPaymentsReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
      this.btGenerateReport = new System.Windows.Forms.Button();
      this.dtpStart = new System.Windows.Forms.DateTimePicker();
      this.label1 = new System.Windows.Forms.Label();
      this.dtpEnd = new System.Windows.Forms.DateTimePicker();
      this.gbFilter = new System.Windows.Forms.GroupBox();
      this.gbParams = new System.Windows.Forms.GroupBox();
      this.clbSuitStates = new System.Windows.Forms.CheckedListBox();
      this.cbAllStates = new System.Windows.Forms.CheckBox();
      this.gbInterval = new System.Windows.Forms.GroupBox();
      this.pnParameters = new System.Windows.Forms.Panel();
      this.splView = new System.Windows.Forms.Splitter();
      this.pnReport = new System.Windows.Forms.Panel();
      this.btHide = new System.Windows.Forms.Button();
      this.gbFilter.SuspendLayout();
      this.gbParams.SuspendLayout();
      this.gbInterval.SuspendLayout();
      this.pnParameters.SuspendLayout();
      this.pnReport.SuspendLayout();
      this.SuspendLayout();
      // 
      // lbTitle
      // 
      this.lbTitle.Dock = System.Windows.Forms.DockStyle.Top;
      this.lbTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lbTitle.ForeColor = System.Drawing.Color.Navy;
      this.lbTitle.Location = new System.Drawing.Point(3, 16);
      this.lbTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
      this.lbTitle.Name = "lbTitle";
      this.lbTitle.Size = new System.Drawing.Size(267, 22);
      this.lbTitle.TabIndex = 6;
      this.lbTitle.Text = "Отчет по оплатам исков";
      this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // suitPaymentsReportViewer
      // 
      this.suitPaymentsReportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.suitPaymentsReportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.JuristModule.ReportTemplates.SuitPaymentsReport.rdlc";
      this.suitPaymentsReportViewer.Location = new System.Drawing.Point(0, 0);
      this.suitPaymentsReportViewer.Name = "suitPaymentsReportViewer";
      this.suitPaymentsReportViewer.Size = new System.Drawing.Size(656, 517);
      this.suitPaymentsReportViewer.TabIndex = 0;
      this.suitPaymentsReportViewer.ZoomPercent = 150;
      // 
      // btGenerateReport
      // 
      this.btGenerateReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btGenerateReport.Location = new System.Drawing.Point(6, 380);
      this.btGenerateReport.Name = "btGenerateReport";
      this.btGenerateReport.Size = new System.Drawing.Size(117, 23);
      this.btGenerateReport.TabIndex = 2;
      this.btGenerateReport.Text = "Сформировать";
      this.btGenerateReport.UseVisualStyleBackColor = true;
      this.btGenerateReport.Click += new System.EventHandler(this.btGenerateReport_Click);
      // 
      // dtpStart
      // 
      this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpStart.Location = new System.Drawing.Point(8, 21);
      this.dtpStart.MinDate = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
      this.dtpStart.Name = "dtpStart";
      this.dtpStart.Size = new System.Drawing.Size(112, 20);
      this.dtpStart.TabIndex = 0;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(126, 27);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(10, 13);
      this.label1.TabIndex = 25;
      this.label1.Text = "-";
      // 
      // dtpEnd
      // 
      this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpEnd.Location = new System.Drawing.Point(142, 21);
      this.dtpEnd.MinDate = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
      this.dtpEnd.Name = "dtpEnd";
      this.dtpEnd.Size = new System.Drawing.Size(113, 20);
      this.dtpEnd.TabIndex = 1;
      // 
      // gbFilter
      // 
      this.gbFilter.Controls.Add(this.lbTitle);
      this.gbFilter.Controls.Add(this.gbParams);
      this.gbFilter.Controls.Add(this.gbInterval);
      this.gbFilter.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbFilter.Location = new System.Drawing.Point(0, 0);
      this.gbFilter.Name = "gbFilter";
      this.gbFilter.Size = new System.Drawing.Size(273, 517);
      this.gbFilter.TabIndex = 28;
      this.gbFilter.TabStop = false;
      // 
      // gbParams
      // 
      this.gbParams.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gbParams.Controls.Add(this.btHide);
      this.gbParams.Controls.Add(this.clbSuitStates);
      this.gbParams.Controls.Add(this.cbAllStates);
      this.gbParams.Controls.Add(this.btGenerateReport);
      this.gbParams.Location = new System.Drawing.Point(6, 100);
      this.gbParams.Name = "gbParams";
      this.gbParams.Size = new System.Drawing.Size(261, 411);
      this.gbParams.TabIndex = 1;
      this.gbParams.TabStop = false;
      this.gbParams.Text = " Параметры: ";
      // 
      // clbSuitStates
      // 
      this.clbSuitStates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.clbSuitStates.CheckOnClick = true;
      this.clbSuitStates.FormattingEnabled = true;
      this.clbSuitStates.Location = new System.Drawing.Point(6, 40);
      this.clbSuitStates.Name = "clbSuitStates";
      this.clbSuitStates.Size = new System.Drawing.Size(249, 334);
      this.clbSuitStates.TabIndex = 1;
      this.clbSuitStates.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbSuitStates_ItemCheck);
      // 
      // cbAllStates
      // 
      this.cbAllStates.AutoSize = true;
      this.cbAllStates.Location = new System.Drawing.Point(8, 19);
      this.cbAllStates.Name = "cbAllStates";
      this.cbAllStates.Size = new System.Drawing.Size(101, 17);
      this.cbAllStates.TabIndex = 0;
      this.cbAllStates.Text = "Все состояния";
      this.cbAllStates.UseVisualStyleBackColor = true;
      this.cbAllStates.CheckedChanged += new System.EventHandler(this.cbAllStates_CheckedChanged);
      // 
      // gbInterval
      // 
      this.gbInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gbInterval.Controls.Add(this.dtpStart);
      this.gbInterval.Controls.Add(this.dtpEnd);
      this.gbInterval.Controls.Add(this.label1);
      this.gbInterval.Location = new System.Drawing.Point(6, 44);
      this.gbInterval.Name = "gbInterval";
      this.gbInterval.Size = new System.Drawing.Size(261, 50);
      this.gbInterval.TabIndex = 0;
      this.gbInterval.TabStop = false;
      this.gbInterval.Text = " Период оплаты:";
      // 
      // pnParameters
      // 
      this.pnParameters.Controls.Add(this.gbFilter);
      this.pnParameters.Dock = System.Windows.Forms.DockStyle.Left;
      this.pnParameters.Location = new System.Drawing.Point(0, 0);
      this.pnParameters.Name = "pnParameters";
      this.pnParameters.Size = new System.Drawing.Size(273, 517);
      this.pnParameters.TabIndex = 0;
      // 
      // splView
      // 
      this.splView.BackColor = System.Drawing.Color.Gainsboro;
      this.splView.Location = new System.Drawing.Point(273, 0);
      this.splView.Name = "splView";
      this.splView.Size = new System.Drawing.Size(6, 517);
      this.splView.TabIndex = 30;
      this.splView.TabStop = false;
      // 
      // pnReport
      // 
      this.pnReport.Controls.Add(this.suitPaymentsReportViewer);
      this.pnReport.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnReport.Location = new System.Drawing.Point(279, 0);
      this.pnReport.Name = "pnReport";
      this.pnReport.Size = new System.Drawing.Size(656, 517);
      this.pnReport.TabIndex = 1;
      // 
      // btHide
      // 
      this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btHide.Location = new System.Drawing.Point(138, 380);
      this.btHide.Name = "btHide";
      this.btHide.Size = new System.Drawing.Size(117, 23);
      this.btHide.TabIndex = 3;
      this.btHide.Text = "Закрыт&ь форму";
      this.btHide.UseVisualStyleBackColor = true;
      this.btHide.Click += new System.EventHandler(this.btHide_Click);
      // 
      // SuitPaymentsReportView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnReport);
      this.Controls.Add(this.splView);
      this.Controls.Add(this.pnParameters);
      this.Name = "SuitPaymentsReportView";
      this.Size = new System.Drawing.Size(935, 517);
      this.Load += new System.EventHandler(this.SuitPaymentsReportView_Load);
      this.gbFilter.ResumeLayout(false);
      this.gbParams.ResumeLayout(false);
      this.gbParams.PerformLayout();
      this.gbInterval.ResumeLayout(false);
      this.gbInterval.PerformLayout();
      this.pnParameters.ResumeLayout(false);
      this.pnReport.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label lbTitle;
    private Microsoft.Reporting.WinForms.ReportViewer suitPaymentsReportViewer;
    private System.Windows.Forms.Button btGenerateReport;
    private System.Windows.Forms.DateTimePicker dtpStart;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.DateTimePicker dtpEnd;
    private System.Windows.Forms.GroupBox gbFilter;
    private System.Windows.Forms.GroupBox gbParams;
    private System.Windows.Forms.CheckedListBox clbSuitStates;
    private System.Windows.Forms.CheckBox cbAllStates;
    private System.Windows.Forms.GroupBox gbInterval;
    private System.Windows.Forms.Panel pnParameters;
    private System.Windows.Forms.Splitter splView;
    private System.Windows.Forms.Panel pnReport;
    private System.Windows.Forms.Button btHide;
  }
}
