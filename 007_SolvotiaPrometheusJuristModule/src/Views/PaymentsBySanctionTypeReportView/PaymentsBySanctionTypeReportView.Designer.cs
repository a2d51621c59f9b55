using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Solvotia.Prometheus.JuristModule.Views.PaymentsBySanctionTypeReportView {
    using System.ComponentModel;

    partial class PaymentsBySanctionTypeReportView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel lbViewTitle;
        private Label lblTitle;
        private GroupBox gbInterval;
        private DateTimePicker dtpStart;
        private DateTimePicker dtpEnd;
        private Label label1;
        private Button btGenerateReport;
        private Button btnOpenSuitReportInfo;
        private Button btHide;
        private RadioButton rbModeAccount;
        private RadioButton rbModeTotal;
        private Label lbInterval;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker apAddress;
        private FastReport.Preview.PreviewControl frViewer;
        private GroupBox gbParameters;
        private ComboBox cbUseFreeDocs;
        private Label lbUseFreeDocs;
        private ComboBox cbIgnoreSubsidy;
        private Label lbIgnoreSubsidy;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbViewTitle = new System.Windows.Forms.Panel();
            this.gbParameters = new System.Windows.Forms.GroupBox();
            this.cbUseFreeDocs = new System.Windows.Forms.ComboBox();
            this.btHide = new System.Windows.Forms.Button();
            this.btGenerateReport = new System.Windows.Forms.Button();
            this.btnOpenSuitReportInfo = new System.Windows.Forms.Button();
            this.lbUseFreeDocs = new System.Windows.Forms.Label();
            this.lbInterval = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.gbInterval = new System.Windows.Forms.GroupBox();
            this.apAddress = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.rbModeAccount = new System.Windows.Forms.RadioButton();
            this.rbModeTotal = new System.Windows.Forms.RadioButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.frViewer = new FastReport.Preview.PreviewControl();
            this.cbIgnoreSubsidy = new System.Windows.Forms.ComboBox();
            this.lbIgnoreSubsidy = new System.Windows.Forms.Label();
            this.lbViewTitle.SuspendLayout();
            this.gbParameters.SuspendLayout();
            this.gbInterval.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbViewTitle
            // 
            this.lbViewTitle.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (239)))),
                ((int) (((byte) (247)))), ((int) (((byte) (253)))));
            this.lbViewTitle.Controls.Add(this.gbParameters);
            this.lbViewTitle.Controls.Add(this.gbInterval);
            this.lbViewTitle.Controls.Add(this.lblTitle);
            this.lbViewTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbViewTitle.Location = new System.Drawing.Point(0, 0);
            this.lbViewTitle.Name = "lbViewTitle";
            this.lbViewTitle.Size = new System.Drawing.Size(950, 108);
            this.lbViewTitle.TabIndex = 0;
            // 
            // gbParameters
            // 
            this.gbParameters.Controls.Add(this.cbIgnoreSubsidy);
            this.gbParameters.Controls.Add(this.lbIgnoreSubsidy);
            this.gbParameters.Controls.Add(this.cbUseFreeDocs);
            this.gbParameters.Controls.Add(this.btHide);
            this.gbParameters.Controls.Add(this.btGenerateReport);
            this.gbParameters.Controls.Add(this.btnOpenSuitReportInfo);
            this.gbParameters.Controls.Add(this.lbUseFreeDocs);
            this.gbParameters.Controls.Add(this.lbInterval);
            this.gbParameters.Controls.Add(this.dtpEnd);
            this.gbParameters.Controls.Add(this.label1);
            this.gbParameters.Controls.Add(this.dtpStart);
            this.gbParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbParameters.Location = new System.Drawing.Point(0, 63);
            this.gbParameters.Name = "gbParameters";
            this.gbParameters.Size = new System.Drawing.Size(950, 45);
            this.gbParameters.TabIndex = 26;
            this.gbParameters.TabStop = false;
            // 
            // cbUseFreeDocs
            // 
            this.cbUseFreeDocs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUseFreeDocs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbUseFreeDocs.FormattingEnabled = true;
            this.cbUseFreeDocs.Items.AddRange(new object[] {
            "Нет",
            "Да"});
            this.cbUseFreeDocs.Location = new System.Drawing.Point(423, 13);
            this.cbUseFreeDocs.Name = "cbUseFreeDocs";
            this.cbUseFreeDocs.Size = new System.Drawing.Size(68, 21);
            this.cbUseFreeDocs.TabIndex = 5;
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btHide.Location = new System.Drawing.Point(848, 12);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(95, 25);
            this.btHide.TabIndex = 10;
            this.btHide.Text = "Закрыт&ь\r\n";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // btGenerateReport
            // 
            this.btGenerateReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btGenerateReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btGenerateReport.Location = new System.Drawing.Point(747, 12);
            this.btGenerateReport.Name = "btGenerateReport";
            this.btGenerateReport.Size = new System.Drawing.Size(95, 25);
            this.btGenerateReport.TabIndex = 9;
            this.btGenerateReport.Text = "С&формировать";
            this.btGenerateReport.UseVisualStyleBackColor = true;
            this.btGenerateReport.Click += new System.EventHandler(this.btGenerateReport_Click);
            // 
            // btnOpenSuitReportInfo
            // 
            this.btnOpenSuitReportInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenSuitReportInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenSuitReportInfo.Location = new System.Drawing.Point(646, 12);
            this.btnOpenSuitReportInfo.Name = "btnOpenSuitReportInfo";
            this.btnOpenSuitReportInfo.Size = new System.Drawing.Size(95, 25);
            this.btnOpenSuitReportInfo.TabIndex = 8;
            this.btnOpenSuitReportInfo.Text = "Информаци&я";
            this.btnOpenSuitReportInfo.UseVisualStyleBackColor = true;
            this.btnOpenSuitReportInfo.Click += new System.EventHandler(this.btnOpenSuitReportInfo_Click);
            // 
            // lbUseFreeDocs
            // 
            this.lbUseFreeDocs.AutoSize = true;
            this.lbUseFreeDocs.Location = new System.Drawing.Point(298, 9);
            this.lbUseFreeDocs.Name = "lbUseFreeDocs";
            this.lbUseFreeDocs.Size = new System.Drawing.Size(119, 26);
            this.lbUseFreeDocs.TabIndex = 4;
            this.lbUseFreeDocs.Text = "Включать в отчёт\r\n\"Ручные\" документы?";
            this.lbUseFreeDocs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbInterval
            // 
            this.lbInterval.AutoSize = true;
            this.lbInterval.Location = new System.Drawing.Point(6, 11);
            this.lbInterval.Name = "lbInterval";
            this.lbInterval.Size = new System.Drawing.Size(89, 26);
            this.lbInterval.TabIndex = 0;
            this.lbInterval.Text = "Интревал сбора\r\nинформации с:";
            this.lbInterval.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(205, 15);
            this.dtpEnd.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
            this.dtpEnd.MinDate = new System.DateTime(2001, 1, 1, 0, 0, 0, 0);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(83, 20);
            this.dtpEnd.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(181, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "по:";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "MMMM yyyy";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(97, 15);
            this.dtpStart.MinDate = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(83, 20);
            this.dtpStart.TabIndex = 1;
            // 
            // gbInterval
            // 
            this.gbInterval.Controls.Add(this.apAddress);
            this.gbInterval.Controls.Add(this.rbModeAccount);
            this.gbInterval.Controls.Add(this.rbModeTotal);
            this.gbInterval.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbInterval.Location = new System.Drawing.Point(0, 22);
            this.gbInterval.Name = "gbInterval";
            this.gbInterval.Size = new System.Drawing.Size(950, 41);
            this.gbInterval.TabIndex = 0;
            this.gbInterval.TabStop = false;
            // 
            // apAddress
            // 
            this.apAddress.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.apAddress.Enabled = false;
            this.apAddress.IsAccountIdVisible = true;
            this.apAddress.IsAddressPanelInSecondLine = false;
            this.apAddress.IsAutoShowAddressStripHouse = true;
            this.apAddress.IsDisplayAllAddress = false;
            this.apAddress.IsDisplayAllFlatAddress = true;
            this.apAddress.IsFillByAccountId = true;
            this.apAddress.IsGkhNumberVisible = false;
            this.apAddress.IsImportedNumberVisible = true;
            this.apAddress.Location = new System.Drawing.Point(168, 11);
            this.apAddress.Name = "apAddress";
            this.apAddress.Size = new System.Drawing.Size(775, 23);
            this.apAddress.TabIndex = 4;
            this.apAddress.TabStop = false;
            this.apAddress.Tag = "Укажите лицевой счёт";
            // 
            // rbModeAccount
            // 
            this.rbModeAccount.AutoSize = true;
            this.rbModeAccount.Location = new System.Drawing.Point(82, 14);
            this.rbModeAccount.Name = "rbModeAccount";
            this.rbModeAccount.Size = new System.Drawing.Size(80, 17);
            this.rbModeAccount.TabIndex = 3;
            this.rbModeAccount.Text = "По &адресу:";
            this.rbModeAccount.UseVisualStyleBackColor = true;
            this.rbModeAccount.CheckedChanged += new System.EventHandler(this.rbModeAccount_CheckedChanged);
            // 
            // rbModeTotal
            // 
            this.rbModeTotal.AutoSize = true;
            this.rbModeTotal.Checked = true;
            this.rbModeTotal.Location = new System.Drawing.Point(7, 14);
            this.rbModeTotal.Name = "rbModeTotal";
            this.rbModeTotal.Size = new System.Drawing.Size(70, 17);
            this.rbModeTotal.TabIndex = 2;
            this.rbModeTotal.TabStop = true;
            this.rbModeTotal.Text = "С&водный";
            this.rbModeTotal.UseVisualStyleBackColor = true;
            this.rbModeTotal.CheckedChanged += new System.EventHandler(this.rbModeTotal_CheckedChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.lblTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(667, 22);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "Информация о поступлении денежных средств по исполнительным листам";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frViewer
            // 
            this.frViewer.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.frViewer.Buttons = ((FastReport.PreviewButtons) ((((((FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save) 
            | FastReport.PreviewButtons.Find) 
            | FastReport.PreviewButtons.Zoom) 
            | FastReport.PreviewButtons.PageSetup) 
            | FastReport.PreviewButtons.Navigator)));
            this.frViewer.Clouds = FastReport.PreviewClouds.None;
            this.frViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frViewer.Font = new System.Drawing.Font("Tahoma", 8F);
            this.frViewer.Location = new System.Drawing.Point(0, 108);
            this.frViewer.Name = "frViewer";
            this.frViewer.PageOffset = new System.Drawing.Point(10, 10);
            this.frViewer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frViewer.Size = new System.Drawing.Size(950, 492);
            this.frViewer.StatusbarVisible = false;
            this.frViewer.TabIndex = 1;
            this.frViewer.ToolbarVisible = false;
            // 
            // cbIgnoreSubsidy
            // 
            this.cbIgnoreSubsidy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIgnoreSubsidy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbIgnoreSubsidy.FormattingEnabled = true;
            this.cbIgnoreSubsidy.Items.AddRange(new object[] {
            "Да",
            "Нет"});
            this.cbIgnoreSubsidy.Location = new System.Drawing.Point(569, 14);
            this.cbIgnoreSubsidy.Name = "cbIgnoreSubsidy";
            this.cbIgnoreSubsidy.Size = new System.Drawing.Size(68, 21);
            this.cbIgnoreSubsidy.TabIndex = 7;
            // 
            // lbIgnoreSubsidy
            // 
            this.lbIgnoreSubsidy.AutoSize = true;
            this.lbIgnoreSubsidy.Location = new System.Drawing.Point(500, 9);
            this.lbIgnoreSubsidy.Name = "lbIgnoreSubsidy";
            this.lbIgnoreSubsidy.Size = new System.Drawing.Size(63, 26);
            this.lbIgnoreSubsidy.TabIndex = 6;
            this.lbIgnoreSubsidy.Text = "Исключить\r\nсубсидии?";
            this.lbIgnoreSubsidy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PaymentsBySanctionTypeReportView
            // 
            this.Controls.Add(this.frViewer);
            this.Controls.Add(this.lbViewTitle);
            this.Name = "PaymentsBySanctionTypeReportView";
            this.Size = new System.Drawing.Size(950, 600);
            this.lbViewTitle.ResumeLayout(false);
            this.lbViewTitle.PerformLayout();
            this.gbParameters.ResumeLayout(false);
            this.gbParameters.PerformLayout();
            this.gbInterval.ResumeLayout(false);
            this.gbInterval.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
