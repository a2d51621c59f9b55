using BrightIdeasSoftware;

namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    partial class mdcEnforcementProceeding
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem(new string[] {
            "Дата ввода",
            "Сегодня"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.LightYellow, null);
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem(new string[] {
            "Ввел/модифицировал",
            "Разработчик"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.LightYellow, null);
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Запись удалена", System.Drawing.SystemColors.WindowText, System.Drawing.Color.LightYellow, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Нет", System.Drawing.SystemColors.WindowText, System.Drawing.Color.SeaShell, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Дата удаления", System.Drawing.SystemColors.WindowText, System.Drawing.Color.LightYellow, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Никогда", System.Drawing.SystemColors.WindowText, System.Drawing.Color.SeaShell, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Пользователем", System.Drawing.SystemColors.WindowText, System.Drawing.Color.LightYellow, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Никто", System.Drawing.SystemColors.WindowText, System.Drawing.Color.SeaShell, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            this.pnDetails = new System.Windows.Forms.Panel();
            this.tlpEnforcementProceeding = new System.Windows.Forms.TableLayoutPanel();
            this.pnEnforcementProceedingInfo = new System.Windows.Forms.Panel();
            this.tcEnforcement = new System.Windows.Forms.TabControl();
            this.tpData = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnButtons = new System.Windows.Forms.Panel();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSaveHistory = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gbModInfo = new System.Windows.Forms.GroupBox();
            this.lvModInfo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbComment = new System.Windows.Forms.GroupBox();
            this.tbHistoryComment = new System.Windows.Forms.TextBox();
            this.dtpHistoryValueDate = new System.Windows.Forms.DateTimePicker();
            this.lbHistoryValueDateCaption = new System.Windows.Forms.Label();
            this.dtpHistoryStateChangeDate = new System.Windows.Forms.DateTimePicker();
            this.lbHistoryStateChangeDate = new System.Windows.Forms.Label();
            this.lbDuty = new System.Windows.Forms.Label();
            this.lbPenalty = new System.Windows.Forms.Label();
            this.nudPenalty = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.lbDebt = new System.Windows.Forms.Label();
            this.nudDuty = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.nudDebt = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.cbHistoryValue = new System.Windows.Forms.ComboBox();
            this.pbHistoryValueCaption = new System.Windows.Forms.Label();
            this.pnDefendantes = new Solvotia.Prometheus.JuristModule.ModuleDockingControls.mdcSuitDefendantesList();
            this.tpHistory = new System.Windows.Forms.TabPage();
            this.dlvEnforcementHistories = new BrightIdeasSoftware.DataListView();
            this.colHistorySuitStateCaption = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.colHistoryDate = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.colHistoryUser = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.colRemoveDate = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.colRemoveUser = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.colValues = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.pnEnfTitle = new System.Windows.Forms.Panel();
            this.btnSetNewEnfState = new System.Windows.Forms.Button();
            this.lbHistoryTitle = new System.Windows.Forms.Label();
            this.menuEnforcementState = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnDetails.SuspendLayout();
            this.tlpEnforcementProceeding.SuspendLayout();
            this.pnEnforcementProceedingInfo.SuspendLayout();
            this.tcEnforcement.SuspendLayout();
            this.tpData.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbModInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbComment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPenalty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDuty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDebt)).BeginInit();
            this.tpHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvEnforcementHistories)).BeginInit();
            this.pnEnfTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnDetails
            // 
            this.pnDetails.Controls.Add(this.tlpEnforcementProceeding);
            this.pnDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDetails.Location = new System.Drawing.Point(0, 0);
            this.pnDetails.Name = "pnDetails";
            this.pnDetails.Size = new System.Drawing.Size(740, 383);
            this.pnDetails.TabIndex = 65;
            // 
            // tlpEnforcementProceeding
            // 
            this.tlpEnforcementProceeding.ColumnCount = 1;
            this.tlpEnforcementProceeding.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEnforcementProceeding.Controls.Add(this.pnEnforcementProceedingInfo, 0, 1);
            this.tlpEnforcementProceeding.Controls.Add(this.pnEnfTitle, 0, 0);
            this.tlpEnforcementProceeding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEnforcementProceeding.Location = new System.Drawing.Point(0, 0);
            this.tlpEnforcementProceeding.Name = "tlpEnforcementProceeding";
            this.tlpEnforcementProceeding.RowCount = 2;
            this.tlpEnforcementProceeding.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpEnforcementProceeding.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEnforcementProceeding.Size = new System.Drawing.Size(740, 383);
            this.tlpEnforcementProceeding.TabIndex = 0;
            // 
            // pnEnforcementProceedingInfo
            // 
            this.pnEnforcementProceedingInfo.Controls.Add(this.tcEnforcement);
            this.pnEnforcementProceedingInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEnforcementProceedingInfo.Location = new System.Drawing.Point(3, 32);
            this.pnEnforcementProceedingInfo.Name = "pnEnforcementProceedingInfo";
            this.pnEnforcementProceedingInfo.Size = new System.Drawing.Size(734, 348);
            this.pnEnforcementProceedingInfo.TabIndex = 5;
            // 
            // tcEnforcement
            // 
            this.tcEnforcement.Controls.Add(this.tpData);
            this.tcEnforcement.Controls.Add(this.tpHistory);
            this.tcEnforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcEnforcement.Location = new System.Drawing.Point(0, 0);
            this.tcEnforcement.Name = "tcEnforcement";
            this.tcEnforcement.SelectedIndex = 0;
            this.tcEnforcement.Size = new System.Drawing.Size(734, 348);
            this.tcEnforcement.TabIndex = 0;
            this.tcEnforcement.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcEnforcement_Selected);
            // 
            // tpData
            // 
            this.tpData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.tpData.Controls.Add(this.tableLayoutPanel1);
            this.tpData.Location = new System.Drawing.Point(4, 22);
            this.tpData.Name = "tpData";
            this.tpData.Padding = new System.Windows.Forms.Padding(3);
            this.tpData.Size = new System.Drawing.Size(726, 322);
            this.tpData.TabIndex = 0;
            this.tpData.Text = "Данные";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnButtons, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnDefendantes, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 62.78317F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37.21683F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(723, 322);
            this.tableLayoutPanel1.TabIndex = 1;
            this.tableLayoutPanel1.TabStop = true;
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btCancel);
            this.pnButtons.Controls.Add(this.btSaveHistory);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnButtons.Location = new System.Drawing.Point(3, 286);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(717, 33);
            this.pnButtons.TabIndex = 21;
            // 
            // btCancel
            // 
            this.btCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancel.Enabled = false;
            this.btCancel.Location = new System.Drawing.Point(121, 5);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(111, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Отмена";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btSaveHistory
            // 
            this.btSaveHistory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSaveHistory.Enabled = false;
            this.btSaveHistory.Location = new System.Drawing.Point(4, 5);
            this.btSaveHistory.Name = "btSaveHistory";
            this.btSaveHistory.Size = new System.Drawing.Size(111, 23);
            this.btSaveHistory.TabIndex = 0;
            this.btSaveHistory.Text = "Сохранить";
            this.btSaveHistory.UseVisualStyleBackColor = true;
            this.btSaveHistory.Click += new System.EventHandler(this.btSave_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(723, 178);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 403F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.gbModInfo, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(717, 159);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // gbModInfo
            // 
            this.gbModInfo.Controls.Add(this.lvModInfo);
            this.gbModInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbModInfo.Location = new System.Drawing.Point(403, 0);
            this.gbModInfo.Margin = new System.Windows.Forms.Padding(0);
            this.gbModInfo.MaximumSize = new System.Drawing.Size(325, 0);
            this.gbModInfo.Name = "gbModInfo";
            this.gbModInfo.Size = new System.Drawing.Size(314, 159);
            this.gbModInfo.TabIndex = 3;
            this.gbModInfo.TabStop = false;
            this.gbModInfo.Text = " Последняя модификация ";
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
            listViewItem11.UseItemStyleForSubItems = false;
            listViewItem12.UseItemStyleForSubItems = false;
            listViewItem13.UseItemStyleForSubItems = false;
            listViewItem14.UseItemStyleForSubItems = false;
            listViewItem15.UseItemStyleForSubItems = false;
            this.lvModInfo.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15});
            this.lvModInfo.LabelWrap = false;
            this.lvModInfo.Location = new System.Drawing.Point(3, 16);
            this.lvModInfo.MultiSelect = false;
            this.lvModInfo.Name = "lvModInfo";
            this.lvModInfo.Size = new System.Drawing.Size(308, 140);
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
            this.columnHeader2.Width = 194;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbComment);
            this.panel1.Controls.Add(this.dtpHistoryValueDate);
            this.panel1.Controls.Add(this.lbHistoryValueDateCaption);
            this.panel1.Controls.Add(this.dtpHistoryStateChangeDate);
            this.panel1.Controls.Add(this.lbHistoryStateChangeDate);
            this.panel1.Controls.Add(this.lbDuty);
            this.panel1.Controls.Add(this.lbPenalty);
            this.panel1.Controls.Add(this.nudPenalty);
            this.panel1.Controls.Add(this.lbDebt);
            this.panel1.Controls.Add(this.nudDuty);
            this.panel1.Controls.Add(this.nudDebt);
            this.panel1.Controls.Add(this.cbHistoryValue);
            this.panel1.Controls.Add(this.pbHistoryValueCaption);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(403, 159);
            this.panel1.TabIndex = 0;
            // 
            // gbComment
            // 
            this.gbComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbComment.Controls.Add(this.tbHistoryComment);
            this.gbComment.Location = new System.Drawing.Point(0, 101);
            this.gbComment.Name = "gbComment";
            this.gbComment.Size = new System.Drawing.Size(397, 58);
            this.gbComment.TabIndex = 38;
            this.gbComment.TabStop = false;
            this.gbComment.Text = " Комментарий ";
            // 
            // tbHistoryComment
            // 
            this.tbHistoryComment.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbHistoryComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbHistoryComment.Location = new System.Drawing.Point(3, 16);
            this.tbHistoryComment.Multiline = true;
            this.tbHistoryComment.Name = "tbHistoryComment";
            this.tbHistoryComment.Size = new System.Drawing.Size(391, 39);
            this.tbHistoryComment.TabIndex = 0;
            this.tbHistoryComment.TextChanged += new System.EventHandler(this.ed_valueChanged);
            // 
            // dtpHistoryValueDate
            // 
            this.dtpHistoryValueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHistoryValueDate.Location = new System.Drawing.Point(306, 79);
            this.dtpHistoryValueDate.Name = "dtpHistoryValueDate";
            this.dtpHistoryValueDate.ShowUpDown = true;
            this.dtpHistoryValueDate.Size = new System.Drawing.Size(90, 20);
            this.dtpHistoryValueDate.TabIndex = 37;
            this.dtpHistoryValueDate.Value = new System.DateTime(2016, 3, 2, 0, 0, 0, 0);
            this.dtpHistoryValueDate.ValueChanged += new System.EventHandler(this.ed_valueChanged);
            // 
            // lbHistoryValueDateCaption
            // 
            this.lbHistoryValueDateCaption.Location = new System.Drawing.Point(215, 66);
            this.lbHistoryValueDateCaption.Name = "lbHistoryValueDateCaption";
            this.lbHistoryValueDateCaption.Size = new System.Drawing.Size(85, 33);
            this.lbHistoryValueDateCaption.TabIndex = 36;
            this.lbHistoryValueDateCaption.Text = "Фактическая дата передачи:";
            this.lbHistoryValueDateCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpHistoryStateChangeDate
            // 
            this.dtpHistoryStateChangeDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHistoryStateChangeDate.Location = new System.Drawing.Point(306, 29);
            this.dtpHistoryStateChangeDate.Name = "dtpHistoryStateChangeDate";
            this.dtpHistoryStateChangeDate.ShowUpDown = true;
            this.dtpHistoryStateChangeDate.Size = new System.Drawing.Size(90, 20);
            this.dtpHistoryStateChangeDate.TabIndex = 35;
            this.dtpHistoryStateChangeDate.Value = new System.DateTime(2016, 3, 2, 0, 0, 0, 0);
            // 
            // lbHistoryStateChangeDate
            // 
            this.lbHistoryStateChangeDate.Location = new System.Drawing.Point(215, 24);
            this.lbHistoryStateChangeDate.Name = "lbHistoryStateChangeDate";
            this.lbHistoryStateChangeDate.Size = new System.Drawing.Size(85, 33);
            this.lbHistoryStateChangeDate.TabIndex = 34;
            this.lbHistoryStateChangeDate.Text = "Дата перехода в состояние:";
            this.lbHistoryStateChangeDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDuty
            // 
            this.lbDuty.AutoSize = true;
            this.lbDuty.Location = new System.Drawing.Point(3, 82);
            this.lbDuty.Name = "lbDuty";
            this.lbDuty.Size = new System.Drawing.Size(68, 13);
            this.lbDuty.TabIndex = 33;
            this.lbDuty.Text = "Накладные:";
            this.lbDuty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPenalty
            // 
            this.lbPenalty.AutoSize = true;
            this.lbPenalty.Location = new System.Drawing.Point(3, 57);
            this.lbPenalty.Name = "lbPenalty";
            this.lbPenalty.Size = new System.Drawing.Size(36, 13);
            this.lbPenalty.TabIndex = 32;
            this.lbPenalty.Text = "Пеня:";
            this.lbPenalty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudPenalty
            // 
            this.nudPenalty.BackColor = System.Drawing.Color.WhiteSmoke;
            this.nudPenalty.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudPenalty.DecimalPlaces = 2;
            this.nudPenalty.ForeColor = System.Drawing.Color.Black;
            this.nudPenalty.Location = new System.Drawing.Point(90, 54);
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
            this.nudPenalty.Size = new System.Drawing.Size(100, 20);
            this.nudPenalty.TabIndex = 29;
            this.nudPenalty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPenalty.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // lbDebt
            // 
            this.lbDebt.AutoSize = true;
            this.lbDebt.Location = new System.Drawing.Point(3, 32);
            this.lbDebt.Name = "lbDebt";
            this.lbDebt.Size = new System.Drawing.Size(86, 13);
            this.lbDebt.TabIndex = 31;
            this.lbDebt.Text = "Основной долг:";
            this.lbDebt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudDuty
            // 
            this.nudDuty.BackColor = System.Drawing.Color.WhiteSmoke;
            this.nudDuty.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudDuty.DecimalPlaces = 2;
            this.nudDuty.ForeColor = System.Drawing.Color.Black;
            this.nudDuty.Location = new System.Drawing.Point(90, 79);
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
            this.nudDuty.Size = new System.Drawing.Size(100, 20);
            this.nudDuty.TabIndex = 30;
            this.nudDuty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudDuty.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // nudDebt
            // 
            this.nudDebt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.nudDebt.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.nudDebt.DecimalPlaces = 2;
            this.nudDebt.ForeColor = System.Drawing.Color.Black;
            this.nudDebt.Location = new System.Drawing.Point(90, 29);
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
            this.nudDebt.Size = new System.Drawing.Size(100, 20);
            this.nudDebt.TabIndex = 28;
            this.nudDebt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudDebt.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // cbHistoryValue
            // 
            this.cbHistoryValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbHistoryValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHistoryValue.FormattingEnabled = true;
            this.cbHistoryValue.Location = new System.Drawing.Point(90, 3);
            this.cbHistoryValue.Name = "cbHistoryValue";
            this.cbHistoryValue.Size = new System.Drawing.Size(306, 21);
            this.cbHistoryValue.TabIndex = 15;
            // 
            // pbHistoryValueCaption
            // 
            this.pbHistoryValueCaption.AutoSize = true;
            this.pbHistoryValueCaption.Location = new System.Drawing.Point(3, 6);
            this.pbHistoryValueCaption.Name = "pbHistoryValueCaption";
            this.pbHistoryValueCaption.Size = new System.Drawing.Size(77, 13);
            this.pbHistoryValueCaption.TabIndex = 16;
            this.pbHistoryValueCaption.Text = "Исполнитель:";
            this.pbHistoryValueCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnDefendantes
            // 
            this.pnDefendantes.AutoChooseAccountDefendantes = false;
            this.pnDefendantes.ButtonsVisible = false;
            this.pnDefendantes.Caption = " Ответчики ";
            this.pnDefendantes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDefendantes.Location = new System.Drawing.Point(3, 181);
            this.pnDefendantes.Name = "pnDefendantes";
            this.pnDefendantes.Size = new System.Drawing.Size(717, 99);
            this.pnDefendantes.TabIndex = 23;
            // 
            // tpHistory
            // 
            this.tpHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.tpHistory.Controls.Add(this.dlvEnforcementHistories);
            this.tpHistory.Location = new System.Drawing.Point(4, 22);
            this.tpHistory.Name = "tpHistory";
            this.tpHistory.Padding = new System.Windows.Forms.Padding(3);
            this.tpHistory.Size = new System.Drawing.Size(726, 322);
            this.tpHistory.TabIndex = 1;
            this.tpHistory.Text = "История";
            // 
            // dlvEnforcementHistories
            // 
            this.dlvEnforcementHistories.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.dlvEnforcementHistories.AllColumns.Add(this.colHistorySuitStateCaption);
            this.dlvEnforcementHistories.AllColumns.Add(this.colHistoryDate);
            this.dlvEnforcementHistories.AllColumns.Add(this.colHistoryUser);
            this.dlvEnforcementHistories.AllColumns.Add(this.colRemoveDate);
            this.dlvEnforcementHistories.AllColumns.Add(this.colRemoveUser);
            this.dlvEnforcementHistories.AllColumns.Add(this.colValues);
            this.dlvEnforcementHistories.AlternateRowBackColor = System.Drawing.Color.White;
            this.dlvEnforcementHistories.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvEnforcementHistories.CellEditUseWholeCell = false;
            this.dlvEnforcementHistories.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHistorySuitStateCaption,
            this.colHistoryDate,
            this.colHistoryUser,
            this.colRemoveDate,
            this.colRemoveUser,
            this.colValues});
            this.dlvEnforcementHistories.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvEnforcementHistories.DataSource = null;
            this.dlvEnforcementHistories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvEnforcementHistories.EmptyListMsg = "Ошибка при загрузке истории";
            this.dlvEnforcementHistories.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dlvEnforcementHistories.FullRowSelect = true;
            this.dlvEnforcementHistories.GridLines = true;
            this.dlvEnforcementHistories.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.dlvEnforcementHistories.HeaderWordWrap = true;
            this.dlvEnforcementHistories.Location = new System.Drawing.Point(3, 3);
            this.dlvEnforcementHistories.MenuLabelColumns = "Колонки";
            this.dlvEnforcementHistories.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvEnforcementHistories.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvEnforcementHistories.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvEnforcementHistories.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvEnforcementHistories.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvEnforcementHistories.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvEnforcementHistories.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvEnforcementHistories.MenuLabelUnsort = "Убрать сортировку";
            this.dlvEnforcementHistories.MultiSelect = false;
            this.dlvEnforcementHistories.Name = "dlvEnforcementHistories";
            this.dlvEnforcementHistories.OverlayText.Text = "";
            this.dlvEnforcementHistories.SelectAllOnControlA = false;
            this.dlvEnforcementHistories.ShowGroups = false;
            this.dlvEnforcementHistories.ShowItemToolTips = true;
            this.dlvEnforcementHistories.ShowSortIndicators = false;
            this.dlvEnforcementHistories.Size = new System.Drawing.Size(720, 316);
            this.dlvEnforcementHistories.SortGroupItemsByPrimaryColumn = false;
            this.dlvEnforcementHistories.TabIndex = 1;
            this.dlvEnforcementHistories.Tag = "";
            this.dlvEnforcementHistories.UseCellFormatEvents = true;
            this.dlvEnforcementHistories.UseCompatibleStateImageBehavior = false;
            this.dlvEnforcementHistories.UseOverlays = false;
            this.dlvEnforcementHistories.View = System.Windows.Forms.View.Details;
            this.dlvEnforcementHistories.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.dlvEnforcementHistories_FormatCell);
            this.dlvEnforcementHistories.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvEnforcementHistories_FormatRow);
            // 
            // colHistorySuitStateCaption
            // 
            this.colHistorySuitStateCaption.AspectName = "history_suit_state_caption";
            this.colHistorySuitStateCaption.Groupable = false;
            this.colHistorySuitStateCaption.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colHistorySuitStateCaption.Hideable = false;
            this.colHistorySuitStateCaption.IsEditable = false;
            this.colHistorySuitStateCaption.Searchable = false;
            this.colHistorySuitStateCaption.Sortable = false;
            this.colHistorySuitStateCaption.Text = "Состояние";
            this.colHistorySuitStateCaption.UseFiltering = false;
            this.colHistorySuitStateCaption.Width = 306;
            // 
            // colHistoryDate
            // 
            this.colHistoryDate.AspectName = "history_event_date";
            this.colHistoryDate.AspectToStringFormat = "{0:d} ";
            this.colHistoryDate.Groupable = false;
            this.colHistoryDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colHistoryDate.Hideable = false;
            this.colHistoryDate.IsEditable = false;
            this.colHistoryDate.Searchable = false;
            this.colHistoryDate.Sortable = false;
            this.colHistoryDate.Text = "Установлен";
            this.colHistoryDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colHistoryDate.Width = 85;
            // 
            // colHistoryUser
            // 
            this.colHistoryUser.AspectName = "history_event_user";
            this.colHistoryUser.Groupable = false;
            this.colHistoryUser.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colHistoryUser.Hideable = false;
            this.colHistoryUser.IsEditable = false;
            this.colHistoryUser.Searchable = false;
            this.colHistoryUser.Sortable = false;
            this.colHistoryUser.Text = "Пользователь";
            this.colHistoryUser.Width = 110;
            // 
            // colRemoveDate
            // 
            this.colRemoveDate.AspectName = "history_date_removed";
            this.colRemoveDate.AspectToStringFormat = "{0:d} ";
            this.colRemoveDate.Groupable = false;
            this.colRemoveDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colRemoveDate.Hideable = false;
            this.colRemoveDate.IsEditable = false;
            this.colRemoveDate.Searchable = false;
            this.colRemoveDate.Sortable = false;
            this.colRemoveDate.Text = "Удален";
            this.colRemoveDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colRemoveDate.UseFiltering = false;
            this.colRemoveDate.Width = 85;
            this.colRemoveDate.WordWrap = true;
            // 
            // colRemoveUser
            // 
            this.colRemoveUser.AspectName = "history_user_removed";
            this.colRemoveUser.Groupable = false;
            this.colRemoveUser.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colRemoveUser.Hideable = false;
            this.colRemoveUser.IsEditable = false;
            this.colRemoveUser.Searchable = false;
            this.colRemoveUser.Sortable = false;
            this.colRemoveUser.Text = "Пользователь";
            this.colRemoveUser.Width = 110;
            // 
            // colValues
            // 
            this.colValues.AspectName = "history_value_caption";
            this.colValues.Text = "Реквизиты";
            this.colValues.Width = 500;
            // 
            // pnEnfTitle
            // 
            this.pnEnfTitle.Controls.Add(this.btnSetNewEnfState);
            this.pnEnfTitle.Controls.Add(this.lbHistoryTitle);
            this.pnEnfTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEnfTitle.Location = new System.Drawing.Point(0, 0);
            this.pnEnfTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnEnfTitle.Name = "pnEnfTitle";
            this.pnEnfTitle.Size = new System.Drawing.Size(740, 29);
            this.pnEnfTitle.TabIndex = 6;
            // 
            // btnSetNewEnfState
            // 
            this.btnSetNewEnfState.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetNewEnfState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetNewEnfState.Location = new System.Drawing.Point(3, 3);
            this.btnSetNewEnfState.Name = "btnSetNewEnfState";
            this.btnSetNewEnfState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSetNewEnfState.Size = new System.Drawing.Size(111, 23);
            this.btnSetNewEnfState.TabIndex = 5;
            this.btnSetNewEnfState.Text = "Сменить";
            this.btnSetNewEnfState.UseVisualStyleBackColor = true;
            this.btnSetNewEnfState.Click += new System.EventHandler(this.btnSetNewEnfState_Click);
            // 
            // lbHistoryTitle
            // 
            this.lbHistoryTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbHistoryTitle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbHistoryTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbHistoryTitle.Location = new System.Drawing.Point(118, 0);
            this.lbHistoryTitle.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.lbHistoryTitle.Name = "lbHistoryTitle";
            this.lbHistoryTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbHistoryTitle.Size = new System.Drawing.Size(619, 29);
            this.lbHistoryTitle.TabIndex = 4;
            this.lbHistoryTitle.Text = "<?>";
            this.lbHistoryTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // menuEnforcementState
            // 
            this.menuEnforcementState.Name = "menuPrint";
            this.menuEnforcementState.Size = new System.Drawing.Size(61, 4);
            this.menuEnforcementState.Opening += new System.ComponentModel.CancelEventHandler(this.menuEnforcementState_Opening);
            // 
            // mdcEnforcementProceeding
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnDetails);
            this.Name = "mdcEnforcementProceeding";
            this.Size = new System.Drawing.Size(740, 383);
            this.Load += new System.EventHandler(this.mdcSuitOtherStateData_Load);
            this.pnDetails.ResumeLayout(false);
            this.tlpEnforcementProceeding.ResumeLayout(false);
            this.pnEnforcementProceedingInfo.ResumeLayout(false);
            this.tcEnforcement.ResumeLayout(false);
            this.tpData.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnButtons.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.gbModInfo.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbComment.ResumeLayout(false);
            this.gbComment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPenalty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDuty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDebt)).EndInit();
            this.tpHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvEnforcementHistories)).EndInit();
            this.pnEnfTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnDetails;
        private System.Windows.Forms.TableLayoutPanel tlpEnforcementProceeding;
        private System.Windows.Forms.Label lbHistoryTitle;
        private System.Windows.Forms.Panel pnEnforcementProceedingInfo;
        private System.Windows.Forms.TabControl tcEnforcement;
        private System.Windows.Forms.TabPage tpData;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnButtons;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btSaveHistory;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox gbModInfo;
        private System.Windows.Forms.ListView lvModInfo;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbComment;
        private System.Windows.Forms.TextBox tbHistoryComment;
        private System.Windows.Forms.DateTimePicker dtpHistoryValueDate;
        private System.Windows.Forms.Label lbHistoryValueDateCaption;
        private System.Windows.Forms.DateTimePicker dtpHistoryStateChangeDate;
        private System.Windows.Forms.Label lbHistoryStateChangeDate;
        private System.Windows.Forms.Label lbDuty;
        private System.Windows.Forms.Label lbPenalty;
        private Infrastructure.Components.NumericEdit nudPenalty;
        private System.Windows.Forms.Label lbDebt;
        private Infrastructure.Components.NumericEdit nudDuty;
        private Infrastructure.Components.NumericEdit nudDebt;
        private System.Windows.Forms.ComboBox cbHistoryValue;
        private System.Windows.Forms.Label pbHistoryValueCaption;
        private System.Windows.Forms.TabPage tpHistory;
        private mdcSuitDefendantesList pnDefendantes;
        private DataListView dlvEnforcementHistories;
        private OLVColumn colHistorySuitStateCaption;
        private OLVColumn colHistoryDate;
        private OLVColumn colHistoryUser;
        private OLVColumn colRemoveDate;
        private OLVColumn colRemoveUser;
        private System.Windows.Forms.Panel pnEnfTitle;
        private System.Windows.Forms.Button btnSetNewEnfState;
        private System.Windows.Forms.ContextMenuStrip menuEnforcementState;
        private OLVColumn colValues;
    }
}
