namespace Solvotia.Prometheus.BillingCenterModule.Views.References.AddressEditView {
    partial class AddressEditView {
        
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (_presenter != null)
                    _presenter.Dispose();

                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.cbAddressTypes = new System.Windows.Forms.ComboBox();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.rbAddLevel = new System.Windows.Forms.RadioButton();
            this.rbAddLevelInOne = new System.Windows.Forms.RadioButton();
            this.cbAddressTypesInOne = new System.Windows.Forms.ComboBox();
            this.tbAddressInOne = new System.Windows.Forms.TextBox();
            this.numFlatPeriodStart = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.numFlatPeriodEnd = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.labelFlatPeriodStart = new System.Windows.Forms.Label();
            this.labelFlatPeriodEnd = new System.Windows.Forms.Label();
            this.gbFlatsInsert = new System.Windows.Forms.GroupBox();
            this.tbFlatList = new System.Windows.Forms.TextBox();
            this.rbFlatList = new System.Windows.Forms.RadioButton();
            this.rbFlatInterval = new System.Windows.Forms.RadioButton();
            this.addressPanel = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.gbAddressChange = new System.Windows.Forms.GroupBox();
            this.btnChangeAddress = new System.Windows.Forms.Button();
            this.lbSecondAddress = new System.Windows.Forms.Label();
            this.lbFirstAddress = new System.Windows.Forms.Label();
            this.apSecondAddress = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.apFirstAddress = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.btHide = new System.Windows.Forms.Button();
            this.btnlAddrees2PrintAdd = new System.Windows.Forms.Button();
            this.groupBoxAddress2print = new System.Windows.Forms.GroupBox();
            this.addressPanel2Print = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numFlatPeriodStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFlatPeriodEnd)).BeginInit();
            this.gbFlatsInsert.SuspendLayout();
            this.gbAddressChange.SuspendLayout();
            this.groupBoxAddress2print.SuspendLayout();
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
            this.labelTitle.Size = new System.Drawing.Size(171, 22);
            this.labelTitle.TabIndex = 10;
            this.labelTitle.Text = "Редактор адресов";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(655, 273);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(88, 23);
            this.btnDelete.TabIndex = 54;
            this.btnDelete.Text = "Удалить";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(770, 274);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(88, 23);
            this.btnSave.TabIndex = 55;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cbAddressTypes
            // 
            this.cbAddressTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAddressTypes.FormattingEnabled = true;
            this.cbAddressTypes.Location = new System.Drawing.Point(202, 65);
            this.cbAddressTypes.Name = "cbAddressTypes";
            this.cbAddressTypes.Size = new System.Drawing.Size(660, 21);
            this.cbAddressTypes.TabIndex = 10;
            this.cbAddressTypes.SelectedIndexChanged += new System.EventHandler(this.cbAddressTypes_SelectedIndexChanged);
            this.cbAddressTypes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbAddressTypes_KeyDown);
            // 
            // tbAddress
            // 
            this.tbAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAddress.Location = new System.Drawing.Point(202, 92);
            this.tbAddress.MaxLength = 50;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(660, 20);
            this.tbAddress.TabIndex = 11;
            this.tbAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toSave_KeyDown);
            // 
            // rbAddLevel
            // 
            this.rbAddLevel.AutoSize = true;
            this.rbAddLevel.Location = new System.Drawing.Point(14, 64);
            this.rbAddLevel.Name = "rbAddLevel";
            this.rbAddLevel.Size = new System.Drawing.Size(122, 17);
            this.rbAddLevel.TabIndex = 8;
            this.rbAddLevel.TabStop = true;
            this.rbAddLevel.Text = "Добавить уровень:";
            this.rbAddLevel.UseVisualStyleBackColor = true;
            this.rbAddLevel.CheckedChanged += new System.EventHandler(this.rbAddLevel_CheckedChanged);
            // 
            // rbAddLevelInOne
            // 
            this.rbAddLevelInOne.AutoSize = true;
            this.rbAddLevelInOne.Location = new System.Drawing.Point(14, 221);
            this.rbAddLevelInOne.Name = "rbAddLevelInOne";
            this.rbAddLevelInOne.Size = new System.Drawing.Size(184, 17);
            this.rbAddLevelInOne.TabIndex = 9;
            this.rbAddLevelInOne.TabStop = true;
            this.rbAddLevelInOne.Text = "Добавить уровень, через один:";
            this.rbAddLevelInOne.UseVisualStyleBackColor = true;
            this.rbAddLevelInOne.CheckedChanged += new System.EventHandler(this.rbAddLevelInOne_CheckedChanged);
            // 
            // cbAddressTypesInOne
            // 
            this.cbAddressTypesInOne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAddressTypesInOne.FormattingEnabled = true;
            this.cbAddressTypesInOne.Location = new System.Drawing.Point(202, 221);
            this.cbAddressTypesInOne.Name = "cbAddressTypesInOne";
            this.cbAddressTypesInOne.Size = new System.Drawing.Size(660, 21);
            this.cbAddressTypesInOne.TabIndex = 30;
            this.cbAddressTypesInOne.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbAddressTypesInOne_KeyDown);
            // 
            // tbAddressInOne
            // 
            this.tbAddressInOne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAddressInOne.Location = new System.Drawing.Point(202, 248);
            this.tbAddressInOne.MaxLength = 50;
            this.tbAddressInOne.Name = "tbAddressInOne";
            this.tbAddressInOne.Size = new System.Drawing.Size(660, 20);
            this.tbAddressInOne.TabIndex = 31;
            this.tbAddressInOne.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toSave_KeyDown);
            // 
            // numFlatPeriodStart
            // 
            this.numFlatPeriodStart.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numFlatPeriodStart.ForeColor = System.Drawing.Color.Black;
            this.numFlatPeriodStart.Location = new System.Drawing.Point(142, 17);
            this.numFlatPeriodStart.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numFlatPeriodStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFlatPeriodStart.Name = "numFlatPeriodStart";
            this.numFlatPeriodStart.Size = new System.Drawing.Size(80, 20);
            this.numFlatPeriodStart.TabIndex = 20;
            this.numFlatPeriodStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numFlatPeriodStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFlatPeriodStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numFlatPeriodStart_KeyDown);
            // 
            // numFlatPeriodEnd
            // 
            this.numFlatPeriodEnd.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numFlatPeriodEnd.ForeColor = System.Drawing.Color.Black;
            this.numFlatPeriodEnd.Location = new System.Drawing.Point(253, 17);
            this.numFlatPeriodEnd.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numFlatPeriodEnd.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFlatPeriodEnd.Name = "numFlatPeriodEnd";
            this.numFlatPeriodEnd.Size = new System.Drawing.Size(80, 20);
            this.numFlatPeriodEnd.TabIndex = 21;
            this.numFlatPeriodEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numFlatPeriodEnd.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFlatPeriodEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toSave_KeyDown);
            // 
            // labelFlatPeriodStart
            // 
            this.labelFlatPeriodStart.AutoSize = true;
            this.labelFlatPeriodStart.Location = new System.Drawing.Point(123, 19);
            this.labelFlatPeriodStart.Name = "labelFlatPeriodStart";
            this.labelFlatPeriodStart.Size = new System.Drawing.Size(13, 13);
            this.labelFlatPeriodStart.TabIndex = 78;
            this.labelFlatPeriodStart.Text = "с";
            // 
            // labelFlatPeriodEnd
            // 
            this.labelFlatPeriodEnd.AutoSize = true;
            this.labelFlatPeriodEnd.Location = new System.Drawing.Point(228, 19);
            this.labelFlatPeriodEnd.Name = "labelFlatPeriodEnd";
            this.labelFlatPeriodEnd.Size = new System.Drawing.Size(19, 13);
            this.labelFlatPeriodEnd.TabIndex = 79;
            this.labelFlatPeriodEnd.Text = "по";
            // 
            // gbFlatsInsert
            // 
            this.gbFlatsInsert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFlatsInsert.Controls.Add(this.tbFlatList);
            this.gbFlatsInsert.Controls.Add(this.rbFlatList);
            this.gbFlatsInsert.Controls.Add(this.labelFlatPeriodEnd);
            this.gbFlatsInsert.Controls.Add(this.rbFlatInterval);
            this.gbFlatsInsert.Controls.Add(this.labelFlatPeriodStart);
            this.gbFlatsInsert.Controls.Add(this.numFlatPeriodEnd);
            this.gbFlatsInsert.Controls.Add(this.numFlatPeriodStart);
            this.gbFlatsInsert.Location = new System.Drawing.Point(81, 118);
            this.gbFlatsInsert.Name = "gbFlatsInsert";
            this.gbFlatsInsert.Size = new System.Drawing.Size(781, 96);
            this.gbFlatsInsert.TabIndex = 80;
            this.gbFlatsInsert.TabStop = false;
            this.gbFlatsInsert.Text = "Добавление квартир:";
            // 
            // tbFlatList
            // 
            this.tbFlatList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFlatList.Location = new System.Drawing.Point(121, 43);
            this.tbFlatList.MaxLength = 50;
            this.tbFlatList.Multiline = true;
            this.tbFlatList.Name = "tbFlatList";
            this.tbFlatList.Size = new System.Drawing.Size(654, 47);
            this.tbFlatList.TabIndex = 23;
            this.tbFlatList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toSave_KeyDown);
            // 
            // rbFlatList
            // 
            this.rbFlatList.AutoSize = true;
            this.rbFlatList.Location = new System.Drawing.Point(6, 44);
            this.rbFlatList.Name = "rbFlatList";
            this.rbFlatList.Size = new System.Drawing.Size(109, 17);
            this.rbFlatList.TabIndex = 19;
            this.rbFlatList.TabStop = true;
            this.rbFlatList.Text = "Список квартир:";
            this.rbFlatList.UseVisualStyleBackColor = true;
            this.rbFlatList.CheckedChanged += new System.EventHandler(this.rbFlatList_CheckedChanged);
            // 
            // rbFlatInterval
            // 
            this.rbFlatInterval.AutoSize = true;
            this.rbFlatInterval.Location = new System.Drawing.Point(6, 17);
            this.rbFlatInterval.Name = "rbFlatInterval";
            this.rbFlatInterval.Size = new System.Drawing.Size(112, 17);
            this.rbFlatInterval.TabIndex = 18;
            this.rbFlatInterval.TabStop = true;
            this.rbFlatInterval.Text = "Номера квартир:";
            this.rbFlatInterval.UseVisualStyleBackColor = true;
            this.rbFlatInterval.CheckedChanged += new System.EventHandler(this.rbFlatInterval_CheckedChanged);
            // 
            // addressPanel
            // 
            this.addressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addressPanel.CurrentAddressTop = null;
            this.addressPanel.CurrentHeatRegion = null;
            this.addressPanel.IsDisplayAllAddress = true;
            this.addressPanel.IsDisplayAllFlatAddress = true;
            this.addressPanel.Location = new System.Drawing.Point(10, 38);
            this.addressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.Size = new System.Drawing.Size(852, 22);
            this.addressPanel.TabIndex = 2;
            // 
            // gbAddressChange
            // 
            this.gbAddressChange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAddressChange.Controls.Add(this.btnChangeAddress);
            this.gbAddressChange.Controls.Add(this.lbSecondAddress);
            this.gbAddressChange.Controls.Add(this.lbFirstAddress);
            this.gbAddressChange.Controls.Add(this.apSecondAddress);
            this.gbAddressChange.Controls.Add(this.apFirstAddress);
            this.gbAddressChange.Location = new System.Drawing.Point(6, 400);
            this.gbAddressChange.Name = "gbAddressChange";
            this.gbAddressChange.Size = new System.Drawing.Size(860, 108);
            this.gbAddressChange.TabIndex = 81;
            this.gbAddressChange.TabStop = false;
            this.gbAddressChange.Text = " Смена адреса";
            // 
            // btnChangeAddress
            // 
            this.btnChangeAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeAddress.Enabled = false;
            this.btnChangeAddress.Location = new System.Drawing.Point(764, 80);
            this.btnChangeAddress.Name = "btnChangeAddress";
            this.btnChangeAddress.Size = new System.Drawing.Size(92, 23);
            this.btnChangeAddress.TabIndex = 4;
            this.btnChangeAddress.Text = "Сменить адрес";
            this.btnChangeAddress.UseVisualStyleBackColor = true;
            this.btnChangeAddress.Click += new System.EventHandler(this.btnChangeAddress_Click);
            // 
            // lbSecondAddress
            // 
            this.lbSecondAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSecondAddress.AutoSize = true;
            this.lbSecondAddress.Location = new System.Drawing.Point(4, 56);
            this.lbSecondAddress.Name = "lbSecondAddress";
            this.lbSecondAddress.Size = new System.Drawing.Size(50, 13);
            this.lbSecondAddress.TabIndex = 3;
            this.lbSecondAddress.Text = "Адрес 2:";
            // 
            // lbFirstAddress
            // 
            this.lbFirstAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFirstAddress.AutoSize = true;
            this.lbFirstAddress.Location = new System.Drawing.Point(4, 23);
            this.lbFirstAddress.Name = "lbFirstAddress";
            this.lbFirstAddress.Size = new System.Drawing.Size(50, 13);
            this.lbFirstAddress.TabIndex = 2;
            this.lbFirstAddress.Text = "Адрес 1:";
            // 
            // apSecondAddress
            // 
            this.apSecondAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.apSecondAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.apSecondAddress.CurrentAddressTop = null;
            this.apSecondAddress.CurrentHeatRegion = null;
            this.apSecondAddress.IsDisplayAllAddress = true;
            this.apSecondAddress.IsDisplayAllFlatAddress = true;
            this.apSecondAddress.Location = new System.Drawing.Point(54, 53);
            this.apSecondAddress.Margin = new System.Windows.Forms.Padding(0);
            this.apSecondAddress.Name = "apSecondAddress";
            this.apSecondAddress.Size = new System.Drawing.Size(802, 22);
            this.apSecondAddress.TabIndex = 1;
            // 
            // apFirstAddress
            // 
            this.apFirstAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.apFirstAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.apFirstAddress.CurrentAddressTop = null;
            this.apFirstAddress.CurrentHeatRegion = null;
            this.apFirstAddress.IsDisplayAllAddress = true;
            this.apFirstAddress.IsDisplayAllFlatAddress = true;
            this.apFirstAddress.Location = new System.Drawing.Point(54, 20);
            this.apFirstAddress.Margin = new System.Windows.Forms.Padding(0);
            this.apFirstAddress.Name = "apFirstAddress";
            this.apFirstAddress.Size = new System.Drawing.Size(802, 22);
            this.apFirstAddress.TabIndex = 0;
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(787, 9);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(75, 23);
            this.btHide.TabIndex = 82;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // btnlAddrees2PrintAdd
            // 
            this.btnlAddrees2PrintAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnlAddrees2PrintAdd.Enabled = false;
            this.btnlAddrees2PrintAdd.Location = new System.Drawing.Point(767, 46);
            this.btnlAddrees2PrintAdd.Name = "btnlAddrees2PrintAdd";
            this.btnlAddrees2PrintAdd.Size = new System.Drawing.Size(88, 23);
            this.btnlAddrees2PrintAdd.TabIndex = 4;
            this.btnlAddrees2PrintAdd.Text = "Сохранить";
            this.btnlAddrees2PrintAdd.UseVisualStyleBackColor = true;
            this.btnlAddrees2PrintAdd.Click += new System.EventHandler(this.btnlAddrees2PrintAdd_Click);
            // 
            // groupBoxAddress2print
            // 
            this.groupBoxAddress2print.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAddress2print.Controls.Add(this.addressPanel2Print);
            this.groupBoxAddress2print.Controls.Add(this.btnlAddrees2PrintAdd);
            this.groupBoxAddress2print.Location = new System.Drawing.Point(3, 308);
            this.groupBoxAddress2print.Name = "groupBoxAddress2print";
            this.groupBoxAddress2print.Size = new System.Drawing.Size(860, 75);
            this.groupBoxAddress2print.TabIndex = 83;
            this.groupBoxAddress2print.TabStop = false;
            this.groupBoxAddress2print.Text = "Редактор адреса для печати:";
            // 
            // addressPanel2Print
            // 
            this.addressPanel2Print.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel2Print.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addressPanel2Print.CurrentAddressTop = null;
            this.addressPanel2Print.CurrentHeatRegion = null;
            this.addressPanel2Print.IsDisplayAllAddress = true;
            this.addressPanel2Print.IsDisplayAllFlatAddress = true;
            this.addressPanel2Print.Location = new System.Drawing.Point(57, 17);
            this.addressPanel2Print.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel2Print.Name = "addressPanel2Print";
            this.addressPanel2Print.Size = new System.Drawing.Size(796, 22);
            this.addressPanel2Print.TabIndex = 33;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 522);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(413, 13);
            this.label1.TabIndex = 84;
            this.label1.Text = "Для переименования улицы есть функция Settings.rename_address_street(p1, p2)";
            // 
            // AddressEditView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBoxAddress2print);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.gbAddressChange);
            this.Controls.Add(this.gbFlatsInsert);
            this.Controls.Add(this.cbAddressTypesInOne);
            this.Controls.Add(this.tbAddressInOne);
            this.Controls.Add(this.rbAddLevelInOne);
            this.Controls.Add(this.rbAddLevel);
            this.Controls.Add(this.cbAddressTypes);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.addressPanel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.labelTitle);
            this.Name = "AddressEditView";
            this.Size = new System.Drawing.Size(869, 558);
            ((System.ComponentModel.ISupportInitialize)(this.numFlatPeriodStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFlatPeriodEnd)).EndInit();
            this.gbFlatsInsert.ResumeLayout(false);
            this.gbFlatsInsert.PerformLayout();
            this.gbAddressChange.ResumeLayout(false);
            this.gbAddressChange.PerformLayout();
            this.groupBoxAddress2print.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel;
        private System.Windows.Forms.ComboBox cbAddressTypes;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.RadioButton rbAddLevel;
        private System.Windows.Forms.RadioButton rbAddLevelInOne;
        private System.Windows.Forms.ComboBox cbAddressTypesInOne;
        private System.Windows.Forms.TextBox tbAddressInOne;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numFlatPeriodStart;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numFlatPeriodEnd;
        private System.Windows.Forms.Label labelFlatPeriodStart;
        private System.Windows.Forms.Label labelFlatPeriodEnd;
        private System.Windows.Forms.GroupBox gbFlatsInsert;
        private System.Windows.Forms.TextBox tbFlatList;
        private System.Windows.Forms.RadioButton rbFlatList;
        private System.Windows.Forms.RadioButton rbFlatInterval;
        private System.Windows.Forms.GroupBox gbAddressChange;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel apFirstAddress;
        private System.Windows.Forms.Label lbFirstAddress;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel apSecondAddress;
        private System.Windows.Forms.Label lbSecondAddress;
        private System.Windows.Forms.Button btnChangeAddress;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Button btnlAddrees2PrintAdd;
        private System.Windows.Forms.GroupBox groupBoxAddress2print;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel2Print;
        private System.Windows.Forms.Label label1;
    }
}
