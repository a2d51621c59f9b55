namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    partial class mdcSuitOtherStateData
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "Дата ввода",
            "Сегодня"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.LightYellow, null);
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "Ввел/модифицировал",
            "Разработчик"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.LightYellow, null);
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Запись удалена", System.Drawing.SystemColors.WindowText, System.Drawing.Color.LightYellow, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Нет", System.Drawing.SystemColors.WindowText, System.Drawing.Color.SeaShell, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
			System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Дата удаления", System.Drawing.SystemColors.WindowText, System.Drawing.Color.LightYellow, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Никогда", System.Drawing.SystemColors.WindowText, System.Drawing.Color.SeaShell, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
			System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Пользователем", System.Drawing.SystemColors.WindowText, System.Drawing.Color.LightYellow, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Никто", System.Drawing.SystemColors.WindowText, System.Drawing.Color.SeaShell, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
			this.pnDetails = new System.Windows.Forms.Panel();
			this.tlpSuitCourtDecision = new System.Windows.Forms.TableLayoutPanel();
			this.lbHistoryTitle = new System.Windows.Forms.Label();
			this.pnDecisionInfo = new System.Windows.Forms.Panel();
			this.tlpRight = new System.Windows.Forms.TableLayoutPanel();
			this.pnButtons = new System.Windows.Forms.Panel();
			this.btCancel = new System.Windows.Forms.Button();
			this.btSaveHistory = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.gbModInfo = new System.Windows.Forms.GroupBox();
			this.lvModInfo = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.panel2 = new System.Windows.Forms.Panel();
			this.gbCourtMain = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tbHistoryComment = new System.Windows.Forms.TextBox();
			this.dtpHistoryStateChangeDate = new System.Windows.Forms.DateTimePicker();
			this.cbHistoryValue = new System.Windows.Forms.ComboBox();
			this.lbHistoryStateChangeDate = new System.Windows.Forms.Label();
			this.pbHistoryValueCaption = new System.Windows.Forms.Label();
			this.dtpHistoryValueDate = new System.Windows.Forms.DateTimePicker();
			this.lbHistoryValueDateCaption = new System.Windows.Forms.Label();
			this.pnDetails.SuspendLayout();
			this.tlpSuitCourtDecision.SuspendLayout();
			this.pnDecisionInfo.SuspendLayout();
			this.tlpRight.SuspendLayout();
			this.pnButtons.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.gbModInfo.SuspendLayout();
			this.panel2.SuspendLayout();
			this.gbCourtMain.SuspendLayout();
			this.groupBox1.SuspendLayout();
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
			this.tlpSuitCourtDecision.Controls.Add(this.lbHistoryTitle, 0, 0);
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
			// lbHistoryTitle
			// 
			this.lbHistoryTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbHistoryTitle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbHistoryTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbHistoryTitle.Location = new System.Drawing.Point(10, 0);
			this.lbHistoryTitle.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
			this.lbHistoryTitle.Name = "lbHistoryTitle";
			this.lbHistoryTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lbHistoryTitle.Size = new System.Drawing.Size(727, 29);
			this.lbHistoryTitle.TabIndex = 4;
			this.lbHistoryTitle.Text = "<?>";
			this.lbHistoryTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnDecisionInfo
			// 
			this.pnDecisionInfo.Controls.Add(this.tlpRight);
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
			this.tlpRight.Controls.Add(this.pnButtons, 0, 1);
			this.tlpRight.Controls.Add(this.tableLayoutPanel1, 0, 0);
			this.tlpRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpRight.Location = new System.Drawing.Point(0, 0);
			this.tlpRight.Name = "tlpRight";
			this.tlpRight.RowCount = 2;
			this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
			this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpRight.Size = new System.Drawing.Size(734, 348);
			this.tlpRight.TabIndex = 18;
			// 
			// pnButtons
			// 
			this.pnButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnButtons.Controls.Add(this.btCancel);
			this.pnButtons.Controls.Add(this.btSaveHistory);
			this.pnButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnButtons.Location = new System.Drawing.Point(3, 310);
			this.pnButtons.MaximumSize = new System.Drawing.Size(396, 35);
			this.pnButtons.MinimumSize = new System.Drawing.Size(396, 35);
			this.pnButtons.Name = "pnButtons";
			this.pnButtons.Size = new System.Drawing.Size(396, 35);
			this.pnButtons.TabIndex = 20;
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btCancel.Enabled = false;
			this.btCancel.Location = new System.Drawing.Point(275, 4);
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
			this.btSaveHistory.Location = new System.Drawing.Point(5, 4);
			this.btSaveHistory.Name = "btSaveHistory";
			this.btSaveHistory.Size = new System.Drawing.Size(111, 23);
			this.btSaveHistory.TabIndex = 0;
			this.btSaveHistory.Text = "Сохранить";
			this.btSaveHistory.UseVisualStyleBackColor = true;
			this.btSaveHistory.Click += new System.EventHandler(this.btSave_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(734, 307);
			this.tableLayoutPanel1.TabIndex = 21;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.gbModInfo);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 197);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(734, 110);
			this.panel1.TabIndex = 0;
			// 
			// gbModInfo
			// 
			this.gbModInfo.Controls.Add(this.lvModInfo);
			this.gbModInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbModInfo.Location = new System.Drawing.Point(0, 0);
			this.gbModInfo.Margin = new System.Windows.Forms.Padding(0);
			this.gbModInfo.MaximumSize = new System.Drawing.Size(400, 0);
			this.gbModInfo.Name = "gbModInfo";
			this.gbModInfo.Size = new System.Drawing.Size(400, 110);
			this.gbModInfo.TabIndex = 2;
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
			this.lvModInfo.Size = new System.Drawing.Size(394, 91);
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
			this.columnHeader2.Width = 268;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.gbCourtMain);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Margin = new System.Windows.Forms.Padding(0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(734, 197);
			this.panel2.TabIndex = 1;
			// 
			// gbCourtMain
			// 
			this.gbCourtMain.Controls.Add(this.groupBox1);
			this.gbCourtMain.Controls.Add(this.dtpHistoryStateChangeDate);
			this.gbCourtMain.Controls.Add(this.cbHistoryValue);
			this.gbCourtMain.Controls.Add(this.lbHistoryStateChangeDate);
			this.gbCourtMain.Controls.Add(this.pbHistoryValueCaption);
			this.gbCourtMain.Controls.Add(this.dtpHistoryValueDate);
			this.gbCourtMain.Controls.Add(this.lbHistoryValueDateCaption);
			this.gbCourtMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbCourtMain.Location = new System.Drawing.Point(0, 0);
			this.gbCourtMain.Name = "gbCourtMain";
			this.gbCourtMain.Size = new System.Drawing.Size(734, 197);
			this.gbCourtMain.TabIndex = 17;
			this.gbCourtMain.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tbHistoryComment);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupBox1.Location = new System.Drawing.Point(3, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(396, 178);
			this.groupBox1.TabIndex = 19;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " Комментарий ";
			// 
			// tbHistoryComment
			// 
			this.tbHistoryComment.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tbHistoryComment.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbHistoryComment.Location = new System.Drawing.Point(3, 16);
			this.tbHistoryComment.Multiline = true;
			this.tbHistoryComment.Name = "tbHistoryComment";
			this.tbHistoryComment.Size = new System.Drawing.Size(390, 159);
			this.tbHistoryComment.TabIndex = 18;
			this.tbHistoryComment.TextChanged += new System.EventHandler(this.ed_valueChanged);
			// 
			// dtpHistoryStateChangeDate
			// 
			this.dtpHistoryStateChangeDate.Enabled = false;
			this.dtpHistoryStateChangeDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpHistoryStateChangeDate.Location = new System.Drawing.Point(586, 42);
			this.dtpHistoryStateChangeDate.Name = "dtpHistoryStateChangeDate";
			this.dtpHistoryStateChangeDate.ShowUpDown = true;
			this.dtpHistoryStateChangeDate.Size = new System.Drawing.Size(90, 20);
			this.dtpHistoryStateChangeDate.TabIndex = 3;
			this.dtpHistoryStateChangeDate.Value = new System.DateTime(2016, 3, 2, 0, 0, 0, 0);
			// 
			// cbHistoryValue
			// 
			this.cbHistoryValue.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cbHistoryValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbHistoryValue.FormattingEnabled = true;
			this.cbHistoryValue.Location = new System.Drawing.Point(413, 146);
			this.cbHistoryValue.Name = "cbHistoryValue";
			this.cbHistoryValue.Size = new System.Drawing.Size(309, 21);
			this.cbHistoryValue.TabIndex = 15;
			this.cbHistoryValue.SelectedIndexChanged += new System.EventHandler(this.ed_valueChanged);
			// 
			// lbHistoryStateChangeDate
			// 
			this.lbHistoryStateChangeDate.Location = new System.Drawing.Point(411, 36);
			this.lbHistoryStateChangeDate.Name = "lbHistoryStateChangeDate";
			this.lbHistoryStateChangeDate.Size = new System.Drawing.Size(171, 32);
			this.lbHistoryStateChangeDate.TabIndex = 0;
			this.lbHistoryStateChangeDate.Text = "Дата перехода в состояние";
			this.lbHistoryStateChangeDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pbHistoryValueCaption
			// 
			this.pbHistoryValueCaption.AutoSize = true;
			this.pbHistoryValueCaption.Location = new System.Drawing.Point(411, 132);
			this.pbHistoryValueCaption.Name = "pbHistoryValueCaption";
			this.pbHistoryValueCaption.Size = new System.Drawing.Size(110, 13);
			this.pbHistoryValueCaption.TabIndex = 14;
			this.pbHistoryValueCaption.Text = "history_value_caption";
			this.pbHistoryValueCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtpHistoryValueDate
			// 
			this.dtpHistoryValueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpHistoryValueDate.Location = new System.Drawing.Point(586, 88);
			this.dtpHistoryValueDate.Name = "dtpHistoryValueDate";
			this.dtpHistoryValueDate.ShowUpDown = true;
			this.dtpHistoryValueDate.Size = new System.Drawing.Size(90, 20);
			this.dtpHistoryValueDate.TabIndex = 5;
			this.dtpHistoryValueDate.Value = new System.DateTime(2016, 3, 2, 0, 0, 0, 0);
			this.dtpHistoryValueDate.ValueChanged += new System.EventHandler(this.ed_valueChanged);
			// 
			// lbHistoryValueDateCaption
			// 
			this.lbHistoryValueDateCaption.Location = new System.Drawing.Point(411, 81);
			this.lbHistoryValueDateCaption.Name = "lbHistoryValueDateCaption";
			this.lbHistoryValueDateCaption.Size = new System.Drawing.Size(171, 32);
			this.lbHistoryValueDateCaption.TabIndex = 4;
			this.lbHistoryValueDateCaption.Text = "history_value_date_caption";
			this.lbHistoryValueDateCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mdcSuitOtherStateData
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.pnDetails);
			this.Name = "mdcSuitOtherStateData";
			this.Size = new System.Drawing.Size(740, 383);
			this.Load += new System.EventHandler(this.mdcSuitOtherStateData_Load);
			this.pnDetails.ResumeLayout(false);
			this.tlpSuitCourtDecision.ResumeLayout(false);
			this.pnDecisionInfo.ResumeLayout(false);
			this.tlpRight.ResumeLayout(false);
			this.pnButtons.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.gbModInfo.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.gbCourtMain.ResumeLayout(false);
			this.gbCourtMain.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnDetails;
        private System.Windows.Forms.TableLayoutPanel tlpSuitCourtDecision;
        private System.Windows.Forms.Label lbHistoryTitle;
        private System.Windows.Forms.Panel pnDecisionInfo;
        private System.Windows.Forms.TableLayoutPanel tlpRight;
        private System.Windows.Forms.Panel pnButtons;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btSaveHistory;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbModInfo;
        private System.Windows.Forms.ListView lvModInfo;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gbCourtMain;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbHistoryComment;
        private System.Windows.Forms.DateTimePicker dtpHistoryStateChangeDate;
        private System.Windows.Forms.ComboBox cbHistoryValue;
        private System.Windows.Forms.Label lbHistoryStateChangeDate;
        private System.Windows.Forms.Label pbHistoryValueCaption;
        private System.Windows.Forms.DateTimePicker dtpHistoryValueDate;
        private System.Windows.Forms.Label lbHistoryValueDateCaption;
    }
}
