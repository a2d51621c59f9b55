namespace Solvotia.Prometheus.BillingCenterModule.Views.References.HeatingSeasonView
{
    partial class HeatingSeasonView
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
            this.dtFilterEnd = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.dtFilterStart = new System.Windows.Forms.DateTimePicker();
            this.cbDateFilterEnable = new System.Windows.Forms.CheckBox();
            this.lvPeriods = new System.Windows.Forms.ListView();
            this.chPaeriodStartDate = new System.Windows.Forms.ColumnHeader();
            this.chPeriodEndDate = new System.Windows.Forms.ColumnHeader();
            this.chEventUser = new System.Windows.Forms.ColumnHeader();
            this.chAddress = new System.Windows.Forms.ColumnHeader();
            this.chNote = new System.Windows.Forms.ColumnHeader();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.groupBoxEdit = new System.Windows.Forms.GroupBox();
            this.dtCloseDate = new System.Windows.Forms.DateTimePicker();
            this.btnClosePeriods = new System.Windows.Forms.Button();
            this.addressGroupPanelAdd = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.rbAddressAdd = new System.Windows.Forms.RadioButton();
            this.rbAddressGroupAdd = new System.Windows.Forms.RadioButton();
            this.btnMaxPeriodEnd = new System.Windows.Forms.Button();
            this.addressPanelAdd = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.btnNew = new System.Windows.Forms.Button();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.lbNote = new System.Windows.Forms.Label();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtPeriodEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtPeriodStartDate = new System.Windows.Forms.DateTimePicker();
            this.btnSave = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.gbFilters = new System.Windows.Forms.GroupBox();
            this.rbAddressFilter = new System.Windows.Forms.RadioButton();
            this.addressGroupPanelFilter = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.rbAddressGroupFilter = new System.Windows.Forms.RadioButton();
            this.btHide = new System.Windows.Forms.Button();
            this.addressPanelFilter = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.HeatingSeasonViewToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxEdit.SuspendLayout();
            this.gbFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtFilterEnd
            // 
            this.dtFilterEnd.CustomFormat = "MM.yyyy";
            this.dtFilterEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFilterEnd.Location = new System.Drawing.Point(196, 15);
            this.dtFilterEnd.Name = "dtFilterEnd";
            this.dtFilterEnd.Size = new System.Drawing.Size(75, 20);
            this.dtFilterEnd.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(172, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(19, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "по";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(75, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(13, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "с";
            // 
            // dtFilterStart
            // 
            this.dtFilterStart.CustomFormat = "MM.yyyy";
            this.dtFilterStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFilterStart.Location = new System.Drawing.Point(94, 15);
            this.dtFilterStart.Name = "dtFilterStart";
            this.dtFilterStart.Size = new System.Drawing.Size(75, 20);
            this.dtFilterStart.TabIndex = 14;
            this.dtFilterStart.Value = new System.DateTime(2013, 8, 4, 0, 0, 0, 0);
            // 
            // cbDateFilterEnable
            // 
            this.cbDateFilterEnable.AutoSize = true;
            this.cbDateFilterEnable.Checked = true;
            this.cbDateFilterEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDateFilterEnable.Location = new System.Drawing.Point(7, 16);
            this.cbDateFilterEnable.Name = "cbDateFilterEnable";
            this.cbDateFilterEnable.Size = new System.Drawing.Size(64, 17);
            this.cbDateFilterEnable.TabIndex = 15;
            this.cbDateFilterEnable.Text = "по дате";
            this.cbDateFilterEnable.UseVisualStyleBackColor = true;
            this.cbDateFilterEnable.CheckedChanged += new System.EventHandler(this.cbFilterDateEnable_CheckedChanged);
            // 
            // lvPeriods
            // 
            this.lvPeriods.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPeriods.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvPeriods.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chPaeriodStartDate,
            this.chPeriodEndDate,
            this.chEventUser,
            this.chAddress,
            this.chNote});
            this.lvPeriods.FullRowSelect = true;
            this.lvPeriods.GridLines = true;
            this.lvPeriods.HideSelection = false;
            this.lvPeriods.Location = new System.Drawing.Point(3, 108);
            this.lvPeriods.Name = "lvPeriods";
            this.lvPeriods.Size = new System.Drawing.Size(965, 215);
            this.lvPeriods.TabIndex = 9;
            this.lvPeriods.UseCompatibleStateImageBehavior = false;
            this.lvPeriods.View = System.Windows.Forms.View.Details;
            this.lvPeriods.SelectedIndexChanged += new System.EventHandler(this.lvPeriods_SelectedIndexChanged);
            this.lvPeriods.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvPeriods_KeyUp);
            // 
            // chPaeriodStartDate
            // 
            this.chPaeriodStartDate.Text = "Начат";
            this.chPaeriodStartDate.Width = 94;
            // 
            // chPeriodEndDate
            // 
            this.chPeriodEndDate.Text = "Завершен";
            this.chPeriodEndDate.Width = 101;
            // 
            // chEventUser
            // 
            this.chEventUser.Text = "Изменен";
            this.chEventUser.Width = 139;
            // 
            // chAddress
            // 
            this.chAddress.Text = "Адрес";
            this.chAddress.Width = 358;
            // 
            // chNote
            // 
            this.chNote.Text = "Комментарий";
            this.chNote.Width = 427;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(7, 42);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 7;
            this.buttonRefresh.Text = "Обновить";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.bntFilterRefresh_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(298, 126);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Удалить";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxEdit.Controls.Add(this.dtCloseDate);
            this.groupBoxEdit.Controls.Add(this.btnClosePeriods);
            this.groupBoxEdit.Controls.Add(this.addressGroupPanelAdd);
            this.groupBoxEdit.Controls.Add(this.rbAddressAdd);
            this.groupBoxEdit.Controls.Add(this.rbAddressGroupAdd);
            this.groupBoxEdit.Controls.Add(this.btnMaxPeriodEnd);
            this.groupBoxEdit.Controls.Add(this.addressPanelAdd);
            this.groupBoxEdit.Controls.Add(this.btnNew);
            this.groupBoxEdit.Controls.Add(this.tbNote);
            this.groupBoxEdit.Controls.Add(this.lbNote);
            this.groupBoxEdit.Controls.Add(this.labelPeriod);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Controls.Add(this.dtPeriodEndDate);
            this.groupBoxEdit.Controls.Add(this.dtPeriodStartDate);
            this.groupBoxEdit.Controls.Add(this.btnDelete);
            this.groupBoxEdit.Controls.Add(this.btnSave);
            this.groupBoxEdit.Location = new System.Drawing.Point(3, 329);
            this.groupBoxEdit.Name = "groupBoxEdit";
            this.groupBoxEdit.Size = new System.Drawing.Size(965, 155);
            this.groupBoxEdit.TabIndex = 1;
            this.groupBoxEdit.TabStop = false;
            this.groupBoxEdit.Text = "Редактор, только для отопления";
            // 
            // dtCloseDate
            // 
            this.dtCloseDate.CustomFormat = "DD.MM.yyyy";
            this.dtCloseDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtCloseDate.Location = new System.Drawing.Point(673, 129);
            this.dtCloseDate.Name = "dtCloseDate";
            this.dtCloseDate.Size = new System.Drawing.Size(79, 20);
            this.dtCloseDate.TabIndex = 80;
            // 
            // btnClosePeriods
            // 
            this.btnClosePeriods.Location = new System.Drawing.Point(422, 126);
            this.btnClosePeriods.Name = "btnClosePeriods";
            this.btnClosePeriods.Size = new System.Drawing.Size(211, 23);
            this.btnClosePeriods.TabIndex = 77;
            this.btnClosePeriods.Text = "Закрыть открытые периоды датой";
            this.btnClosePeriods.UseVisualStyleBackColor = true;
            this.btnClosePeriods.Click += new System.EventHandler(this.btnClosePeriods_Click);
            // 
            // addressGroupPanelAdd
            // 
            this.addressGroupPanelAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanelAdd.CurrentAddressTop = null;
            this.addressGroupPanelAdd.CurrentHeatRegion = null;
            this.addressGroupPanelAdd.Location = new System.Drawing.Point(133, 43);
            this.addressGroupPanelAdd.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanelAdd.Name = "addressGroupPanelAdd";
            this.addressGroupPanelAdd.Size = new System.Drawing.Size(822, 23);
            this.addressGroupPanelAdd.TabIndex = 79;
            this.addressGroupPanelAdd.WithMergeObjectCompany = false;
            // 
            // rbAddressAdd
            // 
            this.rbAddressAdd.AutoSize = true;
            this.rbAddressAdd.Location = new System.Drawing.Point(7, 21);
            this.rbAddressAdd.Name = "rbAddressAdd";
            this.rbAddressAdd.Size = new System.Drawing.Size(56, 17);
            this.rbAddressAdd.TabIndex = 78;
            this.rbAddressAdd.TabStop = true;
            this.rbAddressAdd.Text = "Адрес";
            this.rbAddressAdd.UseVisualStyleBackColor = true;
            this.rbAddressAdd.CheckedChanged += new System.EventHandler(this.rbAddressAdd_CheckedChanged);
            // 
            // rbAddressGroupAdd
            // 
            this.rbAddressGroupAdd.AutoSize = true;
            this.rbAddressGroupAdd.Location = new System.Drawing.Point(7, 48);
            this.rbAddressGroupAdd.Name = "rbAddressGroupAdd";
            this.rbAddressGroupAdd.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroupAdd.TabIndex = 77;
            this.rbAddressGroupAdd.TabStop = true;
            this.rbAddressGroupAdd.Text = "Группа адресов";
            this.rbAddressGroupAdd.UseVisualStyleBackColor = true;
            this.rbAddressGroupAdd.CheckedChanged += new System.EventHandler(this.rbAddressGroupAdd_CheckedChanged);
            // 
            // btnMaxPeriodEnd
            // 
            this.btnMaxPeriodEnd.Location = new System.Drawing.Point(337, 73);
            this.btnMaxPeriodEnd.Name = "btnMaxPeriodEnd";
            this.btnMaxPeriodEnd.Size = new System.Drawing.Size(39, 23);
            this.btnMaxPeriodEnd.TabIndex = 43;
            this.btnMaxPeriodEnd.Text = "Max";
            this.btnMaxPeriodEnd.UseVisualStyleBackColor = true;
            this.btnMaxPeriodEnd.Click += new System.EventHandler(this.btnMaxPeriodEnd_Click);
            // 
            // addressPanelAdd
            // 
            this.addressPanelAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanelAdd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addressPanelAdd.CurrentAddressTop = null;
            this.addressPanelAdd.CurrentHeatRegion = null;
            this.addressPanelAdd.IsDisplayAllAddress = false;
            this.addressPanelAdd.IsDisplayAllFlatAddress = false;
            this.addressPanelAdd.Location = new System.Drawing.Point(133, 16);
            this.addressPanelAdd.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanelAdd.Name = "addressPanelAdd";
            this.addressPanelAdd.Size = new System.Drawing.Size(822, 22);
            this.addressPanelAdd.TabIndex = 41;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(2, 126);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 40;
            this.btnNew.Text = "Новый";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // tbNote
            // 
            this.tbNote.Location = new System.Drawing.Point(133, 100);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(619, 20);
            this.tbNote.TabIndex = 39;
            // 
            // lbNote
            // 
            this.lbNote.AutoSize = true;
            this.lbNote.Location = new System.Drawing.Point(51, 102);
            this.lbNote.Name = "lbNote";
            this.lbNote.Size = new System.Drawing.Size(77, 13);
            this.lbNote.TabIndex = 38;
            this.lbNote.Text = "Комментарий";
            // 
            // labelPeriod
            // 
            this.labelPeriod.AutoSize = true;
            this.labelPeriod.Location = new System.Drawing.Point(67, 78);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Size = new System.Drawing.Size(60, 13);
            this.labelPeriod.TabIndex = 34;
            this.labelPeriod.Text = "Период   с";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(216, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "по";
            // 
            // dtPeriodEndDate
            // 
            this.dtPeriodEndDate.CustomFormat = "DD.MM.yyyy";
            this.dtPeriodEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPeriodEndDate.Location = new System.Drawing.Point(239, 74);
            this.dtPeriodEndDate.Name = "dtPeriodEndDate";
            this.dtPeriodEndDate.Size = new System.Drawing.Size(82, 20);
            this.dtPeriodEndDate.TabIndex = 2;
            // 
            // dtPeriodStartDate
            // 
            this.dtPeriodStartDate.CustomFormat = "DD.MM.yyyy";
            this.dtPeriodStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPeriodStartDate.Location = new System.Drawing.Point(133, 74);
            this.dtPeriodStartDate.Name = "dtPeriodStartDate";
            this.dtPeriodStartDate.Size = new System.Drawing.Size(79, 20);
            this.dtPeriodStartDate.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(94, 126);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(207, 22);
            this.labelTitle.TabIndex = 15;
            this.labelTitle.Text = "Отопительные сезоны";
            // 
            // gbFilters
            // 
            this.gbFilters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFilters.Controls.Add(this.rbAddressFilter);
            this.gbFilters.Controls.Add(this.addressGroupPanelFilter);
            this.gbFilters.Controls.Add(this.rbAddressGroupFilter);
            this.gbFilters.Controls.Add(this.btHide);
            this.gbFilters.Controls.Add(this.dtFilterEnd);
            this.gbFilters.Controls.Add(this.label8);
            this.gbFilters.Controls.Add(this.buttonRefresh);
            this.gbFilters.Controls.Add(this.addressPanelFilter);
            this.gbFilters.Controls.Add(this.label9);
            this.gbFilters.Controls.Add(this.cbDateFilterEnable);
            this.gbFilters.Controls.Add(this.dtFilterStart);
            this.gbFilters.Location = new System.Drawing.Point(3, 29);
            this.gbFilters.Name = "gbFilters";
            this.gbFilters.Size = new System.Drawing.Size(965, 73);
            this.gbFilters.TabIndex = 38;
            this.gbFilters.TabStop = false;
            this.gbFilters.Text = "Фильтры";
            // 
            // rbAddressFilter
            // 
            this.rbAddressFilter.AutoSize = true;
            this.rbAddressFilter.Location = new System.Drawing.Point(290, 15);
            this.rbAddressFilter.Name = "rbAddressFilter";
            this.rbAddressFilter.Size = new System.Drawing.Size(56, 17);
            this.rbAddressFilter.TabIndex = 76;
            this.rbAddressFilter.TabStop = true;
            this.rbAddressFilter.Text = "Адрес";
            this.rbAddressFilter.UseVisualStyleBackColor = true;
            this.rbAddressFilter.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // addressGroupPanelFilter
            // 
            this.addressGroupPanelFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanelFilter.CurrentAddressTop = null;
            this.addressGroupPanelFilter.CurrentHeatRegion = null;
            this.addressGroupPanelFilter.Location = new System.Drawing.Point(397, 39);
            this.addressGroupPanelFilter.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanelFilter.Name = "addressGroupPanelFilter";
            this.addressGroupPanelFilter.Size = new System.Drawing.Size(563, 23);
            this.addressGroupPanelFilter.TabIndex = 75;
            this.addressGroupPanelFilter.WithMergeObjectCompany = false;
            // 
            // rbAddressGroupFilter
            // 
            this.rbAddressGroupFilter.AutoSize = true;
            this.rbAddressGroupFilter.Location = new System.Drawing.Point(290, 42);
            this.rbAddressGroupFilter.Name = "rbAddressGroupFilter";
            this.rbAddressGroupFilter.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroupFilter.TabIndex = 74;
            this.rbAddressGroupFilter.TabStop = true;
            this.rbAddressGroupFilter.Text = "Группа адресов";
            this.rbAddressGroupFilter.UseVisualStyleBackColor = true;
            this.rbAddressGroupFilter.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(88, 42);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(75, 23);
            this.btHide.TabIndex = 39;
            this.btHide.Text = "Закрыть";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // addressPanelFilter
            // 
            this.addressPanelFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanelFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addressPanelFilter.CurrentAddressTop = null;
            this.addressPanelFilter.CurrentHeatRegion = null;
            this.addressPanelFilter.IsDisplayAllAddress = false;
            this.addressPanelFilter.IsDisplayAllFlatAddress = false;
            this.addressPanelFilter.Location = new System.Drawing.Point(397, 10);
            this.addressPanelFilter.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanelFilter.Name = "addressPanelFilter";
            this.addressPanelFilter.Size = new System.Drawing.Size(563, 22);
            this.addressPanelFilter.TabIndex = 13;
            this.addressPanelFilter.SelectedAddressChanged += new System.EventHandler(this.addressPanel_AddressChanged);
            // 
            // HeatingSeasonViewToolTip
            // 
            this.HeatingSeasonViewToolTip.AutoPopDelay = 3000;
            this.HeatingSeasonViewToolTip.InitialDelay = 300;
            this.HeatingSeasonViewToolTip.IsBalloon = true;
            this.HeatingSeasonViewToolTip.ReshowDelay = 3000;
            this.HeatingSeasonViewToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // HeatingSeasonView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbFilters);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBoxEdit);
            this.Controls.Add(this.lvPeriods);
            this.Name = "HeatingSeasonView";
            this.Size = new System.Drawing.Size(971, 487);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.gbFilters.ResumeLayout(false);
            this.gbFilters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.ListView lvPeriods;
        private System.Windows.Forms.ColumnHeader chPaeriodStartDate;
        private System.Windows.Forms.DateTimePicker dtPeriodStartDate;
        private System.Windows.Forms.DateTimePicker dtPeriodEndDate;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DateTimePicker dtFilterStart;
        private System.Windows.Forms.DateTimePicker dtFilterEnd;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox cbDateFilterEnable;
        private System.Windows.Forms.Label label3;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanelFilter;
        private System.Windows.Forms.ColumnHeader chAddress;
        private System.Windows.Forms.Label labelPeriod;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.GroupBox gbFilters;
        private System.Windows.Forms.ColumnHeader chNote;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.ToolTip HeatingSeasonViewToolTip;
        private System.Windows.Forms.ColumnHeader chEventUser;
        private System.Windows.Forms.ColumnHeader chPeriodEndDate;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.Label lbNote;
        private System.Windows.Forms.Button btnNew;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanelAdd;
        private System.Windows.Forms.Button btnMaxPeriodEnd;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanelFilter;
        private System.Windows.Forms.RadioButton rbAddressGroupFilter;
        private System.Windows.Forms.RadioButton rbAddressFilter;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanelAdd;
        private System.Windows.Forms.RadioButton rbAddressAdd;
        private System.Windows.Forms.RadioButton rbAddressGroupAdd;
        private System.Windows.Forms.DateTimePicker dtCloseDate;
        private System.Windows.Forms.Button btnClosePeriods;
    }
}
