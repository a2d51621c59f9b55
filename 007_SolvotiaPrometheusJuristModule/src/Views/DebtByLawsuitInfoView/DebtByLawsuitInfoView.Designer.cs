namespace Solvotia.Prometheus.JuristModule.Views.DebtByLawsuitInfoView {
    partial class DebtByLawsuitInfoView {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnViewTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.GroupBox gbFilter;
        private System.Windows.Forms.ComboBox cbAbonentType;
        private System.Windows.Forms.GroupBox gbAccountStates;
        private System.Windows.Forms.RadioButton rbClosedOnly;
        private System.Windows.Forms.RadioButton rbActiveOnly;
        private System.Windows.Forms.RadioButton rbAllStates;
        private System.Windows.Forms.Button btnCreateReport;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accPicker;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.ComboBox cbProperty;
        private System.Windows.Forms.Label label6;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addrPicker;
        private System.Windows.Forms.RadioButton rbAddress;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private System.Windows.Forms.GroupBox gbDebtTypes;
        private Solvotia.Prometheus.Infrastructure.Components.ButtonTextBox btbDebtTypes;
        private System.Windows.Forms.ToolTip toolTipForm;
        private FastReport.Preview.PreviewControl frViewer;
        private System.Windows.Forms.Button btAddMonthFrom;
        private System.Windows.Forms.DateTimePicker dtpMonthFrom;
        private System.Windows.Forms.Button btRemMonthFrom;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpMonthTo;
        private System.Windows.Forms.Button btAddMonthTo;
        private System.Windows.Forms.Button btRemMonthTo;
        private System.Windows.Forms.TabControl tcReportOrNewRegister;
        private System.Windows.Forms.TabPage tpReport;
        private System.Windows.Forms.TabPage tpNewOverdueDebtWriteoffRegister;
        private System.Windows.Forms.CheckBox chbOverdueDebtWriteoffRegisterFill;
        private System.Windows.Forms.Button btnOverdueDebtWriteoffRegisterFillHelp;
        private Solvotia.Prometheus.Infrastructure.UI.DocumentAddPanel dapWriteoffRegister;
        private System.Windows.Forms.Button btnSaveReportDataToWriteoffRegister;
        private System.Windows.Forms.Button btnReportHelp;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (_presenter != null) {
                    _presenter.Dispose();
                }
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DebtByLawsuitInfoView));
            pnViewTitle = new System.Windows.Forms.Panel();
            btnReportHelp = new System.Windows.Forms.Button();
            btnOverdueDebtWriteoffRegisterFillHelp = new System.Windows.Forms.Button();
            chbOverdueDebtWriteoffRegisterFill = new System.Windows.Forms.CheckBox();
            lblTitle = new System.Windows.Forms.Label();
            gbFilter = new System.Windows.Forms.GroupBox();
            btnSaveReportDataToWriteoffRegister = new System.Windows.Forms.Button();
            rbAddress = new System.Windows.Forms.RadioButton();
            rbAddressGroup = new System.Windows.Forms.RadioButton();
            addrPicker = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            btHide = new System.Windows.Forms.Button();
            accPicker = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            gbAccountStates = new System.Windows.Forms.GroupBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            dtpMonthTo = new System.Windows.Forms.DateTimePicker();
            btAddMonthTo = new System.Windows.Forms.Button();
            btRemMonthTo = new System.Windows.Forms.Button();
            dtpMonthFrom = new System.Windows.Forms.DateTimePicker();
            btAddMonthFrom = new System.Windows.Forms.Button();
            btRemMonthFrom = new System.Windows.Forms.Button();
            gbDebtTypes = new System.Windows.Forms.GroupBox();
            btbDebtTypes = new Solvotia.Prometheus.Infrastructure.Components.ButtonTextBox(components);
            cbProperty = new System.Windows.Forms.ComboBox();
            btnCreateReport = new System.Windows.Forms.Button();
            label6 = new System.Windows.Forms.Label();
            cbAbonentType = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            rbClosedOnly = new System.Windows.Forms.RadioButton();
            rbActiveOnly = new System.Windows.Forms.RadioButton();
            rbAllStates = new System.Windows.Forms.RadioButton();
            toolTipForm = new System.Windows.Forms.ToolTip(components);
            frViewer = new FastReport.Preview.PreviewControl();
            tcReportOrNewRegister = new System.Windows.Forms.TabControl();
            tpReport = new System.Windows.Forms.TabPage();
            tpNewOverdueDebtWriteoffRegister = new System.Windows.Forms.TabPage();
            dapWriteoffRegister = new Solvotia.Prometheus.Infrastructure.UI.DocumentAddPanel();
            label4 = new System.Windows.Forms.Label();
            cbReportType = new System.Windows.Forms.ComboBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            pnViewTitle.SuspendLayout();
            gbFilter.SuspendLayout();
            gbAccountStates.SuspendLayout();
            groupBox1.SuspendLayout();
            gbDebtTypes.SuspendLayout();
            tcReportOrNewRegister.SuspendLayout();
            tpReport.SuspendLayout();
            tpNewOverdueDebtWriteoffRegister.SuspendLayout();
            SuspendLayout();
            // 
            // pnViewTitle
            // 
            pnViewTitle.Controls.Add(btnReportHelp);
            pnViewTitle.Controls.Add(lblTitle);
            pnViewTitle.Controls.Add(btHide);
            pnViewTitle.Dock = System.Windows.Forms.DockStyle.Top;
            pnViewTitle.Location = new System.Drawing.Point(0, 0);
            pnViewTitle.Name = "pnViewTitle";
            pnViewTitle.Size = new System.Drawing.Size(1200, 27);
            pnViewTitle.TabIndex = 0;
            // 
            // btnReportHelp
            // 
            btnReportHelp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnReportHelp.Location = new System.Drawing.Point(1001, 2);
            btnReportHelp.Name = "btnReportHelp";
            btnReportHelp.Size = new System.Drawing.Size(95, 24);
            btnReportHelp.TabIndex = 8;
            btnReportHelp.Text = "Информация";
            btnReportHelp.UseVisualStyleBackColor = true;
            btnReportHelp.Click += new System.EventHandler(btnReportHelp_Click);
            // 
            // btnOverdueDebtWriteoffRegisterFillHelp
            // 
            btnOverdueDebtWriteoffRegisterFillHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            btnOverdueDebtWriteoffRegisterFillHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOverdueDebtWriteoffRegisterFillHelp.Location = new System.Drawing.Point(740, 17);
            btnOverdueDebtWriteoffRegisterFillHelp.Name = "btnOverdueDebtWriteoffRegisterFillHelp";
            btnOverdueDebtWriteoffRegisterFillHelp.Size = new System.Drawing.Size(23, 23);
            btnOverdueDebtWriteoffRegisterFillHelp.TabIndex = 7;
            btnOverdueDebtWriteoffRegisterFillHelp.Text = "?";
            btnOverdueDebtWriteoffRegisterFillHelp.UseVisualStyleBackColor = true;
            btnOverdueDebtWriteoffRegisterFillHelp.Click += new System.EventHandler(btnOverdueDebtWriteoffRegisterFillHelp_Click);
            // 
            // chbOverdueDebtWriteoffRegisterFill
            // 
            chbOverdueDebtWriteoffRegisterFill.AutoSize = true;
            chbOverdueDebtWriteoffRegisterFill.Location = new System.Drawing.Point(264, 22);
            chbOverdueDebtWriteoffRegisterFill.Name = "chbOverdueDebtWriteoffRegisterFill";
            chbOverdueDebtWriteoffRegisterFill.Size = new System.Drawing.Size(479, 17);
            chbOverdueDebtWriteoffRegisterFill.TabIndex = 6;
            chbOverdueDebtWriteoffRegisterFill.Text = "Формирование реестра на списание просроченной задолженности на основании отчета";
            chbOverdueDebtWriteoffRegisterFill.UseVisualStyleBackColor = true;
            chbOverdueDebtWriteoffRegisterFill.CheckedChanged += new System.EventHandler(chbOverdueDebtWriteoffRegisterFill_CheckedChanged);
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblTitle.ForeColor = System.Drawing.Color.Navy;
            lblTitle.Location = new System.Drawing.Point(0, 0);
            lblTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(626, 22);
            lblTitle.TabIndex = 5;
            lblTitle.Text = "Информация о дебеторской задолженности с учётом исковой работы";
            // 
            // gbFilter
            // 
            gbFilter.BackColor = System.Drawing.Color.FromArgb(239, 247, 253);
            gbFilter.Controls.Add(groupBox2);
            gbFilter.Controls.Add(cbReportType);
            gbFilter.Controls.Add(btnOverdueDebtWriteoffRegisterFillHelp);
            gbFilter.Controls.Add(label4);
            gbFilter.Controls.Add(chbOverdueDebtWriteoffRegisterFill);
            gbFilter.Controls.Add(rbAddress);
            gbFilter.Controls.Add(rbAddressGroup);
            gbFilter.Controls.Add(addrPicker);
            gbFilter.Controls.Add(accPicker);
            gbFilter.Controls.Add(gbAccountStates);
            gbFilter.Dock = System.Windows.Forms.DockStyle.Top;
            gbFilter.Location = new System.Drawing.Point(3, 3);
            gbFilter.Name = "gbFilter";
            gbFilter.Size = new System.Drawing.Size(1186, 217);
            gbFilter.TabIndex = 6;
            gbFilter.TabStop = false;
            gbFilter.Text = " Параметры отчёта";
            // 
            // btnSaveReportDataToWriteoffRegister
            // 
            btnSaveReportDataToWriteoffRegister.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnSaveReportDataToWriteoffRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSaveReportDataToWriteoffRegister.Enabled = false;
            btnSaveReportDataToWriteoffRegister.Location = new System.Drawing.Point(997, 60);
            btnSaveReportDataToWriteoffRegister.Name = "btnSaveReportDataToWriteoffRegister";
            btnSaveReportDataToWriteoffRegister.Size = new System.Drawing.Size(184, 39);
            btnSaveReportDataToWriteoffRegister.TabIndex = 26;
            btnSaveReportDataToWriteoffRegister.Text = "Сохранить в реестр на списание";
            btnSaveReportDataToWriteoffRegister.UseVisualStyleBackColor = true;
            btnSaveReportDataToWriteoffRegister.Click += btnSaveReportDataToWriteoffRegister_Click;
            // 
            // rbAddress
            // 
            rbAddress.AutoSize = true;
            rbAddress.Checked = true;
            rbAddress.Location = new System.Drawing.Point(10, 61);
            rbAddress.Name = "rbAddress";
            rbAddress.Size = new System.Drawing.Size(56, 17);
            rbAddress.TabIndex = 24;
            rbAddress.TabStop = true;
            rbAddress.Text = "Адрес";
            rbAddress.UseVisualStyleBackColor = true;
            rbAddress.CheckedChanged += rbGroupChanged;
            // 
            // rbAddressGroup
            // 
            rbAddressGroup.AutoSize = true;
            rbAddressGroup.Location = new System.Drawing.Point(10, 87);
            rbAddressGroup.Name = "rbAddressGroup";
            rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            rbAddressGroup.TabIndex = 25;
            rbAddressGroup.Text = "Группа адресов";
            rbAddressGroup.UseVisualStyleBackColor = true;
            rbAddressGroup.CheckedChanged += rbGroupChanged;
            // 
            // addrPicker
            // 
            addrPicker.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            addrPicker.CurrentAddressTop = null;
            addrPicker.CurrentHeatRegion = null;
            addrPicker.Enabled = false;
            addrPicker.Location = new System.Drawing.Point(119, 86);
            addrPicker.Margin = new System.Windows.Forms.Padding(0);
            addrPicker.Name = "addrPicker";
            addrPicker.Size = new System.Drawing.Size(1061, 23);
            addrPicker.TabIndex = 23;
            addrPicker.WithMergeObjectCompany = false;
            // 
            // btHide
            // 
            btHide.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btHide.Cursor = System.Windows.Forms.Cursors.Hand;
            btHide.Location = new System.Drawing.Point(1102, 2);
            btHide.Name = "btHide";
            btHide.Size = new System.Drawing.Size(95, 24);
            btHide.TabIndex = 21;
            btHide.Text = "Закрыть";
            btHide.UseVisualStyleBackColor = true;
            btHide.Click += btHide_Click;
            // 
            // accPicker
            // 
            accPicker.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            accPicker.IsAccountIdVisible = false;
            accPicker.IsAddressPanelInSecondLine = false;
            accPicker.IsAutoShowAddressStripHouse = true;
            accPicker.IsDisplayAllAddress = false;
            accPicker.IsDisplayAllFlatAddress = false;
            accPicker.IsFillByAccountId = false;
            accPicker.IsGkhNumberVisible = false;
            accPicker.IsImportedNumberVisible = true;
            accPicker.Location = new System.Drawing.Point(119, 55);
            accPicker.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            accPicker.Name = "accPicker";
            accPicker.Size = new System.Drawing.Size(1061, 25);
            accPicker.TabIndex = 18;
            // 
            // gbAccountStates
            // 
            gbAccountStates.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gbAccountStates.Controls.Add(groupBox1);
            gbAccountStates.Controls.Add(gbDebtTypes);
            gbAccountStates.Controls.Add(cbProperty);
            gbAccountStates.Controls.Add(btnCreateReport);
            gbAccountStates.Controls.Add(label6);
            gbAccountStates.Controls.Add(btnSaveReportDataToWriteoffRegister);
            gbAccountStates.Controls.Add(cbAbonentType);
            gbAccountStates.Controls.Add(label1);
            gbAccountStates.Controls.Add(rbClosedOnly);
            gbAccountStates.Controls.Add(rbActiveOnly);
            gbAccountStates.Controls.Add(rbAllStates);
            gbAccountStates.Location = new System.Drawing.Point(3, 112);
            gbAccountStates.Name = "gbAccountStates";
            gbAccountStates.Size = new System.Drawing.Size(1183, 102);
            gbAccountStates.TabIndex = 3;
            gbAccountStates.TabStop = false;
            gbAccountStates.Text = " Дополнительно ";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(dtpMonthTo);
            groupBox1.Controls.Add(btAddMonthTo);
            groupBox1.Controls.Add(btRemMonthTo);
            groupBox1.Controls.Add(dtpMonthFrom);
            groupBox1.Controls.Add(btAddMonthFrom);
            groupBox1.Controls.Add(btRemMonthFrom);
            groupBox1.Location = new System.Drawing.Point(153, 8);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(206, 94);
            groupBox1.TabIndex = 27;
            groupBox1.TabStop = false;
            groupBox1.Text = " Период обработки данных ";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(7, 61);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(22, 13);
            label3.TabIndex = 27;
            label3.Text = "по:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(7, 29);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(16, 13);
            label2.TabIndex = 26;
            label2.Text = "с:";
            // 
            // dtpMonthTo
            // 
            dtpMonthTo.CustomFormat = "MMMM yyyy";
            dtpMonthTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpMonthTo.Location = new System.Drawing.Point(54, 58);
            dtpMonthTo.Name = "dtpMonthTo";
            dtpMonthTo.ShowUpDown = true;
            dtpMonthTo.Size = new System.Drawing.Size(124, 20);
            dtpMonthTo.TabIndex = 15;
            dtpMonthTo.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            dtpMonthTo.ValueChanged += dtpDate_ValueChanged;
            // 
            // btAddMonthTo
            // 
            btAddMonthTo.Cursor = System.Windows.Forms.Cursors.Hand;
            btAddMonthTo.FlatAppearance.BorderSize = 0;
            btAddMonthTo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btAddMonthTo.Image = ((System.Drawing.Image)(resources.GetObject("btAddMonthTo.Image")));
            btAddMonthTo.Location = new System.Drawing.Point(180, 57);
            btAddMonthTo.Name = "btAddMonthTo";
            btAddMonthTo.Size = new System.Drawing.Size(23, 23);
            btAddMonthTo.TabIndex = 16;
            btAddMonthTo.Tag = "1";
            btAddMonthTo.UseVisualStyleBackColor = true;
            btAddMonthTo.Click += btAddMonth_Click;
            // 
            // btRemMonthTo
            // 
            btRemMonthTo.Cursor = System.Windows.Forms.Cursors.Hand;
            btRemMonthTo.FlatAppearance.BorderSize = 0;
            btRemMonthTo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btRemMonthTo.Image = ((System.Drawing.Image)(resources.GetObject("btRemMonthTo.Image")));
            btRemMonthTo.Location = new System.Drawing.Point(29, 57);
            btRemMonthTo.Name = "btRemMonthTo";
            btRemMonthTo.Size = new System.Drawing.Size(23, 23);
            btRemMonthTo.TabIndex = 17;
            btRemMonthTo.Tag = "1";
            btRemMonthTo.UseVisualStyleBackColor = true;
            btRemMonthTo.Click += btRemMonth_Click;
            // 
            // dtpMonthFrom
            // 
            dtpMonthFrom.CustomFormat = "MMMM yyyy";
            dtpMonthFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpMonthFrom.Location = new System.Drawing.Point(54, 27);
            dtpMonthFrom.Name = "dtpMonthFrom";
            dtpMonthFrom.ShowUpDown = true;
            dtpMonthFrom.Size = new System.Drawing.Size(124, 20);
            dtpMonthFrom.TabIndex = 12;
            dtpMonthFrom.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            dtpMonthFrom.ValueChanged += dtpDate_ValueChanged;
            // 
            // btAddMonthFrom
            // 
            btAddMonthFrom.Cursor = System.Windows.Forms.Cursors.Hand;
            btAddMonthFrom.FlatAppearance.BorderSize = 0;
            btAddMonthFrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btAddMonthFrom.Image = ((System.Drawing.Image)(resources.GetObject("btAddMonthFrom.Image")));
            btAddMonthFrom.Location = new System.Drawing.Point(180, 26);
            btAddMonthFrom.Name = "btAddMonthFrom";
            btAddMonthFrom.Size = new System.Drawing.Size(23, 23);
            btAddMonthFrom.TabIndex = 13;
            btAddMonthFrom.Tag = "0";
            btAddMonthFrom.UseVisualStyleBackColor = true;
            btAddMonthFrom.Click += btAddMonth_Click;
            // 
            // btRemMonthFrom
            // 
            btRemMonthFrom.Cursor = System.Windows.Forms.Cursors.Hand;
            btRemMonthFrom.FlatAppearance.BorderSize = 0;
            btRemMonthFrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btRemMonthFrom.Image = ((System.Drawing.Image)(resources.GetObject("btRemMonthFrom.Image")));
            btRemMonthFrom.Location = new System.Drawing.Point(29, 26);
            btRemMonthFrom.Name = "btRemMonthFrom";
            btRemMonthFrom.Size = new System.Drawing.Size(23, 23);
            btRemMonthFrom.TabIndex = 14;
            btRemMonthFrom.Tag = "0";
            btRemMonthFrom.UseVisualStyleBackColor = true;
            btRemMonthFrom.Click += btRemMonth_Click;
            // 
            // gbDebtTypes
            // 
            gbDebtTypes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gbDebtTypes.Controls.Add(btbDebtTypes);
            gbDebtTypes.Location = new System.Drawing.Point(368, 55);
            gbDebtTypes.Name = "gbDebtTypes";
            gbDebtTypes.Size = new System.Drawing.Size(524, 44);
            gbDebtTypes.TabIndex = 26;
            gbDebtTypes.TabStop = false;
            gbDebtTypes.Text = " Тип дебеторской задолженности ";
            // 
            // btbDebtTypes
            // 
            btbDebtTypes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btbDebtTypes.BackColor = System.Drawing.Color.WhiteSmoke;
            btbDebtTypes.ButtonBackColor = System.Drawing.Color.FromArgb(239, 247, 253);
            btbDebtTypes.Location = new System.Drawing.Point(6, 16);
            btbDebtTypes.MenuBackColor = System.Drawing.SystemColors.Menu;
            btbDebtTypes.MenuForeColor = System.Drawing.SystemColors.MenuText;
            btbDebtTypes.MenuHigBackColor = System.Drawing.SystemColors.Highlight;
            btbDebtTypes.MenuHigForeColor = System.Drawing.SystemColors.HighlightText;
            btbDebtTypes.Name = "btbDebtTypes";
            btbDebtTypes.ReadOnly = true;
            btbDebtTypes.Size = new System.Drawing.Size(510, 20);
            btbDebtTypes.TabIndex = 0;
            toolTipForm.SetToolTip(btbDebtTypes, "Тип дебеторской задолженности");
            btbDebtTypes.ClickButton += btbDebtTypes_ClickButton;
            btbDebtTypes.MouseHover += btbDebtTypes_MouseHover;
            // 
            // cbProperty
            // 
            cbProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbProperty.FormattingEnabled = true;
            cbProperty.Location = new System.Drawing.Point(717, 19);
            cbProperty.Name = "cbProperty";
            cbProperty.Size = new System.Drawing.Size(175, 21);
            cbProperty.TabIndex = 21;
            // 
            // btnCreateReport
            // 
            btnCreateReport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnCreateReport.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCreateReport.Location = new System.Drawing.Point(898, 60);
            btnCreateReport.Name = "btnCreateReport";
            btnCreateReport.Size = new System.Drawing.Size(95, 39);
            btnCreateReport.TabIndex = 4;
            btnCreateReport.Text = "С&формировать";
            btnCreateReport.UseVisualStyleBackColor = true;
            btnCreateReport.Click += btnApplyFilter_Click;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(629, 24);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(87, 13);
            label6.TabIndex = 22;
            label6.Text = "Собственность:";
            // 
            // cbAbonentType
            // 
            cbAbonentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbAbonentType.FormattingEnabled = true;
            cbAbonentType.Items.AddRange(new object[] { "Население", "Юридические лица" });
            cbAbonentType.Location = new System.Drawing.Point(436, 21);
            cbAbonentType.Name = "cbAbonentType";
            cbAbonentType.Size = new System.Drawing.Size(187, 21);
            cbAbonentType.TabIndex = 0;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(365, 19);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(65, 27);
            label1.TabIndex = 3;
            label1.Text = "Категория абонентов:";
            // 
            // rbClosedOnly
            // 
            rbClosedOnly.AutoSize = true;
            rbClosedOnly.Location = new System.Drawing.Point(18, 70);
            rbClosedOnly.Name = "rbClosedOnly";
            rbClosedOnly.Size = new System.Drawing.Size(124, 17);
            rbClosedOnly.TabIndex = 2;
            rbClosedOnly.Text = "Зак&рытые лицевые";
            rbClosedOnly.UseVisualStyleBackColor = true;
            // 
            // rbActiveOnly
            // 
            rbActiveOnly.AutoSize = true;
            rbActiveOnly.Location = new System.Drawing.Point(18, 47);
            rbActiveOnly.Name = "rbActiveOnly";
            rbActiveOnly.Size = new System.Drawing.Size(114, 17);
            rbActiveOnly.TabIndex = 1;
            rbActiveOnly.Text = "Ра&бочие лицевые";
            rbActiveOnly.UseVisualStyleBackColor = true;
            // 
            // rbAllStates
            // 
            rbAllStates.AutoSize = true;
            rbAllStates.Checked = true;
            rbAllStates.Location = new System.Drawing.Point(18, 24);
            rbAllStates.Name = "rbAllStates";
            rbAllStates.Size = new System.Drawing.Size(91, 17);
            rbAllStates.TabIndex = 0;
            rbAllStates.TabStop = true;
            rbAllStates.Text = "Вс&е лицевые";
            rbAllStates.UseVisualStyleBackColor = true;
            // 
            // toolTipForm
            // 
            toolTipForm.IsBalloon = true;
            toolTipForm.ShowAlways = true;
            toolTipForm.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            toolTipForm.ToolTipTitle = "Анализ ДЗ";
            // 
            // frViewer
            // 
            frViewer.BackColor = System.Drawing.SystemColors.AppWorkspace;
            frViewer.Buttons = FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Print | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Find | FastReport.PreviewButtons.Navigator | FastReport.PreviewButtons.Zoom;
            frViewer.Clouds = FastReport.PreviewClouds.None;
            frViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            frViewer.Font = new System.Drawing.Font("Tahoma", 8F);
            frViewer.Location = new System.Drawing.Point(3, 220);
            frViewer.Name = "frViewer";
            frViewer.PageOffset = new System.Drawing.Point(10, 10);
            frViewer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            frViewer.Size = new System.Drawing.Size(1186, 324);
            frViewer.StatusbarVisible = false;
            frViewer.TabIndex = 4;
            frViewer.ToolbarVisible = false;
            // 
            // tcReportOrNewRegister
            // 
            tcReportOrNewRegister.Controls.Add(tpReport);
            tcReportOrNewRegister.Controls.Add(tpNewOverdueDebtWriteoffRegister);
            tcReportOrNewRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            tcReportOrNewRegister.Location = new System.Drawing.Point(0, 27);
            tcReportOrNewRegister.Name = "tcReportOrNewRegister";
            tcReportOrNewRegister.SelectedIndex = 0;
            tcReportOrNewRegister.Size = new System.Drawing.Size(1200, 573);
            tcReportOrNewRegister.TabIndex = 6;
            // 
            // tpReport
            // 
            tpReport.Controls.Add(frViewer);
            tpReport.Controls.Add(gbFilter);
            tpReport.Location = new System.Drawing.Point(4, 22);
            tpReport.Name = "tpReport";
            tpReport.Padding = new System.Windows.Forms.Padding(3);
            tpReport.Size = new System.Drawing.Size(1192, 547);
            tpReport.TabIndex = 0;
            tpReport.Text = "Отчет";
            tpReport.UseVisualStyleBackColor = true;
            // 
            // tpNewOverdueDebtWriteoffRegister
            // 
            tpNewOverdueDebtWriteoffRegister.Controls.Add(dapWriteoffRegister);
            tpNewOverdueDebtWriteoffRegister.Location = new System.Drawing.Point(4, 22);
            tpNewOverdueDebtWriteoffRegister.Name = "tpNewOverdueDebtWriteoffRegister";
            tpNewOverdueDebtWriteoffRegister.Padding = new System.Windows.Forms.Padding(3);
            tpNewOverdueDebtWriteoffRegister.Size = new System.Drawing.Size(1192, 547);
            tpNewOverdueDebtWriteoffRegister.TabIndex = 1;
            tpNewOverdueDebtWriteoffRegister.Text = "Новый реестр";
            tpNewOverdueDebtWriteoffRegister.UseVisualStyleBackColor = true;
            // 
            // dapWriteoffRegister
            // 
            dapWriteoffRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            dapWriteoffRegister.EnableSelectDocumentType = false;
            dapWriteoffRegister.Location = new System.Drawing.Point(3, 3);
            dapWriteoffRegister.Name = "dapWriteoffRegister";
            dapWriteoffRegister.Size = new System.Drawing.Size(1186, 541);
            dapWriteoffRegister.TabIndex = 0;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(9, 22);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(65, 13);
            label4.TabIndex = 27;
            label4.Text = "Вид отчёта:";
            // 
            // cbReportType
            // 
            cbReportType.BackColor = System.Drawing.Color.WhiteSmoke;
            cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbReportType.FormattingEnabled = true;
            cbReportType.Items.AddRange(new object[] { "Сумма ДЗ к списанию", "Сумма ДЗ к подаче" });
            cbReportType.Location = new System.Drawing.Point(80, 19);
            cbReportType.Name = "cbReportType";
            cbReportType.Size = new System.Drawing.Size(174, 21);
            cbReportType.TabIndex = 28;
            cbReportType.SelectedIndexChanged += cbReportType_SelectedIndexChanged;
            // 
            // groupBox2
            // 
            groupBox2.Location = new System.Drawing.Point(3, 41);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(1183, 11);
            groupBox2.TabIndex = 29;
            groupBox2.TabStop = false;
            // 
            // DebtByLawsuitInfoView
            // 
            Controls.Add(tcReportOrNewRegister);
            Controls.Add(pnViewTitle);
            Name = "DebtByLawsuitInfoView";
            Size = new System.Drawing.Size(1200, 600);
            pnViewTitle.ResumeLayout(false);
            pnViewTitle.PerformLayout();
            gbFilter.ResumeLayout(false);
            gbFilter.PerformLayout();
            gbAccountStates.ResumeLayout(false);
            gbAccountStates.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            gbDebtTypes.ResumeLayout(false);
            gbDebtTypes.PerformLayout();
            tcReportOrNewRegister.ResumeLayout(false);
            tpReport.ResumeLayout(false);
            tpNewOverdueDebtWriteoffRegister.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
