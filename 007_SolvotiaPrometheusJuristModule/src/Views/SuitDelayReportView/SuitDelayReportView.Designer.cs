namespace Solvotia.Prometheus.JuristModule.Views.SuitDelayReportView
{
    partial class SuitDelayReportView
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
                    _presenter.Dispose();

                if (components != null)
                    components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.btGenerateReport = new System.Windows.Forms.Button();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.gbParams = new System.Windows.Forms.GroupBox();
            this.gbDelayPeriod = new System.Windows.Forms.GroupBox();
            this.cmDelayPeriod = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miDPCheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cbDpOverOneYear = new System.Windows.Forms.CheckBox();
            this.cbDpOneYear = new System.Windows.Forms.CheckBox();
            this.cbDpSixMonth = new System.Windows.Forms.CheckBox();
            this.cbDpThreeMonth = new System.Windows.Forms.CheckBox();
            this.cbDpOneMonth = new System.Windows.Forms.CheckBox();
            this.cbDpOneWeek = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btHide = new System.Windows.Forms.Button();
            this.clbSuitStates = new System.Windows.Forms.CheckedListBox();
            this.cmSuitStatus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miSSCheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cbAllStates = new System.Windows.Forms.CheckBox();
            this.pnParameters = new System.Windows.Forms.Panel();
            this.pnReport = new System.Windows.Forms.Panel();
            this.frViewer = new FastReport.Preview.PreviewControl();
            this.pnView = new System.Windows.Forms.Panel();
            this.splView = new System.Windows.Forms.Splitter();
            this.lbViewTitle = new System.Windows.Forms.Panel();
            this.gbInterval = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.apAddress = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.lblTitle = new System.Windows.Forms.Label();
            this.gbParams.SuspendLayout();
            this.gbDelayPeriod.SuspendLayout();
            this.cmDelayPeriod.SuspendLayout();
            this.cmSuitStatus.SuspendLayout();
            this.pnParameters.SuspendLayout();
            this.pnReport.SuspendLayout();
            this.pnView.SuspendLayout();
            this.lbViewTitle.SuspendLayout();
            this.gbInterval.SuspendLayout();
            this.SuspendLayout();
            // 
            // btGenerateReport
            // 
            this.btGenerateReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btGenerateReport.Location = new System.Drawing.Point(6, 426);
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
            this.dtpStart.Location = new System.Drawing.Point(129, 19);
            this.dtpStart.MinDate = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(126, 20);
            this.dtpStart.TabIndex = 0;
            // 
            // gbParams
            // 
            this.gbParams.Controls.Add(this.gbDelayPeriod);
            this.gbParams.Controls.Add(this.label1);
            this.gbParams.Controls.Add(this.dtpStart);
            this.gbParams.Controls.Add(this.btHide);
            this.gbParams.Controls.Add(this.clbSuitStates);
            this.gbParams.Controls.Add(this.cbAllStates);
            this.gbParams.Controls.Add(this.btGenerateReport);
            this.gbParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbParams.Location = new System.Drawing.Point(0, 0);
            this.gbParams.Name = "gbParams";
            this.gbParams.Size = new System.Drawing.Size(264, 457);
            this.gbParams.TabIndex = 1;
            this.gbParams.TabStop = false;
            this.gbParams.Text = " Параметры: ";
            // 
            // gbDelayPeriod
            // 
            this.gbDelayPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDelayPeriod.ContextMenuStrip = this.cmDelayPeriod;
            this.gbDelayPeriod.Controls.Add(this.cbDpOverOneYear);
            this.gbDelayPeriod.Controls.Add(this.cbDpOneYear);
            this.gbDelayPeriod.Controls.Add(this.cbDpSixMonth);
            this.gbDelayPeriod.Controls.Add(this.cbDpThreeMonth);
            this.gbDelayPeriod.Controls.Add(this.cbDpOneMonth);
            this.gbDelayPeriod.Controls.Add(this.cbDpOneWeek);
            this.gbDelayPeriod.Location = new System.Drawing.Point(6, 66);
            this.gbDelayPeriod.Name = "gbDelayPeriod";
            this.gbDelayPeriod.Size = new System.Drawing.Size(252, 129);
            this.gbDelayPeriod.TabIndex = 5;
            this.gbDelayPeriod.TabStop = false;
            this.gbDelayPeriod.Text = " Срок простоя ";
            // 
            // cmDelayPeriod
            // 
            this.cmDelayPeriod.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDPCheckAll});
            this.cmDelayPeriod.Name = "cmSuitStatus";
            this.cmDelayPeriod.Size = new System.Drawing.Size(148, 26);
            this.cmDelayPeriod.Opening += new System.ComponentModel.CancelEventHandler(this.cmDelayPeriod_Opening);
            // 
            // miDPCheckAll
            // 
            this.miDPCheckAll.Name = "miDPCheckAll";
            this.miDPCheckAll.Size = new System.Drawing.Size(147, 22);
            this.miDPCheckAll.Text = "Отметить всё";
            // 
            // cbDpOverOneYear
            // 
            this.cbDpOverOneYear.AutoSize = true;
            this.cbDpOverOneYear.Location = new System.Drawing.Point(16, 107);
            this.cbDpOverOneYear.Name = "cbDpOverOneYear";
            this.cbDpOverOneYear.Size = new System.Drawing.Size(120, 17);
            this.cbDpOverOneYear.TabIndex = 5;
            this.cbDpOverOneYear.Text = "более одного года";
            this.cbDpOverOneYear.UseVisualStyleBackColor = true;
            this.cbDpOverOneYear.CheckStateChanged += new System.EventHandler(this.cbDp_CheckStateChanged);
            // 
            // cbDpOneYear
            // 
            this.cbDpOneYear.AutoSize = true;
            this.cbDpOneYear.Location = new System.Drawing.Point(16, 89);
            this.cbDpOneYear.Name = "cbDpOneYear";
            this.cbDpOneYear.Size = new System.Drawing.Size(216, 17);
            this.cbDpOneYear.TabIndex = 4;
            this.cbDpOneYear.Text = "более шести месяцев до одного года";
            this.cbDpOneYear.UseVisualStyleBackColor = true;
            this.cbDpOneYear.CheckStateChanged += new System.EventHandler(this.cbDp_CheckStateChanged);
            // 
            // cbDpSixMonth
            // 
            this.cbDpSixMonth.AutoSize = true;
            this.cbDpSixMonth.Location = new System.Drawing.Point(16, 71);
            this.cbDpSixMonth.Name = "cbDpSixMonth";
            this.cbDpSixMonth.Size = new System.Drawing.Size(224, 17);
            this.cbDpSixMonth.TabIndex = 3;
            this.cbDpSixMonth.Text = "более трех месяцев до шести месяцев";
            this.cbDpSixMonth.UseVisualStyleBackColor = true;
            this.cbDpSixMonth.CheckStateChanged += new System.EventHandler(this.cbDp_CheckStateChanged);
            // 
            // cbDpThreeMonth
            // 
            this.cbDpThreeMonth.AutoSize = true;
            this.cbDpThreeMonth.Location = new System.Drawing.Point(16, 53);
            this.cbDpThreeMonth.Name = "cbDpThreeMonth";
            this.cbDpThreeMonth.Size = new System.Drawing.Size(222, 17);
            this.cbDpThreeMonth.TabIndex = 2;
            this.cbDpThreeMonth.Text = "более одного месяца до трех месяцев";
            this.cbDpThreeMonth.UseVisualStyleBackColor = true;
            this.cbDpThreeMonth.CheckStateChanged += new System.EventHandler(this.cbDp_CheckStateChanged);
            // 
            // cbDpOneMonth
            // 
            this.cbDpOneMonth.AutoSize = true;
            this.cbDpOneMonth.Location = new System.Drawing.Point(16, 35);
            this.cbDpOneMonth.Name = "cbDpOneMonth";
            this.cbDpOneMonth.Size = new System.Drawing.Size(222, 17);
            this.cbDpOneMonth.TabIndex = 1;
            this.cbDpOneMonth.Text = "более одной недели до одного месяца";
            this.cbDpOneMonth.UseVisualStyleBackColor = true;
            this.cbDpOneMonth.CheckStateChanged += new System.EventHandler(this.cbDp_CheckStateChanged);
            // 
            // cbDpOneWeek
            // 
            this.cbDpOneWeek.AutoSize = true;
            this.cbDpOneWeek.Location = new System.Drawing.Point(16, 17);
            this.cbDpOneWeek.Name = "cbDpOneWeek";
            this.cbDpOneWeek.Size = new System.Drawing.Size(147, 17);
            this.cbDpOneWeek.TabIndex = 0;
            this.cbDpOneWeek.Text = "в течении одной недели";
            this.cbDpOneWeek.UseVisualStyleBackColor = true;
            this.cbDpOneWeek.CheckStateChanged += new System.EventHandler(this.cbDp_CheckStateChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Актуальность данных";
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(141, 426);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(117, 23);
            this.btHide.TabIndex = 3;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // clbSuitStates
            // 
            this.clbSuitStates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clbSuitStates.BackColor = System.Drawing.Color.WhiteSmoke;
            this.clbSuitStates.CheckOnClick = true;
            this.clbSuitStates.ContextMenuStrip = this.cmSuitStatus;
            this.clbSuitStates.Location = new System.Drawing.Point(6, 198);
            this.clbSuitStates.Name = "clbSuitStates";
            this.clbSuitStates.Size = new System.Drawing.Size(252, 214);
            this.clbSuitStates.TabIndex = 1;
            this.clbSuitStates.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbSuitStates_ItemCheck);
            // 
            // cmSuitStatus
            // 
            this.cmSuitStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSSCheckAll});
            this.cmSuitStatus.Name = "cmSuitStatus";
            this.cmSuitStatus.Size = new System.Drawing.Size(148, 26);
            this.cmSuitStatus.Opening += new System.ComponentModel.CancelEventHandler(this.cmSuitStatus_Opening);
            // 
            // miSSCheckAll
            // 
            this.miSSCheckAll.Name = "miSSCheckAll";
            this.miSSCheckAll.Size = new System.Drawing.Size(147, 22);
            this.miSSCheckAll.Text = "Отметить всё";
            // 
            // cbAllStates
            // 
            this.cbAllStates.AutoSize = true;
            this.cbAllStates.Location = new System.Drawing.Point(9, 47);
            this.cbAllStates.Name = "cbAllStates";
            this.cbAllStates.Size = new System.Drawing.Size(183, 17);
            this.cbAllStates.TabIndex = 0;
            this.cbAllStates.Text = "Собрать сводную информацию";
            this.cbAllStates.UseVisualStyleBackColor = true;
            this.cbAllStates.CheckedChanged += new System.EventHandler(this.cbAllStates_CheckedChanged);
            // 
            // pnParameters
            // 
            this.pnParameters.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.pnParameters.Controls.Add(this.gbParams);
            this.pnParameters.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnParameters.Location = new System.Drawing.Point(0, 0);
            this.pnParameters.Name = "pnParameters";
            this.pnParameters.Size = new System.Drawing.Size(264, 457);
            this.pnParameters.TabIndex = 0;
            // 
            // pnReport
            // 
            this.pnReport.Controls.Add(this.frViewer);
            this.pnReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnReport.Location = new System.Drawing.Point(270, 0);
            this.pnReport.Name = "pnReport";
            this.pnReport.Size = new System.Drawing.Size(665, 457);
            this.pnReport.TabIndex = 1;
            // 
            // frViewer
            // 
            this.frViewer.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.frViewer.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Find
                | FastReport.PreviewButtons.Zoom | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Navigator;
            this.frViewer.Clouds = FastReport.PreviewClouds.None;
            this.frViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frViewer.Exports = FastReport.PreviewExports.Prepared | FastReport.PreviewExports.PDFExport
                | FastReport.PreviewExports.Excel2007Export | FastReport.PreviewExports.Word2007Export;
            this.frViewer.Font = new System.Drawing.Font("Tahoma", 8F);
            this.frViewer.Location = new System.Drawing.Point(0, 0);
            this.frViewer.Name = "frViewer";
            this.frViewer.PageOffset = new System.Drawing.Point(10, 10);
            this.frViewer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frViewer.Size = new System.Drawing.Size(665, 457);
            this.frViewer.StatusbarVisible = false;
            this.frViewer.TabIndex = 2;
            this.frViewer.ToolbarVisible = false;
            // 
            // pnView
            // 
            this.pnView.Controls.Add(this.pnReport);
            this.pnView.Controls.Add(this.splView);
            this.pnView.Controls.Add(this.pnParameters);
            this.pnView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnView.Location = new System.Drawing.Point(0, 60);
            this.pnView.Name = "pnView";
            this.pnView.Size = new System.Drawing.Size(935, 457);
            this.pnView.TabIndex = 31;
            // 
            // splView
            // 
            this.splView.BackColor = System.Drawing.Color.Gainsboro;
            this.splView.Location = new System.Drawing.Point(264, 0);
            this.splView.Name = "splView";
            this.splView.Size = new System.Drawing.Size(6, 457);
            this.splView.TabIndex = 33;
            this.splView.TabStop = false;
            // 
            // lbViewTitle
            // 
            this.lbViewTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.lbViewTitle.Controls.Add(this.gbInterval);
            this.lbViewTitle.Controls.Add(this.lblTitle);
            this.lbViewTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbViewTitle.Location = new System.Drawing.Point(0, 0);
            this.lbViewTitle.Name = "lbViewTitle";
            this.lbViewTitle.Size = new System.Drawing.Size(935, 60);
            this.lbViewTitle.TabIndex = 33;
            // 
            // gbInterval
            // 
            this.gbInterval.Controls.Add(this.label2);
            this.gbInterval.Controls.Add(this.apAddress);
            this.gbInterval.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInterval.Location = new System.Drawing.Point(0, 22);
            this.gbInterval.Name = "gbInterval";
            this.gbInterval.Size = new System.Drawing.Size(935, 38);
            this.gbInterval.TabIndex = 0;
            this.gbInterval.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Адрес:";
            // 
            // apAddress
            // 
            this.apAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.apAddress.IsAccountIdVisible = true;
            this.apAddress.IsAddressPanelInSecondLine = false;
            this.apAddress.IsAutoShowAddressStripHouse = true;
            this.apAddress.IsDisplayAllAddress = false;
            this.apAddress.IsDisplayAllFlatAddress = true;
            this.apAddress.IsFillByAccountId = true;
            this.apAddress.IsImportedNumberVisible = true;
            this.apAddress.Location = new System.Drawing.Point(53, 10);
            this.apAddress.Name = "apAddress";
            this.apAddress.Size = new System.Drawing.Size(876, 23);
            this.apAddress.TabIndex = 4;
            this.apAddress.TabStop = false;
            this.apAddress.Tag = "Укажите лицевой счёт";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(361, 22);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "Информация о движении записей исков";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SuitDelayReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnView);
            this.Controls.Add(this.lbViewTitle);
            this.Name = "SuitDelayReportView";
            this.Size = new System.Drawing.Size(935, 517);
            this.gbParams.ResumeLayout(false);
            this.gbParams.PerformLayout();
            this.gbDelayPeriod.ResumeLayout(false);
            this.gbDelayPeriod.PerformLayout();
            this.cmDelayPeriod.ResumeLayout(false);
            this.cmSuitStatus.ResumeLayout(false);
            this.pnParameters.ResumeLayout(false);
            this.pnReport.ResumeLayout(false);
            this.pnView.ResumeLayout(false);
            this.lbViewTitle.ResumeLayout(false);
            this.lbViewTitle.PerformLayout();
            this.gbInterval.ResumeLayout(false);
            this.gbInterval.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btGenerateReport;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.GroupBox gbParams;
        private System.Windows.Forms.CheckedListBox clbSuitStates;
        private System.Windows.Forms.CheckBox cbAllStates;
        private System.Windows.Forms.Panel pnParameters;
        private System.Windows.Forms.Panel pnReport;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnView;
        private System.Windows.Forms.Splitter splView;
        private System.Windows.Forms.Panel lbViewTitle;
        private System.Windows.Forms.GroupBox gbInterval;
        private System.Windows.Forms.Label label2;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker apAddress;
        private System.Windows.Forms.Label lblTitle;
        private FastReport.Preview.PreviewControl frViewer;
        private System.Windows.Forms.GroupBox gbDelayPeriod;
        private System.Windows.Forms.CheckBox cbDpOneMonth;
        private System.Windows.Forms.CheckBox cbDpOneWeek;
        private System.Windows.Forms.CheckBox cbDpSixMonth;
        private System.Windows.Forms.CheckBox cbDpThreeMonth;
        private System.Windows.Forms.CheckBox cbDpOverOneYear;
        private System.Windows.Forms.CheckBox cbDpOneYear;
        private System.Windows.Forms.ContextMenuStrip cmDelayPeriod;
        private System.Windows.Forms.ToolStripMenuItem miDPCheckAll;
        private System.Windows.Forms.ContextMenuStrip cmSuitStatus;
        private System.Windows.Forms.ToolStripMenuItem miSSCheckAll;
    }
}
