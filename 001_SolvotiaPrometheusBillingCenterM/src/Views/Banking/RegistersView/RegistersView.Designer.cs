namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.RegistersView
{
    partial class RegistersView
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
            this.components = new System.ComponentModel.Container();
            this.labelTitle = new System.Windows.Forms.Label();
            this.lvRegisters = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.chSum = new System.Windows.Forms.ColumnHeader();
            this.chPeriodStart = new System.Windows.Forms.ColumnHeader();
            this.chPeriodEnd = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.chEventUser = new System.Windows.Forms.ColumnHeader();
            this.rbOneParameterFilter = new System.Windows.Forms.RadioButton();
            this.rbParametersGroupFilter = new System.Windows.Forms.RadioButton();
            this.gbOneParameterFilter = new System.Windows.Forms.GroupBox();
            this.tbRegisterId = new System.Windows.Forms.TextBox();
            this.rbRegisterIdFilter = new System.Windows.Forms.RadioButton();
            this.tbRegisterNumber = new System.Windows.Forms.TextBox();
            this.rbRegisterNumberFilter = new System.Windows.Forms.RadioButton();
            this.gbParametersGroupFilter = new System.Windows.Forms.GroupBox();
            this.labelHeatRegions = new System.Windows.Forms.Label();
            this.cbHeatRegions = new System.Windows.Forms.ComboBox();
            this.cbRecalculationType = new System.Windows.Forms.ComboBox();
            this.cbRecalculationReason = new System.Windows.Forms.ComboBox();
            this.cbFilterBool = new System.Windows.Forms.CheckBox();
            this.labelRecalculationType = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbIsIndividual = new System.Windows.Forms.CheckBox();
            this.cbIsAct = new System.Windows.Forms.CheckBox();
            this.cbIsSystem = new System.Windows.Forms.CheckBox();
            this.labelRecalculationReason = new System.Windows.Forms.Label();
            this.dtDateStart = new System.Windows.Forms.DateTimePicker();
            this.dtDateEnd = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnFilter = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnDeleteRegister = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItemCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemManualRecalc = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSocPaymentManualRecalc = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemPaymentsManualRecalc = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemPenyManualRecalc = new System.Windows.Forms.ToolStripMenuItem();
            this.внебалансToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.списаниеВнебалансаСовместноСоСписаниемБалансаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.списаниеКредитовогоОстаткаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblStatistics = new System.Windows.Forms.Label();
            this.registersViewToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btHide = new System.Windows.Forms.Button();
            this.gbOneParameterFilter.SuspendLayout();
            this.gbParametersGroupFilter.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.menuStrip1.SuspendLayout();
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
            this.labelTitle.Size = new System.Drawing.Size(293, 22);
            this.labelTitle.TabIndex = 5;
            this.labelTitle.Text = "Журнал реестров перерасчетов";
            // 
            // lvRegisters
            // 
            this.lvRegisters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvRegisters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.chSum,
            this.chPeriodStart,
            this.chPeriodEnd,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader9,
            this.columnHeader8,
            this.chEventUser});
            this.lvRegisters.FullRowSelect = true;
            this.lvRegisters.GridLines = true;
            this.lvRegisters.HideSelection = false;
            this.lvRegisters.Location = new System.Drawing.Point(9, 212);
            this.lvRegisters.Name = "lvRegisters";
            this.lvRegisters.Size = new System.Drawing.Size(834, 186);
            this.lvRegisters.TabIndex = 0;
            this.lvRegisters.UseCompatibleStateImageBehavior = false;
            this.lvRegisters.View = System.Windows.Forms.View.Details;
            this.lvRegisters.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvRegisters_ColumnClick);
            this.lvRegisters.SelectedIndexChanged += new System.EventHandler(this.lvRegisters_SelectedIndexChanged);
            this.lvRegisters.DoubleClick += new System.EventHandler(this.lvRegisters_DoubleClick);
            this.lvRegisters.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvRegisters_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "№ реестра";
            this.columnHeader1.Width = 82;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Дата реестра";
            this.columnHeader2.Width = 109;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Акт";
            this.columnHeader3.Width = 38;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Индивидуальный";
            this.columnHeader4.Width = 59;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Системный";
            this.columnHeader5.Width = 58;
            // 
            // chSum
            // 
            this.chSum.Text = "Сумма";
            this.chSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chPeriodStart
            // 
            this.chPeriodStart.Text = "Период с";
            // 
            // chPeriodEnd
            // 
            this.chPeriodEnd.Text = "по";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Тип перерасчета";
            this.columnHeader6.Width = 74;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Причина перерасчета";
            this.columnHeader7.Width = 69;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Адрес";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Примечание";
            this.columnHeader8.Width = 82;
            // 
            // chEventUser
            // 
            this.chEventUser.Text = "Создал";
            this.chEventUser.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chEventUser.Width = 80;
            // 
            // rbOneParameterFilter
            // 
            this.rbOneParameterFilter.AutoSize = true;
            this.rbOneParameterFilter.Location = new System.Drawing.Point(553, 27);
            this.rbOneParameterFilter.Name = "rbOneParameterFilter";
            this.rbOneParameterFilter.Size = new System.Drawing.Size(180, 17);
            this.rbOneParameterFilter.TabIndex = 0;
            this.rbOneParameterFilter.Text = "Фильтр по одному параметру:";
            this.rbOneParameterFilter.UseVisualStyleBackColor = true;
            this.rbOneParameterFilter.CheckedChanged += new System.EventHandler(this.ActiveFilterGroup_OnChanged);
            // 
            // rbParametersGroupFilter
            // 
            this.rbParametersGroupFilter.AutoSize = true;
            this.rbParametersGroupFilter.Checked = true;
            this.rbParametersGroupFilter.Location = new System.Drawing.Point(6, 27);
            this.rbParametersGroupFilter.Name = "rbParametersGroupFilter";
            this.rbParametersGroupFilter.Size = new System.Drawing.Size(184, 17);
            this.rbParametersGroupFilter.TabIndex = 9;
            this.rbParametersGroupFilter.TabStop = true;
            this.rbParametersGroupFilter.Text = "Фильтр по группе параметров:";
            this.rbParametersGroupFilter.UseVisualStyleBackColor = true;
            // 
            // gbOneParameterFilter
            // 
            this.gbOneParameterFilter.Controls.Add(this.tbRegisterId);
            this.gbOneParameterFilter.Controls.Add(this.rbRegisterIdFilter);
            this.gbOneParameterFilter.Controls.Add(this.tbRegisterNumber);
            this.gbOneParameterFilter.Controls.Add(this.rbRegisterNumberFilter);
            this.gbOneParameterFilter.Enabled = false;
            this.gbOneParameterFilter.Location = new System.Drawing.Point(548, 29);
            this.gbOneParameterFilter.Name = "gbOneParameterFilter";
            this.gbOneParameterFilter.Size = new System.Drawing.Size(288, 77);
            this.gbOneParameterFilter.TabIndex = 10;
            this.gbOneParameterFilter.TabStop = false;
            // 
            // tbRegisterId
            // 
            this.tbRegisterId.Enabled = false;
            this.tbRegisterId.Location = new System.Drawing.Point(200, 46);
            this.tbRegisterId.Name = "tbRegisterId";
            this.tbRegisterId.Size = new System.Drawing.Size(80, 20);
            this.tbRegisterId.TabIndex = 11;
            this.tbRegisterId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OneOfFilters_OnKeyPress);
            // 
            // rbRegisterIdFilter
            // 
            this.rbRegisterIdFilter.AutoSize = true;
            this.rbRegisterIdFilter.Location = new System.Drawing.Point(26, 49);
            this.rbRegisterIdFilter.Name = "rbRegisterIdFilter";
            this.rbRegisterIdFilter.Size = new System.Drawing.Size(167, 17);
            this.rbRegisterIdFilter.TabIndex = 2;
            this.rbRegisterIdFilter.Text = "По идентификатору записи:";
            this.rbRegisterIdFilter.UseVisualStyleBackColor = true;
            // 
            // tbRegisterNumber
            // 
            this.tbRegisterNumber.Location = new System.Drawing.Point(200, 21);
            this.tbRegisterNumber.Name = "tbRegisterNumber";
            this.tbRegisterNumber.Size = new System.Drawing.Size(80, 20);
            this.tbRegisterNumber.TabIndex = 1;
            this.tbRegisterNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OneOfFilters_OnKeyPress);
            // 
            // rbRegisterNumberFilter
            // 
            this.rbRegisterNumberFilter.AutoSize = true;
            this.rbRegisterNumberFilter.Checked = true;
            this.rbRegisterNumberFilter.Location = new System.Drawing.Point(27, 21);
            this.rbRegisterNumberFilter.Name = "rbRegisterNumberFilter";
            this.rbRegisterNumberFilter.Size = new System.Drawing.Size(126, 17);
            this.rbRegisterNumberFilter.TabIndex = 0;
            this.rbRegisterNumberFilter.TabStop = true;
            this.rbRegisterNumberFilter.Text = "По номеру реестра:";
            this.rbRegisterNumberFilter.UseVisualStyleBackColor = true;
            this.rbRegisterNumberFilter.CheckedChanged += new System.EventHandler(this.OneOfFilters_OnActivated);
            // 
            // gbParametersGroupFilter
            // 
            this.gbParametersGroupFilter.Controls.Add(this.labelHeatRegions);
            this.gbParametersGroupFilter.Controls.Add(this.cbHeatRegions);
            this.gbParametersGroupFilter.Controls.Add(this.cbRecalculationType);
            this.gbParametersGroupFilter.Controls.Add(this.cbRecalculationReason);
            this.gbParametersGroupFilter.Controls.Add(this.cbFilterBool);
            this.gbParametersGroupFilter.Controls.Add(this.labelRecalculationType);
            this.gbParametersGroupFilter.Controls.Add(this.groupBox2);
            this.gbParametersGroupFilter.Controls.Add(this.labelRecalculationReason);
            this.gbParametersGroupFilter.Controls.Add(this.dtDateStart);
            this.gbParametersGroupFilter.Controls.Add(this.dtDateEnd);
            this.gbParametersGroupFilter.Controls.Add(this.label4);
            this.gbParametersGroupFilter.Controls.Add(this.label5);
            this.gbParametersGroupFilter.Location = new System.Drawing.Point(3, 30);
            this.gbParametersGroupFilter.Name = "gbParametersGroupFilter";
            this.gbParametersGroupFilter.Size = new System.Drawing.Size(539, 148);
            this.gbParametersGroupFilter.TabIndex = 9;
            this.gbParametersGroupFilter.TabStop = false;
            // 
            // labelHeatRegions
            // 
            this.labelHeatRegions.AutoSize = true;
            this.labelHeatRegions.Location = new System.Drawing.Point(6, 23);
            this.labelHeatRegions.Name = "labelHeatRegions";
            this.labelHeatRegions.Size = new System.Drawing.Size(92, 13);
            this.labelHeatRegions.TabIndex = 7;
            this.labelHeatRegions.Text = "Тепловой район:";
            // 
            // cbHeatRegions
            // 
            this.cbHeatRegions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatRegions.FormattingEnabled = true;
            this.cbHeatRegions.Location = new System.Drawing.Point(132, 20);
            this.cbHeatRegions.Name = "cbHeatRegions";
            this.cbHeatRegions.Size = new System.Drawing.Size(397, 21);
            this.cbHeatRegions.TabIndex = 8;
            // 
            // cbRecalculationType
            // 
            this.cbRecalculationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRecalculationType.FormattingEnabled = true;
            this.cbRecalculationType.Location = new System.Drawing.Point(132, 44);
            this.cbRecalculationType.Name = "cbRecalculationType";
            this.cbRecalculationType.Size = new System.Drawing.Size(397, 21);
            this.cbRecalculationType.TabIndex = 0;
            // 
            // cbRecalculationReason
            // 
            this.cbRecalculationReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRecalculationReason.FormattingEnabled = true;
            this.cbRecalculationReason.Location = new System.Drawing.Point(132, 68);
            this.cbRecalculationReason.Name = "cbRecalculationReason";
            this.cbRecalculationReason.Size = new System.Drawing.Size(397, 21);
            this.cbRecalculationReason.TabIndex = 0;
            // 
            // cbFilterBool
            // 
            this.cbFilterBool.AutoSize = true;
            this.cbFilterBool.Location = new System.Drawing.Point(9, 122);
            this.cbFilterBool.Name = "cbFilterBool";
            this.cbFilterBool.Size = new System.Drawing.Size(90, 17);
            this.cbFilterBool.TabIndex = 6;
            this.cbFilterBool.Text = "Доп. фильтр";
            this.registersViewToolTip.SetToolTip(this.cbFilterBool, "Активировать секцию доп. фильтров");
            this.cbFilterBool.UseVisualStyleBackColor = true;
            this.cbFilterBool.CheckedChanged += new System.EventHandler(this.cbFilterBool_CheckedChanged);
            // 
            // labelRecalculationType
            // 
            this.labelRecalculationType.AutoSize = true;
            this.labelRecalculationType.Location = new System.Drawing.Point(6, 48);
            this.labelRecalculationType.Name = "labelRecalculationType";
            this.labelRecalculationType.Size = new System.Drawing.Size(96, 13);
            this.labelRecalculationType.TabIndex = 1;
            this.labelRecalculationType.Text = "Тип перерасчета:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbIsIndividual);
            this.groupBox2.Controls.Add(this.cbIsAct);
            this.groupBox2.Controls.Add(this.cbIsSystem);
            this.groupBox2.Location = new System.Drawing.Point(132, 111);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(396, 31);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // cbIsIndividual
            // 
            this.cbIsIndividual.AutoSize = true;
            this.cbIsIndividual.Enabled = false;
            this.cbIsIndividual.Location = new System.Drawing.Point(137, 10);
            this.cbIsIndividual.Name = "cbIsIndividual";
            this.cbIsIndividual.Size = new System.Drawing.Size(113, 17);
            this.cbIsIndividual.TabIndex = 3;
            this.cbIsIndividual.Text = "Индивидуальный";
            this.cbIsIndividual.UseVisualStyleBackColor = true;
            // 
            // cbIsAct
            // 
            this.cbIsAct.AutoSize = true;
            this.cbIsAct.Enabled = false;
            this.cbIsAct.Location = new System.Drawing.Point(6, 10);
            this.cbIsAct.Name = "cbIsAct";
            this.cbIsAct.Size = new System.Drawing.Size(44, 17);
            this.cbIsAct.TabIndex = 3;
            this.cbIsAct.Text = "Акт";
            this.cbIsAct.UseVisualStyleBackColor = true;
            // 
            // cbIsSystem
            // 
            this.cbIsSystem.AutoSize = true;
            this.cbIsSystem.Enabled = false;
            this.cbIsSystem.Location = new System.Drawing.Point(305, 11);
            this.cbIsSystem.Name = "cbIsSystem";
            this.cbIsSystem.Size = new System.Drawing.Size(84, 17);
            this.cbIsSystem.TabIndex = 3;
            this.cbIsSystem.Text = "Системный";
            this.cbIsSystem.UseVisualStyleBackColor = true;
            // 
            // labelRecalculationReason
            // 
            this.labelRecalculationReason.AutoSize = true;
            this.labelRecalculationReason.Location = new System.Drawing.Point(6, 72);
            this.labelRecalculationReason.Name = "labelRecalculationReason";
            this.labelRecalculationReason.Size = new System.Drawing.Size(120, 13);
            this.labelRecalculationReason.TabIndex = 1;
            this.labelRecalculationReason.Text = "Причина перерасчета:";
            // 
            // dtDateStart
            // 
            this.dtDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDateStart.Location = new System.Drawing.Point(132, 92);
            this.dtDateStart.Name = "dtDateStart";
            this.dtDateStart.Size = new System.Drawing.Size(137, 20);
            this.dtDateStart.TabIndex = 2;
            this.dtDateStart.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // dtDateEnd
            // 
            this.dtDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDateEnd.Location = new System.Drawing.Point(391, 92);
            this.dtDateEnd.Name = "dtDateEnd";
            this.dtDateEnd.Size = new System.Drawing.Size(137, 20);
            this.dtDateEnd.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Дата с:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(331, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Дата по:";
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(6, 183);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(112, 23);
            this.btnFilter.TabIndex = 4;
            this.btnFilter.Text = "Применить фильтр";
            this.registersViewToolTip.SetToolTip(this.btnFilter, "Вывести список перерачетов в соответствии с выставленными фильтрами");
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.btnDeleteRegister);
            this.groupBox3.Controls.Add(this.menuStrip1);
            this.groupBox3.Location = new System.Drawing.Point(6, 417);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(837, 44);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            // 
            // btnDeleteRegister
            // 
            this.btnDeleteRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteRegister.Enabled = false;
            this.btnDeleteRegister.Location = new System.Drawing.Point(755, 14);
            this.btnDeleteRegister.Name = "btnDeleteRegister";
            this.btnDeleteRegister.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteRegister.TabIndex = 0;
            this.btnDeleteRegister.Text = "Удалить";
            this.btnDeleteRegister.UseVisualStyleBackColor = true;
            this.btnDeleteRegister.Click += new System.EventHandler(this.btnDeleteRegister_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemCreate});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip1.Location = new System.Drawing.Point(3, 12);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(70, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ToolStripMenuItemCreate
            // 
            this.ToolStripMenuItemCreate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemManualRecalc,
            this.ToolStripMenuItemSocPaymentManualRecalc,
            this.ToolStripMenuItemPaymentsManualRecalc,
            this.ToolStripMenuItemPenyManualRecalc,
            this.внебалансToolStripMenuItem,
            this.списаниеВнебалансаСовместноСоСписаниемБалансаToolStripMenuItem,
            this.списаниеКредитовогоОстаткаToolStripMenuItem});
            this.ToolStripMenuItemCreate.Name = "ToolStripMenuItemCreate";
            this.ToolStripMenuItemCreate.Size = new System.Drawing.Size(62, 20);
            this.ToolStripMenuItemCreate.Text = "Создать";
            // 
            // ToolStripMenuItemManualRecalc
            // 
            this.ToolStripMenuItemManualRecalc.Name = "ToolStripMenuItemManualRecalc";
            this.ToolStripMenuItemManualRecalc.Size = new System.Drawing.Size(394, 22);
            this.ToolStripMenuItemManualRecalc.Text = "Ручной перерасчет по реализации";
            this.ToolStripMenuItemManualRecalc.Click += new System.EventHandler(this.ToolStripMenuItemManualRecalc_Click);
            // 
            // ToolStripMenuItemSocPaymentManualRecalc
            // 
            this.ToolStripMenuItemSocPaymentManualRecalc.Name = "ToolStripMenuItemSocPaymentManualRecalc";
            this.ToolStripMenuItemSocPaymentManualRecalc.Size = new System.Drawing.Size(394, 22);
            this.ToolStripMenuItemSocPaymentManualRecalc.Text = "Ручной перерасчет по соцвыплатам";
            this.ToolStripMenuItemSocPaymentManualRecalc.Click += new System.EventHandler(this.ToolStripMenuItemSocPaymentManualRecalc_Click);
            // 
            // ToolStripMenuItemPaymentsManualRecalc
            // 
            this.ToolStripMenuItemPaymentsManualRecalc.Name = "ToolStripMenuItemPaymentsManualRecalc";
            this.ToolStripMenuItemPaymentsManualRecalc.Size = new System.Drawing.Size(394, 22);
            this.ToolStripMenuItemPaymentsManualRecalc.Text = "Ручной перерасчет по внесению оплат";
            this.ToolStripMenuItemPaymentsManualRecalc.Click += new System.EventHandler(this.ToolStripMenuItemPaymentsManualRecalc_Click);
            // 
            // ToolStripMenuItemPenyManualRecalc
            // 
            this.ToolStripMenuItemPenyManualRecalc.Name = "ToolStripMenuItemPenyManualRecalc";
            this.ToolStripMenuItemPenyManualRecalc.Size = new System.Drawing.Size(394, 22);
            this.ToolStripMenuItemPenyManualRecalc.Text = "Ручной перерасчет по пене по начислениям";
            this.ToolStripMenuItemPenyManualRecalc.Click += new System.EventHandler(this.ToolStripMenuItemPenaltyRecalc_Click);
            // 
            // внебалансToolStripMenuItem
            // 
            this.внебалансToolStripMenuItem.Name = "внебалансToolStripMenuItem";
            this.внебалансToolStripMenuItem.Size = new System.Drawing.Size(394, 22);
            this.внебалансToolStripMenuItem.Text = "Перевод на внебаланс";
            this.внебалансToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItemOffBalance_Click);
            // 
            // списаниеВнебалансаСовместноСоСписаниемБалансаToolStripMenuItem
            // 
            this.списаниеВнебалансаСовместноСоСписаниемБалансаToolStripMenuItem.Name = "списаниеВнебалансаСовместноСоСписаниемБалансаToolStripMenuItem";
            this.списаниеВнебалансаСовместноСоСписаниемБалансаToolStripMenuItem.Size = new System.Drawing.Size(394, 22);
            this.списаниеВнебалансаСовместноСоСписаниемБалансаToolStripMenuItem.Text = "Списание с внебаланса совместно со списанием баланса";
            this.списаниеВнебалансаСовместноСоСписаниемБалансаToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItemOffBalanceRemove_Click);
            // 
            // списаниеКредитовогоОстаткаToolStripMenuItem
            // 
            this.списаниеКредитовогоОстаткаToolStripMenuItem.Name = "списаниеКредитовогоОстаткаToolStripMenuItem";
            this.списаниеКредитовогоОстаткаToolStripMenuItem.Size = new System.Drawing.Size(394, 22);
            this.списаниеКредитовогоОстаткаToolStripMenuItem.Text = "Списание кредитового остатка";
            this.списаниеКредитовогоОстаткаToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItemCreditWriteOff_Click);
            // 
            // lblStatistics
            // 
            this.lblStatistics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatistics.AutoSize = true;
            this.lblStatistics.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStatistics.Location = new System.Drawing.Point(10, 403);
            this.lblStatistics.Name = "lblStatistics";
            this.lblStatistics.Size = new System.Drawing.Size(68, 13);
            this.lblStatistics.TabIndex = 7;
            this.lblStatistics.Text = "Статистика:";
            // 
            // registersViewToolTip
            // 
            this.registersViewToolTip.AutoPopDelay = 1000;
            this.registersViewToolTip.InitialDelay = 500;
            this.registersViewToolTip.ReshowDelay = 100;
            this.registersViewToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(726, 6);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(110, 23);
            this.btHide.TabIndex = 3;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // RegistersView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.rbOneParameterFilter);
            this.Controls.Add(this.rbParametersGroupFilter);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gbOneParameterFilter);
            this.Controls.Add(this.lvRegisters);
            this.Controls.Add(this.gbParametersGroupFilter);
            this.Controls.Add(this.lblStatistics);
            this.Controls.Add(this.btnFilter);
            this.Controls.Add(this.labelTitle);
            this.Name = "RegistersView";
            this.Size = new System.Drawing.Size(846, 466);
            this.gbOneParameterFilter.ResumeLayout(false);
            this.gbOneParameterFilter.PerformLayout();
            this.gbParametersGroupFilter.ResumeLayout(false);
            this.gbParametersGroupFilter.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infrastructure.Library.Utility.ListViewColumnSorter _lvwColumnSorter;
        private System.Windows.Forms.ListView lvRegisters;
        private System.Windows.Forms.Label labelRecalculationType;
        private System.Windows.Forms.ComboBox cbRecalculationType;
        private System.Windows.Forms.Label labelRecalculationReason;
        private System.Windows.Forms.ComboBox cbRecalculationReason;
        private System.Windows.Forms.DateTimePicker dtDateEnd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtDateStart;
        private System.Windows.Forms.CheckBox cbIsAct;
        private System.Windows.Forms.CheckBox cbIsSystem;
        private System.Windows.Forms.CheckBox cbIsIndividual;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnDeleteRegister;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCreate;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemManualRecalc;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSocPaymentManualRecalc;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPenyManualRecalc;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPaymentsManualRecalc;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader chSum;
        private System.Windows.Forms.ToolStripMenuItem внебалансToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem списаниеВнебалансаСовместноСоСписаниемБалансаToolStripMenuItem;
        private System.Windows.Forms.ToolTip registersViewToolTip;
        private System.Windows.Forms.ComboBox cbHeatRegions;
        private System.Windows.Forms.Label labelHeatRegions;
        private System.Windows.Forms.Label lblStatistics;
        private System.Windows.Forms.GroupBox gbParametersGroupFilter;
        private System.Windows.Forms.RadioButton rbParametersGroupFilter;
        private System.Windows.Forms.GroupBox gbOneParameterFilter;
        private System.Windows.Forms.RadioButton rbOneParameterFilter;
        private System.Windows.Forms.TextBox tbRegisterNumber;
        private System.Windows.Forms.RadioButton rbRegisterNumberFilter;
        private System.Windows.Forms.TextBox tbRegisterId;
        private System.Windows.Forms.RadioButton rbRegisterIdFilter;
        private System.Windows.Forms.ColumnHeader chPeriodStart;
        private System.Windows.Forms.ColumnHeader chPeriodEnd;
        private System.Windows.Forms.CheckBox cbFilterBool;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.ColumnHeader chEventUser;
        private System.Windows.Forms.ToolStripMenuItem списаниеКредитовогоОстаткаToolStripMenuItem;
    }
}
