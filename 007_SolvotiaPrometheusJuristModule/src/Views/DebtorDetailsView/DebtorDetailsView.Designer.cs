namespace Solvotia.Prometheus.JuristModule.Views.DebtorDetailsView
{
    partial class DebtorDetailsView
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
                if(_presenter!= null)_presenter.Dispose();
                if (components != null) components.Dispose();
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.tbServiceGroupName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbxAddress = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxAccount = new System.Windows.Forms.TextBox();
            this.lblNumber = new System.Windows.Forms.Label();
            this.gpbDebtPeriods = new System.Windows.Forms.GroupBox();
            this.lvDebtPeriods = new System.Windows.Forms.ListView();
            this.columnDate = new System.Windows.Forms.ColumnHeader();
            this.columnDetails = new System.Windows.Forms.ColumnHeader();
            this.gbPeriods = new System.Windows.Forms.GroupBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblNewSuitInfo = new System.Windows.Forms.Label();
            this.btnCreateSuit = new System.Windows.Forms.Button();
            this.cmsCreateSuit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuitemCreateSuits = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemCreateWrit = new System.Windows.Forms.ToolStripMenuItem();
            this.gpbSuitsHistory = new System.Windows.Forms.GroupBox();
            this.dlvWSuits = new BrightIdeasSoftware.DataListView();
            this.writ_number = new BrightIdeasSoftware.OLVColumn();
            this.suit_date_decision = new BrightIdeasSoftware.OLVColumn();
            this.suit_period_start = new BrightIdeasSoftware.OLVColumn();
            this.suit_period_end = new BrightIdeasSoftware.OLVColumn();
            this.suit_sum = new BrightIdeasSoftware.OLVColumn();
            this.suit_balance = new BrightIdeasSoftware.OLVColumn();
            this.suit_debt_balance = new BrightIdeasSoftware.OLVColumn();
            this.suit_duty_balance = new BrightIdeasSoftware.OLVColumn();
            this.suit_penalty_balance = new BrightIdeasSoftware.OLVColumn();
            this.suit_type = new BrightIdeasSoftware.OLVColumn();
            this.suit_state = new BrightIdeasSoftware.OLVColumn();
            this.suit_commentary = new BrightIdeasSoftware.OLVColumn();
            this.pnStateType = new System.Windows.Forms.Panel();
            this.rbDeletedSuits = new System.Windows.Forms.RadioButton();
            this.rbActualSuits = new System.Windows.Forms.RadioButton();
            this.gbAccountData = new System.Windows.Forms.GroupBox();
            this.tlpAccountData = new System.Windows.Forms.TableLayoutPanel();
            this.gbRegistrations = new System.Windows.Forms.GroupBox();
            this.dlvRegistrations = new BrightIdeasSoftware.ObjectListView();
            this.coReglFio = new BrightIdeasSoftware.OLVColumn();
            this.colRegFrom = new BrightIdeasSoftware.OLVColumn();
            this.colRegTo = new BrightIdeasSoftware.OLVColumn();
            this.colRegComment = new BrightIdeasSoftware.OLVColumn();
            this.gbOwners = new System.Windows.Forms.GroupBox();
            this.dlvAccountOwners = new BrightIdeasSoftware.ObjectListView();
            this.colFio = new BrightIdeasSoftware.OLVColumn();
            this.colOwnerFrom = new BrightIdeasSoftware.OLVColumn();
            this.colOwnerTo = new BrightIdeasSoftware.OLVColumn();
            this.colOwnerComment = new BrightIdeasSoftware.OLVColumn();
            this.pnButtons = new System.Windows.Forms.Panel();
            this.btRefresh = new System.Windows.Forms.Button();
            this.btReturn = new System.Windows.Forms.Button();
            this.pnDebtData = new System.Windows.Forms.Panel();
            this.gpbDebtPeriods.SuspendLayout();
            this.gbPeriods.SuspendLayout();
            this.cmsCreateSuit.SuspendLayout();
            this.gpbSuitsHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvWSuits)).BeginInit();
            this.pnStateType.SuspendLayout();
            this.gbAccountData.SuspendLayout();
            this.tlpAccountData.SuspendLayout();
            this.gbRegistrations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvRegistrations)).BeginInit();
            this.gbOwners.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvAccountOwners)).BeginInit();
            this.pnButtons.SuspendLayout();
            this.pnDebtData.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(443, 22);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Информация о задолженности на лицевом счёте";
            // 
            // tbServiceGroupName
            // 
            this.tbServiceGroupName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbServiceGroupName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbServiceGroupName.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbServiceGroupName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.tbServiceGroupName.Location = new System.Drawing.Point(639, 23);
            this.tbServiceGroupName.Name = "tbServiceGroupName";
            this.tbServiceGroupName.ReadOnly = true;
            this.tbServiceGroupName.Size = new System.Drawing.Size(370, 23);
            this.tbServiceGroupName.TabIndex = 15;
            this.tbServiceGroupName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(639, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 13);
            this.label9.TabIndex = 26;
            this.label9.Text = "Группа услуг:";
            // 
            // tbxAddress
            // 
            this.tbxAddress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbxAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxAddress.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbxAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.tbxAddress.Location = new System.Drawing.Point(197, 23);
            this.tbxAddress.Name = "tbxAddress";
            this.tbxAddress.ReadOnly = true;
            this.tbxAddress.Size = new System.Drawing.Size(436, 23);
            this.tbxAddress.TabIndex = 18;
            this.tbxAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(197, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Адрес:";
            // 
            // tbxAccount
            // 
            this.tbxAccount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbxAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxAccount.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbxAccount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.tbxAccount.Location = new System.Drawing.Point(11, 23);
            this.tbxAccount.Name = "tbxAccount";
            this.tbxAccount.ReadOnly = true;
            this.tbxAccount.Size = new System.Drawing.Size(180, 23);
            this.tbxAccount.TabIndex = 14;
            this.tbxAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(11, 8);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(90, 13);
            this.lblNumber.TabIndex = 13;
            this.lblNumber.Text = "Лицевой счёт №";
            // 
            // gpbDebtPeriods
            // 
            this.gpbDebtPeriods.Controls.Add(this.lvDebtPeriods);
            this.gpbDebtPeriods.Controls.Add(this.gbPeriods);
            this.gpbDebtPeriods.Dock = System.Windows.Forms.DockStyle.Left;
            this.gpbDebtPeriods.Location = new System.Drawing.Point(0, 0);
            this.gpbDebtPeriods.Name = "gpbDebtPeriods";
            this.gpbDebtPeriods.Size = new System.Drawing.Size(340, 271);
            this.gpbDebtPeriods.TabIndex = 6;
            this.gpbDebtPeriods.TabStop = false;
            this.gpbDebtPeriods.Text = "Периоды задолженности";
            // 
            // lvDebtPeriods
            // 
            this.lvDebtPeriods.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvDebtPeriods.CheckBoxes = true;
            this.lvDebtPeriods.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnDate,
            this.columnDetails});
            this.lvDebtPeriods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDebtPeriods.FullRowSelect = true;
            this.lvDebtPeriods.GridLines = true;
            this.lvDebtPeriods.HideSelection = false;
            this.lvDebtPeriods.Location = new System.Drawing.Point(3, 16);
            this.lvDebtPeriods.Name = "lvDebtPeriods";
            this.lvDebtPeriods.Size = new System.Drawing.Size(334, 210);
            this.lvDebtPeriods.TabIndex = 11;
            this.lvDebtPeriods.UseCompatibleStateImageBehavior = false;
            this.lvDebtPeriods.View = System.Windows.Forms.View.Details;
            this.lvDebtPeriods.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvDebtPeriods_ItemCheck);
            this.lvDebtPeriods.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvDebtPeriods_ItemChecked);
            // 
            // columnDate
            // 
            this.columnDate.Text = "Период";
            this.columnDate.Width = 159;
            // 
            // columnDetails
            // 
            this.columnDetails.Text = "Долг";
            this.columnDetails.Width = 150;
            // 
            // gbPeriods
            // 
            this.gbPeriods.Controls.Add(this.btnClear);
            this.gbPeriods.Controls.Add(this.lblNewSuitInfo);
            this.gbPeriods.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbPeriods.Location = new System.Drawing.Point(3, 226);
            this.gbPeriods.Name = "gbPeriods";
            this.gbPeriods.Size = new System.Drawing.Size(334, 42);
            this.gbPeriods.TabIndex = 15;
            this.gbPeriods.TabStop = false;
            this.gbPeriods.Text = "Выбран интервал";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.Location = new System.Drawing.Point(253, 13);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 13;
            this.btnClear.Text = "Очистить";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblNewSuitInfo
            // 
            this.lblNewSuitInfo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNewSuitInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNewSuitInfo.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblNewSuitInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblNewSuitInfo.Location = new System.Drawing.Point(5, 13);
            this.lblNewSuitInfo.Name = "lblNewSuitInfo";
            this.lblNewSuitInfo.Size = new System.Drawing.Size(242, 23);
            this.lblNewSuitInfo.TabIndex = 14;
            this.lblNewSuitInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCreateSuit
            // 
            this.btnCreateSuit.ContextMenuStrip = this.cmsCreateSuit;
            this.btnCreateSuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateSuit.Enabled = false;
            this.btnCreateSuit.Location = new System.Drawing.Point(4, 3);
            this.btnCreateSuit.Name = "btnCreateSuit";
            this.btnCreateSuit.Size = new System.Drawing.Size(151, 40);
            this.btnCreateSuit.TabIndex = 12;
            this.btnCreateSuit.Text = "Создать иск по выбранным периодам";
            this.btnCreateSuit.UseVisualStyleBackColor = true;
            this.btnCreateSuit.Click += new System.EventHandler(this.btnCreateSuit_Click);
            // 
            // cmsCreateSuit
            // 
            this.cmsCreateSuit.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsCreateSuit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuitemCreateSuits,
            this.menuitemCreateWrit});
            this.cmsCreateSuit.Name = "contextMenuStrip1";
            this.cmsCreateSuit.Size = new System.Drawing.Size(344, 48);
            // 
            // menuitemCreateSuits
            // 
            this.menuitemCreateSuits.Name = "menuitemCreateSuits";
            this.menuitemCreateSuits.Size = new System.Drawing.Size(343, 22);
            this.menuitemCreateSuits.Text = "Создать исковые заявления";
            this.menuitemCreateSuits.Click += new System.EventHandler(this.menuitemCreateSuit_Click);
            // 
            // menuitemCreateWrit
            // 
            this.menuitemCreateWrit.Name = "menuitemCreateWrit";
            this.menuitemCreateWrit.Size = new System.Drawing.Size(343, 22);
            this.menuitemCreateWrit.Text = "Создать заявления о вынесении судебного решения";
            this.menuitemCreateWrit.Click += new System.EventHandler(this.menuitemCreateWrit_Click);
            // 
            // gpbSuitsHistory
            // 
            this.gpbSuitsHistory.Controls.Add(this.dlvWSuits);
            this.gpbSuitsHistory.Controls.Add(this.pnStateType);
            this.gpbSuitsHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbSuitsHistory.Location = new System.Drawing.Point(340, 0);
            this.gpbSuitsHistory.Name = "gpbSuitsHistory";
            this.gpbSuitsHistory.Size = new System.Drawing.Size(679, 271);
            this.gpbSuitsHistory.TabIndex = 7;
            this.gpbSuitsHistory.TabStop = false;
            this.gpbSuitsHistory.Text = "История претензионной работы";
            // 
            // dlvWSuits
            // 
            this.dlvWSuits.AllColumns.Add(this.writ_number);
            this.dlvWSuits.AllColumns.Add(this.suit_date_decision);
            this.dlvWSuits.AllColumns.Add(this.suit_period_start);
            this.dlvWSuits.AllColumns.Add(this.suit_period_end);
            this.dlvWSuits.AllColumns.Add(this.suit_sum);
            this.dlvWSuits.AllColumns.Add(this.suit_balance);
            this.dlvWSuits.AllColumns.Add(this.suit_debt_balance);
            this.dlvWSuits.AllColumns.Add(this.suit_duty_balance);
            this.dlvWSuits.AllColumns.Add(this.suit_penalty_balance);
            this.dlvWSuits.AllColumns.Add(this.suit_type);
            this.dlvWSuits.AllColumns.Add(this.suit_state);
            this.dlvWSuits.AllColumns.Add(this.suit_commentary);
            this.dlvWSuits.AlternateRowBackColor = System.Drawing.Color.White;
            this.dlvWSuits.AutoArrange = false;
            this.dlvWSuits.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvWSuits.CellEditUseWholeCell = false;
            this.dlvWSuits.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.writ_number,
            this.suit_date_decision,
            this.suit_period_start,
            this.suit_period_end,
            this.suit_sum,
            this.suit_balance,
            this.suit_debt_balance,
            this.suit_duty_balance,
            this.suit_penalty_balance,
            this.suit_type,
            this.suit_state,
            this.suit_commentary});
            this.dlvWSuits.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvWSuits.DataSource = null;
            this.dlvWSuits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvWSuits.EmptyListMsg = "Решения суда не найдены";
            this.dlvWSuits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dlvWSuits.FullRowSelect = true;
            this.dlvWSuits.GridLines = true;
            this.dlvWSuits.Location = new System.Drawing.Point(3, 39);
            this.dlvWSuits.MenuLabelColumns = "Колонки";
            this.dlvWSuits.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvWSuits.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvWSuits.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvWSuits.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvWSuits.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvWSuits.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvWSuits.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvWSuits.MenuLabelUnsort = "Убрать сортировку";
            this.dlvWSuits.MultiSelect = false;
            this.dlvWSuits.Name = "dlvWSuits";
            this.dlvWSuits.OverlayText.Text = "";
            this.dlvWSuits.SelectAllOnControlA = false;
            this.dlvWSuits.ShowCommandMenuOnRightClick = true;
            this.dlvWSuits.ShowGroups = false;
            this.dlvWSuits.ShowItemCountOnGroups = true;
            this.dlvWSuits.ShowItemToolTips = true;
            this.dlvWSuits.Size = new System.Drawing.Size(673, 229);
            this.dlvWSuits.SortGroupItemsByPrimaryColumn = false;
            this.dlvWSuits.TabIndex = 2;
            this.dlvWSuits.Tag = "";
            this.dlvWSuits.TintSortColumn = true;
            this.dlvWSuits.UseCellFormatEvents = true;
            this.dlvWSuits.UseCompatibleStateImageBehavior = false;
            this.dlvWSuits.UseFiltering = true;
            this.dlvWSuits.UseOverlays = false;
            this.dlvWSuits.View = System.Windows.Forms.View.Details;
            this.dlvWSuits.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.dlvWSuits_FormatCell);
            this.dlvWSuits.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvWSuits_FormatRow);
            this.dlvWSuits.SelectedIndexChanged += new System.EventHandler(this.dlvWSuits_SelectedIndexChanged);
            // 
            // writ_number
            // 
            this.writ_number.AspectName = "writ_number";
            this.writ_number.IsEditable = false;
            this.writ_number.Text = "Номер делопроизводства";
            this.writ_number.Width = 85;
            // 
            // suit_date_decision
            // 
            this.suit_date_decision.AspectName = "suit_date_decision";
            this.suit_date_decision.AspectToStringFormat = "{0:d}";
            this.suit_date_decision.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_date_decision.Text = "Дата решения";
            this.suit_date_decision.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_date_decision.Width = 90;
            // 
            // suit_period_start
            // 
            this.suit_period_start.AspectName = "suit_period_start";
            this.suit_period_start.AspectToStringFormat = "{0:d}";
            this.suit_period_start.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_period_start.IsEditable = false;
            this.suit_period_start.Text = "Нач. месяц";
            this.suit_period_start.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_period_start.Width = 90;
            // 
            // suit_period_end
            // 
            this.suit_period_end.AspectName = "suit_period_end";
            this.suit_period_end.AspectToStringFormat = "{0:d}";
            this.suit_period_end.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_period_end.Text = "Кон. месяц";
            this.suit_period_end.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_period_end.Width = 90;
            // 
            // suit_sum
            // 
            this.suit_sum.AspectName = "suit_sum";
            this.suit_sum.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_sum.Text = "Сумма по решению";
            this.suit_sum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_sum.Width = 80;
            // 
            // suit_balance
            // 
            this.suit_balance.AspectName = "suit_balance";
            this.suit_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_balance.Text = "Остаток задолженности";
            this.suit_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_balance.Width = 80;
            // 
            // suit_debt_balance
            // 
            this.suit_debt_balance.AspectName = "suit_debt_balance";
            this.suit_debt_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_debt_balance.Text = "Долг реализация";
            this.suit_debt_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_debt_balance.Width = 80;
            // 
            // suit_duty_balance
            // 
            this.suit_duty_balance.AspectName = "suit_duty_balance";
            this.suit_duty_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_duty_balance.Text = "Долг Судебные расходы";
            this.suit_duty_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_duty_balance.Width = 80;
            // 
            // suit_penalty_balance
            // 
            this.suit_penalty_balance.AspectName = "suit_penalty_balance";
            this.suit_penalty_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_penalty_balance.Text = "Долг Пеня";
            this.suit_penalty_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_penalty_balance.Width = 80;
            // 
            // suit_type
            // 
            this.suit_type.AspectName = "suit_type";
            this.suit_type.Text = "Тип заявления";
            this.suit_type.Width = 150;
            // 
            // suit_state
            // 
            this.suit_state.AspectName = "suit_state";
            this.suit_state.Text = "Статус";
            this.suit_state.Width = 250;
            // 
            // suit_commentary
            // 
            this.suit_commentary.AspectName = "suit_commentary";
            this.suit_commentary.Text = "Комментарий к иску";
            this.suit_commentary.Width = 250;
            // 
            // pnStateType
            // 
            this.pnStateType.Controls.Add(this.rbDeletedSuits);
            this.pnStateType.Controls.Add(this.rbActualSuits);
            this.pnStateType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnStateType.Location = new System.Drawing.Point(3, 16);
            this.pnStateType.Name = "pnStateType";
            this.pnStateType.Size = new System.Drawing.Size(673, 23);
            this.pnStateType.TabIndex = 7;
            // 
            // rbDeletedSuits
            // 
            this.rbDeletedSuits.AutoSize = true;
            this.rbDeletedSuits.Location = new System.Drawing.Point(81, 3);
            this.rbDeletedSuits.Name = "rbDeletedSuits";
            this.rbDeletedSuits.Size = new System.Drawing.Size(197, 17);
            this.rbDeletedSuits.TabIndex = 6;
            this.rbDeletedSuits.Text = "Удалённые на стадии подготовки";
            this.rbDeletedSuits.UseVisualStyleBackColor = true;
            this.rbDeletedSuits.CheckedChanged += new System.EventHandler(this.rbSuitType_CheckedChanged);
            // 
            // rbActualSuits
            // 
            this.rbActualSuits.AutoSize = true;
            this.rbActualSuits.Checked = true;
            this.rbActualSuits.Location = new System.Drawing.Point(5, 3);
            this.rbActualSuits.Name = "rbActualSuits";
            this.rbActualSuits.Size = new System.Drawing.Size(67, 17);
            this.rbActualSuits.TabIndex = 5;
            this.rbActualSuits.TabStop = true;
            this.rbActualSuits.Text = "Рабочие";
            this.rbActualSuits.UseVisualStyleBackColor = true;
            this.rbActualSuits.CheckedChanged += new System.EventHandler(this.rbSuitType_CheckedChanged);
            // 
            // gbAccountData
            // 
            this.gbAccountData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbAccountData.Controls.Add(this.tlpAccountData);
            this.gbAccountData.Controls.Add(this.label9);
            this.gbAccountData.Controls.Add(this.tbServiceGroupName);
            this.gbAccountData.Controls.Add(this.tbxAccount);
            this.gbAccountData.Controls.Add(this.lblNumber);
            this.gbAccountData.Controls.Add(this.tbxAddress);
            this.gbAccountData.Controls.Add(this.label4);
            this.gbAccountData.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAccountData.Location = new System.Drawing.Point(0, 22);
            this.gbAccountData.Name = "gbAccountData";
            this.gbAccountData.Size = new System.Drawing.Size(1019, 242);
            this.gbAccountData.TabIndex = 27;
            this.gbAccountData.TabStop = false;
            // 
            // tlpAccountData
            // 
            this.tlpAccountData.ColumnCount = 2;
            this.tlpAccountData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAccountData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAccountData.Controls.Add(this.gbRegistrations, 1, 0);
            this.tlpAccountData.Controls.Add(this.gbOwners, 0, 0);
            this.tlpAccountData.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlpAccountData.Location = new System.Drawing.Point(3, 49);
            this.tlpAccountData.Name = "tlpAccountData";
            this.tlpAccountData.RowCount = 1;
            this.tlpAccountData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAccountData.Size = new System.Drawing.Size(1013, 190);
            this.tlpAccountData.TabIndex = 27;
            // 
            // gbRegistrations
            // 
            this.gbRegistrations.Controls.Add(this.dlvRegistrations);
            this.gbRegistrations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRegistrations.Location = new System.Drawing.Point(509, 3);
            this.gbRegistrations.Name = "gbRegistrations";
            this.gbRegistrations.Size = new System.Drawing.Size(501, 184);
            this.gbRegistrations.TabIndex = 28;
            this.gbRegistrations.TabStop = false;
            this.gbRegistrations.Text = "История регистрации по адресу лицевого счёта";
            // 
            // dlvRegistrations
            // 
            this.dlvRegistrations.AllColumns.Add(this.coReglFio);
            this.dlvRegistrations.AllColumns.Add(this.colRegFrom);
            this.dlvRegistrations.AllColumns.Add(this.colRegTo);
            this.dlvRegistrations.AllColumns.Add(this.colRegComment);
            this.dlvRegistrations.AlternateRowBackColor = System.Drawing.Color.White;
            this.dlvRegistrations.AutoArrange = false;
            this.dlvRegistrations.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvRegistrations.CellEditUseWholeCell = false;
            this.dlvRegistrations.CheckBoxes = true;
            this.dlvRegistrations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.coReglFio,
            this.colRegFrom,
            this.colRegTo,
            this.colRegComment});
            this.dlvRegistrations.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvRegistrations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvRegistrations.EmptyListMsg = "Регистрация не найдена";
            this.dlvRegistrations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dlvRegistrations.FullRowSelect = true;
            this.dlvRegistrations.GridLines = true;
            this.dlvRegistrations.HeaderWordWrap = true;
            this.dlvRegistrations.HideSelection = false;
            this.dlvRegistrations.Location = new System.Drawing.Point(3, 16);
            this.dlvRegistrations.MenuLabelColumns = "Колонки";
            this.dlvRegistrations.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvRegistrations.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvRegistrations.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvRegistrations.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvRegistrations.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvRegistrations.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvRegistrations.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvRegistrations.MenuLabelUnsort = "Убрать сортировку";
            this.dlvRegistrations.MultiSelect = false;
            this.dlvRegistrations.Name = "dlvRegistrations";
            this.dlvRegistrations.OverlayText.Text = "";
            this.dlvRegistrations.SelectAllOnControlA = false;
            this.dlvRegistrations.ShowCommandMenuOnRightClick = true;
            this.dlvRegistrations.ShowGroups = false;
            this.dlvRegistrations.ShowItemCountOnGroups = true;
            this.dlvRegistrations.ShowItemToolTips = true;
            this.dlvRegistrations.Size = new System.Drawing.Size(495, 165);
            this.dlvRegistrations.SortGroupItemsByPrimaryColumn = false;
            this.dlvRegistrations.TabIndex = 3;
            this.dlvRegistrations.Tag = "";
            this.dlvRegistrations.TintSortColumn = true;
            this.dlvRegistrations.UseCellFormatEvents = true;
            this.dlvRegistrations.UseCompatibleStateImageBehavior = false;
            this.dlvRegistrations.UseFiltering = true;
            this.dlvRegistrations.UseOverlays = false;
            this.dlvRegistrations.View = System.Windows.Forms.View.Details;
            this.dlvRegistrations.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.dlvRegistrations_FormatCell);
            this.dlvRegistrations.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvRegistrations_FormatRow);
            this.dlvRegistrations.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.dlv_ItemCheck);
            this.dlvRegistrations.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.dlv_ItemChecked);
            // 
            // coReglFio
            // 
            this.coReglFio.AspectName = "fio";
            this.coReglFio.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.coReglFio.IsEditable = false;
            this.coReglFio.Text = "Фамилия Имя Отчество";
            this.coReglFio.Width = 300;
            // 
            // colRegFrom
            // 
            this.colRegFrom.AspectName = "start_date";
            this.colRegFrom.AspectToStringFormat = "{0:d}";
            this.colRegFrom.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colRegFrom.Text = "с..";
            this.colRegFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colRegFrom.Width = 70;
            // 
            // colRegTo
            // 
            this.colRegTo.AspectName = "end_date";
            this.colRegTo.AspectToStringFormat = "{0:d}";
            this.colRegTo.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colRegTo.IsEditable = false;
            this.colRegTo.Text = "по..";
            this.colRegTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colRegTo.Width = 70;
            // 
            // colRegComment
            // 
            this.colRegComment.AspectName = "change_comment";
            this.colRegComment.AspectToStringFormat = "{0:d}";
            this.colRegComment.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colRegComment.Text = "Комментарий";
            this.colRegComment.Width = 227;
            // 
            // gbOwners
            // 
            this.gbOwners.Controls.Add(this.dlvAccountOwners);
            this.gbOwners.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOwners.Location = new System.Drawing.Point(3, 3);
            this.gbOwners.Name = "gbOwners";
            this.gbOwners.Size = new System.Drawing.Size(500, 184);
            this.gbOwners.TabIndex = 27;
            this.gbOwners.TabStop = false;
            this.gbOwners.Text = "История ответственных квартиросъёмщиков";
            // 
            // dlvAccountOwners
            // 
            this.dlvAccountOwners.AllColumns.Add(this.colFio);
            this.dlvAccountOwners.AllColumns.Add(this.colOwnerFrom);
            this.dlvAccountOwners.AllColumns.Add(this.colOwnerTo);
            this.dlvAccountOwners.AllColumns.Add(this.colOwnerComment);
            this.dlvAccountOwners.AllowColumnReorder = true;
            this.dlvAccountOwners.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvAccountOwners.CellEditUseWholeCell = false;
            this.dlvAccountOwners.CheckBoxes = true;
            this.dlvAccountOwners.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFio,
            this.colOwnerFrom,
            this.colOwnerTo,
            this.colOwnerComment});
            this.dlvAccountOwners.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvAccountOwners.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvAccountOwners.EmptyListMsg = "Ответственные квартиросъемщики не найдены";
            this.dlvAccountOwners.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dlvAccountOwners.FullRowSelect = true;
            this.dlvAccountOwners.GridLines = true;
            this.dlvAccountOwners.HeaderWordWrap = true;
            this.dlvAccountOwners.HideSelection = false;
            this.dlvAccountOwners.Location = new System.Drawing.Point(3, 16);
            this.dlvAccountOwners.MenuLabelColumns = "Колонки";
            this.dlvAccountOwners.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvAccountOwners.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvAccountOwners.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvAccountOwners.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvAccountOwners.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvAccountOwners.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvAccountOwners.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvAccountOwners.MenuLabelUnsort = "Убрать сортировку";
            this.dlvAccountOwners.MultiSelect = false;
            this.dlvAccountOwners.Name = "dlvAccountOwners";
            this.dlvAccountOwners.OverlayText.Text = "";
            this.dlvAccountOwners.SelectAllOnControlA = false;
            this.dlvAccountOwners.ShowCommandMenuOnRightClick = true;
            this.dlvAccountOwners.ShowGroups = false;
            this.dlvAccountOwners.Size = new System.Drawing.Size(494, 165);
            this.dlvAccountOwners.SortGroupItemsByPrimaryColumn = false;
            this.dlvAccountOwners.TabIndex = 3;
            this.dlvAccountOwners.Tag = "";
            this.dlvAccountOwners.UseCellFormatEvents = true;
            this.dlvAccountOwners.UseCompatibleStateImageBehavior = false;
            this.dlvAccountOwners.UseOverlays = false;
            this.dlvAccountOwners.View = System.Windows.Forms.View.Details;
            this.dlvAccountOwners.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.dlvAccountOwners_FormatCell);
            this.dlvAccountOwners.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvAccountOwners_FormatRow);
            this.dlvAccountOwners.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.dlv_ItemCheck);
            this.dlvAccountOwners.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.dlv_ItemChecked);
            // 
            // colFio
            // 
            this.colFio.AspectName = "fio";
            this.colFio.IsEditable = false;
            this.colFio.Text = "Фамилия Имя Отчество";
            this.colFio.Width = 300;
            // 
            // colOwnerFrom
            // 
            this.colOwnerFrom.AspectName = "owner_begin";
            this.colOwnerFrom.AspectToStringFormat = "{0:d}";
            this.colOwnerFrom.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colOwnerFrom.IsEditable = false;
            this.colOwnerFrom.Text = "с...";
            this.colOwnerFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colOwnerFrom.Width = 70;
            // 
            // colOwnerTo
            // 
            this.colOwnerTo.AspectName = "owner_end";
            this.colOwnerTo.AspectToStringFormat = "{0:d}";
            this.colOwnerTo.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colOwnerTo.IsEditable = false;
            this.colOwnerTo.Text = "по...";
            this.colOwnerTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colOwnerTo.Width = 70;
            // 
            // colOwnerComment
            // 
            this.colOwnerComment.AspectName = "change_comment";
            this.colOwnerComment.IsEditable = false;
            this.colOwnerComment.Text = "Комментарий";
            this.colOwnerComment.Width = 300;
            // 
            // pnButtons
            // 
            this.pnButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnButtons.Controls.Add(this.btRefresh);
            this.pnButtons.Controls.Add(this.btnCreateSuit);
            this.pnButtons.Controls.Add(this.btReturn);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 535);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(1019, 49);
            this.pnButtons.TabIndex = 28;
            // 
            // btRefresh
            // 
            this.btRefresh.ContextMenuStrip = this.cmsCreateSuit;
            this.btRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRefresh.Location = new System.Drawing.Point(158, 3);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(151, 40);
            this.btRefresh.TabIndex = 13;
            this.btRefresh.Text = "Обновить\r\nданные в форме";
            this.btRefresh.UseVisualStyleBackColor = true;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // btReturn
            // 
            this.btReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btReturn.Location = new System.Drawing.Point(861, 3);
            this.btReturn.Name = "btReturn";
            this.btReturn.Size = new System.Drawing.Size(151, 40);
            this.btReturn.TabIndex = 1;
            this.btReturn.Text = "Вернуться";
            this.btReturn.UseVisualStyleBackColor = true;
            this.btReturn.Click += new System.EventHandler(this.btReturn_Click);
            // 
            // pnDebtData
            // 
            this.pnDebtData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.pnDebtData.Controls.Add(this.gpbSuitsHistory);
            this.pnDebtData.Controls.Add(this.gpbDebtPeriods);
            this.pnDebtData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDebtData.Location = new System.Drawing.Point(0, 264);
            this.pnDebtData.Name = "pnDebtData";
            this.pnDebtData.Size = new System.Drawing.Size(1019, 271);
            this.pnDebtData.TabIndex = 29;
            // 
            // DebtorDetailsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.pnDebtData);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.gbAccountData);
            this.Controls.Add(this.lblTitle);
            this.IsServiceView = true;
            this.Name = "DebtorDetailsView";
            this.Size = new System.Drawing.Size(1019, 584);
            this.gpbDebtPeriods.ResumeLayout(false);
            this.gbPeriods.ResumeLayout(false);
            this.cmsCreateSuit.ResumeLayout(false);
            this.gpbSuitsHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvWSuits)).EndInit();
            this.pnStateType.ResumeLayout(false);
            this.pnStateType.PerformLayout();
            this.gbAccountData.ResumeLayout(false);
            this.gbAccountData.PerformLayout();
            this.tlpAccountData.ResumeLayout(false);
            this.gbRegistrations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvRegistrations)).EndInit();
            this.gbOwners.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvAccountOwners)).EndInit();
            this.pnButtons.ResumeLayout(false);
            this.pnDebtData.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.GroupBox gpbDebtPeriods;
        private System.Windows.Forms.GroupBox gpbSuitsHistory;
        private System.Windows.Forms.TextBox tbxAddress;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbxAccount;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.ListView lvDebtPeriods;
        private System.Windows.Forms.ColumnHeader columnDate;
        private System.Windows.Forms.ColumnHeader columnDetails;
        private System.Windows.Forms.Label lblNewSuitInfo;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TextBox tbServiceGroupName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnCreateSuit;
        private System.Windows.Forms.ContextMenuStrip cmsCreateSuit;
        private System.Windows.Forms.ToolStripMenuItem menuitemCreateSuits;
        private System.Windows.Forms.ToolStripMenuItem menuitemCreateWrit;
        private System.Windows.Forms.GroupBox gbAccountData;
        private System.Windows.Forms.GroupBox gbOwners;
        private System.Windows.Forms.GroupBox gbRegistrations;
        private System.Windows.Forms.TableLayoutPanel tlpAccountData;
        private System.Windows.Forms.Panel pnButtons;
        private System.Windows.Forms.Button btReturn;
        private System.Windows.Forms.GroupBox gbPeriods;
        private System.Windows.Forms.Panel pnDebtData;
        private BrightIdeasSoftware.DataListView dlvWSuits;
        private BrightIdeasSoftware.OLVColumn writ_number;
        private BrightIdeasSoftware.OLVColumn suit_date_decision;
        private BrightIdeasSoftware.OLVColumn suit_period_start;
        private BrightIdeasSoftware.OLVColumn suit_period_end;
        private BrightIdeasSoftware.OLVColumn suit_sum;
        private BrightIdeasSoftware.OLVColumn suit_balance;
        private BrightIdeasSoftware.OLVColumn suit_debt_balance;
        private BrightIdeasSoftware.OLVColumn suit_duty_balance;
        private BrightIdeasSoftware.OLVColumn suit_penalty_balance;
        private BrightIdeasSoftware.OLVColumn suit_type;
        private BrightIdeasSoftware.OLVColumn suit_state;
        private BrightIdeasSoftware.OLVColumn suit_commentary;
        private BrightIdeasSoftware.ObjectListView dlvRegistrations;
        private BrightIdeasSoftware.OLVColumn coReglFio;
        private BrightIdeasSoftware.OLVColumn colRegFrom;
        private BrightIdeasSoftware.OLVColumn colRegTo;
        private BrightIdeasSoftware.OLVColumn colRegComment;
        private BrightIdeasSoftware.ObjectListView dlvAccountOwners;
        private BrightIdeasSoftware.OLVColumn colFio;
        private BrightIdeasSoftware.OLVColumn colOwnerFrom;
        private BrightIdeasSoftware.OLVColumn colOwnerTo;
        private BrightIdeasSoftware.OLVColumn colOwnerComment;
        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.RadioButton rbDeletedSuits;
        private System.Windows.Forms.RadioButton rbActualSuits;
        private System.Windows.Forms.Panel pnStateType;
    }
}
