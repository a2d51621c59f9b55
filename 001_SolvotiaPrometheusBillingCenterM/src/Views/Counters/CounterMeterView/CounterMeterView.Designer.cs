 namespace Solvotia.Prometheus.BillingCenterModule.Views.Counters.CounterMeterView
{
    /// <summary>
    /// Класс "Массовый редактор показаний счетчиков"
    /// </summary>
    partial class CounterMeterView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор для установки презентатора
        /// </summary>
        [Microsoft.Practices.ObjectBuilder.CreateNew]
        public CounterMeterViewPresenter Presenter
        {
            set { _presenter = value; _presenter.View = this; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null) _presenter.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.labelTitle = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpPrintForm = new System.Windows.Forms.TabPage();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.tpCounterSetValuesIpu = new System.Windows.Forms.TabPage();
            this.tbServiceIpu = new System.Windows.Forms.TextBox();
            this.labelCounterValueIpu = new System.Windows.Forms.Label();
            this.nudCounterValueIpu = new Infrastructure.Components.NumericEdit(this.components);
            this.tbCommentIpu = new System.Windows.Forms.TextBox();
            this.labelCounterNumberIpu = new System.Windows.Forms.Label();
            this.lblFlatCounterComment = new System.Windows.Forms.Label();
            this.labelListStatusIpu = new System.Windows.Forms.Label();
            this.labelCounterValueNewIpu = new System.Windows.Forms.Label();
            this.tbCounterIpu = new System.Windows.Forms.TextBox();
            this.nudCounterValueNewIpu = new Infrastructure.Components.NumericEdit(this.components);
            this.labelCounterDateNewIpu = new System.Windows.Forms.Label();
            this.btnDeleteValueIpu = new System.Windows.Forms.Button();
            this.dtDateNewIpu = new System.Windows.Forms.DateTimePicker();
            this.tbAccountFullNumberIpu = new System.Windows.Forms.TextBox();
            this.labelAccountFulNumber = new System.Windows.Forms.Label();
            this.lvCountersIpu = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.chServiceIpu = new System.Windows.Forms.ColumnHeader();
            this.chDateIpu = new System.Windows.Forms.ColumnHeader();
            this.chValueIpu = new System.Windows.Forms.ColumnHeader();
            this.chDateLastIpu = new System.Windows.Forms.ColumnHeader();
            this.chValueLastIpu = new System.Windows.Forms.ColumnHeader();
            this.chValueDifIpu = new System.Windows.Forms.ColumnHeader();
            this.chCommentIpu = new System.Windows.Forms.ColumnHeader();
            this.chCountMonthSameReg = new System.Windows.Forms.ColumnHeader();
            this.chCountMonthNotReg = new System.Windows.Forms.ColumnHeader();
            this.tpCounterSetValuesOdpu = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.nudValueDifOdpu4OpenHeat = new Infrastructure.Components.NumericEdit(this.components);
            this.labelCounterDeltaOpenHeat = new System.Windows.Forms.Label();
            this.numCounterIrregularDays = new Infrastructure.Components.NumericEdit(this.components);
            this.labelIrregularDays = new System.Windows.Forms.Label();
            this.labelHouseAddress = new System.Windows.Forms.Label();
            this.tbHouseAddress = new System.Windows.Forms.TextBox();
            this.tbServiceOdpu = new System.Windows.Forms.TextBox();
            this.labelCommentOdpu = new System.Windows.Forms.Label();
            this.labelCounterOdpu = new System.Windows.Forms.Label();
            this.tbCommentOdpu = new System.Windows.Forms.TextBox();
            this.btnDeleteValueOdpu = new System.Windows.Forms.Button();
            this.gbHouseCountersDetail = new System.Windows.Forms.GroupBox();
            this.btnHouseCounterValuesDelete = new System.Windows.Forms.Button();
            this.labelHouseCounterValue = new System.Windows.Forms.Label();
            this.labelHouseCounreSquareGeneralValue = new System.Windows.Forms.Label();
            this.numHouseCounterValue = new Infrastructure.Components.NumericEdit(this.components);
            this.numHouseCounterSquareGeneralValue = new Infrastructure.Components.NumericEdit(this.components);
            this.btnHouseCounterValuesCopy = new System.Windows.Forms.Button();
            this.btnHouseCounterValuesClear = new System.Windows.Forms.Button();
            this.nudValueDifOdpu = new Infrastructure.Components.NumericEdit(this.components);
            this.tbCounterOdpu = new System.Windows.Forms.TextBox();
            this.btnHouseCounterSave = new System.Windows.Forms.Button();
            this.labelDateCounterValueAdd = new System.Windows.Forms.Label();
            this.labelValueOldOdpu = new System.Windows.Forms.Label();
            this.dtDateNewOdpu = new System.Windows.Forms.DateTimePicker();
            this.nudValueOdpu = new Infrastructure.Components.NumericEdit(this.components);
            this.nudValueNewOdpu = new Infrastructure.Components.NumericEdit(this.components);
            this.rbSetValue = new System.Windows.Forms.RadioButton();
            this.rbSetDif = new System.Windows.Forms.RadioButton();
            this.lvCountersOdpu = new System.Windows.Forms.ListView();
            this.chAddressOdpu = new System.Windows.Forms.ColumnHeader();
            this.chCounterNumberOdpu = new System.Windows.Forms.ColumnHeader();
            this.chServiceNameOdpu = new System.Windows.Forms.ColumnHeader();
            this.chDateOdpu = new System.Windows.Forms.ColumnHeader();
            this.chValueOdpu = new System.Windows.Forms.ColumnHeader();
            this.chDateNewOdpu = new System.Windows.Forms.ColumnHeader();
            this.chValueNewOdpu = new System.Windows.Forms.ColumnHeader();
            this.chValueDifOdpu = new System.Windows.Forms.ColumnHeader();
            this.chCommentOdpu = new System.Windows.Forms.ColumnHeader();
            this.chChargeSquareOdpu = new System.Windows.Forms.ColumnHeader();
            this.chGeneralSquareOdpu = new System.Windows.Forms.ColumnHeader();
            this.chSquareDetailOdpu = new System.Windows.Forms.ColumnHeader();
            this.chHouseQuantityDetailOdpu = new System.Windows.Forms.ColumnHeader();
            this.chCountMonthSameRegOdpu = new System.Windows.Forms.ColumnHeader();
            this.chCountMonthNotRegOdpu = new System.Windows.Forms.ColumnHeader();
            this.chIrregularDays = new System.Windows.Forms.ColumnHeader();
            this.labelListStatusOdpu = new System.Windows.Forms.Label();
            this.groupBoxAccNum = new System.Windows.Forms.GroupBox();
            this.helperReportType = new System.Windows.Forms.Button();
            this.dtCounterClosedDateFrom = new System.Windows.Forms.DateTimePicker();
            this.labelCounterClosedDate = new System.Windows.Forms.Label();
            this.dtMonth = new System.Windows.Forms.DateTimePicker();
            this.labelMonth = new System.Windows.Forms.Label();
            this.labelReportType = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.labelCountMonthNotRegEqual = new System.Windows.Forms.Label();
            this.nudCountMonthNotRegEqual = new Infrastructure.Components.NumericEdit(this.components);
            this.labelCountMonthNotReg = new System.Windows.Forms.Label();
            this.nudCountMonthNotReg = new Infrastructure.Components.NumericEdit(this.components);
            this.addressGroupPanel1 = new Infrastructure.UI.AddressGroupPanel();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.cbService = new System.Windows.Forms.ComboBox();
            this.labelService = new System.Windows.Forms.Label();
            this.accountPicker1 = new Infrastructure.UI.AccountPicker();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.btHide = new System.Windows.Forms.Button();
            this.chValueDifOdpu4OpenHeat = new System.Windows.Forms.ColumnHeader();
            this.tabControl1.SuspendLayout();
            this.tpPrintForm.SuspendLayout();
            this.tpCounterSetValuesIpu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCounterValueIpu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCounterValueNewIpu)).BeginInit();
            this.tpCounterSetValuesOdpu.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueDifOdpu4OpenHeat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCounterIrregularDays)).BeginInit();
            this.gbHouseCountersDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHouseCounterValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHouseCounterSquareGeneralValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueDifOdpu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueOdpu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueNewOdpu)).BeginInit();
            this.groupBoxAccNum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCountMonthNotRegEqual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCountMonthNotReg)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(370, 22);
            this.labelTitle.TabIndex = 11;
            this.labelTitle.Text = "Массовый редактор показаний счетчиков";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpPrintForm);
            this.tabControl1.Controls.Add(this.tpCounterSetValuesIpu);
            this.tabControl1.Controls.Add(this.tpCounterSetValuesOdpu);
            this.tabControl1.Location = new System.Drawing.Point(3, 163);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(989, 468);
            this.tabControl1.TabIndex = 40;
            // 
            // tpPrintForm
            // 
            this.tpPrintForm.Controls.Add(this.reportViewer);
            this.tpPrintForm.Location = new System.Drawing.Point(4, 22);
            this.tpPrintForm.Name = "tpPrintForm";
            this.tpPrintForm.Padding = new System.Windows.Forms.Padding(3);
            this.tpPrintForm.Size = new System.Drawing.Size(981, 442);
            this.tpPrintForm.TabIndex = 0;
            this.tpPrintForm.Text = "Отчет или Печатная форма списка счетчиков";
            this.tpPrintForm.UseVisualStyleBackColor = true;
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.DeptWarnings.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(3, 3);
            this.reportViewer.Margin = new System.Windows.Forms.Padding(1);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(975, 436);
            this.reportViewer.TabIndex = 23;
            // 
            // tpCounterSetValuesIpu
            // 
            this.tpCounterSetValuesIpu.Controls.Add(this.tbServiceIpu);
            this.tpCounterSetValuesIpu.Controls.Add(this.labelCounterValueIpu);
            this.tpCounterSetValuesIpu.Controls.Add(this.nudCounterValueIpu);
            this.tpCounterSetValuesIpu.Controls.Add(this.tbCommentIpu);
            this.tpCounterSetValuesIpu.Controls.Add(this.labelCounterNumberIpu);
            this.tpCounterSetValuesIpu.Controls.Add(this.lblFlatCounterComment);
            this.tpCounterSetValuesIpu.Controls.Add(this.labelListStatusIpu);
            this.tpCounterSetValuesIpu.Controls.Add(this.labelCounterValueNewIpu);
            this.tpCounterSetValuesIpu.Controls.Add(this.tbCounterIpu);
            this.tpCounterSetValuesIpu.Controls.Add(this.nudCounterValueNewIpu);
            this.tpCounterSetValuesIpu.Controls.Add(this.labelCounterDateNewIpu);
            this.tpCounterSetValuesIpu.Controls.Add(this.btnDeleteValueIpu);
            this.tpCounterSetValuesIpu.Controls.Add(this.dtDateNewIpu);
            this.tpCounterSetValuesIpu.Controls.Add(this.tbAccountFullNumberIpu);
            this.tpCounterSetValuesIpu.Controls.Add(this.labelAccountFulNumber);
            this.tpCounterSetValuesIpu.Controls.Add(this.lvCountersIpu);
            this.tpCounterSetValuesIpu.Location = new System.Drawing.Point(4, 22);
            this.tpCounterSetValuesIpu.Name = "tpCounterSetValuesIpu";
            this.tpCounterSetValuesIpu.Padding = new System.Windows.Forms.Padding(3);
            this.tpCounterSetValuesIpu.Size = new System.Drawing.Size(981, 442);
            this.tpCounterSetValuesIpu.TabIndex = 2;
            this.tpCounterSetValuesIpu.Text = "Заполнение показаний  ИПУ";
            this.tpCounterSetValuesIpu.UseVisualStyleBackColor = true;
            // 
            // tbServiceIpu
            // 
            this.tbServiceIpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbServiceIpu.Location = new System.Drawing.Point(365, 331);
            this.tbServiceIpu.Name = "tbServiceIpu";
            this.tbServiceIpu.ReadOnly = true;
            this.tbServiceIpu.Size = new System.Drawing.Size(296, 20);
            this.tbServiceIpu.TabIndex = 74;
            // 
            // labelCounterValueIpu
            // 
            this.labelCounterValueIpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCounterValueIpu.AutoSize = true;
            this.labelCounterValueIpu.Location = new System.Drawing.Point(15, 357);
            this.labelCounterValueIpu.Name = "labelCounterValueIpu";
            this.labelCounterValueIpu.Size = new System.Drawing.Size(96, 13);
            this.labelCounterValueIpu.TabIndex = 73;
            this.labelCounterValueIpu.Text = "Пред. показание:";
            // 
            // nudCounterValueIpu
            // 
            this.nudCounterValueIpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudCounterValueIpu.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudCounterValueIpu.DecimalPlaces = 8;
            this.nudCounterValueIpu.ForeColor = System.Drawing.Color.Black;
            this.nudCounterValueIpu.Location = new System.Drawing.Point(125, 354);
            this.nudCounterValueIpu.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudCounterValueIpu.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudCounterValueIpu.Name = "nudCounterValueIpu";
            this.nudCounterValueIpu.ReadOnly = true;
            this.nudCounterValueIpu.Size = new System.Drawing.Size(120, 20);
            this.nudCounterValueIpu.TabIndex = 72;
            this.nudCounterValueIpu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCounterValueIpu.Value = new decimal(new int[] {
            0,
            0,
            0,
            524288});
            // 
            // tbCommentIpu
            // 
            this.tbCommentIpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbCommentIpu.Location = new System.Drawing.Point(125, 399);
            this.tbCommentIpu.Name = "tbCommentIpu";
            this.tbCommentIpu.Size = new System.Drawing.Size(368, 20);
            this.tbCommentIpu.TabIndex = 70;
            this.tbCommentIpu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCounterCommentIpu_KeyDown);
            // 
            // labelCounterNumberIpu
            // 
            this.labelCounterNumberIpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCounterNumberIpu.AutoSize = true;
            this.labelCounterNumberIpu.Location = new System.Drawing.Point(69, 334);
            this.labelCounterNumberIpu.Name = "labelCounterNumberIpu";
            this.labelCounterNumberIpu.Size = new System.Drawing.Size(50, 13);
            this.labelCounterNumberIpu.TabIndex = 69;
            this.labelCounterNumberIpu.Text = "Счетчик:";
            // 
            // lblFlatCounterComment
            // 
            this.lblFlatCounterComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFlatCounterComment.AutoSize = true;
            this.lblFlatCounterComment.Location = new System.Drawing.Point(31, 402);
            this.lblFlatCounterComment.Name = "lblFlatCounterComment";
            this.lblFlatCounterComment.Size = new System.Drawing.Size(80, 13);
            this.lblFlatCounterComment.TabIndex = 70;
            this.lblFlatCounterComment.Text = "Комментарий:";
            // 
            // labelListStatusIpu
            // 
            this.labelListStatusIpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelListStatusIpu.AutoSize = true;
            this.labelListStatusIpu.Location = new System.Drawing.Point(13, 286);
            this.labelListStatusIpu.Name = "labelListStatusIpu";
            this.labelListStatusIpu.Size = new System.Drawing.Size(90, 13);
            this.labelListStatusIpu.TabIndex = 68;
            this.labelListStatusIpu.Text = "labelListStatusIpu";
            // 
            // labelCounterValueNewIpu
            // 
            this.labelCounterValueNewIpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCounterValueNewIpu.AutoSize = true;
            this.labelCounterValueNewIpu.Location = new System.Drawing.Point(7, 381);
            this.labelCounterValueNewIpu.Name = "labelCounterValueNewIpu";
            this.labelCounterValueNewIpu.Size = new System.Drawing.Size(115, 13);
            this.labelCounterValueNewIpu.TabIndex = 5;
            this.labelCounterValueNewIpu.Text = "ИПУ нов. показание:";
            // 
            // tbCounterIpu
            // 
            this.tbCounterIpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbCounterIpu.Location = new System.Drawing.Point(125, 331);
            this.tbCounterIpu.Name = "tbCounterIpu";
            this.tbCounterIpu.ReadOnly = true;
            this.tbCounterIpu.Size = new System.Drawing.Size(234, 20);
            this.tbCounterIpu.TabIndex = 67;
            // 
            // nudCounterValueNewIpu
            // 
            this.nudCounterValueNewIpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudCounterValueNewIpu.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudCounterValueNewIpu.DecimalPlaces = 8;
            this.nudCounterValueNewIpu.ForeColor = System.Drawing.Color.Black;
            this.nudCounterValueNewIpu.Location = new System.Drawing.Point(125, 377);
            this.nudCounterValueNewIpu.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudCounterValueNewIpu.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudCounterValueNewIpu.Name = "nudCounterValueNewIpu";
            this.nudCounterValueNewIpu.Size = new System.Drawing.Size(120, 20);
            this.nudCounterValueNewIpu.TabIndex = 4;
            this.nudCounterValueNewIpu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCounterValueNewIpu.Value = new decimal(new int[] {
            0,
            0,
            0,
            524288});
            this.nudCounterValueNewIpu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudCounterValueNewIpu_KeyDown);
            // 
            // labelCounterDateNewIpu
            // 
            this.labelCounterDateNewIpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCounterDateNewIpu.AutoSize = true;
            this.labelCounterDateNewIpu.Location = new System.Drawing.Point(272, 381);
            this.labelCounterDateNewIpu.Name = "labelCounterDateNewIpu";
            this.labelCounterDateNewIpu.Size = new System.Drawing.Size(87, 13);
            this.labelCounterDateNewIpu.TabIndex = 66;
            this.labelCounterDateNewIpu.Text = "Дата внесения:";
            // 
            // btnDeleteValueIpu
            // 
            this.btnDeleteValueIpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteValueIpu.Location = new System.Drawing.Point(515, 396);
            this.btnDeleteValueIpu.Name = "btnDeleteValueIpu";
            this.btnDeleteValueIpu.Size = new System.Drawing.Size(120, 23);
            this.btnDeleteValueIpu.TabIndex = 8;
            this.btnDeleteValueIpu.Text = "Удалить показание на дату внесения";
            this.btnDeleteValueIpu.UseVisualStyleBackColor = true;
            this.btnDeleteValueIpu.Click += new System.EventHandler(this.btnDeleteValueIpu_Click);
            // 
            // dtDateNewIpu
            // 
            this.dtDateNewIpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtDateNewIpu.Enabled = false;
            this.dtDateNewIpu.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDateNewIpu.Location = new System.Drawing.Point(365, 377);
            this.dtDateNewIpu.Name = "dtDateNewIpu";
            this.dtDateNewIpu.Size = new System.Drawing.Size(96, 20);
            this.dtDateNewIpu.TabIndex = 65;
            // 
            // tbAccountFullNumberIpu
            // 
            this.tbAccountFullNumberIpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbAccountFullNumberIpu.Location = new System.Drawing.Point(125, 307);
            this.tbAccountFullNumberIpu.Name = "tbAccountFullNumberIpu";
            this.tbAccountFullNumberIpu.Size = new System.Drawing.Size(120, 20);
            this.tbAccountFullNumberIpu.TabIndex = 0;
            this.tbAccountFullNumberIpu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAccountFullNumber_KeyDown);
            // 
            // labelAccountFulNumber
            // 
            this.labelAccountFulNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelAccountFulNumber.AutoSize = true;
            this.labelAccountFulNumber.Location = new System.Drawing.Point(58, 310);
            this.labelAccountFulNumber.Name = "labelAccountFulNumber";
            this.labelAccountFulNumber.Size = new System.Drawing.Size(61, 13);
            this.labelAccountFulNumber.TabIndex = 2;
            this.labelAccountFulNumber.Text = "Найти л/с:";
            // 
            // lvCountersIpu
            // 
            this.lvCountersIpu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvCountersIpu.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.chServiceIpu,
            this.chDateIpu,
            this.chValueIpu,
            this.chDateLastIpu,
            this.chValueLastIpu,
            this.chValueDifIpu,
            this.chCommentIpu,
            this.chCountMonthSameReg,
            this.chCountMonthNotReg});
            this.lvCountersIpu.FullRowSelect = true;
            this.lvCountersIpu.GridLines = true;
            this.lvCountersIpu.HideSelection = false;
            this.lvCountersIpu.Location = new System.Drawing.Point(9, 6);
            this.lvCountersIpu.MultiSelect = false;
            this.lvCountersIpu.Name = "lvCountersIpu";
            this.lvCountersIpu.Size = new System.Drawing.Size(969, 277);
            this.lvCountersIpu.TabIndex = 25;
            this.lvCountersIpu.UseCompatibleStateImageBehavior = false;
            this.lvCountersIpu.View = System.Windows.Forms.View.Details;
            this.lvCountersIpu.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewCounters_ColumnClick);
            this.lvCountersIpu.SelectedIndexChanged += new System.EventHandler(this.listViewCountersIpu_SelectedIndexChanged);
            this.lvCountersIpu.Click += new System.EventHandler(this.listViewCountersIpu_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Лицевой счет";
            this.columnHeader1.Width = 92;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Адрес";
            this.columnHeader3.Width = 250;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "ФИО";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "№ счетчика";
            this.columnHeader5.Width = 45;
            // 
            // chServiceIpu
            // 
            this.chServiceIpu.Text = "Услуга";
            this.chServiceIpu.Width = 100;
            // 
            // chDateIpu
            // 
            this.chDateIpu.Text = "Дата предыд.";
            this.chDateIpu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chValueIpu
            // 
            this.chValueIpu.Text = "Показание";
            this.chValueIpu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chValueIpu.Width = 80;
            // 
            // chDateLastIpu
            // 
            this.chDateLastIpu.Text = "Дата";
            // 
            // chValueLastIpu
            // 
            this.chValueLastIpu.Text = "Новое показание";
            this.chValueLastIpu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chValueLastIpu.Width = 80;
            // 
            // chValueDifIpu
            // 
            this.chValueDifIpu.Text = "Расход";
            this.chValueDifIpu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chValueDifIpu.Width = 80;
            // 
            // chCommentIpu
            // 
            this.chCommentIpu.Text = "Комментарий";
            this.chCommentIpu.Width = 80;
            // 
            // chCountMonthSameReg
            // 
            this.chCountMonthSameReg.Text = "мес. с дубликатами";
            this.chCountMonthSameReg.Width = 120;
            // 
            // chCountMonthNotReg
            // 
            this.chCountMonthNotReg.Text = "мес. без показаний";
            this.chCountMonthNotReg.Width = 120;
            // 
            // tpCounterSetValuesOdpu
            // 
            this.tpCounterSetValuesOdpu.Controls.Add(this.panel2);
            this.tpCounterSetValuesOdpu.Controls.Add(this.lvCountersOdpu);
            this.tpCounterSetValuesOdpu.Controls.Add(this.labelListStatusOdpu);
            this.tpCounterSetValuesOdpu.Location = new System.Drawing.Point(4, 22);
            this.tpCounterSetValuesOdpu.Name = "tpCounterSetValuesOdpu";
            this.tpCounterSetValuesOdpu.Padding = new System.Windows.Forms.Padding(3);
            this.tpCounterSetValuesOdpu.Size = new System.Drawing.Size(981, 442);
            this.tpCounterSetValuesOdpu.TabIndex = 1;
            this.tpCounterSetValuesOdpu.Text = "Заполнение показаний  ОДПУ";
            this.tpCounterSetValuesOdpu.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.nudValueDifOdpu4OpenHeat);
            this.panel2.Controls.Add(this.labelCounterDeltaOpenHeat);
            this.panel2.Controls.Add(this.numCounterIrregularDays);
            this.panel2.Controls.Add(this.labelIrregularDays);
            this.panel2.Controls.Add(this.labelHouseAddress);
            this.panel2.Controls.Add(this.tbHouseAddress);
            this.panel2.Controls.Add(this.tbServiceOdpu);
            this.panel2.Controls.Add(this.labelCommentOdpu);
            this.panel2.Controls.Add(this.labelCounterOdpu);
            this.panel2.Controls.Add(this.tbCommentOdpu);
            this.panel2.Controls.Add(this.btnDeleteValueOdpu);
            this.panel2.Controls.Add(this.gbHouseCountersDetail);
            this.panel2.Controls.Add(this.nudValueDifOdpu);
            this.panel2.Controls.Add(this.tbCounterOdpu);
            this.panel2.Controls.Add(this.btnHouseCounterSave);
            this.panel2.Controls.Add(this.labelDateCounterValueAdd);
            this.panel2.Controls.Add(this.labelValueOldOdpu);
            this.panel2.Controls.Add(this.dtDateNewOdpu);
            this.panel2.Controls.Add(this.nudValueOdpu);
            this.panel2.Controls.Add(this.nudValueNewOdpu);
            this.panel2.Controls.Add(this.rbSetValue);
            this.panel2.Controls.Add(this.rbSetDif);
            this.panel2.Location = new System.Drawing.Point(6, 234);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(969, 200);
            this.panel2.TabIndex = 25;
            // 
            // nudValueDifOdpu4OpenHeat
            // 
            this.nudValueDifOdpu4OpenHeat.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudValueDifOdpu4OpenHeat.DecimalPlaces = 4;
            this.nudValueDifOdpu4OpenHeat.Enabled = false;
            this.nudValueDifOdpu4OpenHeat.ForeColor = System.Drawing.Color.Black;
            this.nudValueDifOdpu4OpenHeat.Location = new System.Drawing.Point(144, 134);
            this.nudValueDifOdpu4OpenHeat.Maximum = new decimal(new int[] {
            999999000,
            0,
            0,
            0});
            this.nudValueDifOdpu4OpenHeat.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudValueDifOdpu4OpenHeat.Name = "nudValueDifOdpu4OpenHeat";
            this.nudValueDifOdpu4OpenHeat.Size = new System.Drawing.Size(100, 20);
            this.nudValueDifOdpu4OpenHeat.TabIndex = 80;
            this.nudValueDifOdpu4OpenHeat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudValueDifOdpu4OpenHeat.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // labelCounterDeltaOpenHeat
            // 
            this.labelCounterDeltaOpenHeat.AutoSize = true;
            this.labelCounterDeltaOpenHeat.Location = new System.Drawing.Point(3, 128);
            this.labelCounterDeltaOpenHeat.Name = "labelCounterDeltaOpenHeat";
            this.labelCounterDeltaOpenHeat.Size = new System.Drawing.Size(141, 26);
            this.labelCounterDeltaOpenHeat.TabIndex = 81;
            this.labelCounterDeltaOpenHeat.Text = "Общий расход в открытой\r\nсистеме теплоснабжения:";
            // 
            // numCounterIrregularDays
            // 
            this.numCounterIrregularDays.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numCounterIrregularDays.ForeColor = System.Drawing.Color.Black;
            this.numCounterIrregularDays.Location = new System.Drawing.Point(398, 58);
            this.numCounterIrregularDays.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numCounterIrregularDays.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numCounterIrregularDays.Name = "numCounterIrregularDays";
            this.numCounterIrregularDays.Size = new System.Drawing.Size(124, 20);
            this.numCounterIrregularDays.TabIndex = 67;
            this.numCounterIrregularDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCounterIrregularDays.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // labelIrregularDays
            // 
            this.labelIrregularDays.AutoSize = true;
            this.labelIrregularDays.Location = new System.Drawing.Point(249, 61);
            this.labelIrregularDays.Name = "labelIrregularDays";
            this.labelIrregularDays.Size = new System.Drawing.Size(146, 13);
            this.labelIrregularDays.TabIndex = 79;
            this.labelIrregularDays.Text = "Дней внеплановой работы:";
            // 
            // labelHouseAddress
            // 
            this.labelHouseAddress.AutoSize = true;
            this.labelHouseAddress.Location = new System.Drawing.Point(128, 8);
            this.labelHouseAddress.Name = "labelHouseAddress";
            this.labelHouseAddress.Size = new System.Drawing.Size(41, 13);
            this.labelHouseAddress.TabIndex = 77;
            this.labelHouseAddress.Text = "Адрес:";
            // 
            // tbHouseAddress
            // 
            this.tbHouseAddress.Location = new System.Drawing.Point(184, 5);
            this.tbHouseAddress.Name = "tbHouseAddress";
            this.tbHouseAddress.ReadOnly = true;
            this.tbHouseAddress.Size = new System.Drawing.Size(543, 20);
            this.tbHouseAddress.TabIndex = 4;
            // 
            // tbServiceOdpu
            // 
            this.tbServiceOdpu.Location = new System.Drawing.Point(431, 30);
            this.tbServiceOdpu.Name = "tbServiceOdpu";
            this.tbServiceOdpu.ReadOnly = true;
            this.tbServiceOdpu.Size = new System.Drawing.Size(296, 20);
            this.tbServiceOdpu.TabIndex = 7;
            // 
            // labelCommentOdpu
            // 
            this.labelCommentOdpu.AutoSize = true;
            this.labelCommentOdpu.Location = new System.Drawing.Point(250, 84);
            this.labelCommentOdpu.Name = "labelCommentOdpu";
            this.labelCommentOdpu.Size = new System.Drawing.Size(80, 13);
            this.labelCommentOdpu.TabIndex = 69;
            this.labelCommentOdpu.Text = "Комментарий:";
            // 
            // labelCounterOdpu
            // 
            this.labelCounterOdpu.AutoSize = true;
            this.labelCounterOdpu.Location = new System.Drawing.Point(128, 33);
            this.labelCounterOdpu.Name = "labelCounterOdpu";
            this.labelCounterOdpu.Size = new System.Drawing.Size(50, 13);
            this.labelCounterOdpu.TabIndex = 64;
            this.labelCounterOdpu.Text = "Счетчик:";
            // 
            // tbCommentOdpu
            // 
            this.tbCommentOdpu.Location = new System.Drawing.Point(336, 84);
            this.tbCommentOdpu.Multiline = true;
            this.tbCommentOdpu.Name = "tbCommentOdpu";
            this.tbCommentOdpu.Size = new System.Drawing.Size(247, 66);
            this.tbCommentOdpu.TabIndex = 68;
            this.tbCommentOdpu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbHouseCounterComment_KeyDown);
            // 
            // btnDeleteValueOdpu
            // 
            this.btnDeleteValueOdpu.Location = new System.Drawing.Point(9, 171);
            this.btnDeleteValueOdpu.Name = "btnDeleteValueOdpu";
            this.btnDeleteValueOdpu.Size = new System.Drawing.Size(124, 23);
            this.btnDeleteValueOdpu.TabIndex = 9;
            this.btnDeleteValueOdpu.Text = "Удалить показание на дату внесения";
            this.btnDeleteValueOdpu.UseVisualStyleBackColor = true;
            this.btnDeleteValueOdpu.Click += new System.EventHandler(this.btnDeleteValueOdpu_Click);
            // 
            // gbHouseCountersDetail
            // 
            this.gbHouseCountersDetail.Controls.Add(this.btnHouseCounterValuesDelete);
            this.gbHouseCountersDetail.Controls.Add(this.labelHouseCounterValue);
            this.gbHouseCountersDetail.Controls.Add(this.labelHouseCounreSquareGeneralValue);
            this.gbHouseCountersDetail.Controls.Add(this.numHouseCounterValue);
            this.gbHouseCountersDetail.Controls.Add(this.numHouseCounterSquareGeneralValue);
            this.gbHouseCountersDetail.Controls.Add(this.btnHouseCounterValuesCopy);
            this.gbHouseCountersDetail.Controls.Add(this.btnHouseCounterValuesClear);
            this.gbHouseCountersDetail.Location = new System.Drawing.Point(624, 54);
            this.gbHouseCountersDetail.Name = "gbHouseCountersDetail";
            this.gbHouseCountersDetail.Size = new System.Drawing.Size(282, 105);
            this.gbHouseCountersDetail.TabIndex = 69;
            this.gbHouseCountersDetail.TabStop = false;
            this.gbHouseCountersDetail.Text = "Жилые и нежилые помещения";
            // 
            // btnHouseCounterValuesDelete
            // 
            this.btnHouseCounterValuesDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.btnHouseCounterValuesDelete.Location = new System.Drawing.Point(10, 74);
            this.btnHouseCounterValuesDelete.Name = "btnHouseCounterValuesDelete";
            this.btnHouseCounterValuesDelete.Size = new System.Drawing.Size(67, 22);
            this.btnHouseCounterValuesDelete.TabIndex = 74;
            this.btnHouseCounterValuesDelete.Text = "Удалить";
            this.btnHouseCounterValuesDelete.UseVisualStyleBackColor = true;
            this.btnHouseCounterValuesDelete.Click += new System.EventHandler(this.btnHouseCounterValuesDelete_Click);
            // 
            // labelHouseCounterValue
            // 
            this.labelHouseCounterValue.AutoSize = true;
            this.labelHouseCounterValue.Location = new System.Drawing.Point(7, 19);
            this.labelHouseCounterValue.Name = "labelHouseCounterValue";
            this.labelHouseCounterValue.Size = new System.Drawing.Size(66, 13);
            this.labelHouseCounterValue.TabIndex = 54;
            this.labelHouseCounterValue.Text = "Показание:";
            // 
            // labelHouseCounreSquareGeneralValue
            // 
            this.labelHouseCounreSquareGeneralValue.AutoSize = true;
            this.labelHouseCounreSquareGeneralValue.Location = new System.Drawing.Point(16, 45);
            this.labelHouseCounreSquareGeneralValue.Name = "labelHouseCounreSquareGeneralValue";
            this.labelHouseCounreSquareGeneralValue.Size = new System.Drawing.Size(57, 13);
            this.labelHouseCounreSquareGeneralValue.TabIndex = 55;
            this.labelHouseCounreSquareGeneralValue.Text = "Площадь:";
            // 
            // numHouseCounterValue
            // 
            this.numHouseCounterValue.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numHouseCounterValue.DecimalPlaces = 7;
            this.numHouseCounterValue.ForeColor = System.Drawing.Color.Black;
            this.numHouseCounterValue.Location = new System.Drawing.Point(78, 16);
            this.numHouseCounterValue.Maximum = new decimal(new int[] {
            999999000,
            0,
            0,
            0});
            this.numHouseCounterValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numHouseCounterValue.Name = "numHouseCounterValue";
            this.numHouseCounterValue.Size = new System.Drawing.Size(120, 20);
            this.numHouseCounterValue.TabIndex = 70;
            this.numHouseCounterValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numHouseCounterValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            458752});
            this.numHouseCounterValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numHouseCounterValue_KeyDown);
            // 
            // numHouseCounterSquareGeneralValue
            // 
            this.numHouseCounterSquareGeneralValue.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numHouseCounterSquareGeneralValue.DecimalPlaces = 2;
            this.numHouseCounterSquareGeneralValue.ForeColor = System.Drawing.Color.Black;
            this.numHouseCounterSquareGeneralValue.Location = new System.Drawing.Point(78, 42);
            this.numHouseCounterSquareGeneralValue.Maximum = new decimal(new int[] {
            999999000,
            0,
            0,
            0});
            this.numHouseCounterSquareGeneralValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numHouseCounterSquareGeneralValue.Name = "numHouseCounterSquareGeneralValue";
            this.numHouseCounterSquareGeneralValue.Size = new System.Drawing.Size(120, 20);
            this.numHouseCounterSquareGeneralValue.TabIndex = 71;
            this.numHouseCounterSquareGeneralValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numHouseCounterSquareGeneralValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.numHouseCounterSquareGeneralValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numHouseCounterSquareGeneralValue_KeyDown);
            // 
            // btnHouseCounterValuesCopy
            // 
            this.btnHouseCounterValuesCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.btnHouseCounterValuesCopy.Location = new System.Drawing.Point(83, 74);
            this.btnHouseCounterValuesCopy.Name = "btnHouseCounterValuesCopy";
            this.btnHouseCounterValuesCopy.Size = new System.Drawing.Size(99, 22);
            this.btnHouseCounterValuesCopy.TabIndex = 72;
            this.btnHouseCounterValuesCopy.Text = "Продублировать";
            this.btnHouseCounterValuesCopy.UseVisualStyleBackColor = true;
            this.btnHouseCounterValuesCopy.Click += new System.EventHandler(this.btnHouseCounterValuesCopy_Click);
            // 
            // btnHouseCounterValuesClear
            // 
            this.btnHouseCounterValuesClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.btnHouseCounterValuesClear.Location = new System.Drawing.Point(185, 74);
            this.btnHouseCounterValuesClear.Name = "btnHouseCounterValuesClear";
            this.btnHouseCounterValuesClear.Size = new System.Drawing.Size(67, 22);
            this.btnHouseCounterValuesClear.TabIndex = 73;
            this.btnHouseCounterValuesClear.Text = "Сбросить";
            this.btnHouseCounterValuesClear.UseVisualStyleBackColor = true;
            this.btnHouseCounterValuesClear.Click += new System.EventHandler(this.btnHouseCounterValuesClear_Click);
            // 
            // nudValueDifOdpu
            // 
            this.nudValueDifOdpu.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudValueDifOdpu.DecimalPlaces = 8;
            this.nudValueDifOdpu.ForeColor = System.Drawing.Color.Black;
            this.nudValueDifOdpu.Location = new System.Drawing.Point(123, 105);
            this.nudValueDifOdpu.Maximum = new decimal(new int[] {
            999999000,
            0,
            0,
            0});
            this.nudValueDifOdpu.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudValueDifOdpu.Name = "nudValueDifOdpu";
            this.nudValueDifOdpu.Size = new System.Drawing.Size(120, 20);
            this.nudValueDifOdpu.TabIndex = 66;
            this.nudValueDifOdpu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudValueDifOdpu.Value = new decimal(new int[] {
            0,
            0,
            0,
            524288});
            this.nudValueDifOdpu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numHouseCounterValueNew_KeyDown);
            //
            // tbCounterOdpu
            // 
            this.tbCounterOdpu.Location = new System.Drawing.Point(184, 30);
            this.tbCounterOdpu.Name = "tbCounterOdpu";
            this.tbCounterOdpu.ReadOnly = true;
            this.tbCounterOdpu.Size = new System.Drawing.Size(241, 20);
            this.tbCounterOdpu.TabIndex = 6;
            // 
            // btnHouseCounterSave
            // 
            this.btnHouseCounterSave.Location = new System.Drawing.Point(143, 171);
            this.btnHouseCounterSave.Name = "btnHouseCounterSave";
            this.btnHouseCounterSave.Size = new System.Drawing.Size(100, 23);
            this.btnHouseCounterSave.TabIndex = 75;
            this.btnHouseCounterSave.Text = "Сохранить";
            this.btnHouseCounterSave.UseVisualStyleBackColor = true;
            this.btnHouseCounterSave.Click += new System.EventHandler(this.btnHouseCounterSave_Click);
            // 
            // labelDateCounterValueAdd
            // 
            this.labelDateCounterValueAdd.AutoSize = true;
            this.labelDateCounterValueAdd.Location = new System.Drawing.Point(13, 7);
            this.labelDateCounterValueAdd.Name = "labelDateCounterValueAdd";
            this.labelDateCounterValueAdd.Size = new System.Drawing.Size(87, 13);
            this.labelDateCounterValueAdd.TabIndex = 3;
            this.labelDateCounterValueAdd.Text = "Дата внесения:";
            // 
            // labelValueOldOdpu
            // 
            this.labelValueOldOdpu.AutoSize = true;
            this.labelValueOldOdpu.Location = new System.Drawing.Point(7, 58);
            this.labelValueOldOdpu.Name = "labelValueOldOdpu";
            this.labelValueOldOdpu.Size = new System.Drawing.Size(96, 13);
            this.labelValueOldOdpu.TabIndex = 64;
            this.labelValueOldOdpu.Text = "Пред. показание:";
            // 
            // dtDateNewOdpu
            // 
            this.dtDateNewOdpu.Enabled = false;
            this.dtDateNewOdpu.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDateNewOdpu.Location = new System.Drawing.Point(10, 26);
            this.dtDateNewOdpu.Name = "dtDateNewOdpu";
            this.dtDateNewOdpu.Size = new System.Drawing.Size(96, 20);
            this.dtDateNewOdpu.TabIndex = 2;
            // 
            // nudValueOdpu
            // 
            this.nudValueOdpu.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudValueOdpu.DecimalPlaces = 8;
            this.nudValueOdpu.ForeColor = System.Drawing.Color.Black;
            this.nudValueOdpu.Location = new System.Drawing.Point(123, 58);
            this.nudValueOdpu.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudValueOdpu.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudValueOdpu.Name = "nudValueOdpu";
            this.nudValueOdpu.ReadOnly = true;
            this.nudValueOdpu.Size = new System.Drawing.Size(120, 20);
            this.nudValueOdpu.TabIndex = 63;
            this.nudValueOdpu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudValueOdpu.Value = new decimal(new int[] {
            0,
            0,
            0,
            524288});
            // 
            // nudValueNewOdpu
            // 
            this.nudValueNewOdpu.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudValueNewOdpu.DecimalPlaces = 8;
            this.nudValueNewOdpu.ForeColor = System.Drawing.Color.Black;
            this.nudValueNewOdpu.Location = new System.Drawing.Point(123, 82);
            this.nudValueNewOdpu.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudValueNewOdpu.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudValueNewOdpu.Name = "nudValueNewOdpu";
            this.nudValueNewOdpu.Size = new System.Drawing.Size(120, 20);
            this.nudValueNewOdpu.TabIndex = 10;
            this.nudValueNewOdpu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudValueNewOdpu.Value = new decimal(new int[] {
            0,
            0,
            0,
            524288});
            this.nudValueNewOdpu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numHouseCounterValueNew_KeyDown);
            // 
            // rbSetValue
            // 
            this.rbSetValue.AutoSize = true;
            this.rbSetValue.Location = new System.Drawing.Point(10, 81);
            this.rbSetValue.Name = "rbSetValue";
            this.rbSetValue.Size = new System.Drawing.Size(79, 17);
            this.rbSetValue.TabIndex = 60;
            this.rbSetValue.TabStop = true;
            this.rbSetValue.Text = "показание";
            this.rbSetValue.UseVisualStyleBackColor = true;
            this.rbSetValue.CheckedChanged += new System.EventHandler(this.rbSetValue_CheckedChanged);
            // 
            // rbSetDif
            // 
            this.rbSetDif.AutoSize = true;
            this.rbSetDif.Location = new System.Drawing.Point(10, 105);
            this.rbSetDif.Name = "rbSetDif";
            this.rbSetDif.Size = new System.Drawing.Size(60, 17);
            this.rbSetDif.TabIndex = 61;
            this.rbSetDif.TabStop = true;
            this.rbSetDif.Text = "расход";
            this.rbSetDif.UseVisualStyleBackColor = true;
            this.rbSetDif.CheckedChanged += new System.EventHandler(this.rbSetDif_CheckedChanged);
            // 
            // lvCountersOdpu
            // 
            this.lvCountersOdpu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvCountersOdpu.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAddressOdpu,
            this.chCounterNumberOdpu,
            this.chServiceNameOdpu,
            this.chDateOdpu,
            this.chValueOdpu,
            this.chDateNewOdpu,
            this.chValueNewOdpu,
            this.chValueDifOdpu,
            this.chValueDifOdpu4OpenHeat,
            this.chCommentOdpu,
            this.chChargeSquareOdpu,
            this.chGeneralSquareOdpu,
            this.chSquareDetailOdpu,
            this.chHouseQuantityDetailOdpu,
            this.chCountMonthSameRegOdpu,
            this.chCountMonthNotRegOdpu,
            this.chIrregularDays});
            this.lvCountersOdpu.FullRowSelect = true;
            this.lvCountersOdpu.GridLines = true;
            this.lvCountersOdpu.HideSelection = false;
            this.lvCountersOdpu.Location = new System.Drawing.Point(6, 6);
            this.lvCountersOdpu.MultiSelect = false;
            this.lvCountersOdpu.Name = "lvCountersOdpu";
            this.lvCountersOdpu.Size = new System.Drawing.Size(969, 207);
            this.lvCountersOdpu.TabIndex = 24;
            this.lvCountersOdpu.UseCompatibleStateImageBehavior = false;
            this.lvCountersOdpu.View = System.Windows.Forms.View.Details;
            this.lvCountersOdpu.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewCounters_ColumnClick);
            this.lvCountersOdpu.SelectedIndexChanged += new System.EventHandler(this.listViewCountersOdpu_SelectedIndexChanged);
            this.lvCountersOdpu.Click += new System.EventHandler(this.lvCountersOdpu_Click);
            this.lvCountersOdpu.DoubleClick += new System.EventHandler(this.listViewCounters_DoubleClick);
            // 
            // chAddressOdpu
            // 
            this.chAddressOdpu.Text = "Адрес";
            this.chAddressOdpu.Width = 250;
            // 
            // chCounterNumberOdpu
            // 
            this.chCounterNumberOdpu.Text = "№ счетчика";
            this.chCounterNumberOdpu.Width = 50;
            // 
            // chServiceNameOdpu
            // 
            this.chServiceNameOdpu.Text = "Услуга";
            this.chServiceNameOdpu.Width = 160;
            // 
            // chDateOdpu
            // 
            this.chDateOdpu.Text = "Дата предыд.";
            this.chDateOdpu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chValueOdpu
            // 
            this.chValueOdpu.Text = "Показание";
            this.chValueOdpu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chValueOdpu.Width = 80;
            // 
            // chDateNewOdpu
            // 
            this.chDateNewOdpu.Text = "Дата";
            // 
            // chValueNewOdpu
            // 
            this.chValueNewOdpu.Text = "Новое показание";
            this.chValueNewOdpu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chValueNewOdpu.Width = 80;
            // 
            // chValueDifOdpu
            // 
            this.chValueDifOdpu.Text = "Расход";
            this.chValueDifOdpu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chValueDifOdpu.Width = 80;
            // 
            // chCommentOdpu
            // 
            this.chCommentOdpu.Text = "Комментарий";
            this.chCommentOdpu.Width = 80;
            // 
            // chChargeSquareOdpu
            // 
            this.chChargeSquareOdpu.Text = "Площадь начисляемая";
            // 
            // chGeneralSquareOdpu
            // 
            this.chGeneralSquareOdpu.Text = "Площадь общая ";
            // 
            // chSquareDetailOdpu
            // 
            this.chSquareDetailOdpu.Text = "Площадь с юр.лицами (по \"жилым и нежилым\")";
            // 
            // chHouseQuantityDetailOdpu
            // 
            this.chHouseQuantityDetailOdpu.Text = "Показание с юр.лицами (по \"жилым и нежилым\")";
            // 
            // chCountMonthSameRegOdpu
            // 
            this.chCountMonthSameRegOdpu.Text = "мес. с дубликатами";
            // 
            // chCountMonthNotRegOdpu
            // 
            this.chCountMonthNotRegOdpu.Text = "мес. без показаний";
            // 
            // chIrregularDays
            // 
            this.chIrregularDays.Text = "Количество дней внеплановой работы";
            // 
            // labelListStatusOdpu
            // 
            this.labelListStatusOdpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelListStatusOdpu.AutoSize = true;
            this.labelListStatusOdpu.Location = new System.Drawing.Point(6, 216);
            this.labelListStatusOdpu.Name = "labelListStatusOdpu";
            this.labelListStatusOdpu.Size = new System.Drawing.Size(75, 13);
            this.labelListStatusOdpu.TabIndex = 9;
            this.labelListStatusOdpu.Text = "labelListStatus";
            // 
            // groupBoxAccNum
            // 
            this.groupBoxAccNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAccNum.Controls.Add(this.helperReportType);
            this.groupBoxAccNum.Controls.Add(this.dtCounterClosedDateFrom);
            this.groupBoxAccNum.Controls.Add(this.labelCounterClosedDate);
            this.groupBoxAccNum.Controls.Add(this.dtMonth);
            this.groupBoxAccNum.Controls.Add(this.labelMonth);
            this.groupBoxAccNum.Controls.Add(this.labelReportType);
            this.groupBoxAccNum.Controls.Add(this.cbReportType);
            this.groupBoxAccNum.Controls.Add(this.labelCountMonthNotRegEqual);
            this.groupBoxAccNum.Controls.Add(this.nudCountMonthNotRegEqual);
            this.groupBoxAccNum.Controls.Add(this.labelCountMonthNotReg);
            this.groupBoxAccNum.Controls.Add(this.nudCountMonthNotReg);
            this.groupBoxAccNum.Controls.Add(this.addressGroupPanel1);
            this.groupBoxAccNum.Controls.Add(this.rbAddressGroup);
            this.groupBoxAccNum.Controls.Add(this.btnGenerate);
            this.groupBoxAccNum.Controls.Add(this.cbService);
            this.groupBoxAccNum.Controls.Add(this.labelService);
            this.groupBoxAccNum.Controls.Add(this.accountPicker1);
            this.groupBoxAccNum.Controls.Add(this.rbAddress);
            this.groupBoxAccNum.Location = new System.Drawing.Point(6, 34);
            this.groupBoxAccNum.Name = "groupBoxAccNum";
            this.groupBoxAccNum.Size = new System.Drawing.Size(986, 123);
            this.groupBoxAccNum.TabIndex = 23;
            this.groupBoxAccNum.TabStop = false;
            this.groupBoxAccNum.Text = "Фильтр:";
            // 
            // helperReportType
            // 
            this.helperReportType.Location = new System.Drawing.Point(405, 19);
            this.helperReportType.Name = "helperReportType";
            this.helperReportType.Size = new System.Drawing.Size(19, 20);
            this.helperReportType.TabIndex = 86;
            this.helperReportType.Text = "?";
            this.helperReportType.UseVisualStyleBackColor = true;
            this.helperReportType.Click += new System.EventHandler(this.helperReportType_Click);
            // 
            // dtCounterClosedDateFrom
            // 
            this.dtCounterClosedDateFrom.CustomFormat = "MMMM yyyy";
            this.dtCounterClosedDateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtCounterClosedDateFrom.Location = new System.Drawing.Point(290, 68);
            this.dtCounterClosedDateFrom.Name = "dtCounterClosedDateFrom";
            this.dtCounterClosedDateFrom.ShowUpDown = true;
            this.dtCounterClosedDateFrom.Size = new System.Drawing.Size(109, 20);
            this.dtCounterClosedDateFrom.TabIndex = 85;
            this.dtCounterClosedDateFrom.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // labelCounterClosedDate
            // 
            this.labelCounterClosedDate.AutoSize = true;
            this.labelCounterClosedDate.Location = new System.Drawing.Point(185, 72);
            this.labelCounterClosedDate.Name = "labelCounterClosedDate";
            this.labelCounterClosedDate.Size = new System.Drawing.Size(99, 13);
            this.labelCounterClosedDate.TabIndex = 84;
            this.labelCounterClosedDate.Text = "Счетчик закрыт с:";
            // 
            // dtMonth
            // 
            this.dtMonth.CustomFormat = "MMMM yyyy";
            this.dtMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonth.Location = new System.Drawing.Point(67, 68);
            this.dtMonth.Name = "dtMonth";
            this.dtMonth.ShowUpDown = true;
            this.dtMonth.Size = new System.Drawing.Size(109, 20);
            this.dtMonth.TabIndex = 83;
            this.dtMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // labelMonth
            // 
            this.labelMonth.AutoSize = true;
            this.labelMonth.Location = new System.Drawing.Point(24, 72);
            this.labelMonth.Name = "labelMonth";
            this.labelMonth.Size = new System.Drawing.Size(43, 13);
            this.labelMonth.TabIndex = 82;
            this.labelMonth.Text = "Месяц:";
            // 
            // labelReportType
            // 
            this.labelReportType.AutoSize = true;
            this.labelReportType.Location = new System.Drawing.Point(2, 21);
            this.labelReportType.Name = "labelReportType";
            this.labelReportType.Size = new System.Drawing.Size(65, 13);
            this.labelReportType.TabIndex = 80;
            this.labelReportType.Text = "Тип отчета:";
            // 
            // cbReportType
            // 
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.FormattingEnabled = true;
            this.cbReportType.Location = new System.Drawing.Point(67, 18);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(332, 21);
            this.cbReportType.TabIndex = 79;
            this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
            // 
            // labelCountMonthNotRegEqual
            // 
            this.labelCountMonthNotRegEqual.AutoSize = true;
            this.labelCountMonthNotRegEqual.Location = new System.Drawing.Point(429, 96);
            this.labelCountMonthNotRegEqual.Name = "labelCountMonthNotRegEqual";
            this.labelCountMonthNotRegEqual.Size = new System.Drawing.Size(291, 13);
            this.labelCountMonthNotRegEqual.TabIndex = 78;
            this.labelCountMonthNotRegEqual.Text = "Количество месяцев с дублированными показаний. От:";
            // 
            // nudCountMonthNotRegEqual
            // 
            this.nudCountMonthNotRegEqual.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudCountMonthNotRegEqual.ForeColor = System.Drawing.Color.Black;
            this.nudCountMonthNotRegEqual.Location = new System.Drawing.Point(726, 92);
            this.nudCountMonthNotRegEqual.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudCountMonthNotRegEqual.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudCountMonthNotRegEqual.Name = "nudCountMonthNotRegEqual";
            this.nudCountMonthNotRegEqual.Size = new System.Drawing.Size(61, 20);
            this.nudCountMonthNotRegEqual.TabIndex = 76;
            this.nudCountMonthNotRegEqual.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCountMonthNotRegEqual.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // labelCountMonthNotReg
            // 
            this.labelCountMonthNotReg.AutoSize = true;
            this.labelCountMonthNotReg.Location = new System.Drawing.Point(507, 71);
            this.labelCountMonthNotReg.Name = "labelCountMonthNotReg";
            this.labelCountMonthNotReg.Size = new System.Drawing.Size(213, 13);
            this.labelCountMonthNotReg.TabIndex = 77;
            this.labelCountMonthNotReg.Text = "Количество месяцев без показаний. От:";
            // 
            // nudCountMonthNotReg
            // 
            this.nudCountMonthNotReg.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudCountMonthNotReg.ForeColor = System.Drawing.Color.Black;
            this.nudCountMonthNotReg.Location = new System.Drawing.Point(726, 68);
            this.nudCountMonthNotReg.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudCountMonthNotReg.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudCountMonthNotReg.Name = "nudCountMonthNotReg";
            this.nudCountMonthNotReg.Size = new System.Drawing.Size(61, 20);
            this.nudCountMonthNotReg.TabIndex = 75;
            this.nudCountMonthNotReg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCountMonthNotReg.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(549, 43);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(430, 23);
            this.addressGroupPanel1.TabIndex = 74;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(442, 47);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 73;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(6, 94);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(96, 23);
            this.btnGenerate.TabIndex = 3;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // cbService
            // 
            this.cbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new System.Drawing.Point(67, 42);
            this.cbService.Name = "cbService";
            this.cbService.Size = new System.Drawing.Size(332, 21);
            this.cbService.TabIndex = 30;
            // 
            // labelService
            // 
            this.labelService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelService.AutoSize = true;
            this.labelService.Location = new System.Drawing.Point(19, 46);
            this.labelService.Name = "labelService";
            this.labelService.Size = new System.Drawing.Size(46, 13);
            this.labelService.TabIndex = 29;
            this.labelService.Text = "Услуга:";
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = false;
            this.accountPicker1.IsImportedNumberVisible = false;
            this.accountPicker1.Location = new System.Drawing.Point(549, 14);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(430, 23);
            this.accountPicker1.TabIndex = 28;
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(443, 20);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 13;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(855, 8);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(128, 23);
            this.btHide.TabIndex = 41;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // chValueDifOdpu4OpenHeat
            // 
            this.chValueDifOdpu4OpenHeat.Text = "Расход ОСТ";
            // 
            // CounterMeterView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.tabControl1);            
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBoxAccNum);
            this.Name = "CounterMeterView";
            this.Size = new System.Drawing.Size(995, 631);
            this.tabControl1.ResumeLayout(false);
            this.tpPrintForm.ResumeLayout(false);
            this.tpCounterSetValuesIpu.ResumeLayout(false);
            this.tpCounterSetValuesIpu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCounterValueIpu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCounterValueNewIpu)).EndInit();
            this.tpCounterSetValuesOdpu.ResumeLayout(false);
            this.tpCounterSetValuesOdpu.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueDifOdpu4OpenHeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCounterIrregularDays)).EndInit();
            this.gbHouseCountersDetail.ResumeLayout(false);
            this.gbHouseCountersDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHouseCounterValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHouseCounterSquareGeneralValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueDifOdpu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueOdpu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueNewOdpu)).EndInit();
            this.groupBoxAccNum.ResumeLayout(false);
            this.groupBoxAccNum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCountMonthNotRegEqual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCountMonthNotReg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpPrintForm;
        private System.Windows.Forms.TabPage tpCounterSetValuesOdpu;
        private System.Windows.Forms.GroupBox groupBoxAccNum;
        private System.Windows.Forms.Label labelReportType;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Label labelCountMonthNotRegEqual;
        private Infrastructure.Components.NumericEdit nudCountMonthNotRegEqual;
        private System.Windows.Forms.Label labelCountMonthNotReg;
        private Infrastructure.Components.NumericEdit nudCountMonthNotReg;
        private Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.ComboBox cbService;
        private System.Windows.Forms.Label labelService;
        private Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.RadioButton rbAddress;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelCounterOdpu;
        private System.Windows.Forms.Label labelCommentOdpu;
        private System.Windows.Forms.TextBox tbCommentOdpu;
        private System.Windows.Forms.Button btnDeleteValueOdpu;
        private System.Windows.Forms.GroupBox gbHouseCountersDetail;
        private System.Windows.Forms.Button btnHouseCounterValuesDelete;
        private System.Windows.Forms.Label labelHouseCounterValue;
        private System.Windows.Forms.Label labelHouseCounreSquareGeneralValue;
        private Infrastructure.Components.NumericEdit numHouseCounterValue;
        private Infrastructure.Components.NumericEdit numHouseCounterSquareGeneralValue;
        private System.Windows.Forms.Button btnHouseCounterValuesCopy;
        private System.Windows.Forms.Button btnHouseCounterValuesClear;
        private Infrastructure.Components.NumericEdit nudValueDifOdpu;
        private System.Windows.Forms.Button btnHouseCounterSave;
        private System.Windows.Forms.Label labelValueOldOdpu;
        private Infrastructure.Components.NumericEdit nudValueOdpu;
        private System.Windows.Forms.RadioButton rbSetValue;
        private System.Windows.Forms.RadioButton rbSetDif;
        private Infrastructure.Components.NumericEdit nudValueNewOdpu;
        private System.Windows.Forms.Label labelListStatusOdpu;
        private System.Windows.Forms.TextBox tbCounterOdpu;
        private System.Windows.Forms.Label labelDateCounterValueAdd;
        private System.Windows.Forms.DateTimePicker dtDateNewOdpu;
        private System.Windows.Forms.ListView lvCountersOdpu;
        private System.Windows.Forms.ColumnHeader chAddressOdpu;
        private System.Windows.Forms.ColumnHeader chCounterNumberOdpu;
        private System.Windows.Forms.ColumnHeader chServiceNameOdpu;
        private System.Windows.Forms.ColumnHeader chValueOdpu;
        private System.Windows.Forms.ColumnHeader chDateOdpu;
        private System.Windows.Forms.ColumnHeader chValueNewOdpu;
        private System.Windows.Forms.ColumnHeader chValueDifOdpu;
        private System.Windows.Forms.ColumnHeader chCommentOdpu;
        private System.Windows.Forms.ColumnHeader chChargeSquareOdpu;
        private System.Windows.Forms.ColumnHeader chGeneralSquareOdpu;
        private System.Windows.Forms.ColumnHeader chSquareDetailOdpu;
        private System.Windows.Forms.ColumnHeader chHouseQuantityDetailOdpu;
        private System.Windows.Forms.Label labelMonth;
        private System.Windows.Forms.DateTimePicker dtMonth;
        private System.Windows.Forms.TabPage tpCounterSetValuesIpu;
        private System.Windows.Forms.Label labelCounterValueIpu;
        private Infrastructure.Components.NumericEdit nudCounterValueIpu;
        private System.Windows.Forms.TextBox tbCommentIpu;
        private System.Windows.Forms.Label labelCounterNumberIpu;
        private System.Windows.Forms.Label lblFlatCounterComment;
        private System.Windows.Forms.Label labelListStatusIpu;
        private System.Windows.Forms.Label labelCounterValueNewIpu;
        private System.Windows.Forms.TextBox tbCounterIpu;
        private Infrastructure.Components.NumericEdit nudCounterValueNewIpu;
        private System.Windows.Forms.Label labelCounterDateNewIpu;
        private System.Windows.Forms.Button btnDeleteValueIpu;
        private System.Windows.Forms.DateTimePicker dtDateNewIpu;
        private System.Windows.Forms.TextBox tbAccountFullNumberIpu;
        private System.Windows.Forms.Label labelAccountFulNumber;
        private System.Windows.Forms.ListView lvCountersIpu;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader chServiceIpu;
        private System.Windows.Forms.ColumnHeader chValueIpu;
        private System.Windows.Forms.ColumnHeader chDateIpu;
        private System.Windows.Forms.ColumnHeader chValueLastIpu;
        private System.Windows.Forms.ColumnHeader chValueDifIpu;
        private System.Windows.Forms.ColumnHeader chCommentIpu;
        private System.Windows.Forms.ColumnHeader chCountMonthSameReg;
        private System.Windows.Forms.ColumnHeader chCountMonthNotReg;
        private System.Windows.Forms.ColumnHeader chDateLastIpu;
        private System.Windows.Forms.TextBox tbServiceIpu;
        private System.Windows.Forms.TextBox tbServiceOdpu;
        private System.Windows.Forms.ColumnHeader chDateNewOdpu;
        private System.Windows.Forms.ColumnHeader chCountMonthSameRegOdpu;
        private System.Windows.Forms.ColumnHeader chCountMonthNotRegOdpu;
        private System.Windows.Forms.Label labelHouseAddress;
        private System.Windows.Forms.TextBox tbHouseAddress;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.DateTimePicker dtCounterClosedDateFrom;
        private System.Windows.Forms.Label labelCounterClosedDate;
        private System.Windows.Forms.Button helperReportType;

        /// <summary>
        /// Признак открытой системы теплоснабжения
        /// </summary>
        private bool _houseCounterIsOpenHeatWater;
        private Infrastructure.Components.NumericEdit numCounterIrregularDays;
        private System.Windows.Forms.Label labelIrregularDays;
        private System.Windows.Forms.ColumnHeader chIrregularDays;
        private Infrastructure.Components.NumericEdit nudValueDifOdpu4OpenHeat;
        private System.Windows.Forms.Label labelCounterDeltaOpenHeat;
        private System.Windows.Forms.ColumnHeader chValueDifOdpu4OpenHeat;
    }
}
