namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    partial class mdcSuitCourtDecisionData
    {
        /// <summary>
        /// Обязательная переменная конструктора
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освобождает все используемые ресурсы
        /// </summary>
        /// <param name="disposing">true, если управляемые ресурсы должны быть удалены</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "Дата модификации",
            "Сегодня"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.LightYellow, null);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "Пользователем",
            "Разработчик"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.LightYellow, null);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Удалено", System.Drawing.SystemColors.WindowText, System.Drawing.Color.LightYellow, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Нет", System.Drawing.SystemColors.WindowText, System.Drawing.Color.SeaShell, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Дата удаления", System.Drawing.SystemColors.WindowText, System.Drawing.Color.LightYellow, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Никогда", System.Drawing.SystemColors.WindowText, System.Drawing.Color.SeaShell, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Пользователем", System.Drawing.SystemColors.WindowText, System.Drawing.Color.LightYellow, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Никто", System.Drawing.SystemColors.WindowText, System.Drawing.Color.SeaShell, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            this.pnDetails = new System.Windows.Forms.Panel();
            this.tlpSuitCourtDecision = new System.Windows.Forms.TableLayoutPanel();
            this.lbDecisionTitle = new System.Windows.Forms.Label();
            this.pnDecisionInfo = new System.Windows.Forms.Panel();
            this.tlpRight = new System.Windows.Forms.TableLayoutPanel();
            this.tlpDetails = new System.Windows.Forms.TableLayoutPanel();
            this.gbModInfo = new System.Windows.Forms.GroupBox();
            this.lvModInfo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.gbCourtResult = new System.Windows.Forms.GroupBox();
            this.dtpBeginMonth = new System.Windows.Forms.DateTimePicker();
            this.dtpEndMonth = new System.Windows.Forms.DateTimePicker();
            this.lbDuty = new System.Windows.Forms.Label();
            this.lbPenalty = new System.Windows.Forms.Label();
            this.lbDebt = new System.Windows.Forms.Label();
            this.lbEndMonth = new System.Windows.Forms.Label();
            this.lbBeginMonth = new System.Windows.Forms.Label();
            this.nudPenalty = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.nudDebt = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.nudDuty = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.pnButtons = new System.Windows.Forms.Panel();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSaveDecision = new System.Windows.Forms.Button();
            this.pnCourtMain = new System.Windows.Forms.Panel();
            this.gbCourtMain = new System.Windows.Forms.GroupBox();
            this.tbDecisionComment = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbNumberCaseCourt = new System.Windows.Forms.Label();
            this.tbNumberCaseCourt = new System.Windows.Forms.TextBox();
            this.dtpDecisionObtained = new System.Windows.Forms.DateTimePicker();
            this.cbDecisionTypes = new System.Windows.Forms.ComboBox();
            this.lbDecisionObtained = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpDateCourt = new System.Windows.Forms.DateTimePicker();
            this.lbDateCourt = new System.Windows.Forms.Label();
            this.lbPunishmentTypes = new System.Windows.Forms.Label();
            this.cbPunishmentTypes = new System.Windows.Forms.ComboBox();
            this.pnDetails.SuspendLayout();
            this.tlpSuitCourtDecision.SuspendLayout();
            this.pnDecisionInfo.SuspendLayout();
            this.tlpRight.SuspendLayout();
            this.tlpDetails.SuspendLayout();
            this.gbModInfo.SuspendLayout();
            this.gbCourtResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPenalty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDebt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDuty)).BeginInit();
            this.pnButtons.SuspendLayout();
            this.pnCourtMain.SuspendLayout();
            this.gbCourtMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnDetails
            // 
            this.pnDetails.Controls.Add(this.tlpSuitCourtDecision);
            this.pnDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDetails.Location = new System.Drawing.Point(0, 0);
            this.pnDetails.Name = "pnDetails";
            this.pnDetails.Size = new System.Drawing.Size(740, 383);
            this.pnDetails.TabIndex = 65;
            // 
            // tlpSuitCourtDecision
            // 
            this.tlpSuitCourtDecision.ColumnCount = 1;
            this.tlpSuitCourtDecision.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSuitCourtDecision.Controls.Add(this.lbDecisionTitle, 0, 0);
            this.tlpSuitCourtDecision.Controls.Add(this.pnDecisionInfo, 0, 1);
            this.tlpSuitCourtDecision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSuitCourtDecision.Location = new System.Drawing.Point(0, 0);
            this.tlpSuitCourtDecision.Name = "tlpSuitCourtDecision";
            this.tlpSuitCourtDecision.RowCount = 2;
            this.tlpSuitCourtDecision.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpSuitCourtDecision.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSuitCourtDecision.Size = new System.Drawing.Size(740, 383);
            this.tlpSuitCourtDecision.TabIndex = 0;
            // 
            // lbDecisionTitle
            // 
            this.lbDecisionTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDecisionTitle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDecisionTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbDecisionTitle.Location = new System.Drawing.Point(10, 0);
            this.lbDecisionTitle.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.lbDecisionTitle.Name = "lbDecisionTitle";
            this.lbDecisionTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbDecisionTitle.Size = new System.Drawing.Size(727, 29);
            this.lbDecisionTitle.TabIndex = 4;
            this.lbDecisionTitle.Text = "<?>";
            this.lbDecisionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnDecisionInfo
            // 
            this.pnDecisionInfo.Controls.Add(this.tlpRight);
            this.pnDecisionInfo.Controls.Add(this.pnCourtMain);
            this.pnDecisionInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDecisionInfo.Location = new System.Drawing.Point(3, 32);
            this.pnDecisionInfo.Name = "pnDecisionInfo";
            this.pnDecisionInfo.Size = new System.Drawing.Size(734, 348);
            this.pnDecisionInfo.TabIndex = 5;
            // 
            // tlpRight
            // 
            this.tlpRight.ColumnCount = 1;
            this.tlpRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight.Controls.Add(this.tlpDetails, 0, 0);
            this.tlpRight.Controls.Add(this.pnButtons, 0, 1);
            this.tlpRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRight.Location = new System.Drawing.Point(350, 0);
            this.tlpRight.Name = "tlpRight";
            this.tlpRight.RowCount = 2;
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpRight.Size = new System.Drawing.Size(384, 348);
            this.tlpRight.TabIndex = 18;
            // 
            // tlpDetails
            // 
            this.tlpDetails.ColumnCount = 1;
            this.tlpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDetails.Controls.Add(this.gbModInfo, 0, 1);
            this.tlpDetails.Controls.Add(this.gbCourtResult, 0, 0);
            this.tlpDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDetails.Location = new System.Drawing.Point(0, 0);
            this.tlpDetails.Margin = new System.Windows.Forms.Padding(0);
            this.tlpDetails.Name = "tlpDetails";
            this.tlpDetails.RowCount = 2;
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpDetails.Size = new System.Drawing.Size(384, 307);
            this.tlpDetails.TabIndex = 19;
            // 
            // gbModInfo
            // 
            this.gbModInfo.Controls.Add(this.lvModInfo);
            this.gbModInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbModInfo.Location = new System.Drawing.Point(0, 193);
            this.gbModInfo.Margin = new System.Windows.Forms.Padding(0);
            this.gbModInfo.MaximumSize = new System.Drawing.Size(384, 0);
            this.gbModInfo.Name = "gbModInfo";
            this.gbModInfo.Size = new System.Drawing.Size(384, 114);
            this.gbModInfo.TabIndex = 1;
            this.gbModInfo.TabStop = false;
            this.gbModInfo.Text = " Модификация ";
            // 
            // lvModInfo
            // 
            this.lvModInfo.AutoArrange = false;
            this.lvModInfo.BackColor = System.Drawing.Color.Ivory;
            this.lvModInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvModInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvModInfo.FullRowSelect = true;
            this.lvModInfo.GridLines = true;
            this.lvModInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvModInfo.HideSelection = false;
            listViewItem1.UseItemStyleForSubItems = false;
            listViewItem2.UseItemStyleForSubItems = false;
            listViewItem3.UseItemStyleForSubItems = false;
            listViewItem4.UseItemStyleForSubItems = false;
            listViewItem5.UseItemStyleForSubItems = false;
            this.lvModInfo.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5});
            this.lvModInfo.LabelWrap = false;
            this.lvModInfo.Location = new System.Drawing.Point(3, 16);
            this.lvModInfo.MultiSelect = false;
            this.lvModInfo.Name = "lvModInfo";
            this.lvModInfo.Size = new System.Drawing.Size(378, 95);
            this.lvModInfo.TabIndex = 0;
            this.lvModInfo.UseCompatibleStateImageBehavior = false;
            this.lvModInfo.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 254;
            // 
            // gbCourtResult
            // 
            this.gbCourtResult.Controls.Add(this.dtpBeginMonth);
            this.gbCourtResult.Controls.Add(this.dtpEndMonth);
            this.gbCourtResult.Controls.Add(this.lbDuty);
            this.gbCourtResult.Controls.Add(this.lbPenalty);
            this.gbCourtResult.Controls.Add(this.lbDebt);
            this.gbCourtResult.Controls.Add(this.lbEndMonth);
            this.gbCourtResult.Controls.Add(this.lbBeginMonth);
            this.gbCourtResult.Controls.Add(this.nudPenalty);
            this.gbCourtResult.Controls.Add(this.nudDebt);
            this.gbCourtResult.Controls.Add(this.nudDuty);
            this.gbCourtResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCourtResult.Location = new System.Drawing.Point(0, 0);
            this.gbCourtResult.Margin = new System.Windows.Forms.Padding(0);
            this.gbCourtResult.MaximumSize = new System.Drawing.Size(384, 0);
            this.gbCourtResult.Name = "gbCourtResult";
            this.gbCourtResult.Size = new System.Drawing.Size(384, 193);
            this.gbCourtResult.TabIndex = 0;
            this.gbCourtResult.TabStop = false;
            this.gbCourtResult.Text = " Задолженность по решению суда";
            // 
            // dtpBeginMonth
            // 
            this.dtpBeginMonth.CustomFormat = "MM-yyyy";
            this.dtpBeginMonth.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBeginMonth.Location = new System.Drawing.Point(264, 39);
            this.dtpBeginMonth.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
            this.dtpBeginMonth.MinDate = new System.DateTime(2001, 1, 1, 0, 0, 0, 0);
            this.dtpBeginMonth.Name = "dtpBeginMonth";
            this.dtpBeginMonth.Size = new System.Drawing.Size(105, 20);
            this.dtpBeginMonth.TabIndex = 0;
            this.dtpBeginMonth.ValueChanged += new System.EventHandler(this.ed_valueChanged);
            // 
            // dtpEndMonth
            // 
            this.dtpEndMonth.CustomFormat = "MM-yyyy";
            this.dtpEndMonth.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEndMonth.Location = new System.Drawing.Point(264, 70);
            this.dtpEndMonth.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
            this.dtpEndMonth.MinDate = new System.DateTime(2001, 1, 1, 0, 0, 0, 0);
            this.dtpEndMonth.Name = "dtpEndMonth";
            this.dtpEndMonth.Size = new System.Drawing.Size(105, 20);
            this.dtpEndMonth.TabIndex = 1;
            this.dtpEndMonth.ValueChanged += new System.EventHandler(this.ed_valueChanged);
            // 
            // lbDuty
            // 
            this.lbDuty.AutoSize = true;
            this.lbDuty.Location = new System.Drawing.Point(266, 107);
            this.lbDuty.Name = "lbDuty";
            this.lbDuty.Size = new System.Drawing.Size(111, 13);
            this.lbDuty.TabIndex = 21;
            this.lbDuty.Text = "Накладные расходы";
            this.lbDuty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPenalty
            // 
            this.lbPenalty.AutoSize = true;
            this.lbPenalty.Location = new System.Drawing.Point(177, 107);
            this.lbPenalty.Name = "lbPenalty";
            this.lbPenalty.Size = new System.Drawing.Size(33, 13);
            this.lbPenalty.TabIndex = 20;
            this.lbPenalty.Text = "Пеня";
            this.lbPenalty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDebt
            // 
            this.lbDebt.AutoSize = true;
            this.lbDebt.Location = new System.Drawing.Point(27, 107);
            this.lbDebt.Name = "lbDebt";
            this.lbDebt.Size = new System.Drawing.Size(83, 13);
            this.lbDebt.TabIndex = 19;
            this.lbDebt.Text = "Основной долг";
            this.lbDebt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbEndMonth
            // 
            this.lbEndMonth.AutoSize = true;
            this.lbEndMonth.Location = new System.Drawing.Point(27, 72);
            this.lbEndMonth.Name = "lbEndMonth";
            this.lbEndMonth.Size = new System.Drawing.Size(234, 13);
            this.lbEndMonth.TabIndex = 18;
            this.lbEndMonth.Text = "Конец периода образования задолженности";
            this.lbEndMonth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBeginMonth
            // 
            this.lbBeginMonth.AutoSize = true;
            this.lbBeginMonth.Location = new System.Drawing.Point(21, 43);
            this.lbBeginMonth.Name = "lbBeginMonth";
            this.lbBeginMonth.Size = new System.Drawing.Size(240, 13);
            this.lbBeginMonth.TabIndex = 17;
            this.lbBeginMonth.Text = "Начало периода образования задолженности";
            this.lbBeginMonth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudPenalty
            // 
            this.nudPenalty.BackColor = System.Drawing.Color.WhiteSmoke;
            this.nudPenalty.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudPenalty.DecimalPlaces = 2;
            this.nudPenalty.ForeColor = System.Drawing.Color.Black;
            this.nudPenalty.Location = new System.Drawing.Point(147, 123);
            this.nudPenalty.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudPenalty.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudPenalty.Name = "nudPenalty";
            this.nudPenalty.Size = new System.Drawing.Size(94, 20);
            this.nudPenalty.TabIndex = 3;
            this.nudPenalty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPenalty.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.nudPenalty.ValueChanged += new System.EventHandler(this.ed_valueChanged);
            // 
            // nudDebt
            // 
            this.nudDebt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.nudDebt.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudDebt.DecimalPlaces = 2;
            this.nudDebt.ForeColor = System.Drawing.Color.Black;
            this.nudDebt.Location = new System.Drawing.Point(20, 123);
            this.nudDebt.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudDebt.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudDebt.Name = "nudDebt";
            this.nudDebt.Size = new System.Drawing.Size(94, 20);
            this.nudDebt.TabIndex = 2;
            this.nudDebt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudDebt.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.nudDebt.ValueChanged += new System.EventHandler(this.ed_valueChanged);
            // 
            // nudDuty
            // 
            this.nudDuty.BackColor = System.Drawing.Color.WhiteSmoke;
            this.nudDuty.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudDuty.DecimalPlaces = 2;
            this.nudDuty.ForeColor = System.Drawing.Color.Black;
            this.nudDuty.Location = new System.Drawing.Point(274, 123);
            this.nudDuty.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudDuty.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudDuty.Name = "nudDuty";
            this.nudDuty.Size = new System.Drawing.Size(94, 20);
            this.nudDuty.TabIndex = 4;
            this.nudDuty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudDuty.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.nudDuty.ValueChanged += new System.EventHandler(this.ed_valueChanged);
            // 
            // pnButtons
            // 
            this.pnButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnButtons.Controls.Add(this.btCancel);
            this.pnButtons.Controls.Add(this.btSaveDecision);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnButtons.Location = new System.Drawing.Point(3, 310);
            this.pnButtons.MaximumSize = new System.Drawing.Size(378, 35);
            this.pnButtons.MinimumSize = new System.Drawing.Size(378, 35);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(378, 35);
            this.pnButtons.TabIndex = 20;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancel.Enabled = false;
            this.btCancel.Location = new System.Drawing.Point(257, 4);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(111, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Отмена";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btSaveDecision
            // 
            this.btSaveDecision.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSaveDecision.Enabled = false;
            this.btSaveDecision.Location = new System.Drawing.Point(5, 4);
            this.btSaveDecision.Name = "btSaveDecision";
            this.btSaveDecision.Size = new System.Drawing.Size(111, 23);
            this.btSaveDecision.TabIndex = 0;
            this.btSaveDecision.Text = "Сохранить";
            this.btSaveDecision.UseVisualStyleBackColor = true;
            this.btSaveDecision.Click += new System.EventHandler(this.btSaveDecision_Click);
            // 
            // pnCourtMain
            // 
            this.pnCourtMain.Controls.Add(this.gbCourtMain);
            this.pnCourtMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnCourtMain.Location = new System.Drawing.Point(0, 0);
            this.pnCourtMain.Name = "pnCourtMain";
            this.pnCourtMain.Size = new System.Drawing.Size(350, 348);
            this.pnCourtMain.TabIndex = 17;
            // 
            // gbCourtMain
            // 
            this.gbCourtMain.Controls.Add(this.tbDecisionComment);
            this.gbCourtMain.Controls.Add(this.label5);
            this.gbCourtMain.Controls.Add(this.lbNumberCaseCourt);
            this.gbCourtMain.Controls.Add(this.tbNumberCaseCourt);
            this.gbCourtMain.Controls.Add(this.dtpDecisionObtained);
            this.gbCourtMain.Controls.Add(this.cbDecisionTypes);
            this.gbCourtMain.Controls.Add(this.lbDecisionObtained);
            this.gbCourtMain.Controls.Add(this.label3);
            this.gbCourtMain.Controls.Add(this.dtpDateCourt);
            this.gbCourtMain.Controls.Add(this.lbDateCourt);
            this.gbCourtMain.Controls.Add(this.lbPunishmentTypes);
            this.gbCourtMain.Controls.Add(this.cbPunishmentTypes);
            this.gbCourtMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCourtMain.Location = new System.Drawing.Point(0, 0);
            this.gbCourtMain.Name = "gbCourtMain";
            this.gbCourtMain.Size = new System.Drawing.Size(350, 348);
            this.gbCourtMain.TabIndex = 16;
            this.gbCourtMain.TabStop = false;
            this.gbCourtMain.Text = " Реквизиты ";
            // 
            // tbDecisionComment
            // 
            this.tbDecisionComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tbDecisionComment.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbDecisionComment.Location = new System.Drawing.Point(8, 208);
            this.tbDecisionComment.Multiline = true;
            this.tbDecisionComment.Name = "tbDecisionComment";
            this.tbDecisionComment.Size = new System.Drawing.Size(333, 133);
            this.tbDecisionComment.TabIndex = 18;
            this.tbDecisionComment.TextChanged += new System.EventHandler(this.ed_valueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 193);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(135, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Комментарий к решению";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumberCaseCourt
            // 
            this.lbNumberCaseCourt.AutoSize = true;
            this.lbNumberCaseCourt.Location = new System.Drawing.Point(102, 93);
            this.lbNumberCaseCourt.Name = "lbNumberCaseCourt";
            this.lbNumberCaseCourt.Size = new System.Drawing.Size(68, 13);
            this.lbNumberCaseCourt.TabIndex = 16;
            this.lbNumberCaseCourt.Text = "Номер дела";
            this.lbNumberCaseCourt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbNumberCaseCourt
            // 
            this.tbNumberCaseCourt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbNumberCaseCourt.Location = new System.Drawing.Point(178, 90);
            this.tbNumberCaseCourt.Name = "tbNumberCaseCourt";
            this.tbNumberCaseCourt.Size = new System.Drawing.Size(90, 20);
            this.tbNumberCaseCourt.TabIndex = 13;
            this.tbNumberCaseCourt.TextChanged += new System.EventHandler(this.ed_valueChanged);
            // 
            // dtpDecisionObtained
            // 
            this.dtpDecisionObtained.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDecisionObtained.Location = new System.Drawing.Point(178, 24);
            this.dtpDecisionObtained.Name = "dtpDecisionObtained";
            this.dtpDecisionObtained.ShowUpDown = true;
            this.dtpDecisionObtained.Size = new System.Drawing.Size(90, 20);
            this.dtpDecisionObtained.TabIndex = 3;
            this.dtpDecisionObtained.Value = new System.DateTime(2016, 3, 2, 0, 0, 0, 0);
            this.dtpDecisionObtained.ValueChanged += new System.EventHandler(this.ed_valueChanged);
            // 
            // cbDecisionTypes
            // 
            this.cbDecisionTypes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbDecisionTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDecisionTypes.FormattingEnabled = true;
            this.cbDecisionTypes.Location = new System.Drawing.Point(8, 130);
            this.cbDecisionTypes.Name = "cbDecisionTypes";
            this.cbDecisionTypes.Size = new System.Drawing.Size(333, 21);
            this.cbDecisionTypes.TabIndex = 15;
            this.cbDecisionTypes.SelectedIndexChanged += new System.EventHandler(this.ed_valueChanged);
            // 
            // lbDecisionObtained
            // 
            this.lbDecisionObtained.Location = new System.Drawing.Point(39, 17);
            this.lbDecisionObtained.Name = "lbDecisionObtained";
            this.lbDecisionObtained.Size = new System.Drawing.Size(133, 32);
            this.lbDecisionObtained.TabIndex = 0;
            this.lbDecisionObtained.Text = "Фактическая дата получения решения суда";
            this.lbDecisionObtained.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Содержание";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpDateCourt
            // 
            this.dtpDateCourt.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDateCourt.Location = new System.Drawing.Point(178, 58);
            this.dtpDateCourt.Name = "dtpDateCourt";
            this.dtpDateCourt.ShowUpDown = true;
            this.dtpDateCourt.Size = new System.Drawing.Size(90, 20);
            this.dtpDateCourt.TabIndex = 5;
            this.dtpDateCourt.Value = new System.DateTime(2016, 3, 2, 0, 0, 0, 0);
            this.dtpDateCourt.ValueChanged += new System.EventHandler(this.ed_valueChanged);
            // 
            // lbDateCourt
            // 
            this.lbDateCourt.Location = new System.Drawing.Point(39, 51);
            this.lbDateCourt.Name = "lbDateCourt";
            this.lbDateCourt.Size = new System.Drawing.Size(133, 32);
            this.lbDateCourt.TabIndex = 4;
            this.lbDateCourt.Text = "Дата вынесения решения";
            this.lbDateCourt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPunishmentTypes
            // 
            this.lbPunishmentTypes.AutoSize = true;
            this.lbPunishmentTypes.Location = new System.Drawing.Point(6, 154);
            this.lbPunishmentTypes.Name = "lbPunishmentTypes";
            this.lbPunishmentTypes.Size = new System.Drawing.Size(85, 13);
            this.lbPunishmentTypes.TabIndex = 6;
            this.lbPunishmentTypes.Text = "Вид взыскания";
            this.lbPunishmentTypes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPunishmentTypes
            // 
            this.cbPunishmentTypes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbPunishmentTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPunishmentTypes.FormattingEnabled = true;
            this.cbPunishmentTypes.Location = new System.Drawing.Point(8, 169);
            this.cbPunishmentTypes.Name = "cbPunishmentTypes";
            this.cbPunishmentTypes.Size = new System.Drawing.Size(333, 21);
            this.cbPunishmentTypes.TabIndex = 7;
            this.cbPunishmentTypes.SelectedIndexChanged += new System.EventHandler(this.ed_valueChanged);
            // 
            // mdcSuitCourtDecisionData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnDetails);
            this.Name = "mdcSuitCourtDecisionData";
            this.Size = new System.Drawing.Size(740, 383);
            this.Load += new System.EventHandler(this.mdcSuitCourtDecisionData_Load);
            this.pnDetails.ResumeLayout(false);
            this.tlpSuitCourtDecision.ResumeLayout(false);
            this.pnDecisionInfo.ResumeLayout(false);
            this.tlpRight.ResumeLayout(false);
            this.tlpDetails.ResumeLayout(false);
            this.gbModInfo.ResumeLayout(false);
            this.gbCourtResult.ResumeLayout(false);
            this.gbCourtResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPenalty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDebt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDuty)).EndInit();
            this.pnButtons.ResumeLayout(false);
            this.pnCourtMain.ResumeLayout(false);
            this.gbCourtMain.ResumeLayout(false);
            this.gbCourtMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnDetails;
        private System.Windows.Forms.TableLayoutPanel tlpSuitCourtDecision;
        private System.Windows.Forms.Label lbDecisionTitle;
        private System.Windows.Forms.Panel pnDecisionInfo;
        private System.Windows.Forms.Label lbDecisionObtained;
        private System.Windows.Forms.ComboBox cbPunishmentTypes;
        private System.Windows.Forms.Label lbPunishmentTypes;
        private System.Windows.Forms.DateTimePicker dtpDateCourt;
        private System.Windows.Forms.Label lbDateCourt;
        private System.Windows.Forms.DateTimePicker dtpDecisionObtained;
        private System.Windows.Forms.ComboBox cbDecisionTypes;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbNumberCaseCourt;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudPenalty;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudDuty;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nudDebt;
        private System.Windows.Forms.Panel pnCourtMain;
        private System.Windows.Forms.GroupBox gbCourtMain;
        private System.Windows.Forms.TextBox tbDecisionComment;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbNumberCaseCourt;
        private System.Windows.Forms.TableLayoutPanel tlpRight;
        private System.Windows.Forms.TableLayoutPanel tlpDetails;
        private System.Windows.Forms.GroupBox gbModInfo;
        private System.Windows.Forms.GroupBox gbCourtResult;
        private System.Windows.Forms.Label lbDuty;
        private System.Windows.Forms.Label lbPenalty;
        private System.Windows.Forms.Label lbDebt;
        private System.Windows.Forms.Label lbEndMonth;
        private System.Windows.Forms.Label lbBeginMonth;
        private System.Windows.Forms.Panel pnButtons;
        private System.Windows.Forms.ListView lvModInfo;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btSaveDecision;
        private System.Windows.Forms.DateTimePicker dtpEndMonth;
        private System.Windows.Forms.DateTimePicker dtpBeginMonth;
    }
}
