namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorEmployeesView
{
    public partial class DebtorEmployeesView
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebtorEmployeesView));
            this.ofdSocPaymentWays = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.dtPeriodStartShear = new System.Windows.Forms.DateTimePicker();
            this.labelDatePeriod = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnFilterReportTypeHelp = new System.Windows.Forms.Button();
            this.dtPeriodEndComparative2 = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dtPeriodStartComparative2 = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.dtPeriodEndComparative1 = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtPeriodStartComparative1 = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.labelComparative2 = new System.Windows.Forms.Label();
            this.dtComparative2 = new System.Windows.Forms.DateTimePicker();
            this.labelComparative1 = new System.Windows.Forms.Label();
            this.dtComparative1 = new System.Windows.Forms.DateTimePicker();
            this.btnFilterCounMonthHelp = new System.Windows.Forms.Button();
            this.labelShear = new System.Windows.Forms.Label();
            this.labelReportType = new System.Windows.Forms.Label();
            this.dtShear = new System.Windows.Forms.DateTimePicker();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.cbIncludeLastCharge = new System.Windows.Forms.CheckBox();
            this.numDebtorMonthMax = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.labelPhysicalGroup = new System.Windows.Forms.Label();
            this.numDebtorMonthMin = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.cbPhysicalGroup = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.addressPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.numDebtorAmountMax = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.numDebtorAmountMin = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.dtPeriodEndShear = new System.Windows.Forms.DateTimePicker();
            this.labelDebtorMonth = new System.Windows.Forms.Label();
            this.labelDebtorAmount = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btHide = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.previewControl1 = new FastReport.Preview.PreviewControl();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtorMonthMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtorMonthMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtorAmountMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtorAmountMin)).BeginInit();
            this.SuspendLayout();
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(3, 200);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(92, 23);
            this.btnGenerate.TabIndex = 9;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(900, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "по";
            // 
            // dtPeriodStartShear
            // 
            this.dtPeriodStartShear.CustomFormat = "MMMM yyyy";
            this.dtPeriodStartShear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodStartShear.Location = new System.Drawing.Point(791, 77);
            this.dtPeriodStartShear.Margin = new System.Windows.Forms.Padding(1);
            this.dtPeriodStartShear.Name = "dtPeriodStartShear";
            this.dtPeriodStartShear.ShowUpDown = true;
            this.dtPeriodStartShear.Size = new System.Drawing.Size(105, 20);
            this.dtPeriodStartShear.TabIndex = 2;
            this.dtPeriodStartShear.Value = new System.DateTime(2008, 3, 1, 0, 0, 0, 0);
            // 
            // labelDatePeriod
            // 
            this.labelDatePeriod.AutoSize = true;
            this.labelDatePeriod.Location = new System.Drawing.Point(631, 80);
            this.labelDatePeriod.Name = "labelDatePeriod";
            this.labelDatePeriod.Size = new System.Drawing.Size(156, 13);
            this.labelDatePeriod.TabIndex = 17;
            this.labelDatePeriod.Text = "Период обработки данных. с ";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnFilterReportTypeHelp);
            this.groupBox2.Controls.Add(this.dtPeriodEndComparative2);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.dtPeriodStartComparative2);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.dtPeriodEndComparative1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.dtPeriodStartComparative1);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.labelComparative2);
            this.groupBox2.Controls.Add(this.dtComparative2);
            this.groupBox2.Controls.Add(this.labelComparative1);
            this.groupBox2.Controls.Add(this.dtComparative1);
            this.groupBox2.Controls.Add(this.btnFilterCounMonthHelp);
            this.groupBox2.Controls.Add(this.labelShear);
            this.groupBox2.Controls.Add(this.labelReportType);
            this.groupBox2.Controls.Add(this.dtShear);
            this.groupBox2.Controls.Add(this.addressGroupPanel1);
            this.groupBox2.Controls.Add(this.rbAddressGroup);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.cbReportType);
            this.groupBox2.Controls.Add(this.cbIncludeLastCharge);
            this.groupBox2.Controls.Add(this.numDebtorMonthMax);
            this.groupBox2.Controls.Add(this.labelPhysicalGroup);
            this.groupBox2.Controls.Add(this.numDebtorMonthMin);
            this.groupBox2.Controls.Add(this.cbPhysicalGroup);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.addressPanel1);
            this.groupBox2.Controls.Add(this.rbAddress);
            this.groupBox2.Controls.Add(this.numDebtorAmountMax);
            this.groupBox2.Controls.Add(this.numDebtorAmountMin);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.dtPeriodEndShear);
            this.groupBox2.Controls.Add(this.labelDatePeriod);
            this.groupBox2.Controls.Add(this.dtPeriodStartShear);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.labelDebtorMonth);
            this.groupBox2.Controls.Add(this.labelDebtorAmount);
            this.groupBox2.Location = new System.Drawing.Point(6, 25);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1052, 169);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Фильтры:";
            // 
            // btnFilterReportTypeHelp
            // 
            this.btnFilterReportTypeHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnFilterReportTypeHelp.Location = new System.Drawing.Point(432, 18);
            this.btnFilterReportTypeHelp.Name = "btnFilterReportTypeHelp";
            this.btnFilterReportTypeHelp.Size = new System.Drawing.Size(21, 21);
            this.btnFilterReportTypeHelp.TabIndex = 88;
            this.btnFilterReportTypeHelp.Text = "?";
            this.btnFilterReportTypeHelp.UseVisualStyleBackColor = true;
            this.btnFilterReportTypeHelp.Click += new System.EventHandler(this.btnFilterReportTypeHelp_Click);
            // 
            // dtPeriodEndComparative2
            // 
            this.dtPeriodEndComparative2.CustomFormat = "MMMM yyyy";
            this.dtPeriodEndComparative2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodEndComparative2.Location = new System.Drawing.Point(923, 127);
            this.dtPeriodEndComparative2.Name = "dtPeriodEndComparative2";
            this.dtPeriodEndComparative2.ShowUpDown = true;
            this.dtPeriodEndComparative2.Size = new System.Drawing.Size(101, 20);
            this.dtPeriodEndComparative2.TabIndex = 85;
            this.dtPeriodEndComparative2.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(631, 130);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(156, 13);
            this.label7.TabIndex = 87;
            this.label7.Text = "Период обработки данных. с ";
            // 
            // dtPeriodStartComparative2
            // 
            this.dtPeriodStartComparative2.CustomFormat = "MMMM yyyy";
            this.dtPeriodStartComparative2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodStartComparative2.Location = new System.Drawing.Point(791, 127);
            this.dtPeriodStartComparative2.Margin = new System.Windows.Forms.Padding(1);
            this.dtPeriodStartComparative2.Name = "dtPeriodStartComparative2";
            this.dtPeriodStartComparative2.ShowUpDown = true;
            this.dtPeriodStartComparative2.Size = new System.Drawing.Size(105, 20);
            this.dtPeriodStartComparative2.TabIndex = 84;
            this.dtPeriodStartComparative2.Value = new System.DateTime(2008, 3, 1, 0, 0, 0, 0);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(900, 130);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(19, 13);
            this.label11.TabIndex = 86;
            this.label11.Text = "по";
            // 
            // dtPeriodEndComparative1
            // 
            this.dtPeriodEndComparative1.CustomFormat = "MMMM yyyy";
            this.dtPeriodEndComparative1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodEndComparative1.Location = new System.Drawing.Point(923, 102);
            this.dtPeriodEndComparative1.Name = "dtPeriodEndComparative1";
            this.dtPeriodEndComparative1.ShowUpDown = true;
            this.dtPeriodEndComparative1.Size = new System.Drawing.Size(101, 20);
            this.dtPeriodEndComparative1.TabIndex = 80;
            this.dtPeriodEndComparative1.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(631, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(156, 13);
            this.label4.TabIndex = 82;
            this.label4.Text = "Период обработки данных. с ";
            // 
            // dtPeriodStartComparative1
            // 
            this.dtPeriodStartComparative1.CustomFormat = "MMMM yyyy";
            this.dtPeriodStartComparative1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodStartComparative1.Location = new System.Drawing.Point(791, 102);
            this.dtPeriodStartComparative1.Margin = new System.Windows.Forms.Padding(1);
            this.dtPeriodStartComparative1.Name = "dtPeriodStartComparative1";
            this.dtPeriodStartComparative1.ShowUpDown = true;
            this.dtPeriodStartComparative1.Size = new System.Drawing.Size(105, 20);
            this.dtPeriodStartComparative1.TabIndex = 79;
            this.dtPeriodStartComparative1.Value = new System.DateTime(2008, 3, 1, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(900, 105);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 13);
            this.label5.TabIndex = 81;
            this.label5.Text = "по";
            // 
            // labelComparative2
            // 
            this.labelComparative2.AutoSize = true;
            this.labelComparative2.Location = new System.Drawing.Point(407, 128);
            this.labelComparative2.Name = "labelComparative2";
            this.labelComparative2.Size = new System.Drawing.Size(120, 13);
            this.labelComparative2.TabIndex = 77;
            this.labelComparative2.Text = "Дата 2 для сравнения";
            // 
            // dtComparative2
            // 
            this.dtComparative2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtComparative2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtComparative2.Location = new System.Drawing.Point(529, 125);
            this.dtComparative2.Name = "dtComparative2";
            this.dtComparative2.Size = new System.Drawing.Size(96, 20);
            this.dtComparative2.TabIndex = 76;
            // 
            // labelComparative1
            // 
            this.labelComparative1.AutoSize = true;
            this.labelComparative1.Location = new System.Drawing.Point(407, 104);
            this.labelComparative1.Name = "labelComparative1";
            this.labelComparative1.Size = new System.Drawing.Size(120, 13);
            this.labelComparative1.TabIndex = 75;
            this.labelComparative1.Text = "Дата 1 для сравнения";
            // 
            // dtComparative1
            // 
            this.dtComparative1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtComparative1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtComparative1.Location = new System.Drawing.Point(529, 100);
            this.dtComparative1.Name = "dtComparative1";
            this.dtComparative1.Size = new System.Drawing.Size(96, 20);
            this.dtComparative1.TabIndex = 74;
            // 
            // btnFilterCounMonthHelp
            // 
            this.btnFilterCounMonthHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnFilterCounMonthHelp.Location = new System.Drawing.Point(372, 100);
            this.btnFilterCounMonthHelp.Name = "btnFilterCounMonthHelp";
            this.btnFilterCounMonthHelp.Size = new System.Drawing.Size(21, 21);
            this.btnFilterCounMonthHelp.TabIndex = 46;
            this.btnFilterCounMonthHelp.Text = "?";
            this.btnFilterCounMonthHelp.UseVisualStyleBackColor = true;
            this.btnFilterCounMonthHelp.Click += new System.EventHandler(this.btnFilterCounMonthHelp_Click);
            // 
            // labelShear
            // 
            this.labelShear.AutoSize = true;
            this.labelShear.Location = new System.Drawing.Point(407, 80);
            this.labelShear.Name = "labelShear";
            this.labelShear.Size = new System.Drawing.Size(98, 13);
            this.labelShear.TabIndex = 71;
            this.labelShear.Text = "Дата в дебиторке";
            // 
            // labelReportType
            // 
            this.labelReportType.AutoSize = true;
            this.labelReportType.Location = new System.Drawing.Point(4, 21);
            this.labelReportType.Name = "labelReportType";
            this.labelReportType.Size = new System.Drawing.Size(65, 13);
            this.labelReportType.TabIndex = 73;
            this.labelReportType.Text = "Тип отчета:";
            // 
            // dtShear
            // 
            this.dtShear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtShear.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtShear.Location = new System.Drawing.Point(529, 76);
            this.dtShear.Name = "dtShear";
            this.dtShear.Size = new System.Drawing.Size(96, 20);
            this.dtShear.TabIndex = 67;
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(569, 44);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(472, 23);
            this.addressGroupPanel1.TabIndex = 73;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(461, 46);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 56;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(280, 102);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 13);
            this.label13.TabIndex = 41;
            this.label13.Text = "до";
            // 
            // cbReportType
            // 
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.FormattingEnabled = true;
            this.cbReportType.Location = new System.Drawing.Point(88, 18);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(340, 21);
            this.cbReportType.TabIndex = 72;
            this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
            // 
            // cbIncludeLastCharge
            // 
            this.cbIncludeLastCharge.AutoSize = true;
            this.cbIncludeLastCharge.Location = new System.Drawing.Point(6, 144);
            this.cbIncludeLastCharge.Name = "cbIncludeLastCharge";
            this.cbIncludeLastCharge.Size = new System.Drawing.Size(416, 17);
            this.cbIncludeLastCharge.TabIndex = 42;
            this.cbIncludeLastCharge.Text = "Исключить лицевые у которых появился долг после последнего начисления";
            this.cbIncludeLastCharge.UseVisualStyleBackColor = true;
            // 
            // numDebtorMonthMax
            // 
            this.numDebtorMonthMax.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numDebtorMonthMax.ForeColor = System.Drawing.Color.Black;
            this.numDebtorMonthMax.Location = new System.Drawing.Point(305, 100);
            this.numDebtorMonthMax.Maximum = new decimal(new int[] {
            301,
            0,
            0,
            0});
            this.numDebtorMonthMax.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDebtorMonthMax.Name = "numDebtorMonthMax";
            this.numDebtorMonthMax.Size = new System.Drawing.Size(61, 20);
            this.numDebtorMonthMax.TabIndex = 7;
            this.numDebtorMonthMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDebtorMonthMax.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // labelPhysicalGroup
            // 
            this.labelPhysicalGroup.AutoSize = true;
            this.labelPhysicalGroup.Location = new System.Drawing.Point(5, 48);
            this.labelPhysicalGroup.Name = "labelPhysicalGroup";
            this.labelPhysicalGroup.Size = new System.Drawing.Size(81, 13);
            this.labelPhysicalGroup.TabIndex = 66;
            this.labelPhysicalGroup.Text = "Учет физ. лиц:";
            // 
            // numDebtorMonthMin
            // 
            this.numDebtorMonthMin.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numDebtorMonthMin.ForeColor = System.Drawing.Color.Black;
            this.numDebtorMonthMin.Location = new System.Drawing.Point(215, 100);
            this.numDebtorMonthMin.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numDebtorMonthMin.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDebtorMonthMin.Name = "numDebtorMonthMin";
            this.numDebtorMonthMin.Size = new System.Drawing.Size(61, 20);
            this.numDebtorMonthMin.TabIndex = 6;
            this.numDebtorMonthMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDebtorMonthMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbPhysicalGroup
            // 
            this.cbPhysicalGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysicalGroup.FormattingEnabled = true;
            this.cbPhysicalGroup.Location = new System.Drawing.Point(88, 45);
            this.cbPhysicalGroup.Name = "cbPhysicalGroup";
            this.cbPhysicalGroup.Size = new System.Drawing.Size(340, 21);
            this.cbPhysicalGroup.TabIndex = 65;
            this.cbPhysicalGroup.SelectedIndexChanged += new System.EventHandler(this.cbPhysicalGroup_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(280, 78);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(19, 13);
            this.label12.TabIndex = 38;
            this.label12.Text = "до";
            // 
            // addressPanel1
            // 
            this.addressPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel1.CurrentAddressTop = null;
            this.addressPanel1.CurrentHeatRegion = null;
            this.addressPanel1.IsDisplayAllAddress = false;
            this.addressPanel1.IsDisplayAllFlatAddress = false;
            this.addressPanel1.Location = new System.Drawing.Point(569, 18);
            this.addressPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel1.Name = "addressPanel1";
            this.addressPanel1.Size = new System.Drawing.Size(472, 22);
            this.addressPanel1.TabIndex = 52;
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(461, 19);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 51;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // numDebtorAmountMax
            // 
            this.numDebtorAmountMax.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numDebtorAmountMax.ForeColor = System.Drawing.Color.Black;
            this.numDebtorAmountMax.Location = new System.Drawing.Point(305, 76);
            this.numDebtorAmountMax.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.numDebtorAmountMax.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDebtorAmountMax.Name = "numDebtorAmountMax";
            this.numDebtorAmountMax.Size = new System.Drawing.Size(76, 20);
            this.numDebtorAmountMax.TabIndex = 5;
            this.numDebtorAmountMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDebtorAmountMax.Value = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // 
            // numDebtorAmountMin
            // 
            this.numDebtorAmountMin.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numDebtorAmountMin.ForeColor = System.Drawing.Color.Black;
            this.numDebtorAmountMin.Location = new System.Drawing.Point(198, 76);
            this.numDebtorAmountMin.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.numDebtorAmountMin.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.numDebtorAmountMin.Name = "numDebtorAmountMin";
            this.numDebtorAmountMin.Size = new System.Drawing.Size(76, 20);
            this.numDebtorAmountMin.TabIndex = 4;
            this.numDebtorAmountMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDebtorAmountMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(162, 102);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(18, 13);
            this.label10.TabIndex = 35;
            this.label10.Text = "от";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(163, 78);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(18, 13);
            this.label9.TabIndex = 34;
            this.label9.Text = "от";
            // 
            // dtPeriodEndShear
            // 
            this.dtPeriodEndShear.CustomFormat = "MMMM yyyy";
            this.dtPeriodEndShear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodEndShear.Location = new System.Drawing.Point(923, 77);
            this.dtPeriodEndShear.Name = "dtPeriodEndShear";
            this.dtPeriodEndShear.ShowUpDown = true;
            this.dtPeriodEndShear.Size = new System.Drawing.Size(101, 20);
            this.dtPeriodEndShear.TabIndex = 3;
            this.dtPeriodEndShear.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // labelDebtorMonth
            // 
            this.labelDebtorMonth.AutoSize = true;
            this.labelDebtorMonth.Location = new System.Drawing.Point(6, 102);
            this.labelDebtorMonth.Name = "labelDebtorMonth";
            this.labelDebtorMonth.Size = new System.Drawing.Size(158, 13);
            this.labelDebtorMonth.TabIndex = 17;
            this.labelDebtorMonth.Text = "Кол. месяцев задолженности";
            // 
            // labelDebtorAmount
            // 
            this.labelDebtorAmount.AutoSize = true;
            this.labelDebtorAmount.Location = new System.Drawing.Point(6, 78);
            this.labelDebtorAmount.Name = "labelDebtorAmount";
            this.labelDebtorAmount.Size = new System.Drawing.Size(102, 13);
            this.labelDebtorAmount.TabIndex = 16;
            this.labelDebtorAmount.Text = "Сумма долга (руб.)";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(382, 22);
            this.labelTitle.TabIndex = 45;
            this.labelTitle.Text = "Отчет по задолженности работников КГУП";
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(99, 200);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(92, 23);
            this.btHide.TabIndex = 46;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(421, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(436, 13);
            this.label1.TabIndex = 79;
            this.label1.Text = "В отчете сравнивается дебиторка за три разные даты и периоды обработки данных";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Maroon;
            this.label2.Location = new System.Drawing.Point(197, 197);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(780, 26);
            this.label2.TabIndex = 80;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // previewControl1
            // 
            this.previewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.previewControl1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.previewControl1.Buttons = ((FastReport.PreviewButtons)((((((FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save) 
            | FastReport.PreviewButtons.Find) 
            | FastReport.PreviewButtons.Zoom) 
            | FastReport.PreviewButtons.PageSetup) 
            | FastReport.PreviewButtons.Navigator)));
            this.previewControl1.Clouds = FastReport.PreviewClouds.None;
            this.previewControl1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.previewControl1.Location = new System.Drawing.Point(5, 229);
            this.previewControl1.Name = "previewControl1";
            this.previewControl1.PageOffset = new System.Drawing.Point(10, 10);
            this.previewControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.previewControl1.Size = new System.Drawing.Size(1056, 410);
            this.previewControl1.TabIndex = 81;
            // 
            // DebtorEmployeesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.previewControl1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.groupBox2);
            this.Name = "DebtorEmployeesView";
            this.Size = new System.Drawing.Size(1064, 642);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtorMonthMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtorMonthMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtorAmountMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDebtorAmountMin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.OpenFileDialog ofdSocPaymentWays;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.DateTimePicker dtPeriodStartShear;
        private System.Windows.Forms.Label labelDatePeriod;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelDebtorMonth;
        private System.Windows.Forms.Label labelDebtorAmount;
        private System.Windows.Forms.DateTimePicker dtPeriodEndShear;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numDebtorAmountMin;
        private System.Windows.Forms.Label label13;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numDebtorMonthMax;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numDebtorMonthMin;
        private System.Windows.Forms.Label label12;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numDebtorAmountMax;
        private System.Windows.Forms.CheckBox cbIncludeLastCharge;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelPhysicalGroup;
        private System.Windows.Forms.ComboBox cbPhysicalGroup;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel1;
        private System.Windows.Forms.RadioButton rbAddress;
        private System.Windows.Forms.Label labelShear;
        private System.Windows.Forms.DateTimePicker dtShear;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.Label labelReportType;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Button btnFilterCounMonthHelp;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Label labelComparative2;
        private System.Windows.Forms.DateTimePicker dtComparative2;
        private System.Windows.Forms.Label labelComparative1;
        private System.Windows.Forms.DateTimePicker dtComparative1;
        private System.Windows.Forms.DateTimePicker dtPeriodEndComparative2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtPeriodStartComparative2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker dtPeriodEndComparative1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtPeriodStartComparative1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private FastReport.Preview.PreviewControl previewControl1;
        private System.Windows.Forms.Button btnFilterReportTypeHelp;
    }
}
