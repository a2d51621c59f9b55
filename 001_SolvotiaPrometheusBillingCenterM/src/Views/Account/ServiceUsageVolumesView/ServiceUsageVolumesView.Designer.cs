namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ServiceUsageVolumesView
{
    partial class ServiceUsageVolumesView
    {
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btHide = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvServices = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lvUsageVolumes = new System.Windows.Forms.ListView();
            this.chUsageVolume_Date = new System.Windows.Forms.ColumnHeader();
            this.chUsageVolume_Vol = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dtUsageVolumeDate = new System.Windows.Forms.DateTimePicker();
            this.labelUsageVolumeDate = new System.Windows.Forms.Label();
            this.btnCalcUsageVolume = new System.Windows.Forms.Button();
            this.labelPaymtAmt = new System.Windows.Forms.Label();
            this.numPaymtAmt = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
            this.numUsageVolume = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
            this.labelUsageVolume = new System.Windows.Forms.Label();
            this.btnUsageVolumeDelete = new System.Windows.Forms.Button();
            this.btnUsageVolumeSave = new System.Windows.Forms.Button();
            this.btnUsageVolumeNew = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnFormBill = new System.Windows.Forms.Button();
            this.rvBill = new Microsoft.Reporting.WinForms.ReportViewer();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPaymtAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUsageVolume)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.accountPicker1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(785, 587);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = true;
            this.accountPicker1.IsImportedNumberVisible = false;
            this.accountPicker1.Location = new System.Drawing.Point(3, 46);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(779, 26);
            this.accountPicker1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btHide);
            this.panel1.Controls.Add(this.btnBack);
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(779, 37);
            this.panel1.TabIndex = 18;
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(643, 7);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(133, 23);
            this.btHide.TabIndex = 11;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Location = new System.Drawing.Point(507, 7);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(133, 23);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "К форме редактора ЛС";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(7, 7);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(362, 22);
            this.labelTitle.TabIndex = 10;
            this.labelTitle.Text = "Заполнение объемов потребления услуг";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 79);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel4);
            this.splitContainer1.Size = new System.Drawing.Size(779, 505);
            this.splitContainer1.SplitterDistance = 252;
            this.splitContainer1.TabIndex = 19;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.splitContainer3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(779, 252);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(3, 33);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer3.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer3.Size = new System.Drawing.Size(773, 212);
            this.splitContainer3.SplitterDistance = 389;
            this.splitContainer3.TabIndex = 46;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvServices);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(389, 212);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Список услуг:";
            // 
            // lvServices
            // 
            this.lvServices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvServices.FullRowSelect = true;
            this.lvServices.GridLines = true;
            this.lvServices.HideSelection = false;
            this.lvServices.Location = new System.Drawing.Point(3, 16);
            this.lvServices.MultiSelect = false;
            this.lvServices.Name = "lvServices";
            this.lvServices.Size = new System.Drawing.Size(383, 193);
            this.lvServices.TabIndex = 8;
            this.lvServices.UseCompatibleStateImageBehavior = false;
            this.lvServices.View = System.Windows.Forms.View.Details;
            this.lvServices.SelectedIndexChanged += new System.EventHandler(this.lvServices_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Наименование";
            this.columnHeader1.Width = 215;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lvUsageVolumes);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(380, 212);
            this.groupBox4.TabIndex = 24;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Показания потребления:";
            // 
            // lvUsageVolumes
            // 
            this.lvUsageVolumes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chUsageVolume_Date,
            this.chUsageVolume_Vol});
            this.lvUsageVolumes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvUsageVolumes.FullRowSelect = true;
            this.lvUsageVolumes.GridLines = true;
            this.lvUsageVolumes.HideSelection = false;
            this.lvUsageVolumes.Location = new System.Drawing.Point(3, 16);
            this.lvUsageVolumes.MultiSelect = false;
            this.lvUsageVolumes.Name = "lvUsageVolumes";
            this.lvUsageVolumes.Size = new System.Drawing.Size(374, 193);
            this.lvUsageVolumes.TabIndex = 1;
            this.lvUsageVolumes.UseCompatibleStateImageBehavior = false;
            this.lvUsageVolumes.View = System.Windows.Forms.View.Details;
            this.lvUsageVolumes.SelectedIndexChanged += new System.EventHandler(this.lvUsageVolumes_SelectedIndexChanged);
            // 
            // chUsageVolume_Date
            // 
            this.chUsageVolume_Date.Text = "Дата показания";
            this.chUsageVolume_Date.Width = 137;
            // 
            // chUsageVolume_Vol
            // 
            this.chUsageVolume_Vol.Text = "Показание";
            this.chUsageVolume_Vol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chUsageVolume_Vol.Width = 100;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dtUsageVolumeDate);
            this.panel2.Controls.Add(this.labelUsageVolumeDate);
            this.panel2.Controls.Add(this.btnCalcUsageVolume);
            this.panel2.Controls.Add(this.labelPaymtAmt);
            this.panel2.Controls.Add(this.numPaymtAmt);
            this.panel2.Controls.Add(this.numUsageVolume);
            this.panel2.Controls.Add(this.labelUsageVolume);
            this.panel2.Controls.Add(this.btnUsageVolumeDelete);
            this.panel2.Controls.Add(this.btnUsageVolumeSave);
            this.panel2.Controls.Add(this.btnUsageVolumeNew);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(773, 24);
            this.panel2.TabIndex = 47;
            // 
            // dtUsageVolumeDate
            // 
            this.dtUsageVolumeDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtUsageVolumeDate.Location = new System.Drawing.Point(199, 0);
            this.dtUsageVolumeDate.Name = "dtUsageVolumeDate";
            this.dtUsageVolumeDate.Size = new System.Drawing.Size(83, 20);
            this.dtUsageVolumeDate.TabIndex = 43;
            // 
            // labelUsageVolumeDate
            // 
            this.labelUsageVolumeDate.AutoSize = true;
            this.labelUsageVolumeDate.Location = new System.Drawing.Point(157, 5);
            this.labelUsageVolumeDate.Name = "labelUsageVolumeDate";
            this.labelUsageVolumeDate.Size = new System.Drawing.Size(36, 13);
            this.labelUsageVolumeDate.TabIndex = 42;
            this.labelUsageVolumeDate.Text = "Дата:";
            // 
            // btnCalcUsageVolume
            // 
            this.btnCalcUsageVolume.Location = new System.Drawing.Point(443, 0);
            this.btnCalcUsageVolume.Name = "btnCalcUsageVolume";
            this.btnCalcUsageVolume.Size = new System.Drawing.Size(30, 23);
            this.btnCalcUsageVolume.TabIndex = 41;
            this.btnCalcUsageVolume.Text = "<--";
            this.btnCalcUsageVolume.UseVisualStyleBackColor = true;
            this.btnCalcUsageVolume.Click += new System.EventHandler(this.btnCalcUsageVolume_Click);
            // 
            // labelPaymtAmt
            // 
            this.labelPaymtAmt.AutoSize = true;
            this.labelPaymtAmt.Location = new System.Drawing.Point(479, 5);
            this.labelPaymtAmt.Name = "labelPaymtAmt";
            this.labelPaymtAmt.Size = new System.Drawing.Size(44, 13);
            this.labelPaymtAmt.TabIndex = 40;
            this.labelPaymtAmt.Text = "Сумма:";
            // 
            // numPaymtAmt
            // 
            this.numPaymtAmt.DecimalPlaces = 2;
            this.numPaymtAmt.Location = new System.Drawing.Point(529, 0);
            this.numPaymtAmt.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numPaymtAmt.Name = "numPaymtAmt";
            this.numPaymtAmt.Size = new System.Drawing.Size(79, 20);
            this.numPaymtAmt.TabIndex = 39;
            this.numPaymtAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numUsageVolume
            // 
            this.numUsageVolume.DecimalPlaces = 4;
            this.numUsageVolume.Enabled = false;
            this.numUsageVolume.Location = new System.Drawing.Point(354, 0);
            this.numUsageVolume.Maximum = new decimal(new int[] {
            9999000,
            0,
            0,
            0});
            this.numUsageVolume.Name = "numUsageVolume";
            this.numUsageVolume.Size = new System.Drawing.Size(83, 20);
            this.numUsageVolume.TabIndex = 38;
            this.numUsageVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelUsageVolume
            // 
            this.labelUsageVolume.AutoSize = true;
            this.labelUsageVolume.Location = new System.Drawing.Point(282, 5);
            this.labelUsageVolume.Name = "labelUsageVolume";
            this.labelUsageVolume.Size = new System.Drawing.Size(66, 13);
            this.labelUsageVolume.TabIndex = 37;
            this.labelUsageVolume.Text = "Показание:";
            // 
            // btnUsageVolumeDelete
            // 
            this.btnUsageVolumeDelete.Location = new System.Drawing.Point(695, 0);
            this.btnUsageVolumeDelete.Name = "btnUsageVolumeDelete";
            this.btnUsageVolumeDelete.Size = new System.Drawing.Size(75, 23);
            this.btnUsageVolumeDelete.TabIndex = 35;
            this.btnUsageVolumeDelete.Text = "Удалить";
            this.btnUsageVolumeDelete.UseVisualStyleBackColor = true;
            this.btnUsageVolumeDelete.Click += new System.EventHandler(this.btnUsageVolumeDelete_Click);
            // 
            // btnUsageVolumeSave
            // 
            this.btnUsageVolumeSave.Location = new System.Drawing.Point(614, 0);
            this.btnUsageVolumeSave.Name = "btnUsageVolumeSave";
            this.btnUsageVolumeSave.Size = new System.Drawing.Size(75, 23);
            this.btnUsageVolumeSave.TabIndex = 36;
            this.btnUsageVolumeSave.Text = "Сохранить";
            this.btnUsageVolumeSave.UseVisualStyleBackColor = true;
            this.btnUsageVolumeSave.Click += new System.EventHandler(this.btnUsageVolumeSave_Click);
            // 
            // btnUsageVolumeNew
            // 
            this.btnUsageVolumeNew.Location = new System.Drawing.Point(3, 0);
            this.btnUsageVolumeNew.Name = "btnUsageVolumeNew";
            this.btnUsageVolumeNew.Size = new System.Drawing.Size(78, 23);
            this.btnUsageVolumeNew.TabIndex = 34;
            this.btnUsageVolumeNew.Text = "Новое пок-е";
            this.btnUsageVolumeNew.UseVisualStyleBackColor = true;
            this.btnUsageVolumeNew.Click += new System.EventHandler(this.btnUsageVolumeAdd_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Black;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 250);
            this.panel4.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(779, 2);
            this.panel4.TabIndex = 48;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.rvBill, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(779, 249);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnFormBill);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(773, 24);
            this.panel3.TabIndex = 0;
            // 
            // btnFormBill
            // 
            this.btnFormBill.Location = new System.Drawing.Point(3, 0);
            this.btnFormBill.Name = "btnFormBill";
            this.btnFormBill.Size = new System.Drawing.Size(152, 23);
            this.btnFormBill.TabIndex = 0;
            this.btnFormBill.Text = "Сформировать квитанцию";
            this.btnFormBill.UseVisualStyleBackColor = true;
            this.btnFormBill.Click += new System.EventHandler(this.btnFormBill_Click);
            // 
            // rvBill
            // 
            this.rvBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rvBill.Location = new System.Drawing.Point(3, 33);
            this.rvBill.Name = "rvBill";
            this.rvBill.Size = new System.Drawing.Size(773, 213);
            this.rvBill.TabIndex = 1;
            // 
            // ServiceUsageVolumesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ServiceUsageVolumesView";
            this.Size = new System.Drawing.Size(785, 587);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPaymtAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUsageVolume)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelTitle;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnUsageVolumeDelete;
        private System.Windows.Forms.Button btnUsageVolumeSave;
        private System.Windows.Forms.Button btnUsageVolumeNew;
        private System.Windows.Forms.Button btnCalcUsageVolume;
        private System.Windows.Forms.Label labelPaymtAmt;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numPaymtAmt;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numUsageVolume;
        private System.Windows.Forms.Label labelUsageVolume;
        private System.Windows.Forms.DateTimePicker dtUsageVolumeDate;
        private System.Windows.Forms.Label labelUsageVolumeDate;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ListView lvUsageVolumes;
        private System.Windows.Forms.ColumnHeader chUsageVolume_Date;
        private System.Windows.Forms.ColumnHeader chUsageVolume_Vol;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnFormBill;
        private Microsoft.Reporting.WinForms.ReportViewer rvBill;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView lvServices;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btHide;
    }
}
