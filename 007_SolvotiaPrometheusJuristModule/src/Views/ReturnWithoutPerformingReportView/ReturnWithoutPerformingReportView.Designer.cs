namespace Solvotia.Prometheus.JuristModule.Views.ReturnWithoutPerformingReportView
{
    partial class ReturnWithoutPerformingReportView
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel lbViewTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.GroupBox gbInterval;
        private System.Windows.Forms.Button btGenerateReport;
        private System.Windows.Forms.Button btHide;
        private FastReport.Preview.PreviewControl frViewer;
        private System.Windows.Forms.GroupBox gbParameters;
        private System.Windows.Forms.ComboBox cbUseCurrBalance;
        private System.Windows.Forms.Label lbUseFreeDocs;
        private Infrastructure.UI.AddressPanel addressPanel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbNormal;
        private System.Windows.Forms.GroupBox gbIntelval;
        private System.Windows.Forms.RadioButton rbComplicated;
        private System.Windows.Forms.DateTimePicker dtPeriodBeg;
        private System.Windows.Forms.Label lb05;
        private System.Windows.Forms.Label lb04;
        private System.Windows.Forms.DateTimePicker dtPeriodEnd;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this._presenter != null) this._presenter.Dispose();
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbViewTitle = new System.Windows.Forms.Panel();
            this.gbParameters = new System.Windows.Forms.GroupBox();
            this.gbIntelval = new System.Windows.Forms.GroupBox();
            this.dtPeriodBeg = new System.Windows.Forms.DateTimePicker();
            this.lb05 = new System.Windows.Forms.Label();
            this.lb04 = new System.Windows.Forms.Label();
            this.dtPeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbComplicated = new System.Windows.Forms.RadioButton();
            this.rbNormal = new System.Windows.Forms.RadioButton();
            this.cbUseCurrBalance = new System.Windows.Forms.ComboBox();
            this.btHide = new System.Windows.Forms.Button();
            this.btGenerateReport = new System.Windows.Forms.Button();
            this.lbUseFreeDocs = new System.Windows.Forms.Label();
            this.gbInterval = new System.Windows.Forms.GroupBox();
            this.addressPanel = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.frViewer = new FastReport.Preview.PreviewControl();
            this.lbViewTitle.SuspendLayout();
            this.gbParameters.SuspendLayout();
            this.gbIntelval.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbInterval.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbViewTitle
            // 
            this.lbViewTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.lbViewTitle.Controls.Add(this.gbParameters);
            this.lbViewTitle.Controls.Add(this.gbInterval);
            this.lbViewTitle.Controls.Add(this.lblTitle);
            this.lbViewTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbViewTitle.Location = new System.Drawing.Point(0, 0);
            this.lbViewTitle.Name = "lbViewTitle";
            this.lbViewTitle.Size = new System.Drawing.Size(950, 145);
            this.lbViewTitle.TabIndex = 0;
            // 
            // gbParameters
            // 
            this.gbParameters.Controls.Add(this.gbIntelval);
            this.gbParameters.Controls.Add(this.groupBox1);
            this.gbParameters.Controls.Add(this.cbUseCurrBalance);
            this.gbParameters.Controls.Add(this.btHide);
            this.gbParameters.Controls.Add(this.btGenerateReport);
            this.gbParameters.Controls.Add(this.lbUseFreeDocs);
            this.gbParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbParameters.Location = new System.Drawing.Point(0, 63);
            this.gbParameters.Name = "gbParameters";
            this.gbParameters.Padding = new System.Windows.Forms.Padding(2);
            this.gbParameters.Size = new System.Drawing.Size(950, 82);
            this.gbParameters.TabIndex = 1;
            this.gbParameters.TabStop = false;
            // 
            // gbIntelval
            // 
            this.gbIntelval.Controls.Add(this.dtPeriodBeg);
            this.gbIntelval.Controls.Add(this.lb05);
            this.gbIntelval.Controls.Add(this.lb04);
            this.gbIntelval.Controls.Add(this.dtPeriodEnd);
            this.gbIntelval.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbIntelval.Enabled = false;
            this.gbIntelval.Location = new System.Drawing.Point(233, 15);
            this.gbIntelval.Name = "gbIntelval";
            this.gbIntelval.Size = new System.Drawing.Size(291, 65);
            this.gbIntelval.TabIndex = 28;
            this.gbIntelval.TabStop = false;
            this.gbIntelval.Text = " Интервал (включительно) ";
            // 
            // dtPeriodBeg
            // 
            this.dtPeriodBeg.CustomFormat = "MMMM yyyy";
            this.dtPeriodBeg.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodBeg.Location = new System.Drawing.Point(27, 25);
            this.dtPeriodBeg.MaxDate = new System.DateTime(3000, 12, 31, 0, 0, 0, 0);
            this.dtPeriodBeg.Name = "dtPeriodBeg";
            this.dtPeriodBeg.ShowUpDown = true;
            this.dtPeriodBeg.Size = new System.Drawing.Size(103, 20);
            this.dtPeriodBeg.TabIndex = 14;
            this.dtPeriodBeg.Tag = "Укажите начальный месяц задолженности, и нажмите клавишу \"Enter\" для перехода к " +
    "следующему полю";
            this.dtPeriodBeg.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lb05
            // 
            this.lb05.AutoSize = true;
            this.lb05.Location = new System.Drawing.Point(148, 31);
            this.lb05.Name = "lb05";
            this.lb05.Size = new System.Drawing.Size(19, 13);
            this.lb05.TabIndex = 17;
            this.lb05.Text = "по";
            // 
            // lb04
            // 
            this.lb04.AutoSize = true;
            this.lb04.Location = new System.Drawing.Point(8, 31);
            this.lb04.Name = "lb04";
            this.lb04.Size = new System.Drawing.Size(13, 13);
            this.lb04.TabIndex = 16;
            this.lb04.Text = "с";
            // 
            // dtPeriodEnd
            // 
            this.dtPeriodEnd.CausesValidation = false;
            this.dtPeriodEnd.CustomFormat = "MMMM yyyy";
            this.dtPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodEnd.Location = new System.Drawing.Point(173, 25);
            this.dtPeriodEnd.MaxDate = new System.DateTime(3000, 12, 31, 0, 0, 0, 0);
            this.dtPeriodEnd.Name = "dtPeriodEnd";
            this.dtPeriodEnd.ShowUpDown = true;
            this.dtPeriodEnd.Size = new System.Drawing.Size(103, 20);
            this.dtPeriodEnd.TabIndex = 15;
            this.dtPeriodEnd.Tag = "Укажите конечный месяц задолженности, и нажмите клавишу \"Enter\" для перехода к д" +
    "ате формирования";
            this.dtPeriodEnd.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbComplicated);
            this.groupBox1.Controls.Add(this.rbNormal);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(2, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(231, 65);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Вид отчёта";
            // 
            // rbComplicated
            // 
            this.rbComplicated.AutoSize = true;
            this.rbComplicated.Location = new System.Drawing.Point(17, 38);
            this.rbComplicated.Name = "rbComplicated";
            this.rbComplicated.Size = new System.Drawing.Size(204, 17);
            this.rbComplicated.TabIndex = 1;
            this.rbComplicated.TabStop = true;
            this.rbComplicated.Text = "Форма #4 (на получение субсидий)";
            this.rbComplicated.UseVisualStyleBackColor = true;
            this.rbComplicated.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbNormal
            // 
            this.rbNormal.AutoSize = true;
            this.rbNormal.Checked = true;
            this.rbNormal.Location = new System.Drawing.Point(17, 19);
            this.rbNormal.Name = "rbNormal";
            this.rbNormal.Size = new System.Drawing.Size(173, 17);
            this.rbNormal.TabIndex = 0;
            this.rbNormal.TabStop = true;
            this.rbNormal.Text = "Форма #4 (факсограмма 37)\r\n";
            this.rbNormal.UseVisualStyleBackColor = true;
            this.rbNormal.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // cbUseCurrBalance
            // 
            this.cbUseCurrBalance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUseCurrBalance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbUseCurrBalance.FormattingEnabled = true;
            this.cbUseCurrBalance.Items.AddRange(new object[] {
            "Нет",
            "Да"});
            this.cbUseCurrBalance.Location = new System.Drawing.Point(555, 50);
            this.cbUseCurrBalance.Name = "cbUseCurrBalance";
            this.cbUseCurrBalance.Size = new System.Drawing.Size(68, 21);
            this.cbUseCurrBalance.TabIndex = 0;
            // 
            // btHide
            // 
            this.btHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btHide.Location = new System.Drawing.Point(675, 46);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(95, 25);
            this.btHide.TabIndex = 2;
            this.btHide.Text = "Закрыт&ь\r\n";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // btGenerateReport
            // 
            this.btGenerateReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btGenerateReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btGenerateReport.Location = new System.Drawing.Point(675, 15);
            this.btGenerateReport.Name = "btGenerateReport";
            this.btGenerateReport.Size = new System.Drawing.Size(95, 25);
            this.btGenerateReport.TabIndex = 1;
            this.btGenerateReport.Text = "С&формировать";
            this.btGenerateReport.UseVisualStyleBackColor = true;
            this.btGenerateReport.Click += new System.EventHandler(this.btGenerateReport_Click);
            // 
            // lbUseFreeDocs
            // 
            this.lbUseFreeDocs.Location = new System.Drawing.Point(531, 12);
            this.lbUseFreeDocs.Name = "lbUseFreeDocs";
            this.lbUseFreeDocs.Size = new System.Drawing.Size(121, 36);
            this.lbUseFreeDocs.TabIndex = 26;
            this.lbUseFreeDocs.Text = "Вывести текущий баланс документов?";
            this.lbUseFreeDocs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbInterval
            // 
            this.gbInterval.Controls.Add(this.addressPanel);
            this.gbInterval.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbInterval.Location = new System.Drawing.Point(0, 22);
            this.gbInterval.Name = "gbInterval";
            this.gbInterval.Size = new System.Drawing.Size(950, 41);
            this.gbInterval.TabIndex = 0;
            this.gbInterval.TabStop = false;
            // 
            // addressPanel
            // 
            this.addressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel.CurrentAddressTop = null;
            this.addressPanel.CurrentHeatRegion = null;
            this.addressPanel.IsDisplayAllAddress = false;
            this.addressPanel.IsDisplayAllFlatAddress = false;
            this.addressPanel.Location = new System.Drawing.Point(5, 12);
            this.addressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.Size = new System.Drawing.Size(938, 22);
            this.addressPanel.TabIndex = 0;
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
            this.lblTitle.Size = new System.Drawing.Size(438, 22);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "Реестр актов о невозможности взыскания (ССП)";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frViewer
            // 
            this.frViewer.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.frViewer.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Find | FastReport.PreviewButtons.Zoom | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Navigator;
            this.frViewer.Clouds = FastReport.PreviewClouds.None;
            this.frViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frViewer.Font = new System.Drawing.Font("Tahoma", 8F);
            this.frViewer.Location = new System.Drawing.Point(0, 145);
            this.frViewer.Name = "frViewer";
            this.frViewer.PageOffset = new System.Drawing.Point(10, 10);
            this.frViewer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frViewer.Size = new System.Drawing.Size(950, 455);
            this.frViewer.StatusbarVisible = false;
            this.frViewer.TabIndex = 2;
            this.frViewer.ToolbarVisible = false;
            // 
            // ReturnWithoutPerformingReportView
            // 
            this.Controls.Add(this.frViewer);
            this.Controls.Add(this.lbViewTitle);
            this.Name = "ReturnWithoutPerformingReportView";
            this.Size = new System.Drawing.Size(950, 600);
            this.lbViewTitle.ResumeLayout(false);
            this.lbViewTitle.PerformLayout();
            this.gbParameters.ResumeLayout(false);
            this.gbIntelval.ResumeLayout(false);
            this.gbIntelval.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbInterval.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    } 
}
