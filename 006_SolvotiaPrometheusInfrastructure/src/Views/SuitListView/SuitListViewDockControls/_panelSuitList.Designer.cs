namespace Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView.SuitListViewDockControls
{
    partial class _panelSuitList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BrightIdeasSoftware.ObjectListView dlvSuits;
        private BrightIdeasSoftware.OLVColumn suitid;
        private BrightIdeasSoftware.OLVColumn createdate;
        private BrightIdeasSoftware.OLVColumn NumberCaseCourt;
        private BrightIdeasSoftware.OLVColumn suitnumber;
        private BrightIdeasSoftware.OLVColumn Number;
        private BrightIdeasSoftware.OLVColumn fio;
        private BrightIdeasSoftware.OLVColumn address;
        private BrightIdeasSoftware.OLVColumn FullSuitAmount;
        private BrightIdeasSoftware.OLVColumn debtsum;
        private BrightIdeasSoftware.OLVColumn paymentperiodstart;
        private BrightIdeasSoftware.OLVColumn paymentperiodend;
        private BrightIdeasSoftware.OLVColumn suitstate;
        private BrightIdeasSoftware.OLVColumn balance;
        private BrightIdeasSoftware.OLVColumn duty_balance;
        private BrightIdeasSoftware.OLVColumn penalty_balance;
        private BrightIdeasSoftware.OLVColumn SuitType;
        private System.Windows.Forms.ContextMenuStrip cmSuit;
        private System.Windows.Forms.ToolStripMenuItem cmiOpenSuit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem cmiSetCheckedState;
        private System.Windows.Forms.ToolStripMenuItem cmiSetAllCheckedState;
        private System.Windows.Forms.ToolStripMenuItem cmiUncheckAll;

        #region Component Designer generated code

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


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dlvSuits = new BrightIdeasSoftware.ObjectListView();
            this.suitid = new BrightIdeasSoftware.OLVColumn();
            this.createdate = new BrightIdeasSoftware.OLVColumn();
            this.NumberCaseCourt = new BrightIdeasSoftware.OLVColumn();
            this.suitnumber = new BrightIdeasSoftware.OLVColumn();
            this.Number = new BrightIdeasSoftware.OLVColumn();
            this.fio = new BrightIdeasSoftware.OLVColumn();
            this.address = new BrightIdeasSoftware.OLVColumn();
            this.FullSuitAmount = new BrightIdeasSoftware.OLVColumn();
            this.debtsum = new BrightIdeasSoftware.OLVColumn();
            this.paymentperiodstart = new BrightIdeasSoftware.OLVColumn();
            this.paymentperiodend = new BrightIdeasSoftware.OLVColumn();
            this.suitstate = new BrightIdeasSoftware.OLVColumn();
            this.balance = new BrightIdeasSoftware.OLVColumn();
            this.duty_balance = new BrightIdeasSoftware.OLVColumn();
            this.penalty_balance = new BrightIdeasSoftware.OLVColumn();
            this.SuitType = new BrightIdeasSoftware.OLVColumn();
            this.cmSuit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiOpenSuit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cmiSetCheckedState = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiSetAllCheckedState = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiUncheckAll = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dlvSuits)).BeginInit();
            this.cmSuit.SuspendLayout();
            this.SuspendLayout();
            // 
            // dlvSuits
            // 
            this.dlvSuits.AllColumns.Add(this.suitid);
            this.dlvSuits.AllColumns.Add(this.createdate);
            this.dlvSuits.AllColumns.Add(this.NumberCaseCourt);
            this.dlvSuits.AllColumns.Add(this.suitnumber);
            this.dlvSuits.AllColumns.Add(this.Number);
            this.dlvSuits.AllColumns.Add(this.fio);
            this.dlvSuits.AllColumns.Add(this.address);
            this.dlvSuits.AllColumns.Add(this.FullSuitAmount);
            this.dlvSuits.AllColumns.Add(this.debtsum);
            this.dlvSuits.AllColumns.Add(this.paymentperiodstart);
            this.dlvSuits.AllColumns.Add(this.paymentperiodend);
            this.dlvSuits.AllColumns.Add(this.suitstate);
            this.dlvSuits.AllColumns.Add(this.balance);
            this.dlvSuits.AllColumns.Add(this.duty_balance);
            this.dlvSuits.AllColumns.Add(this.penalty_balance);
            this.dlvSuits.AllColumns.Add(this.SuitType);
            this.dlvSuits.AllowColumnReorder = true;
            this.dlvSuits.CellEditUseWholeCell = false;
            this.dlvSuits.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.suitid,
            this.createdate,
            this.NumberCaseCourt,
            this.suitnumber,
            this.Number,
            this.fio,
            this.address,
            this.FullSuitAmount,
            this.debtsum,
            this.paymentperiodstart,
            this.paymentperiodend,
            this.suitstate,
            this.balance,
            this.duty_balance,
            this.penalty_balance,
            this.SuitType});
            this.dlvSuits.ContextMenuStrip = this.cmSuit;
            this.dlvSuits.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvSuits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvSuits.EmptyListMsg = "Иски не найдены";
            this.dlvSuits.FullRowSelect = true;
            this.dlvSuits.GridLines = true;
            this.dlvSuits.HideSelection = false;
            this.dlvSuits.Location = new System.Drawing.Point(0, 0);
            this.dlvSuits.MenuLabelColumns = "Колонки";
            this.dlvSuits.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvSuits.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvSuits.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvSuits.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvSuits.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvSuits.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvSuits.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvSuits.MenuLabelUnsort = "Убрать сортировку";
            this.dlvSuits.MultiSelect = false;
            this.dlvSuits.Name = "dlvSuits";
            this.dlvSuits.OverlayText.Text = "";
            this.dlvSuits.SelectAllOnControlA = false;
            this.dlvSuits.ShowCommandMenuOnRightClick = true;
            this.dlvSuits.ShowGroups = false;
            this.dlvSuits.ShowItemCountOnGroups = true;
            this.dlvSuits.Size = new System.Drawing.Size(1080, 380);
            this.dlvSuits.SortGroupItemsByPrimaryColumn = false;
            this.dlvSuits.TabIndex = 11;
            this.dlvSuits.TintSortColumn = true;
            this.dlvSuits.UseCellFormatEvents = true;
            this.dlvSuits.UseCompatibleStateImageBehavior = false;
            this.dlvSuits.UseFiltering = true;
            this.dlvSuits.UseHotItem = true;
            this.dlvSuits.UseOverlays = false;
            this.dlvSuits.View = System.Windows.Forms.View.Details;
            this.dlvSuits.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.dlvSuits_FormatCell);
            this.dlvSuits.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvSuits_FormatRow);
            this.dlvSuits.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.dlvSuits_ItemChecked);
            this.dlvSuits.SelectedIndexChanged += new System.EventHandler(this.dlvSuits_SelectedIndexChanged);
            this.dlvSuits.DoubleClick += new System.EventHandler(this.dlvSuits_DoubleClick);
            this.dlvSuits.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlvSuits_KeyDown);
            // 
            // suitid
            // 
            this.suitid.AspectName = "SuitId";
            this.suitid.Groupable = false;
            this.suitid.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suitid.IsEditable = false;
            this.suitid.Text = "ИД иска";
            this.suitid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suitid.Width = 70;
            // 
            // createdate
            // 
            this.createdate.AspectName = "CreatedDate";
            this.createdate.AspectToStringFormat = "{0:d}";
            this.createdate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.createdate.Text = "Дата создания";
            this.createdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.createdate.Width = 90;
            // 
            // NumberCaseCourt
            // 
            this.NumberCaseCourt.AspectName = "NumberCaseCourt";
            this.NumberCaseCourt.Groupable = false;
            this.NumberCaseCourt.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumberCaseCourt.IsEditable = false;
            this.NumberCaseCourt.Text = "Номер дела";
            this.NumberCaseCourt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumberCaseCourt.Width = 80;
            // 
            // suitnumber
            // 
            this.suitnumber.AspectName = "SuitNumber";
            this.suitnumber.Groupable = false;
            this.suitnumber.IsEditable = false;
            this.suitnumber.Text = "Номер исп. листа";
            this.suitnumber.Width = 120;
            // 
            // Number
            // 
            this.Number.AspectName = "Number";
            this.Number.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Number.Text = "Лицевой счёт";
            this.Number.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Number.Width = 123;
            // 
            // fio
            // 
            this.fio.AspectName = "Fio";
            this.fio.IsEditable = false;
            this.fio.Text = "ФИО";
            this.fio.Width = 206;
            // 
            // address
            // 
            this.address.AspectName = "Address";
            this.address.IsEditable = false;
            this.address.Text = "Адрес";
            this.address.Width = 300;
            // 
            // FullSuitAmount
            // 
            this.FullSuitAmount.AspectName = "FullSuitAmount";
            this.FullSuitAmount.Groupable = false;
            this.FullSuitAmount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.FullSuitAmount.IsEditable = false;
            this.FullSuitAmount.Text = "Цена иска";
            this.FullSuitAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FullSuitAmount.Width = 103;
            // 
            // debtsum
            // 
            this.debtsum.AspectName = "DebtSum";
            this.debtsum.AspectToStringFormat = "";
            this.debtsum.Groupable = false;
            this.debtsum.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.debtsum.IsEditable = false;
            this.debtsum.Text = "Сумма долга";
            this.debtsum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.debtsum.Width = 103;
            // 
            // paymentperiodstart
            // 
            this.paymentperiodstart.AspectName = "PaymentPeriodStart";
            this.paymentperiodstart.AspectToStringFormat = "{0:d}";
            this.paymentperiodstart.Groupable = false;
            this.paymentperiodstart.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.paymentperiodstart.IsEditable = false;
            this.paymentperiodstart.Text = "Начало периода";
            this.paymentperiodstart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.paymentperiodstart.Width = 103;
            // 
            // paymentperiodend
            // 
            this.paymentperiodend.AspectName = "PaymentPeriodEnd";
            this.paymentperiodend.AspectToStringFormat = "{0:d}";
            this.paymentperiodend.Groupable = false;
            this.paymentperiodend.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.paymentperiodend.IsEditable = false;
            this.paymentperiodend.Text = "Конец периода";
            this.paymentperiodend.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.paymentperiodend.Width = 97;
            // 
            // suitstate
            // 
            this.suitstate.AspectName = "SuitState";
            this.suitstate.IsEditable = false;
            this.suitstate.Text = "Текущее состояние";
            this.suitstate.Width = 200;
            // 
            // balance
            // 
            this.balance.AspectName = "Balance";
            this.balance.AspectToStringFormat = "";
            this.balance.Groupable = false;
            this.balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.balance.IsEditable = false;
            this.balance.Text = "Остаток долга";
            this.balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.balance.Width = 94;
            // 
            // duty_balance
            // 
            this.duty_balance.AspectName = "duty_balance";
            this.duty_balance.Groupable = false;
            this.duty_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.duty_balance.IsEditable = false;
            this.duty_balance.Text = "Остаток Г/П";
            this.duty_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.duty_balance.Width = 94;
            // 
            // penalty_balance
            // 
            this.penalty_balance.AspectName = "penalty_balance";
            this.penalty_balance.Groupable = false;
            this.penalty_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.penalty_balance.IsEditable = false;
            this.penalty_balance.Text = "Остаток Пени";
            this.penalty_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.penalty_balance.Width = 94;
            // 
            // SuitType
            // 
            this.SuitType.AspectName = "SuitTypeDescription";
            this.SuitType.IsEditable = false;
            this.SuitType.Text = "Тип иска";
            this.SuitType.Width = 120;
            // 
            // cmSuit
            // 
            this.cmSuit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiOpenSuit,
            this.toolStripSeparator,
            this.cmiSetCheckedState,
            this.cmiSetAllCheckedState,
            this.cmiUncheckAll});
            this.cmSuit.Name = "cmDebtor";
            this.cmSuit.Size = new System.Drawing.Size(191, 98);
            this.cmSuit.Opening += new System.ComponentModel.CancelEventHandler(this.cmSuit_Opening);
            // 
            // cmiOpenSuit
            // 
            this.cmiOpenSuit.Name = "cmiOpenSuit";
            this.cmiOpenSuit.Size = new System.Drawing.Size(190, 22);
            this.cmiOpenSuit.Text = "Открыть форму иска";
            this.cmiOpenSuit.Click += new System.EventHandler(this.cmiOpenSuit_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(187, 6);
            // 
            // cmiSetCheckedState
            // 
            this.cmiSetCheckedState.Name = "cmiSetCheckedState";
            this.cmiSetCheckedState.Size = new System.Drawing.Size(190, 22);
            this.cmiSetCheckedState.Text = "Отметить";
            this.cmiSetCheckedState.Click += new System.EventHandler(this.cmiSetCheckedState_Click);
            // 
            // cmiSetAllCheckedState
            // 
            this.cmiSetAllCheckedState.Name = "cmiSetAllCheckedState";
            this.cmiSetAllCheckedState.Size = new System.Drawing.Size(190, 22);
            this.cmiSetAllCheckedState.Text = "Отметить все";
            this.cmiSetAllCheckedState.Click += new System.EventHandler(this.cmiSetAllCheckedState_Click);
            // 
            // cmiUncheckAll
            // 
            this.cmiUncheckAll.Name = "cmiUncheckAll";
            this.cmiUncheckAll.Size = new System.Drawing.Size(190, 22);
            this.cmiUncheckAll.Text = "Очистить выбор";
            this.cmiUncheckAll.Click += new System.EventHandler(this.cmiUncheckAll_Click);
            // 
            // _panelSuitList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.dlvSuits);
            this.Name = "_panelSuitList";
            this.Size = new System.Drawing.Size(1080, 380);
            ((System.ComponentModel.ISupportInitialize)(this.dlvSuits)).EndInit();
            this.cmSuit.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
