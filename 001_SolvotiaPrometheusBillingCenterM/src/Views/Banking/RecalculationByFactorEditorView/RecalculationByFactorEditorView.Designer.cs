namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.RecalculationByFactorEditorView
{
    partial class RecalculationByFactorEditorView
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
            this.components = new System.ComponentModel.Container();
            this.listViewAddressList = new System.Windows.Forms.ListView();
            this.columnHeaderAddress = new System.Windows.Forms.ColumnHeader();
            this.button4 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonSaveAct = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonDeleteAddress = new System.Windows.Forms.Button();
            this.buttonAddAddress = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.addressPanel = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.cbFilterUtility = new System.Windows.Forms.ComboBox();
            this.labelUtility = new System.Windows.Forms.Label();
            this.cbFilterQuotaType = new System.Windows.Forms.ComboBox();
            this.labelServiceQuotaType = new System.Windows.Forms.Label();
            this.textBoxID = new System.Windows.Forms.TextBox();
            this.labelTransactionId = new System.Windows.Forms.Label();
            this.labelTransactionFactor = new System.Windows.Forms.Label();
            this.dtFactorDateEnd = new System.Windows.Forms.DateTimePicker();
            this.dtFactorDateStart = new System.Windows.Forms.DateTimePicker();
            this.labelTransactionPeriodStart = new System.Windows.Forms.Label();
            this.labelTransactionPeriosEnd = new System.Windows.Forms.Label();
            this.cbService = new System.Windows.Forms.ComboBox();
            this.labelTransactionService = new System.Windows.Forms.Label();
            this.tbActNumber = new System.Windows.Forms.TextBox();
            this.labelTransactionNumber = new System.Windows.Forms.Label();
            this.labelTransactionCompany = new System.Windows.Forms.Label();
            this.tbRecalculationFactor = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.cbRootCompanyAll = new System.Windows.Forms.ComboBox();
            this.dtRegisterDate = new System.Windows.Forms.DateTimePicker();
            this.labelRegisterDate = new System.Windows.Forms.Label();
            this.helpService = new System.Windows.Forms.Button();
            this.labelNote = new System.Windows.Forms.Label();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.cbRecalculationReason = new System.Windows.Forms.ComboBox();
            this.labelRecalculationReason = new System.Windows.Forms.Label();
            this.helpQuota = new System.Windows.Forms.Button();
            this.helpUtility = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.cbIsReverse4yearRecalculation = new System.Windows.Forms.CheckBox();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRecalculationFactor)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewAddressList
            // 
            this.listViewAddressList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewAddressList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAddress});
            this.listViewAddressList.FullRowSelect = true;
            this.listViewAddressList.HideSelection = false;
            this.listViewAddressList.Location = new System.Drawing.Point(4, 182);
            this.listViewAddressList.Margin = new System.Windows.Forms.Padding(0);
            this.listViewAddressList.MultiSelect = false;
            this.listViewAddressList.Name = "listViewAddressList";
            this.listViewAddressList.Size = new System.Drawing.Size(769, 233);
            this.listViewAddressList.TabIndex = 2;
            this.listViewAddressList.UseCompatibleStateImageBehavior = false;
            this.listViewAddressList.View = System.Windows.Forms.View.Details;
            this.listViewAddressList.SelectedIndexChanged += new System.EventHandler(this.listViewAddressList_SelectedIndexChanged);
            // 
            // columnHeaderAddress
            // 
            this.columnHeaderAddress.Text = "Адрес";
            this.columnHeaderAddress.Width = 602;
            // 
            // button4
            // 
            this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button4.Location = new System.Drawing.Point(89, 45);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 4;
            this.button4.Text = "Удалить";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(523, 45);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(240, 20);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 21);
            this.comboBox1.TabIndex = 8;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(240, 44);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 20);
            this.textBox2.TabIndex = 2;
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
            this.labelTitle.TabIndex = 55;
            this.labelTitle.Text = "Перерасчеты по коэффициенту";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "ID:";
            // 
            // buttonSaveAct
            // 
            this.buttonSaveAct.Location = new System.Drawing.Point(366, 95);
            this.buttonSaveAct.Name = "buttonSaveAct";
            this.buttonSaveAct.Size = new System.Drawing.Size(75, 23);
            this.buttonSaveAct.TabIndex = 10;
            this.buttonSaveAct.Text = "Сохранить";
            this.buttonSaveAct.UseVisualStyleBackColor = true;
            this.buttonSaveAct.Click += new System.EventHandler(this.buttonSaveAct_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(447, 95);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Отмена";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonDeleteAddress
            // 
            this.buttonDeleteAddress.Location = new System.Drawing.Point(127, 95);
            this.buttonDeleteAddress.Name = "buttonDeleteAddress";
            this.buttonDeleteAddress.Size = new System.Drawing.Size(101, 23);
            this.buttonDeleteAddress.TabIndex = 4;
            this.buttonDeleteAddress.Text = "Удалить адрес";
            this.buttonDeleteAddress.UseVisualStyleBackColor = true;
            this.buttonDeleteAddress.Click += new System.EventHandler(this.buttonDeleteAddress_Click);
            // 
            // buttonAddAddress
            // 
            this.buttonAddAddress.Location = new System.Drawing.Point(12, 95);
            this.buttonAddAddress.Name = "buttonAddAddress";
            this.buttonAddAddress.Size = new System.Drawing.Size(111, 23);
            this.buttonAddAddress.TabIndex = 5;
            this.buttonAddAddress.Text = "Добавить адрес";
            this.buttonAddAddress.UseVisualStyleBackColor = true;
            this.buttonAddAddress.Click += new System.EventHandler(this.buttonAddAddress_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.addressGroupPanel1);
            this.groupBox2.Controls.Add(this.rbAddressGroup);
            this.groupBox2.Controls.Add(this.rbAddress);
            this.groupBox2.Controls.Add(this.addressPanel);
            this.groupBox2.Controls.Add(this.buttonAddAddress);
            this.groupBox2.Controls.Add(this.buttonDeleteAddress);
            this.groupBox2.Controls.Add(this.buttonCancel);
            this.groupBox2.Controls.Add(this.buttonSaveAct);
            this.groupBox2.Location = new System.Drawing.Point(0, 417);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(773, 124);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Checked = true;
            this.rbAddress.Location = new System.Drawing.Point(12, 19);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(59, 17);
            this.rbAddress.TabIndex = 38;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес:";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.RaidButton_CheckedChanged);
            // 
            // addressPanel
            // 
            this.addressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addressPanel.CurrentAddressTop = null;
            this.addressPanel.CurrentHeatRegion = null;
            this.addressPanel.IsDisplayAllAddress = false;
            this.addressPanel.IsDisplayAllFlatAddress = false;
            this.addressPanel.Location = new System.Drawing.Point(124, 16);
            this.addressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.Size = new System.Drawing.Size(645, 22);
            this.addressPanel.TabIndex = 35;
            // 
            // cbFilterUtility
            // 
            this.cbFilterUtility.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFilterUtility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilterUtility.FormattingEnabled = true;
            this.cbFilterUtility.Location = new System.Drawing.Point(497, 83);
            this.cbFilterUtility.Name = "cbFilterUtility";
            this.cbFilterUtility.Size = new System.Drawing.Size(272, 21);
            this.cbFilterUtility.TabIndex = 68;
            // 
            // labelUtility
            // 
            this.labelUtility.AutoSize = true;
            this.labelUtility.Location = new System.Drawing.Point(367, 87);
            this.labelUtility.Name = "labelUtility";
            this.labelUtility.Size = new System.Drawing.Size(97, 13);
            this.labelUtility.TabIndex = 69;
            this.labelUtility.Text = "Благоустройство:";
            // 
            // cbFilterQuotaType
            // 
            this.cbFilterQuotaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilterQuotaType.FormattingEnabled = true;
            this.cbFilterQuotaType.Location = new System.Drawing.Point(497, 58);
            this.cbFilterQuotaType.Name = "cbFilterQuotaType";
            this.cbFilterQuotaType.Size = new System.Drawing.Size(272, 21);
            this.cbFilterQuotaType.TabIndex = 67;
            // 
            // labelServiceQuotaType
            // 
            this.labelServiceQuotaType.AutoSize = true;
            this.labelServiceQuotaType.Location = new System.Drawing.Point(367, 62);
            this.labelServiceQuotaType.Name = "labelServiceQuotaType";
            this.labelServiceQuotaType.Size = new System.Drawing.Size(61, 13);
            this.labelServiceQuotaType.TabIndex = 66;
            this.labelServiceQuotaType.Text = "Норматив:";
            // 
            // textBoxID
            // 
            this.textBoxID.Location = new System.Drawing.Point(52, 33);
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.ReadOnly = true;
            this.textBoxID.Size = new System.Drawing.Size(80, 20);
            this.textBoxID.TabIndex = 0;
            // 
            // labelTransactionId
            // 
            this.labelTransactionId.AutoSize = true;
            this.labelTransactionId.Location = new System.Drawing.Point(13, 36);
            this.labelTransactionId.Name = "labelTransactionId";
            this.labelTransactionId.Size = new System.Drawing.Size(21, 13);
            this.labelTransactionId.TabIndex = 1;
            this.labelTransactionId.Text = "ID:";
            // 
            // labelTransactionFactor
            // 
            this.labelTransactionFactor.AutoSize = true;
            this.labelTransactionFactor.Location = new System.Drawing.Point(10, 84);
            this.labelTransactionFactor.Name = "labelTransactionFactor";
            this.labelTransactionFactor.Size = new System.Drawing.Size(37, 13);
            this.labelTransactionFactor.TabIndex = 3;
            this.labelTransactionFactor.Text = "Коэф:";
            // 
            // dtFactorDateEnd
            // 
            this.dtFactorDateEnd.Location = new System.Drawing.Point(223, 83);
            this.dtFactorDateEnd.Name = "dtFactorDateEnd";
            this.dtFactorDateEnd.Size = new System.Drawing.Size(132, 20);
            this.dtFactorDateEnd.TabIndex = 6;
            this.dtFactorDateEnd.Value = new System.DateTime(2013, 8, 14, 14, 1, 5, 0);
            // 
            // dtFactorDateStart
            // 
            this.dtFactorDateStart.Location = new System.Drawing.Point(223, 58);
            this.dtFactorDateStart.Name = "dtFactorDateStart";
            this.dtFactorDateStart.Size = new System.Drawing.Size(132, 20);
            this.dtFactorDateStart.TabIndex = 5;
            this.dtFactorDateStart.Value = new System.DateTime(2013, 8, 14, 14, 0, 55, 0);
            // 
            // labelTransactionPeriodStart
            // 
            this.labelTransactionPeriodStart.AutoSize = true;
            this.labelTransactionPeriodStart.Location = new System.Drawing.Point(142, 61);
            this.labelTransactionPeriodStart.Name = "labelTransactionPeriodStart";
            this.labelTransactionPeriodStart.Size = new System.Drawing.Size(47, 13);
            this.labelTransactionPeriodStart.TabIndex = 6;
            this.labelTransactionPeriodStart.Text = "Начало:";
            // 
            // labelTransactionPeriosEnd
            // 
            this.labelTransactionPeriosEnd.AutoSize = true;
            this.labelTransactionPeriosEnd.Location = new System.Drawing.Point(142, 85);
            this.labelTransactionPeriosEnd.Name = "labelTransactionPeriosEnd";
            this.labelTransactionPeriosEnd.Size = new System.Drawing.Size(65, 13);
            this.labelTransactionPeriosEnd.TabIndex = 7;
            this.labelTransactionPeriosEnd.Text = "Окончание:";
            // 
            // cbService
            // 
            this.cbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new System.Drawing.Point(497, 34);
            this.cbService.Name = "cbService";
            this.cbService.Size = new System.Drawing.Size(272, 21);
            this.cbService.TabIndex = 7;
            // 
            // labelTransactionService
            // 
            this.labelTransactionService.AutoSize = true;
            this.labelTransactionService.Location = new System.Drawing.Point(367, 37);
            this.labelTransactionService.Name = "labelTransactionService";
            this.labelTransactionService.Size = new System.Drawing.Size(46, 13);
            this.labelTransactionService.TabIndex = 9;
            this.labelTransactionService.Text = "Услуга:";
            // 
            // tbActNumber
            // 
            this.tbActNumber.Location = new System.Drawing.Point(52, 57);
            this.tbActNumber.Name = "tbActNumber";
            this.tbActNumber.Size = new System.Drawing.Size(80, 20);
            this.tbActNumber.TabIndex = 3;
            // 
            // labelTransactionNumber
            // 
            this.labelTransactionNumber.AutoSize = true;
            this.labelTransactionNumber.Location = new System.Drawing.Point(10, 59);
            this.labelTransactionNumber.Name = "labelTransactionNumber";
            this.labelTransactionNumber.Size = new System.Drawing.Size(39, 13);
            this.labelTransactionNumber.TabIndex = 11;
            this.labelTransactionNumber.Text = "Акт№:";
            // 
            // labelTransactionCompany
            // 
            this.labelTransactionCompany.AutoSize = true;
            this.labelTransactionCompany.Location = new System.Drawing.Point(367, 112);
            this.labelTransactionCompany.Name = "labelTransactionCompany";
            this.labelTransactionCompany.Size = new System.Drawing.Size(103, 13);
            this.labelTransactionCompany.TabIndex = 11;
            this.labelTransactionCompany.Text = "Виновная сторона:";
            // 
            // tbRecalculationFactor
            // 
            this.tbRecalculationFactor.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.tbRecalculationFactor.DecimalPlaces = 6;
            this.tbRecalculationFactor.ForeColor = System.Drawing.Color.Black;
            this.tbRecalculationFactor.Location = new System.Drawing.Point(52, 82);
            this.tbRecalculationFactor.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.tbRecalculationFactor.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.tbRecalculationFactor.Name = "tbRecalculationFactor";
            this.tbRecalculationFactor.Size = new System.Drawing.Size(80, 20);
            this.tbRecalculationFactor.TabIndex = 3;
            this.tbRecalculationFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRecalculationFactor.Value = new decimal(new int[] {
            0,
            0,
            0,
            393216});
            // 
            // cbRootCompanyAll
            // 
            this.cbRootCompanyAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRootCompanyAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRootCompanyAll.FormattingEnabled = true;
            this.cbRootCompanyAll.Location = new System.Drawing.Point(497, 108);
            this.cbRootCompanyAll.Name = "cbRootCompanyAll";
            this.cbRootCompanyAll.Size = new System.Drawing.Size(272, 21);
            this.cbRootCompanyAll.TabIndex = 8;
            // 
            // dtRegisterDate
            // 
            this.dtRegisterDate.Location = new System.Drawing.Point(223, 33);
            this.dtRegisterDate.Name = "dtRegisterDate";
            this.dtRegisterDate.Size = new System.Drawing.Size(132, 20);
            this.dtRegisterDate.TabIndex = 4;
            // 
            // labelRegisterDate
            // 
            this.labelRegisterDate.AutoSize = true;
            this.labelRegisterDate.Location = new System.Drawing.Point(142, 36);
            this.labelRegisterDate.Name = "labelRegisterDate";
            this.labelRegisterDate.Size = new System.Drawing.Size(80, 13);
            this.labelRegisterDate.TabIndex = 15;
            this.labelRegisterDate.Text = "Дата реестра:";
            // 
            // helpService
            // 
            this.helpService.Location = new System.Drawing.Point(465, 34);
            this.helpService.Name = "helpService";
            this.helpService.Size = new System.Drawing.Size(26, 20);
            this.helpService.TabIndex = 61;
            this.helpService.Text = "?";
            this.helpService.UseVisualStyleBackColor = true;
            this.helpService.Click += new System.EventHandler(this.helpService_Click);
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.Location = new System.Drawing.Point(13, 162);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(73, 13);
            this.labelNote.TabIndex = 63;
            this.labelNote.Text = "Примечание:";
            // 
            // tbNote
            // 
            this.tbNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNote.Location = new System.Drawing.Point(92, 159);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(677, 20);
            this.tbNote.TabIndex = 8;
            // 
            // cbRecalculationReason
            // 
            this.cbRecalculationReason.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRecalculationReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRecalculationReason.FormattingEnabled = true;
            this.cbRecalculationReason.Location = new System.Drawing.Point(497, 133);
            this.cbRecalculationReason.Name = "cbRecalculationReason";
            this.cbRecalculationReason.Size = new System.Drawing.Size(272, 21);
            this.cbRecalculationReason.TabIndex = 64;
            // 
            // labelRecalculationReason
            // 
            this.labelRecalculationReason.AutoSize = true;
            this.labelRecalculationReason.Location = new System.Drawing.Point(367, 137);
            this.labelRecalculationReason.Name = "labelRecalculationReason";
            this.labelRecalculationReason.Size = new System.Drawing.Size(120, 13);
            this.labelRecalculationReason.TabIndex = 65;
            this.labelRecalculationReason.Text = "Причина перерасчета:";
            // 
            // helpQuota
            // 
            this.helpQuota.Location = new System.Drawing.Point(465, 59);
            this.helpQuota.Name = "helpQuota";
            this.helpQuota.Size = new System.Drawing.Size(26, 20);
            this.helpQuota.TabIndex = 70;
            this.helpQuota.Text = "?";
            this.helpQuota.UseVisualStyleBackColor = true;
            this.helpQuota.Click += new System.EventHandler(this.helpQuota_Click);
            // 
            // helpUtility
            // 
            this.helpUtility.Location = new System.Drawing.Point(465, 84);
            this.helpUtility.Name = "helpUtility";
            this.helpUtility.Size = new System.Drawing.Size(26, 20);
            this.helpUtility.TabIndex = 71;
            this.helpUtility.Text = "?";
            this.helpUtility.UseVisualStyleBackColor = true;
            this.helpUtility.Click += new System.EventHandler(this.helpUtility_Click);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(636, 6);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(133, 23);
            this.btHide.TabIndex = 41;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // cbIsReverse4yearRecalculation
            // 
            this.cbIsReverse4yearRecalculation.AutoSize = true;
            this.cbIsReverse4yearRecalculation.Location = new System.Drawing.Point(16, 133);
            this.cbIsReverse4yearRecalculation.Name = "cbIsReverse4yearRecalculation";
            this.cbIsReverse4yearRecalculation.Size = new System.Drawing.Size(318, 17);
            this.cbIsReverse4yearRecalculation.TabIndex = 72;
            this.cbIsReverse4yearRecalculation.Text = "Этот перерасчет нужно отменить при перерасчете за год";
            this.cbIsReverse4yearRecalculation.UseVisualStyleBackColor = true;
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(124, 42);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(645, 23);
            this.addressGroupPanel1.TabIndex = 75;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(13, 42);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 74;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            // 
            // RecalculationByFactorEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbIsReverse4yearRecalculation);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.helpUtility);
            this.Controls.Add(this.helpQuota);
            this.Controls.Add(this.cbFilterUtility);
            this.Controls.Add(this.cbRecalculationReason);
            this.Controls.Add(this.labelUtility);
            this.Controls.Add(this.labelRecalculationReason);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cbFilterQuotaType);
            this.Controls.Add(this.labelServiceQuotaType);
            this.Controls.Add(this.labelNote);
            this.Controls.Add(this.listViewAddressList);
            this.Controls.Add(this.helpService);
            this.Controls.Add(this.labelRegisterDate);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.dtRegisterDate);
            this.Controls.Add(this.labelTransactionService);
            this.Controls.Add(this.cbRootCompanyAll);
            this.Controls.Add(this.textBoxID);
            this.Controls.Add(this.tbRecalculationFactor);
            this.Controls.Add(this.labelTransactionId);
            this.Controls.Add(this.labelTransactionCompany);
            this.Controls.Add(this.labelTransactionFactor);
            this.Controls.Add(this.labelTransactionNumber);
            this.Controls.Add(this.dtFactorDateEnd);
            this.Controls.Add(this.tbActNumber);
            this.Controls.Add(this.dtFactorDateStart);
            this.Controls.Add(this.labelTransactionPeriodStart);
            this.Controls.Add(this.cbService);
            this.Controls.Add(this.labelTransactionPeriosEnd);
            this.Name = "RecalculationByFactorEditorView";
            this.Size = new System.Drawing.Size(776, 542);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRecalculationFactor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listViewAddressList;
        private System.Windows.Forms.ColumnHeader columnHeaderAddress;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonSaveAct;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonDeleteAddress;
        private System.Windows.Forms.Button buttonAddAddress;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbAddress;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel;
        private System.Windows.Forms.TextBox textBoxID;
        private System.Windows.Forms.Label labelTransactionId;
        private System.Windows.Forms.Label labelTransactionFactor;
        private System.Windows.Forms.DateTimePicker dtFactorDateEnd;
        private System.Windows.Forms.DateTimePicker dtFactorDateStart;
        private System.Windows.Forms.Label labelTransactionPeriodStart;
        private System.Windows.Forms.Label labelTransactionPeriosEnd;
        private System.Windows.Forms.ComboBox cbService;
        private System.Windows.Forms.Label labelTransactionService;
        private System.Windows.Forms.TextBox tbActNumber;
        private System.Windows.Forms.Label labelTransactionNumber;
        private System.Windows.Forms.Label labelTransactionCompany;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit tbRecalculationFactor;
        private System.Windows.Forms.ComboBox cbRootCompanyAll;
        private System.Windows.Forms.DateTimePicker dtRegisterDate;
        private System.Windows.Forms.Label labelRegisterDate;
        private System.Windows.Forms.Button helpService;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.ComboBox cbRecalculationReason;
        private System.Windows.Forms.Label labelRecalculationReason;
        private System.Windows.Forms.ComboBox cbFilterQuotaType;
        private System.Windows.Forms.Label labelServiceQuotaType;
        private System.Windows.Forms.ComboBox cbFilterUtility;
        private System.Windows.Forms.Label labelUtility;
        private System.Windows.Forms.Button helpQuota;
        private System.Windows.Forms.Button helpUtility;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.CheckBox cbIsReverse4yearRecalculation;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.RadioButton rbAddressGroup;
    }
}
