namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterJournalView
{
    public partial class PaymentRegisterJournalView
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lvPaymentRegisters = new System.Windows.Forms.ListView();
            this.columnNumber = new System.Windows.Forms.ColumnHeader();
            this.columnDate = new System.Windows.Forms.ColumnHeader();
            this.columnPaymentWay = new System.Windows.Forms.ColumnHeader();
            this.columnSanctionType = new System.Windows.Forms.ColumnHeader();
            this.columnSum = new System.Windows.Forms.ColumnHeader();
            this.columnSumDeficit = new System.Windows.Forms.ColumnHeader();
            this.chPaymentOrder = new System.Windows.Forms.ColumnHeader();
            this.columnNote = new System.Windows.Forms.ColumnHeader();
            this.columnSourceId = new System.Windows.Forms.ColumnHeader();
            this.chImportOfdStatus = new System.Windows.Forms.ColumnHeader();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.dtPeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.dtPeriodStart = new System.Windows.Forms.DateTimePicker();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.labelPeriodStart = new System.Windows.Forms.Label();
            this.labelPeriodEnd = new System.Windows.Forms.Label();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.gbParametersGroupFilter = new System.Windows.Forms.GroupBox();
            this.cbPaymentWays = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbHeatRegions = new System.Windows.Forms.ComboBox();
            this.rbParametersGroupFilter = new System.Windows.Forms.RadioButton();
            this.btnPaymentOrderCopy = new System.Windows.Forms.Button();
            this.rbOneParameterFilter = new System.Windows.Forms.RadioButton();
            this.gbOneParameterFilter = new System.Windows.Forms.GroupBox();
            this.tbRegisterId = new System.Windows.Forms.TextBox();
            this.rbRegisterIdFilter = new System.Windows.Forms.RadioButton();
            this.tbRegisterNumber = new System.Windows.Forms.TextBox();
            this.rbRegisterNumberFilter = new System.Windows.Forms.RadioButton();
            this.btHide = new System.Windows.Forms.Button();
            this.btnOpenUserManualCounterAct = new System.Windows.Forms.Button();
            this.gbParametersGroupFilter.SuspendLayout();
            this.gbOneParameterFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvPaymentRegisters
            // 
            this.lvPaymentRegisters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPaymentRegisters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnNumber,
            this.columnDate,
            this.columnPaymentWay,
            this.columnSanctionType,
            this.columnSum,
            this.columnSumDeficit,
            this.chPaymentOrder,
            this.columnNote,
            this.columnSourceId,
            this.chImportOfdStatus});
            this.lvPaymentRegisters.FullRowSelect = true;
            this.lvPaymentRegisters.GridLines = true;
            this.lvPaymentRegisters.Location = new System.Drawing.Point(10, 145);
            this.lvPaymentRegisters.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.lvPaymentRegisters.Name = "lvPaymentRegisters";
            this.lvPaymentRegisters.Size = new System.Drawing.Size(850, 353);
            this.lvPaymentRegisters.TabIndex = 0;
            this.lvPaymentRegisters.UseCompatibleStateImageBehavior = false;
            this.lvPaymentRegisters.View = System.Windows.Forms.View.Details;
            this.lvPaymentRegisters.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewPaymentRegisters_ColumnClick);
            this.lvPaymentRegisters.SelectedIndexChanged += new System.EventHandler(this.lvPaymentRegisters_SelectedIndexChanged);
            this.lvPaymentRegisters.DoubleClick += new System.EventHandler(this.listViewPaymentRegisters_DoubleClick);
            this.lvPaymentRegisters.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewPaymentRegisters_KeyDown);
            this.lvPaymentRegisters.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listViewPaymentRegisters_KeyPress);
            // 
            // columnNumber
            // 
            this.columnNumber.Text = "Номер";
            this.columnNumber.Width = 50;
            // 
            // columnDate
            // 
            this.columnDate.Text = "Дата";
            this.columnDate.Width = 70;
            // 
            // columnPaymentWay
            // 
            this.columnPaymentWay.Text = "Способ оплаты";
            this.columnPaymentWay.Width = 140;
            // 
            // columnSanctionType
            // 
            this.columnSanctionType.Text = "Исполнитель";
            this.columnSanctionType.Width = 140;
            // 
            // columnSum
            // 
            this.columnSum.Text = "Сумма";
            this.columnSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnSum.Width = 100;
            // 
            // columnSumDeficit
            // 
            this.columnSumDeficit.Text = "План-Сумма";
            this.columnSumDeficit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnSumDeficit.Width = 85;
            // 
            // chPaymentOrder
            // 
            this.chPaymentOrder.Text = "Платеж.поручение";
            this.chPaymentOrder.Width = 108;
            // 
            // columnNote
            // 
            this.columnNote.Text = "Примечание";
            this.columnNote.Width = 104;
            // 
            // columnSourceId
            // 
            this.columnSourceId.Text = "Тепловой район";
            this.columnSourceId.Width = 98;
            // 
            // chImportOfdStatus
            // 
            this.chImportOfdStatus.Text = "Статус фискализации";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(219, 22);
            this.labelTitle.TabIndex = 5;
            this.labelTitle.Text = "Журнал реестров оплат";
            // 
            // buttonNew
            // 
            this.buttonNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNew.Location = new System.Drawing.Point(10, 506);
            this.buttonNew.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(81, 23);
            this.buttonNew.TabIndex = 6;
            this.buttonNew.Text = "Добавить";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonEdit.Location = new System.Drawing.Point(97, 506);
            this.buttonEdit.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(81, 23);
            this.buttonEdit.TabIndex = 6;
            this.buttonEdit.Text = "Изменить";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // dtPeriodEnd
            // 
            this.dtPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPeriodEnd.Location = new System.Drawing.Point(477, 21);
            this.dtPeriodEnd.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dtPeriodEnd.Name = "dtPeriodEnd";
            this.dtPeriodEnd.Size = new System.Drawing.Size(78, 20);
            this.dtPeriodEnd.TabIndex = 7;
            this.dtPeriodEnd.Value = new System.DateTime(2011, 3, 1, 0, 0, 0, 0);
            // 
            // dtPeriodStart
            // 
            this.dtPeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPeriodStart.Location = new System.Drawing.Point(374, 21);
            this.dtPeriodStart.Name = "dtPeriodStart";
            this.dtPeriodStart.Size = new System.Drawing.Size(78, 20);
            this.dtPeriodStart.TabIndex = 8;
            this.dtPeriodStart.Value = new System.DateTime(2011, 3, 1, 0, 0, 0, 0);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDelete.Location = new System.Drawing.Point(184, 506);
            this.buttonDelete.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(81, 23);
            this.buttonDelete.TabIndex = 6;
            this.buttonDelete.Text = "Удалить";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPrint.Location = new System.Drawing.Point(591, 506);
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(269, 23);
            this.buttonPrint.TabIndex = 6;
            this.buttonPrint.Text = "Копировать выделенные строки в буфер";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // labelPeriodStart
            // 
            this.labelPeriodStart.AutoSize = true;
            this.labelPeriodStart.Location = new System.Drawing.Point(317, 23);
            this.labelPeriodStart.Name = "labelPeriodStart";
            this.labelPeriodStart.Size = new System.Drawing.Size(54, 13);
            this.labelPeriodStart.TabIndex = 9;
            this.labelPeriodStart.Text = "Период с";
            // 
            // labelPeriodEnd
            // 
            this.labelPeriodEnd.AutoSize = true;
            this.labelPeriodEnd.Location = new System.Drawing.Point(456, 23);
            this.labelPeriodEnd.Name = "labelPeriodEnd";
            this.labelPeriodEnd.Size = new System.Drawing.Size(19, 13);
            this.labelPeriodEnd.TabIndex = 9;
            this.labelPeriodEnd.Text = "по";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(10, 118);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(124, 23);
            this.buttonRefresh.TabIndex = 10;
            this.buttonRefresh.Text = "Обновить список";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // gbParametersGroupFilter
            // 
            this.gbParametersGroupFilter.Controls.Add(this.cbPaymentWays);
            this.gbParametersGroupFilter.Controls.Add(this.label2);
            this.gbParametersGroupFilter.Controls.Add(this.label1);
            this.gbParametersGroupFilter.Controls.Add(this.cbHeatRegions);
            this.gbParametersGroupFilter.Controls.Add(this.dtPeriodStart);
            this.gbParametersGroupFilter.Controls.Add(this.dtPeriodEnd);
            this.gbParametersGroupFilter.Controls.Add(this.labelPeriodStart);
            this.gbParametersGroupFilter.Controls.Add(this.labelPeriodEnd);
            this.gbParametersGroupFilter.Location = new System.Drawing.Point(10, 35);
            this.gbParametersGroupFilter.Name = "gbParametersGroupFilter";
            this.gbParametersGroupFilter.Size = new System.Drawing.Size(563, 77);
            this.gbParametersGroupFilter.TabIndex = 13;
            this.gbParametersGroupFilter.TabStop = false;
            // 
            // cbPaymentWays
            // 
            this.cbPaymentWays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPaymentWays.FormattingEnabled = true;
            this.cbPaymentWays.Location = new System.Drawing.Point(101, 48);
            this.cbPaymentWays.Name = "cbPaymentWays";
            this.cbPaymentWays.Size = new System.Drawing.Size(207, 21);
            this.cbPaymentWays.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Способ оплаты";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Тепловой район";
            // 
            // cbHeatRegions
            // 
            this.cbHeatRegions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatRegions.FormattingEnabled = true;
            this.cbHeatRegions.Location = new System.Drawing.Point(101, 20);
            this.cbHeatRegions.Name = "cbHeatRegions";
            this.cbHeatRegions.Size = new System.Drawing.Size(207, 21);
            this.cbHeatRegions.TabIndex = 11;
            // 
            // rbParametersGroupFilter
            // 
            this.rbParametersGroupFilter.AutoSize = true;
            this.rbParametersGroupFilter.Location = new System.Drawing.Point(22, 34);
            this.rbParametersGroupFilter.Name = "rbParametersGroupFilter";
            this.rbParametersGroupFilter.Size = new System.Drawing.Size(184, 17);
            this.rbParametersGroupFilter.TabIndex = 17;
            this.rbParametersGroupFilter.Text = "Фильтр по группе параметров:";
            this.rbParametersGroupFilter.UseVisualStyleBackColor = true;
            // 
            // btnPaymentOrderCopy
            // 
            this.btnPaymentOrderCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPaymentOrderCopy.Location = new System.Drawing.Point(271, 506);
            this.btnPaymentOrderCopy.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.btnPaymentOrderCopy.Name = "btnPaymentOrderCopy";
            this.btnPaymentOrderCopy.Size = new System.Drawing.Size(214, 23);
            this.btnPaymentOrderCopy.TabIndex = 14;
            this.btnPaymentOrderCopy.Text = "Копировать платежное поручение";
            this.btnPaymentOrderCopy.UseVisualStyleBackColor = true;
            this.btnPaymentOrderCopy.Click += new System.EventHandler(this.btnPaymentOrderCopy_Click);
            // 
            // rbOneParameterFilter
            // 
            this.rbOneParameterFilter.AutoSize = true;
            this.rbOneParameterFilter.Location = new System.Drawing.Point(591, 34);
            this.rbOneParameterFilter.Name = "rbOneParameterFilter";
            this.rbOneParameterFilter.Size = new System.Drawing.Size(180, 17);
            this.rbOneParameterFilter.TabIndex = 15;
            this.rbOneParameterFilter.Text = "Фильтр по одному параметру:";
            this.rbOneParameterFilter.UseVisualStyleBackColor = true;
            this.rbOneParameterFilter.CheckedChanged += new System.EventHandler(this.ActiveFilterGroup_OnChanged);
            // 
            // gbOneParameterFilter
            // 
            this.gbOneParameterFilter.Controls.Add(this.tbRegisterId);
            this.gbOneParameterFilter.Controls.Add(this.rbRegisterIdFilter);
            this.gbOneParameterFilter.Controls.Add(this.tbRegisterNumber);
            this.gbOneParameterFilter.Controls.Add(this.rbRegisterNumberFilter);
            this.gbOneParameterFilter.Enabled = false;
            this.gbOneParameterFilter.Location = new System.Drawing.Point(579, 35);
            this.gbOneParameterFilter.Name = "gbOneParameterFilter";
            this.gbOneParameterFilter.Size = new System.Drawing.Size(288, 77);
            this.gbOneParameterFilter.TabIndex = 16;
            this.gbOneParameterFilter.TabStop = false;
            // 
            // tbRegisterId
            // 
            this.tbRegisterId.Enabled = false;
            this.tbRegisterId.Location = new System.Drawing.Point(202, 48);
            this.tbRegisterId.Name = "tbRegisterId";
            this.tbRegisterId.Size = new System.Drawing.Size(80, 20);
            this.tbRegisterId.TabIndex = 11;
            this.tbRegisterId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OneOfFilters_OnKeyPress);
            // 
            // rbRegisterIdFilter
            // 
            this.rbRegisterIdFilter.AutoSize = true;
            this.rbRegisterIdFilter.Location = new System.Drawing.Point(30, 49);
            this.rbRegisterIdFilter.Name = "rbRegisterIdFilter";
            this.rbRegisterIdFilter.Size = new System.Drawing.Size(167, 17);
            this.rbRegisterIdFilter.TabIndex = 2;
            this.rbRegisterIdFilter.Text = "По идентификатору записи:";
            this.rbRegisterIdFilter.UseVisualStyleBackColor = true;
            // 
            // tbRegisterNumber
            // 
            this.tbRegisterNumber.Location = new System.Drawing.Point(202, 21);
            this.tbRegisterNumber.Name = "tbRegisterNumber";
            this.tbRegisterNumber.Size = new System.Drawing.Size(80, 20);
            this.tbRegisterNumber.TabIndex = 1;
            this.tbRegisterNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OneOfFilters_OnKeyPress);
            // 
            // rbRegisterNumberFilter
            // 
            this.rbRegisterNumberFilter.AutoSize = true;
            this.rbRegisterNumberFilter.Checked = true;
            this.rbRegisterNumberFilter.Location = new System.Drawing.Point(30, 22);
            this.rbRegisterNumberFilter.Name = "rbRegisterNumberFilter";
            this.rbRegisterNumberFilter.Size = new System.Drawing.Size(126, 17);
            this.rbRegisterNumberFilter.TabIndex = 0;
            this.rbRegisterNumberFilter.TabStop = true;
            this.rbRegisterNumberFilter.Text = "По номеру реестра:";
            this.rbRegisterNumberFilter.UseVisualStyleBackColor = true;
            this.rbRegisterNumberFilter.CheckedChanged += new System.EventHandler(this.OneOfFilters_OnActivated);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(140, 118);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(75, 23);
            this.btHide.TabIndex = 18;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // btnOpenUserManualCounterAct
            // 
            this.btnOpenUserManualCounterAct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenUserManualCounterAct.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOpenUserManualCounterAct.Location = new System.Drawing.Point(625, 7);
            this.btnOpenUserManualCounterAct.Name = "btnOpenUserManualCounterAct";
            this.btnOpenUserManualCounterAct.Size = new System.Drawing.Size(238, 22);
            this.btnOpenUserManualCounterAct.TabIndex = 51;
            this.btnOpenUserManualCounterAct.Text = "Инструкция создания реестров Оплат";
            this.btnOpenUserManualCounterAct.UseVisualStyleBackColor = true;
            this.btnOpenUserManualCounterAct.Click += new System.EventHandler(this.btnOpenUserManualCounterAct_Click);
            // 
            // PaymentRegisterJournalView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOpenUserManualCounterAct);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.rbParametersGroupFilter);
            this.Controls.Add(this.rbOneParameterFilter);
            this.Controls.Add(this.gbOneParameterFilter);
            this.Controls.Add(this.btnPaymentOrderCopy);
            this.Controls.Add(this.gbParametersGroupFilter);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.lvPaymentRegisters);
            this.Name = "PaymentRegisterJournalView";
            this.Size = new System.Drawing.Size(870, 539);
            this.gbParametersGroupFilter.ResumeLayout(false);
            this.gbParametersGroupFilter.PerformLayout();
            this.gbOneParameterFilter.ResumeLayout(false);
            this.gbOneParameterFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView lvPaymentRegisters;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.DateTimePicker dtPeriodEnd;
        private System.Windows.Forms.DateTimePicker dtPeriodStart;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.ColumnHeader columnNumber;
        private System.Windows.Forms.ColumnHeader columnDate;
        private System.Windows.Forms.ColumnHeader columnPaymentWay;
        private System.Windows.Forms.ColumnHeader columnSanctionType;
        private System.Windows.Forms.ColumnHeader columnSum;
        private System.Windows.Forms.ColumnHeader columnNote;
        private System.Windows.Forms.Label labelPeriodStart;
        private System.Windows.Forms.Label labelPeriodEnd;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.ColumnHeader columnSumDeficit;
        private System.Windows.Forms.ColumnHeader columnSourceId;
        private System.Windows.Forms.GroupBox gbParametersGroupFilter;
        private System.Windows.Forms.ComboBox cbPaymentWays;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbHeatRegions;
        private System.Windows.Forms.ColumnHeader chPaymentOrder;
        private System.Windows.Forms.Button btnPaymentOrderCopy;
        private System.Windows.Forms.RadioButton rbOneParameterFilter;
        private System.Windows.Forms.GroupBox gbOneParameterFilter;
        private System.Windows.Forms.TextBox tbRegisterId;
        private System.Windows.Forms.RadioButton rbRegisterIdFilter;
        private System.Windows.Forms.TextBox tbRegisterNumber;
        private System.Windows.Forms.RadioButton rbRegisterNumberFilter;
        private System.Windows.Forms.RadioButton rbParametersGroupFilter;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Button btnOpenUserManualCounterAct;
        private System.Windows.Forms.ColumnHeader chImportOfdStatus;
    }
}
