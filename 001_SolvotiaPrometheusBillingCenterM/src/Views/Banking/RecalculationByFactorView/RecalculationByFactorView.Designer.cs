namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.RecalculationByFactorView
{
    partial class RecalculationByFactorView
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewActRegister = new System.Windows.Forms.ListView();
            this.columnHeaderNumberTrReg = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTrAOPeriodStart = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTrAOPeriodEnd = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRecalcFactor = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderService = new System.Windows.Forms.ColumnHeader();
            this.columnQuotaType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderReason = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUtility = new System.Windows.Forms.ColumnHeader();
            this.gbParametersGroupFilter = new System.Windows.Forms.GroupBox();
            this.dtDateEnd = new System.Windows.Forms.DateTimePicker();
            this.cbRecalculationReason = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbUtility = new System.Windows.Forms.ComboBox();
            this.dtDateStart = new System.Windows.Forms.DateTimePicker();
            this.labelUtility = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelRecalculationReason = new System.Windows.Forms.Label();
            this.cbQuotaType = new System.Windows.Forms.ComboBox();
            this.labelServiceQuotaType = new System.Windows.Forms.Label();
            this.lblHeatRegion = new System.Windows.Forms.Label();
            this.cbHeatRegions = new System.Windows.Forms.ComboBox();
            this.cbServices = new System.Windows.Forms.ComboBox();
            this.labelServices = new System.Windows.Forms.Label();
            this.rbParametersGroupFilter = new System.Windows.Forms.RadioButton();
            this.btnReloadList = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btHide = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonAddNew = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.rbOneParameterFilter = new System.Windows.Forms.RadioButton();
            this.gbOneParameterFilter = new System.Windows.Forms.GroupBox();
            this.numRegister = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.numRegisterNumber = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.rbRegisterIdFilter = new System.Windows.Forms.RadioButton();
            this.rbRegisterNumberFilter = new System.Windows.Forms.RadioButton();
            this.gbParametersGroupFilter.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbOneParameterFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRegister)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegisterNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewActRegister
            // 
            this.listViewActRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewActRegister.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderNumberTrReg,
            this.columnHeaderTrAOPeriodStart,
            this.columnHeaderTrAOPeriodEnd,
            this.columnHeaderRecalcFactor,
            this.columnHeaderService,
            this.columnQuotaType,
            this.columnHeaderReason,
            this.columnHeaderUtility});
            this.listViewActRegister.FullRowSelect = true;
            this.listViewActRegister.GridLines = true;
            this.listViewActRegister.HideSelection = false;
            this.listViewActRegister.Location = new System.Drawing.Point(6, 205);
            this.listViewActRegister.Margin = new System.Windows.Forms.Padding(10);
            this.listViewActRegister.MultiSelect = false;
            this.listViewActRegister.Name = "listViewActRegister";
            this.listViewActRegister.Size = new System.Drawing.Size(904, 347);
            this.listViewActRegister.TabIndex = 0;
            this.listViewActRegister.UseCompatibleStateImageBehavior = false;
            this.listViewActRegister.View = System.Windows.Forms.View.Details;
            this.listViewActRegister.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewActRegister_ColumnClick);
            this.listViewActRegister.DoubleClick += new System.EventHandler(this.listViewActRegister_DoubleClick);
            // 
            // columnHeaderNumberTrReg
            // 
            this.columnHeaderNumberTrReg.Text = "Акт №";
            // 
            // columnHeaderTrAOPeriodStart
            // 
            this.columnHeaderTrAOPeriodStart.Text = "Дата начала";
            this.columnHeaderTrAOPeriodStart.Width = 137;
            // 
            // columnHeaderTrAOPeriodEnd
            // 
            this.columnHeaderTrAOPeriodEnd.Text = "Дата окончания";
            this.columnHeaderTrAOPeriodEnd.Width = 131;
            // 
            // columnHeaderRecalcFactor
            // 
            this.columnHeaderRecalcFactor.Text = "Коэф. перерасчета";
            this.columnHeaderRecalcFactor.Width = 131;
            // 
            // columnHeaderService
            // 
            this.columnHeaderService.Text = "Услуга";
            this.columnHeaderService.Width = 120;
            // 
            // columnQuotaType
            // 
            this.columnQuotaType.Text = "Тип норматива";
            this.columnQuotaType.Width = 100;
            // 
            // columnHeaderReason
            // 
            this.columnHeaderReason.Text = "Причина перерасчета";
            this.columnHeaderReason.Width = 162;
            // 
            // columnHeaderUtility
            // 
            this.columnHeaderUtility.Text = "Благоустройство";
            this.columnHeaderUtility.Width = 200;
            // 
            // gbParametersGroupFilter
            // 
            this.gbParametersGroupFilter.Controls.Add(this.dtDateEnd);
            this.gbParametersGroupFilter.Controls.Add(this.cbRecalculationReason);
            this.gbParametersGroupFilter.Controls.Add(this.label2);
            this.gbParametersGroupFilter.Controls.Add(this.cbUtility);
            this.gbParametersGroupFilter.Controls.Add(this.dtDateStart);
            this.gbParametersGroupFilter.Controls.Add(this.labelUtility);
            this.gbParametersGroupFilter.Controls.Add(this.label1);
            this.gbParametersGroupFilter.Controls.Add(this.labelRecalculationReason);
            this.gbParametersGroupFilter.Controls.Add(this.cbQuotaType);
            this.gbParametersGroupFilter.Controls.Add(this.labelServiceQuotaType);
            this.gbParametersGroupFilter.Controls.Add(this.lblHeatRegion);
            this.gbParametersGroupFilter.Controls.Add(this.cbHeatRegions);
            this.gbParametersGroupFilter.Controls.Add(this.cbServices);
            this.gbParametersGroupFilter.Controls.Add(this.labelServices);
            this.gbParametersGroupFilter.Location = new System.Drawing.Point(280, 36);
            this.gbParametersGroupFilter.Name = "gbParametersGroupFilter";
            this.gbParametersGroupFilter.Size = new System.Drawing.Size(602, 161);
            this.gbParametersGroupFilter.TabIndex = 1;
            this.gbParametersGroupFilter.TabStop = false;
            // 
            // dtDateEnd
            // 
            this.dtDateEnd.Location = new System.Drawing.Point(289, 135);
            this.dtDateEnd.Name = "dtDateEnd";
            this.dtDateEnd.Size = new System.Drawing.Size(122, 20);
            this.dtDateEnd.TabIndex = 3;
            this.dtDateEnd.Value = new System.DateTime(2014, 1, 1, 0, 0, 0, 0);
            this.dtDateEnd.ValueChanged += new System.EventHandler(this.cbFilter_SelectedIndexChanged);
            // 
            // cbRecalculationReason
            // 
            this.cbRecalculationReason.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRecalculationReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRecalculationReason.FormattingEnabled = true;
            this.cbRecalculationReason.Location = new System.Drawing.Point(132, 109);
            this.cbRecalculationReason.Name = "cbRecalculationReason";
            this.cbRecalculationReason.Size = new System.Drawing.Size(464, 21);
            this.cbRecalculationReason.TabIndex = 66;
            this.cbRecalculationReason.SelectedIndexChanged += new System.EventHandler(this.cbFilter_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(261, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "по:";
            // 
            // cbUtility
            // 
            this.cbUtility.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUtility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUtility.FormattingEnabled = true;
            this.cbUtility.Location = new System.Drawing.Point(132, 84);
            this.cbUtility.Name = "cbUtility";
            this.cbUtility.Size = new System.Drawing.Size(464, 21);
            this.cbUtility.TabIndex = 72;
            // 
            // dtDateStart
            // 
            this.dtDateStart.Location = new System.Drawing.Point(133, 135);
            this.dtDateStart.Name = "dtDateStart";
            this.dtDateStart.Size = new System.Drawing.Size(122, 20);
            this.dtDateStart.TabIndex = 1;
            this.dtDateStart.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dtDateStart.ValueChanged += new System.EventHandler(this.cbFilter_SelectedIndexChanged);
            // 
            // labelUtility
            // 
            this.labelUtility.AutoSize = true;
            this.labelUtility.Location = new System.Drawing.Point(34, 87);
            this.labelUtility.Name = "labelUtility";
            this.labelUtility.Size = new System.Drawing.Size(97, 13);
            this.labelUtility.TabIndex = 73;
            this.labelUtility.Text = "Благоустройство:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(82, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Дата с:";
            // 
            // labelRecalculationReason
            // 
            this.labelRecalculationReason.AutoSize = true;
            this.labelRecalculationReason.Location = new System.Drawing.Point(11, 114);
            this.labelRecalculationReason.Name = "labelRecalculationReason";
            this.labelRecalculationReason.Size = new System.Drawing.Size(120, 13);
            this.labelRecalculationReason.TabIndex = 67;
            this.labelRecalculationReason.Text = "Причина перерасчета:";
            // 
            // cbQuotaType
            // 
            this.cbQuotaType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbQuotaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQuotaType.FormattingEnabled = true;
            this.cbQuotaType.Location = new System.Drawing.Point(132, 60);
            this.cbQuotaType.Name = "cbQuotaType";
            this.cbQuotaType.Size = new System.Drawing.Size(464, 21);
            this.cbQuotaType.TabIndex = 71;
            // 
            // labelServiceQuotaType
            // 
            this.labelServiceQuotaType.AutoSize = true;
            this.labelServiceQuotaType.Location = new System.Drawing.Point(44, 63);
            this.labelServiceQuotaType.Name = "labelServiceQuotaType";
            this.labelServiceQuotaType.Size = new System.Drawing.Size(87, 13);
            this.labelServiceQuotaType.TabIndex = 70;
            this.labelServiceQuotaType.Text = "Тип норматива:";
            // 
            // lblHeatRegion
            // 
            this.lblHeatRegion.AutoSize = true;
            this.lblHeatRegion.Location = new System.Drawing.Point(34, 15);
            this.lblHeatRegion.Name = "lblHeatRegion";
            this.lblHeatRegion.Size = new System.Drawing.Size(92, 13);
            this.lblHeatRegion.TabIndex = 12;
            this.lblHeatRegion.Text = "Тепловой район:";
            // 
            // cbHeatRegions
            // 
            this.cbHeatRegions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHeatRegions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatRegions.FormattingEnabled = true;
            this.cbHeatRegions.Location = new System.Drawing.Point(132, 12);
            this.cbHeatRegions.Name = "cbHeatRegions";
            this.cbHeatRegions.Size = new System.Drawing.Size(464, 21);
            this.cbHeatRegions.TabIndex = 11;
            this.cbHeatRegions.SelectedIndexChanged += new System.EventHandler(this.cbFilter_SelectedIndexChanged);
            // 
            // cbServices
            // 
            this.cbServices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbServices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServices.FormattingEnabled = true;
            this.cbServices.Location = new System.Drawing.Point(132, 36);
            this.cbServices.Name = "cbServices";
            this.cbServices.Size = new System.Drawing.Size(464, 21);
            this.cbServices.TabIndex = 8;
            this.cbServices.SelectedIndexChanged += new System.EventHandler(this.cbFilter_SelectedIndexChanged);
            // 
            // labelServices
            // 
            this.labelServices.AutoSize = true;
            this.labelServices.Location = new System.Drawing.Point(80, 39);
            this.labelServices.Name = "labelServices";
            this.labelServices.Size = new System.Drawing.Size(46, 13);
            this.labelServices.TabIndex = 9;
            this.labelServices.Text = "Услуга:";
            // 
            // rbParametersGroupFilter
            // 
            this.rbParametersGroupFilter.AutoSize = true;
            this.rbParametersGroupFilter.Checked = true;
            this.rbParametersGroupFilter.Location = new System.Drawing.Point(288, 26);
            this.rbParametersGroupFilter.Name = "rbParametersGroupFilter";
            this.rbParametersGroupFilter.Size = new System.Drawing.Size(184, 17);
            this.rbParametersGroupFilter.TabIndex = 59;
            this.rbParametersGroupFilter.TabStop = true;
            this.rbParametersGroupFilter.Text = "Фильтр по группе параметров:";
            this.rbParametersGroupFilter.UseVisualStyleBackColor = true;
            this.rbParametersGroupFilter.CheckedChanged += new System.EventHandler(this.rbParametersGroupFilter_CheckedChanged);
            // 
            // btnReloadList
            // 
            this.btnReloadList.Location = new System.Drawing.Point(9, 174);
            this.btnReloadList.Name = "btnReloadList";
            this.btnReloadList.Size = new System.Drawing.Size(127, 23);
            this.btnReloadList.TabIndex = 10;
            this.btnReloadList.Text = "Применить фильтр";
            this.btnReloadList.UseVisualStyleBackColor = true;
            this.btnReloadList.Click += new System.EventHandler(this.btnReloadList_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btHide);
            this.groupBox2.Controls.Add(this.btnDelete);
            this.groupBox2.Controls.Add(this.buttonEdit);
            this.groupBox2.Controls.Add(this.buttonAddNew);
            this.groupBox2.Location = new System.Drawing.Point(6, 550);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(905, 44);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(787, 14);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(110, 23);
            this.btHide.TabIndex = 3;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(169, 14);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Удалить";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(88, 14);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(75, 23);
            this.buttonEdit.TabIndex = 1;
            this.buttonEdit.Text = "Изменить";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonAddNew
            // 
            this.buttonAddNew.Location = new System.Drawing.Point(7, 14);
            this.buttonAddNew.Name = "buttonAddNew";
            this.buttonAddNew.Size = new System.Drawing.Size(75, 23);
            this.buttonAddNew.TabIndex = 0;
            this.buttonAddNew.Text = "Добавить";
            this.buttonAddNew.UseVisualStyleBackColor = true;
            this.buttonAddNew.Click += new System.EventHandler(this.buttonAddNew_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(289, 22);
            this.labelTitle.TabIndex = 56;
            this.labelTitle.Text = "Перерасчеты по коэффициенту";
            // 
            // rbOneParameterFilter
            // 
            this.rbOneParameterFilter.AutoSize = true;
            this.rbOneParameterFilter.Location = new System.Drawing.Point(13, 27);
            this.rbOneParameterFilter.Name = "rbOneParameterFilter";
            this.rbOneParameterFilter.Size = new System.Drawing.Size(180, 17);
            this.rbOneParameterFilter.TabIndex = 57;
            this.rbOneParameterFilter.Text = "Фильтр по одному параметру:";
            this.rbOneParameterFilter.UseVisualStyleBackColor = true;
            this.rbOneParameterFilter.CheckedChanged += new System.EventHandler(this.rbParametersGroupFilter_CheckedChanged);
            // 
            // gbOneParameterFilter
            // 
            this.gbOneParameterFilter.Controls.Add(this.numRegister);
            this.gbOneParameterFilter.Controls.Add(this.numRegisterNumber);
            this.gbOneParameterFilter.Controls.Add(this.rbRegisterIdFilter);
            this.gbOneParameterFilter.Controls.Add(this.rbRegisterNumberFilter);
            this.gbOneParameterFilter.Enabled = false;
            this.gbOneParameterFilter.Location = new System.Drawing.Point(6, 36);
            this.gbOneParameterFilter.Name = "gbOneParameterFilter";
            this.gbOneParameterFilter.Size = new System.Drawing.Size(268, 99);
            this.gbOneParameterFilter.TabIndex = 58;
            this.gbOneParameterFilter.TabStop = false;
            // 
            // numRegister
            // 
            this.numRegister.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numRegister.ForeColor = System.Drawing.Color.Black;
            this.numRegister.Location = new System.Drawing.Point(193, 44);
            this.numRegister.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.numRegister.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numRegister.Name = "numRegister";
            this.numRegister.Size = new System.Drawing.Size(69, 20);
            this.numRegister.TabIndex = 59;
            this.numRegister.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numRegister.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numRegister.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OneOfFilters_OnKeyPress);
            // 
            // numRegisterNumber
            // 
            this.numRegisterNumber.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numRegisterNumber.ForeColor = System.Drawing.Color.Black;
            this.numRegisterNumber.Location = new System.Drawing.Point(193, 21);
            this.numRegisterNumber.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.numRegisterNumber.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numRegisterNumber.Name = "numRegisterNumber";
            this.numRegisterNumber.Size = new System.Drawing.Size(69, 20);
            this.numRegisterNumber.TabIndex = 60;
            this.numRegisterNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numRegisterNumber.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numRegisterNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OneOfFilters_OnKeyPress);
            // 
            // rbRegisterIdFilter
            // 
            this.rbRegisterIdFilter.AutoSize = true;
            this.rbRegisterIdFilter.Location = new System.Drawing.Point(7, 47);
            this.rbRegisterIdFilter.Name = "rbRegisterIdFilter";
            this.rbRegisterIdFilter.Size = new System.Drawing.Size(190, 17);
            this.rbRegisterIdFilter.TabIndex = 2;
            this.rbRegisterIdFilter.Text = "По идентификатору транзакции:";
            this.rbRegisterIdFilter.UseVisualStyleBackColor = true;
            this.rbRegisterIdFilter.CheckedChanged += new System.EventHandler(this.rbRegisterIdFilter_CheckedChanged);
            // 
            // rbRegisterNumberFilter
            // 
            this.rbRegisterNumberFilter.AutoSize = true;
            this.rbRegisterNumberFilter.Checked = true;
            this.rbRegisterNumberFilter.Location = new System.Drawing.Point(7, 22);
            this.rbRegisterNumberFilter.Name = "rbRegisterNumberFilter";
            this.rbRegisterNumberFilter.Size = new System.Drawing.Size(126, 17);
            this.rbRegisterNumberFilter.TabIndex = 0;
            this.rbRegisterNumberFilter.TabStop = true;
            this.rbRegisterNumberFilter.Text = "По номеру реестра:";
            this.rbRegisterNumberFilter.UseVisualStyleBackColor = true;
            this.rbRegisterNumberFilter.CheckedChanged += new System.EventHandler(this.rbRegisterNumberFilter_CheckedChanged);
            // 
            // RecalculationByFactorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbParametersGroupFilter);
            this.Controls.Add(this.rbOneParameterFilter);
            this.Controls.Add(this.gbOneParameterFilter);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.btnReloadList);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.listViewActRegister);
            this.Controls.Add(this.gbParametersGroupFilter);
            this.Name = "RecalculationByFactorView";
            this.Size = new System.Drawing.Size(918, 597);
            this.gbParametersGroupFilter.ResumeLayout(false);
            this.gbParametersGroupFilter.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.gbOneParameterFilter.ResumeLayout(false);
            this.gbOneParameterFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRegister)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegisterNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listViewActRegister;
        private System.Windows.Forms.GroupBox gbParametersGroupFilter;
        private System.Windows.Forms.DateTimePicker dtDateEnd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtDateStart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonAddNew;
        private System.Windows.Forms.ColumnHeader columnHeaderNumberTrReg;
        private System.Windows.Forms.ColumnHeader columnHeaderTrAOPeriodStart;
        private System.Windows.Forms.ColumnHeader columnHeaderTrAOPeriodEnd;
        private System.Windows.Forms.ColumnHeader columnHeaderRecalcFactor;
        private System.Windows.Forms.Label labelServices;
        private System.Windows.Forms.ComboBox cbServices;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btnReloadList;
        private System.Windows.Forms.ColumnHeader columnHeaderService;
        private System.Windows.Forms.ComboBox cbHeatRegions;
        private System.Windows.Forms.Label lblHeatRegion;
        private System.Windows.Forms.ComboBox cbRecalculationReason;
        private System.Windows.Forms.Label labelRecalculationReason;
        private System.Windows.Forms.ColumnHeader columnHeaderReason;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.RadioButton rbOneParameterFilter;
        private System.Windows.Forms.GroupBox gbOneParameterFilter;
        private System.Windows.Forms.RadioButton rbRegisterIdFilter;
        private System.Windows.Forms.RadioButton rbRegisterNumberFilter;
        private System.Windows.Forms.RadioButton rbParametersGroupFilter;
        private System.Windows.Forms.ComboBox cbUtility;
        private System.Windows.Forms.Label labelUtility;
        private System.Windows.Forms.ComboBox cbQuotaType;
        private System.Windows.Forms.Label labelServiceQuotaType;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numRegister;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numRegisterNumber;
        private System.Windows.Forms.ColumnHeader columnQuotaType;
        private System.Windows.Forms.ColumnHeader columnHeaderUtility;
    }
}
