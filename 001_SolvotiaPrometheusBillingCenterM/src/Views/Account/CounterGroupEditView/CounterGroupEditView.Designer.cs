namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.CounterGroupEditView
{
    public partial class CounterGroupEditView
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
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.numCounterRegistrationValue = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.dtCounterRegistrationDate = new System.Windows.Forms.DateTimePicker();
            this.labelCounterRegistrationValue = new System.Windows.Forms.Label();
            this.labeldtCounterRegistrationDate = new System.Windows.Forms.Label();
            this.lvCounterReg = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.chComment = new System.Windows.Forms.ColumnHeader();
            this.chCR_Version = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCounterValueAdd = new System.Windows.Forms.Button();
            this.btnCounterValueDelete = new System.Windows.Forms.Button();
            this.btnCounterValueSave = new System.Windows.Forms.Button();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.btHide = new System.Windows.Forms.Button();
            this.btnOpenUserManual = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnAddressNew = new System.Windows.Forms.Button();
            this.numPersons = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.labelPersons = new System.Windows.Forms.Label();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.tbUsagePercent = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.helpAddressEdit = new System.Windows.Forms.Button();
            this.btnAddressDelete = new System.Windows.Forms.Button();
            this.btnAddressAdd = new System.Windows.Forms.Button();
            this.lvAddress = new System.Windows.Forms.ListView();
            this.chAccountID = new System.Windows.Forms.ColumnHeader();
            this.chHouse = new System.Windows.Forms.ColumnHeader();
            this.chPersons = new System.Windows.Forms.ColumnHeader();
            this.chStart = new System.Windows.Forms.ColumnHeader();
            this.chEnd = new System.Windows.Forms.ColumnHeader();
            this.labelReleaseDate = new System.Windows.Forms.Label();
            this.labelCloseDate = new System.Windows.Forms.Label();
            this.labelSetupDate = new System.Windows.Forms.Label();
            this.dtCalibrationDate = new System.Windows.Forms.DateTimePicker();
            this.labelCalibrationDate = new System.Windows.Forms.Label();
            this.dtCloseDate = new System.Windows.Forms.DateTimePicker();
            this.dtSetupDate = new System.Windows.Forms.DateTimePicker();
            this.dtReleaseDate = new System.Windows.Forms.DateTimePicker();
            this.cbService = new System.Windows.Forms.ComboBox();
            this.labelService = new System.Windows.Forms.Label();
            this.cbModel = new System.Windows.Forms.ComboBox();
            this.labelModel = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.labelNumber = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.panelCounterEdit = new System.Windows.Forms.Panel();
            this.btnCounterSave = new System.Windows.Forms.Button();
            this.btnCounterDelete = new System.Windows.Forms.Button();
            this.btnCounterAdd = new System.Windows.Forms.Button();
            this.btnAutoCounterName = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lvGroupCounters = new System.Windows.Forms.ListView();
            this.chAddress = new System.Windows.Forms.ColumnHeader();
            this.chService = new System.Windows.Forms.ColumnHeader();
            this.counterName = new System.Windows.Forms.ColumnHeader();
            this.counterPeriodStart = new System.Windows.Forms.ColumnHeader();
            this.counterPeriodEnd = new System.Windows.Forms.ColumnHeader();
            this.rbViewOpenCounters = new System.Windows.Forms.RadioButton();
            this.rbViewAllCounters = new System.Windows.Forms.RadioButton();
            this.btnFilter = new System.Windows.Forms.Button();
            this.cbServiceFilter = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.addressPanelFilter = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCounterRegistrationValue)).BeginInit();
            this.panel2.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPersons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUsagePercent)).BeginInit();
            this.panelCounterEdit.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.groupBox4, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90.33817F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.661836F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(337, 414);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tbComment);
            this.groupBox4.Controls.Add(this.lblComment);
            this.groupBox4.Controls.Add(this.numCounterRegistrationValue);
            this.groupBox4.Controls.Add(this.dtCounterRegistrationDate);
            this.groupBox4.Controls.Add(this.labelCounterRegistrationValue);
            this.groupBox4.Controls.Add(this.labeldtCounterRegistrationDate);
            this.groupBox4.Controls.Add(this.lvCounterReg);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(331, 368);
            this.groupBox4.TabIndex = 23;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Показания счетчика:";
            // 
            // tbComment
            // 
            this.tbComment.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbComment.Location = new System.Drawing.Point(119, 335);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(206, 20);
            this.tbComment.TabIndex = 28;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(10, 338);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(80, 13);
            this.lblComment.TabIndex = 50;
            this.lblComment.Text = "Комментарий:";
            // 
            // numCounterRegistrationValue
            // 
            this.numCounterRegistrationValue.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numCounterRegistrationValue.DecimalPlaces = 8;
            this.numCounterRegistrationValue.ForeColor = System.Drawing.Color.Black;
            this.numCounterRegistrationValue.Location = new System.Drawing.Point(119, 308);
            this.numCounterRegistrationValue.Maximum = new decimal(new int[] { 999900000, 0, 0, 0 });
            this.numCounterRegistrationValue.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numCounterRegistrationValue.Name = "numCounterRegistrationValue";
            this.numCounterRegistrationValue.Size = new System.Drawing.Size(110, 20);
            this.numCounterRegistrationValue.TabIndex = 27;
            this.numCounterRegistrationValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCounterRegistrationValue.Value = new decimal(new int[] { 0, 0, 0, 524288 });
            // 
            // dtCounterRegistrationDate
            // 
            this.dtCounterRegistrationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtCounterRegistrationDate.Location = new System.Drawing.Point(119, 284);
            this.dtCounterRegistrationDate.Name = "dtCounterRegistrationDate";
            this.dtCounterRegistrationDate.Size = new System.Drawing.Size(110, 20);
            this.dtCounterRegistrationDate.TabIndex = 26;
            // 
            // labelCounterRegistrationValue
            // 
            this.labelCounterRegistrationValue.AutoSize = true;
            this.labelCounterRegistrationValue.Location = new System.Drawing.Point(10, 312);
            this.labelCounterRegistrationValue.Name = "labelCounterRegistrationValue";
            this.labelCounterRegistrationValue.Size = new System.Drawing.Size(66, 13);
            this.labelCounterRegistrationValue.TabIndex = 46;
            this.labelCounterRegistrationValue.Text = "Показание:";
            // 
            // labeldtCounterRegistrationDate
            // 
            this.labeldtCounterRegistrationDate.AutoSize = true;
            this.labeldtCounterRegistrationDate.Location = new System.Drawing.Point(9, 287);
            this.labeldtCounterRegistrationDate.Name = "labeldtCounterRegistrationDate";
            this.labeldtCounterRegistrationDate.Size = new System.Drawing.Size(95, 13);
            this.labeldtCounterRegistrationDate.TabIndex = 47;
            this.labeldtCounterRegistrationDate.Text = "Дата изменения:";
            // 
            // lvCounterReg
            // 
            this.lvCounterReg.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvCounterReg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader3,
            this.chComment,
            this.chCR_Version});
            this.lvCounterReg.FullRowSelect = true;
            this.lvCounterReg.GridLines = true;
            this.lvCounterReg.HideSelection = false;
            this.lvCounterReg.Location = new System.Drawing.Point(6, 16);
            this.lvCounterReg.MultiSelect = false;
            this.lvCounterReg.Name = "lvCounterReg";
            this.lvCounterReg.Size = new System.Drawing.Size(327, 269);
            this.lvCounterReg.TabIndex = 40;
            this.lvCounterReg.UseCompatibleStateImageBehavior = false;
            this.lvCounterReg.View = System.Windows.Forms.View.Details;
            this.lvCounterReg.SelectedIndexChanged += new System.EventHandler(this.lvCounterReg_SelectedIndexChanged);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Дата показания";
            this.columnHeader5.Width = 95;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Значение";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 81;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Дельта";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 67;
            // 
            // chComment
            // 
            this.chComment.Text = "Комментарий";
            this.chComment.Width = 82;
            // 
            // chCR_Version
            // 
            this.chCR_Version.Text = "Добавлено(изменено)";
            this.chCR_Version.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chCR_Version.Width = 129;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCounterValueAdd);
            this.panel2.Controls.Add(this.btnCounterValueDelete);
            this.panel2.Controls.Add(this.btnCounterValueSave);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 377);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(331, 34);
            this.panel2.TabIndex = 24;
            // 
            // btnCounterValueAdd
            // 
            this.btnCounterValueAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCounterValueAdd.Location = new System.Drawing.Point(6, 4);
            this.btnCounterValueAdd.Name = "btnCounterValueAdd";
            this.btnCounterValueAdd.Size = new System.Drawing.Size(110, 23);
            this.btnCounterValueAdd.TabIndex = 25;
            this.btnCounterValueAdd.Text = "Новое показание";
            this.btnCounterValueAdd.UseVisualStyleBackColor = true;
            this.btnCounterValueAdd.Click += new System.EventHandler(this.btnCounterValueAdd_Click);
            // 
            // btnCounterValueDelete
            // 
            this.btnCounterValueDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCounterValueDelete.Location = new System.Drawing.Point(157, 4);
            this.btnCounterValueDelete.Name = "btnCounterValueDelete";
            this.btnCounterValueDelete.Size = new System.Drawing.Size(75, 23);
            this.btnCounterValueDelete.TabIndex = 30;
            this.btnCounterValueDelete.Text = "Удалить";
            this.btnCounterValueDelete.UseVisualStyleBackColor = true;
            this.btnCounterValueDelete.Click += new System.EventHandler(this.btnCounterValueDelete_Click);
            // 
            // btnCounterValueSave
            // 
            this.btnCounterValueSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCounterValueSave.Location = new System.Drawing.Point(241, 4);
            this.btnCounterValueSave.Name = "btnCounterValueSave";
            this.btnCounterValueSave.Size = new System.Drawing.Size(77, 23);
            this.btnCounterValueSave.TabIndex = 29;
            this.btnCounterValueSave.Text = "Сохранить";
            this.btnCounterValueSave.UseVisualStyleBackColor = true;
            this.btnCounterValueSave.Click += new System.EventHandler(this.btnCounterValueSave_Click);
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.btHide);
            this.panelTitle.Controls.Add(this.btnOpenUserManual);
            this.panelTitle.Controls.Add(this.labelTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTitle.Location = new System.Drawing.Point(3, 3);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(891, 30);
            this.panelTitle.TabIndex = 19;
            // 
            // btHide
            // 
            this.btHide.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btHide.Location = new System.Drawing.Point(741, 4);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(146, 23);
            this.btHide.TabIndex = 14;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // btnOpenUserManual
            // 
            this.btnOpenUserManual.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOpenUserManual.Location = new System.Drawing.Point(594, 4);
            this.btnOpenUserManual.Name = "btnOpenUserManual";
            this.btnOpenUserManual.Size = new System.Drawing.Size(146, 23);
            this.btnOpenUserManual.TabIndex = 13;
            this.btnOpenUserManual.Text = "Инструкция";
            this.btnOpenUserManual.UseVisualStyleBackColor = true;
            this.btnOpenUserManual.Click += new System.EventHandler(this.btnOpenUserManual_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(184, 22);
            this.labelTitle.TabIndex = 10;
            this.labelTitle.Text = "Групповые счетчики";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelCounterEdit, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(550, 414);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnAddressNew);
            this.groupBox3.Controls.Add(this.numPersons);
            this.groupBox3.Controls.Add(this.labelPersons);
            this.groupBox3.Controls.Add(this.accountPicker1);
            this.groupBox3.Controls.Add(this.tbUsagePercent);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.helpAddressEdit);
            this.groupBox3.Controls.Add(this.btnAddressDelete);
            this.groupBox3.Controls.Add(this.btnAddressAdd);
            this.groupBox3.Controls.Add(this.lvAddress);
            this.groupBox3.Controls.Add(this.labelReleaseDate);
            this.groupBox3.Controls.Add(this.labelCloseDate);
            this.groupBox3.Controls.Add(this.labelSetupDate);
            this.groupBox3.Controls.Add(this.dtCalibrationDate);
            this.groupBox3.Controls.Add(this.labelCalibrationDate);
            this.groupBox3.Controls.Add(this.dtCloseDate);
            this.groupBox3.Controls.Add(this.dtSetupDate);
            this.groupBox3.Controls.Add(this.dtReleaseDate);
            this.groupBox3.Controls.Add(this.cbService);
            this.groupBox3.Controls.Add(this.labelService);
            this.groupBox3.Controls.Add(this.cbModel);
            this.groupBox3.Controls.Add(this.labelModel);
            this.groupBox3.Controls.Add(this.tbName);
            this.groupBox3.Controls.Add(this.tbNumber);
            this.groupBox3.Controls.Add(this.labelNumber);
            this.groupBox3.Controls.Add(this.labelName);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(544, 367);
            this.groupBox3.TabIndex = 23;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Описание счетчика:";
            // 
            // btnAddressNew
            // 
            this.btnAddressNew.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnAddressNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.btnAddressNew.Location = new System.Drawing.Point(3, 338);
            this.btnAddressNew.Name = "btnAddressNew";
            this.btnAddressNew.Size = new System.Drawing.Size(110, 23);
            this.btnAddressNew.TabIndex = 49;
            this.btnAddressNew.Text = "Новый адрес";
            this.btnAddressNew.UseVisualStyleBackColor = true;
            this.btnAddressNew.Click += new System.EventHandler(this.btnAddressNew_Click);
            // 
            // numPersons
            // 
            this.numPersons.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numPersons.ForeColor = System.Drawing.Color.Black;
            this.numPersons.Location = new System.Drawing.Point(54, 310);
            this.numPersons.Margin = new System.Windows.Forms.Padding(0);
            this.numPersons.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numPersons.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numPersons.Name = "numPersons";
            this.numPersons.Size = new System.Drawing.Size(39, 20);
            this.numPersons.TabIndex = 47;
            this.numPersons.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPersons.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // labelPersons
            // 
            this.labelPersons.AutoSize = true;
            this.labelPersons.Location = new System.Drawing.Point(6, 314);
            this.labelPersons.Name = "labelPersons";
            this.labelPersons.Size = new System.Drawing.Size(46, 13);
            this.labelPersons.TabIndex = 48;
            this.labelPersons.Text = "Прож-х:";
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = true;
            this.accountPicker1.IsImportedNumberVisible = false;
            this.accountPicker1.Location = new System.Drawing.Point(97, 308);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(443, 26);
            this.accountPicker1.TabIndex = 18;
            // 
            // tbUsagePercent
            // 
            this.tbUsagePercent.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.tbUsagePercent.DecimalPlaces = 2;
            this.tbUsagePercent.ForeColor = System.Drawing.Color.Black;
            this.tbUsagePercent.Location = new System.Drawing.Point(504, 102);
            this.tbUsagePercent.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.tbUsagePercent.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.tbUsagePercent.Name = "tbUsagePercent";
            this.tbUsagePercent.Size = new System.Drawing.Size(61, 20);
            this.tbUsagePercent.TabIndex = 23;
            this.tbUsagePercent.Tag = "";
            this.tbUsagePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbUsagePercent.Value = new decimal(new int[] { 10000, 0, 0, 131072 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(403, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "% использования:";
            // 
            // helpAddressEdit
            // 
            this.helpAddressEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.helpAddressEdit.Location = new System.Drawing.Point(520, 339);
            this.helpAddressEdit.Name = "helpAddressEdit";
            this.helpAddressEdit.Size = new System.Drawing.Size(20, 20);
            this.helpAddressEdit.TabIndex = 37;
            this.helpAddressEdit.Text = "?";
            this.helpAddressEdit.UseVisualStyleBackColor = true;
            this.helpAddressEdit.Click += new System.EventHandler(this.helpAddressEdit_Click);
            // 
            // btnAddressDelete
            // 
            this.btnAddressDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnAddressDelete.Location = new System.Drawing.Point(299, 338);
            this.btnAddressDelete.Name = "btnAddressDelete";
            this.btnAddressDelete.Size = new System.Drawing.Size(108, 23);
            this.btnAddressDelete.TabIndex = 24;
            this.btnAddressDelete.Text = "Удалить адрес";
            this.btnAddressDelete.UseVisualStyleBackColor = true;
            this.btnAddressDelete.Click += new System.EventHandler(this.btnDeleteAddress_Click);
            // 
            // btnAddressAdd
            // 
            this.btnAddressAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnAddressAdd.Location = new System.Drawing.Point(410, 338);
            this.btnAddressAdd.Name = "btnAddressAdd";
            this.btnAddressAdd.Size = new System.Drawing.Size(110, 23);
            this.btnAddressAdd.TabIndex = 19;
            this.btnAddressAdd.Text = "Добавить адрес";
            this.btnAddressAdd.UseVisualStyleBackColor = true;
            this.btnAddressAdd.Click += new System.EventHandler(this.btnAddAddress_Click);
            // 
            // lvAddress
            // 
            this.lvAddress.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvAddress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAccountID,
            this.chHouse,
            this.chPersons,
            this.chStart,
            this.chEnd});
            this.lvAddress.FullRowSelect = true;
            this.lvAddress.GridLines = true;
            this.lvAddress.HideSelection = false;
            this.lvAddress.Location = new System.Drawing.Point(3, 147);
            this.lvAddress.MultiSelect = false;
            this.lvAddress.Name = "lvAddress";
            this.lvAddress.Size = new System.Drawing.Size(533, 157);
            this.lvAddress.TabIndex = 1;
            this.lvAddress.UseCompatibleStateImageBehavior = false;
            this.lvAddress.View = System.Windows.Forms.View.Details;
            this.lvAddress.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvAddress_ColumnClick);
            this.lvAddress.SelectedIndexChanged += new System.EventHandler(this.lvAddress_SelectedIndexChanged);
            // 
            // chAccountID
            // 
            this.chAccountID.Text = "лс";
            this.chAccountID.Width = 69;
            // 
            // chHouse
            // 
            this.chHouse.Text = "Адрес";
            this.chHouse.Width = 446;
            // 
            // chPersons
            // 
            this.chPersons.Text = "Прож-х";
            // 
            // chStart
            // 
            this.chStart.Text = "с";
            // 
            // chEnd
            // 
            this.chEnd.Text = "по";
            // 
            // labelReleaseDate
            // 
            this.labelReleaseDate.AutoSize = true;
            this.labelReleaseDate.Location = new System.Drawing.Point(210, 126);
            this.labelReleaseDate.Name = "labelReleaseDate";
            this.labelReleaseDate.Size = new System.Drawing.Size(140, 13);
            this.labelReleaseDate.TabIndex = 18;
            this.labelReleaseDate.Text = "Предыдущая дата снятия:";
            // 
            // labelCloseDate
            // 
            this.labelCloseDate.AutoSize = true;
            this.labelCloseDate.Location = new System.Drawing.Point(8, 124);
            this.labelCloseDate.Name = "labelCloseDate";
            this.labelCloseDate.Size = new System.Drawing.Size(74, 13);
            this.labelCloseDate.TabIndex = 17;
            this.labelCloseDate.Text = "Дата снятия:";
            // 
            // labelSetupDate
            // 
            this.labelSetupDate.AutoSize = true;
            this.labelSetupDate.Location = new System.Drawing.Point(8, 103);
            this.labelSetupDate.Name = "labelSetupDate";
            this.labelSetupDate.Size = new System.Drawing.Size(91, 13);
            this.labelSetupDate.TabIndex = 17;
            this.labelSetupDate.Text = "Дата установки:";
            // 
            // dtCalibrationDate
            // 
            this.dtCalibrationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtCalibrationDate.Location = new System.Drawing.Point(315, 101);
            this.dtCalibrationDate.Name = "dtCalibrationDate";
            this.dtCalibrationDate.Size = new System.Drawing.Size(82, 20);
            this.dtCalibrationDate.TabIndex = 21;
            // 
            // labelCalibrationDate
            // 
            this.labelCalibrationDate.AutoSize = true;
            this.labelCalibrationDate.Location = new System.Drawing.Point(210, 105);
            this.labelCalibrationDate.Name = "labelCalibrationDate";
            this.labelCalibrationDate.Size = new System.Drawing.Size(99, 13);
            this.labelCalibrationDate.TabIndex = 16;
            this.labelCalibrationDate.Text = "Дата калибровки:";
            // 
            // dtCloseDate
            // 
            this.dtCloseDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtCloseDate.Location = new System.Drawing.Point(120, 122);
            this.dtCloseDate.Name = "dtCloseDate";
            this.dtCloseDate.Size = new System.Drawing.Size(82, 20);
            this.dtCloseDate.TabIndex = 17;
            // 
            // dtSetupDate
            // 
            this.dtSetupDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtSetupDate.Location = new System.Drawing.Point(120, 100);
            this.dtSetupDate.Name = "dtSetupDate";
            this.dtSetupDate.Size = new System.Drawing.Size(82, 20);
            this.dtSetupDate.TabIndex = 16;
            // 
            // dtReleaseDate
            // 
            this.dtReleaseDate.Enabled = false;
            this.dtReleaseDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtReleaseDate.Location = new System.Drawing.Point(356, 122);
            this.dtReleaseDate.Name = "dtReleaseDate";
            this.dtReleaseDate.Size = new System.Drawing.Size(82, 20);
            this.dtReleaseDate.TabIndex = 22;
            // 
            // cbService
            // 
            this.cbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new System.Drawing.Point(121, 77);
            this.cbService.Name = "cbService";
            this.cbService.Size = new System.Drawing.Size(334, 21);
            this.cbService.TabIndex = 15;
            this.cbService.SelectedIndexChanged += new System.EventHandler(this.cbService_SelectedIndexChanged);
            this.cbService.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbService_KeyDown);
            // 
            // labelService
            // 
            this.labelService.AutoSize = true;
            this.labelService.Location = new System.Drawing.Point(8, 80);
            this.labelService.Name = "labelService";
            this.labelService.Size = new System.Drawing.Size(46, 13);
            this.labelService.TabIndex = 12;
            this.labelService.Text = "Услуга:";
            // 
            // cbModel
            // 
            this.cbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModel.FormattingEnabled = true;
            this.cbModel.Location = new System.Drawing.Point(121, 55);
            this.cbModel.Name = "cbModel";
            this.cbModel.Size = new System.Drawing.Size(334, 21);
            this.cbModel.TabIndex = 15;
            this.cbModel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbModel_KeyDown);
            // 
            // labelModel
            // 
            this.labelModel.AutoSize = true;
            this.labelModel.Location = new System.Drawing.Point(8, 58);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(49, 13);
            this.labelModel.TabIndex = 12;
            this.labelModel.Text = "Модель:";
            // 
            // tbName
            // 
            this.tbName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbName.Location = new System.Drawing.Point(121, 13);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(415, 20);
            this.tbName.TabIndex = 11;
            this.tbName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbName_KeyDown);
            // 
            // tbNumber
            // 
            this.tbNumber.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbNumber.Location = new System.Drawing.Point(121, 34);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(415, 20);
            this.tbNumber.TabIndex = 10;
            this.tbNumber.TextChanged += new System.EventHandler(this.tbNumber_TextChanged);
            this.tbNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNumber_KeyDown);
            // 
            // labelNumber
            // 
            this.labelNumber.AutoSize = true;
            this.labelNumber.Location = new System.Drawing.Point(8, 37);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(44, 13);
            this.labelNumber.TabIndex = 14;
            this.labelNumber.Text = "Номер:";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(8, 16);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(108, 13);
            this.labelName.TabIndex = 13;
            this.labelName.Text = "Название счетчика:";
            // 
            // panelCounterEdit
            // 
            this.panelCounterEdit.Controls.Add(this.btnCounterSave);
            this.panelCounterEdit.Controls.Add(this.btnCounterDelete);
            this.panelCounterEdit.Controls.Add(this.btnCounterAdd);
            this.panelCounterEdit.Controls.Add(this.btnAutoCounterName);
            this.panelCounterEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCounterEdit.Location = new System.Drawing.Point(3, 376);
            this.panelCounterEdit.Name = "panelCounterEdit";
            this.panelCounterEdit.Size = new System.Drawing.Size(544, 35);
            this.panelCounterEdit.TabIndex = 30;
            // 
            // btnCounterSave
            // 
            this.btnCounterSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCounterSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.btnCounterSave.Location = new System.Drawing.Point(468, 5);
            this.btnCounterSave.Name = "btnCounterSave";
            this.btnCounterSave.Size = new System.Drawing.Size(75, 23);
            this.btnCounterSave.TabIndex = 20;
            this.btnCounterSave.Text = "Сохранить";
            this.btnCounterSave.UseVisualStyleBackColor = true;
            this.btnCounterSave.Click += new System.EventHandler(this.btnCounterSave_Click);
            // 
            // btnCounterDelete
            // 
            this.btnCounterDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCounterDelete.Location = new System.Drawing.Point(392, 5);
            this.btnCounterDelete.Name = "btnCounterDelete";
            this.btnCounterDelete.Size = new System.Drawing.Size(75, 23);
            this.btnCounterDelete.TabIndex = 41;
            this.btnCounterDelete.Text = "Удалить";
            this.btnCounterDelete.UseVisualStyleBackColor = true;
            this.btnCounterDelete.Click += new System.EventHandler(this.btnCounterDelete_Click);
            // 
            // btnCounterAdd
            // 
            this.btnCounterAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCounterAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.btnCounterAdd.Location = new System.Drawing.Point(3, 5);
            this.btnCounterAdd.Name = "btnCounterAdd";
            this.btnCounterAdd.Size = new System.Drawing.Size(110, 23);
            this.btnCounterAdd.TabIndex = 10;
            this.btnCounterAdd.Text = "Новый счетчик";
            this.btnCounterAdd.UseVisualStyleBackColor = true;
            this.btnCounterAdd.Click += new System.EventHandler(this.btnCounterAdd_Click);
            // 
            // btnAutoCounterName
            // 
            this.btnAutoCounterName.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnAutoCounterName.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.btnAutoCounterName.Location = new System.Drawing.Point(121, 6);
            this.btnAutoCounterName.Name = "btnAutoCounterName";
            this.btnAutoCounterName.Size = new System.Drawing.Size(177, 23);
            this.btnAutoCounterName.TabIndex = 26;
            this.btnAutoCounterName.Text = "Создать название счетчика по адресу";
            this.btnAutoCounterName.UseVisualStyleBackColor = true;
            this.btnAutoCounterName.Click += new System.EventHandler(this.btnAutoCounterName_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.splitContainer3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 420F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(897, 625);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(3, 208);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.tableLayoutPanel2);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.tableLayoutPanel3);
            this.splitContainer3.Size = new System.Drawing.Size(891, 414);
            this.splitContainer3.SplitterDistance = 550;
            this.splitContainer3.TabIndex = 17;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lvGroupCounters);
            this.panel1.Controls.Add(this.rbViewOpenCounters);
            this.panel1.Controls.Add(this.rbViewAllCounters);
            this.panel1.Controls.Add(this.btnFilter);
            this.panel1.Controls.Add(this.cbServiceFilter);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.addressPanelFilter);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(891, 163);
            this.panel1.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Адрес:";
            // 
            // lvGroupCounters
            // 
            this.lvGroupCounters.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvGroupCounters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAddress,
            this.chService,
            this.counterName,
            this.counterPeriodStart,
            this.counterPeriodEnd});
            this.lvGroupCounters.FullRowSelect = true;
            this.lvGroupCounters.GridLines = true;
            this.lvGroupCounters.HideSelection = false;
            this.lvGroupCounters.Location = new System.Drawing.Point(302, 29);
            this.lvGroupCounters.MultiSelect = false;
            this.lvGroupCounters.Name = "lvGroupCounters";
            this.lvGroupCounters.Size = new System.Drawing.Size(584, 131);
            this.lvGroupCounters.TabIndex = 5;
            this.lvGroupCounters.UseCompatibleStateImageBehavior = false;
            this.lvGroupCounters.View = System.Windows.Forms.View.Details;
            this.lvGroupCounters.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGroupCounters_ColumnClick);
            this.lvGroupCounters.SelectedIndexChanged += new System.EventHandler(this.lvGroupCounters_SelectedIndexChanged);
            // 
            // chAddress
            // 
            this.chAddress.Text = "Адрес";
            this.chAddress.Width = 250;
            // 
            // chService
            // 
            this.chService.DisplayIndex = 2;
            this.chService.Text = "Услуга";
            this.chService.Width = 84;
            // 
            // counterName
            // 
            this.counterName.DisplayIndex = 1;
            this.counterName.Text = "Название счетчика";
            this.counterName.Width = 140;
            // 
            // counterPeriodStart
            // 
            this.counterPeriodStart.Text = "Дата установки";
            this.counterPeriodStart.Width = 95;
            // 
            // counterPeriodEnd
            // 
            this.counterPeriodEnd.Text = "Дата закрытия";
            this.counterPeriodEnd.Width = 95;
            // 
            // rbViewOpenCounters
            // 
            this.rbViewOpenCounters.AutoSize = true;
            this.rbViewOpenCounters.Location = new System.Drawing.Point(118, 56);
            this.rbViewOpenCounters.Name = "rbViewOpenCounters";
            this.rbViewOpenCounters.Size = new System.Drawing.Size(125, 17);
            this.rbViewOpenCounters.TabIndex = 12;
            this.rbViewOpenCounters.Text = "Открытые счетчики";
            this.rbViewOpenCounters.UseVisualStyleBackColor = true;
            // 
            // rbViewAllCounters
            // 
            this.rbViewAllCounters.AutoSize = true;
            this.rbViewAllCounters.Checked = true;
            this.rbViewAllCounters.Location = new System.Drawing.Point(12, 56);
            this.rbViewAllCounters.Name = "rbViewAllCounters";
            this.rbViewAllCounters.Size = new System.Drawing.Size(92, 17);
            this.rbViewAllCounters.TabIndex = 11;
            this.rbViewAllCounters.TabStop = true;
            this.rbViewAllCounters.Text = "Все счетчики";
            this.rbViewAllCounters.UseVisualStyleBackColor = true;
            this.rbViewAllCounters.CheckedChanged += new System.EventHandler(this.rbViewAllCounters_CheckedChanged);
            // 
            // btnFilter
            // 
            this.btnFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.btnFilter.Location = new System.Drawing.Point(12, 79);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(90, 25);
            this.btnFilter.TabIndex = 10;
            this.btnFilter.Text = "Фильтр";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // cbServiceFilter
            // 
            this.cbServiceFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServiceFilter.FormattingEnabled = true;
            this.cbServiceFilter.Location = new System.Drawing.Point(61, 29);
            this.cbServiceFilter.Name = "cbServiceFilter";
            this.cbServiceFilter.Size = new System.Drawing.Size(233, 21);
            this.cbServiceFilter.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Услуга:";
            // 
            // addressPanelFilter
            // 
            this.addressPanelFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.addressPanelFilter.CurrentAddressTop = null;
            this.addressPanelFilter.CurrentHeatRegion = null;
            this.addressPanelFilter.IsDisplayAllAddress = false;
            this.addressPanelFilter.IsDisplayAllFlatAddress = false;
            this.addressPanelFilter.Location = new System.Drawing.Point(61, 4);
            this.addressPanelFilter.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanelFilter.Name = "addressPanelFilter";
            this.addressPanelFilter.Size = new System.Drawing.Size(825, 22);
            this.addressPanelFilter.TabIndex = 6;
            // 
            // CounterGroupEditView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CounterGroupEditView";
            this.Size = new System.Drawing.Size(897, 625);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCounterRegistrationValue)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPersons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUsagePercent)).EndInit();
            this.panelCounterEdit.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ListView lvCounterReg;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Button btnCounterAdd;
        private System.Windows.Forms.Button btnCounterDelete;
        private System.Windows.Forms.Button btnCounterSave;
        private System.Windows.Forms.Panel panelCounterEdit;
        private System.Windows.Forms.Button btnCounterValueDelete;
        private System.Windows.Forms.Button btnCounterValueSave;
        private System.Windows.Forms.Button btnCounterValueAdd;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnAddressDelete;
        private System.Windows.Forms.Button btnAddressAdd;
        private System.Windows.Forms.ListView lvAddress;
        private System.Windows.Forms.ColumnHeader chHouse;
        private System.Windows.Forms.Label labelReleaseDate;
        private System.Windows.Forms.Label labelCloseDate;
        private System.Windows.Forms.Label labelSetupDate;
        private System.Windows.Forms.DateTimePicker dtCalibrationDate;
        private System.Windows.Forms.Label labelCalibrationDate;
        private System.Windows.Forms.DateTimePicker dtCloseDate;
        private System.Windows.Forms.DateTimePicker dtSetupDate;
        private System.Windows.Forms.DateTimePicker dtReleaseDate;
        private System.Windows.Forms.ComboBox cbService;
        private System.Windows.Forms.Label labelService;
        private System.Windows.Forms.ComboBox cbModel;
        private System.Windows.Forms.Label labelModel;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.TextBox tbNumber;
        private System.Windows.Forms.Label labelNumber;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Button btnAutoCounterName;
        private System.Windows.Forms.Button helpAddressEdit;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit tbUsagePercent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader chCR_Version;
        private System.Windows.Forms.ColumnHeader chComment;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbViewOpenCounters;
        private System.Windows.Forms.RadioButton rbViewAllCounters;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.ComboBox cbServiceFilter;
        private System.Windows.Forms.Label label2;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanelFilter;
        private System.Windows.Forms.ListView lvGroupCounters;
        private System.Windows.Forms.ColumnHeader chAddress;
        private System.Windows.Forms.ColumnHeader counterName;
        private System.Windows.Forms.ColumnHeader counterPeriodStart;
        private System.Windows.Forms.ColumnHeader counterPeriodEnd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ColumnHeader chService;
        private System.Windows.Forms.ColumnHeader chAccountID;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.Label lblComment;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numCounterRegistrationValue;
        private System.Windows.Forms.DateTimePicker dtCounterRegistrationDate;
        private System.Windows.Forms.Label labelCounterRegistrationValue;
        private System.Windows.Forms.Label labeldtCounterRegistrationDate;
        private System.Windows.Forms.ColumnHeader chStart;
        private System.Windows.Forms.ColumnHeader chEnd;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOpenUserManual;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numPersons;
        private System.Windows.Forms.Label labelPersons;
        private System.Windows.Forms.ColumnHeader chPersons;
        private System.Windows.Forms.Button btnAddressNew;
        private System.Windows.Forms.Button btHide;
    }
}
