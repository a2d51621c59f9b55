namespace Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView.SuitListViewDockControls
{
    partial class _panelSuitPayments
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbNotSuit = new System.Windows.Forms.Label();
            this.pnPayments = new System.Windows.Forms.Panel();
            this.dlvSuitPayments = new BrightIdeasSoftware.DataListView();
            this.register_number = new BrightIdeasSoftware.OLVColumn();
            this.register_date = new BrightIdeasSoftware.OLVColumn();
            this.scope_name = new BrightIdeasSoftware.OLVColumn();
            this.linked_amount = new BrightIdeasSoftware.OLVColumn();
            this.total_amount = new BrightIdeasSoftware.OLVColumn();
            this.register_type = new BrightIdeasSoftware.OLVColumn();
            this.charge_period = new BrightIdeasSoftware.OLVColumn();
            this.fio = new BrightIdeasSoftware.OLVColumn();
            this.payment_way = new BrightIdeasSoftware.OLVColumn();
            this.he_took = new BrightIdeasSoftware.OLVColumn();
            this.cmPayments = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.miEditPayer = new System.Windows.Forms.ToolStripMenuItem();
            this.miDropLink = new System.Windows.Forms.ToolStripMenuItem();
            this.pnPayments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvSuitPayments)).BeginInit();
            this.cmPayments.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbNotSuit
            // 
            this.lbNotSuit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbNotSuit.Font = new System.Drawing.Font("Arial", 14.25F);
            this.lbNotSuit.ForeColor = System.Drawing.Color.Navy;
            this.lbNotSuit.Location = new System.Drawing.Point(0, 0);
            this.lbNotSuit.Name = "lbNotSuit";
            this.lbNotSuit.Size = new System.Drawing.Size(1080, 248);
            this.lbNotSuit.TabIndex = 1;
            this.lbNotSuit.Text = "Иск не выбран";
            this.lbNotSuit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnPayments
            // 
            this.pnPayments.Controls.Add(this.dlvSuitPayments);
            this.pnPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPayments.Location = new System.Drawing.Point(0, 0);
            this.pnPayments.Name = "pnPayments";
            this.pnPayments.Size = new System.Drawing.Size(1080, 248);
            this.pnPayments.TabIndex = 2;
            this.pnPayments.Visible = false;
            // 
            // dlvSuitPayments
            // 
            this.dlvSuitPayments.AllColumns.Add(this.register_number);
            this.dlvSuitPayments.AllColumns.Add(this.register_date);
            this.dlvSuitPayments.AllColumns.Add(this.scope_name);
            this.dlvSuitPayments.AllColumns.Add(this.linked_amount);
            this.dlvSuitPayments.AllColumns.Add(this.total_amount);
            this.dlvSuitPayments.AllColumns.Add(this.register_type);
            this.dlvSuitPayments.AllColumns.Add(this.charge_period);
            this.dlvSuitPayments.AllColumns.Add(this.fio);
            this.dlvSuitPayments.AllColumns.Add(this.payment_way);
            this.dlvSuitPayments.AllColumns.Add(this.he_took);
            this.dlvSuitPayments.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dlvSuitPayments.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvSuitPayments.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
            this.dlvSuitPayments.CellEditTabChangesRows = true;
            this.dlvSuitPayments.CellEditUseWholeCell = false;
            this.dlvSuitPayments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.register_number,
            this.register_date,
            this.scope_name,
            this.linked_amount,
            this.total_amount,
            this.register_type,
            this.charge_period,
            this.fio,
            this.payment_way,
            this.he_took});
            this.dlvSuitPayments.ContextMenuStrip = this.cmPayments;
            this.dlvSuitPayments.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvSuitPayments.DataSource = null;
            this.dlvSuitPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvSuitPayments.EmptyListMsg = "Привязки не найдены";
            this.dlvSuitPayments.FullRowSelect = true;
            this.dlvSuitPayments.GridLines = true;
            this.dlvSuitPayments.HideSelection = false;
            this.dlvSuitPayments.Location = new System.Drawing.Point(0, 0);
            this.dlvSuitPayments.MenuLabelColumns = "Колонки";
            this.dlvSuitPayments.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvSuitPayments.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvSuitPayments.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvSuitPayments.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvSuitPayments.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvSuitPayments.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvSuitPayments.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvSuitPayments.MenuLabelUnsort = "Убрать сортировку";
            this.dlvSuitPayments.MultiSelect = false;
            this.dlvSuitPayments.Name = "dlvSuitPayments";
            this.dlvSuitPayments.OverlayText.Text = "";
            this.dlvSuitPayments.SelectAllOnControlA = false;
            this.dlvSuitPayments.ShowCommandMenuOnRightClick = true;
            this.dlvSuitPayments.ShowGroups = false;
            this.dlvSuitPayments.ShowItemCountOnGroups = true;
            this.dlvSuitPayments.Size = new System.Drawing.Size(1080, 248);
            this.dlvSuitPayments.SortGroupItemsByPrimaryColumn = false;
            this.dlvSuitPayments.TabIndex = 12;
            this.dlvSuitPayments.TintSortColumn = true;
            this.dlvSuitPayments.UseCellFormatEvents = true;
            this.dlvSuitPayments.UseCompatibleStateImageBehavior = false;
            this.dlvSuitPayments.UseFiltering = true;
            this.dlvSuitPayments.UseHyperlinks = true;
            this.dlvSuitPayments.UseOverlays = false;
            this.dlvSuitPayments.View = System.Windows.Forms.View.Details;
            this.dlvSuitPayments.CellEditFinishing += new BrightIdeasSoftware.CellEditEventHandler(this.dlvSuitPayments_CellEditFinishing);
            this.dlvSuitPayments.CellEditStarting += new BrightIdeasSoftware.CellEditEventHandler(this.dlvSuitPayments_CellEditStarting);
            this.dlvSuitPayments.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.dlvSuitPayments_FormatCell);
            // 
            // register_number
            // 
            this.register_number.AspectName = "register_number";
            this.register_number.Groupable = false;
            this.register_number.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.register_number.IsEditable = false;
            this.register_number.Text = "№ реестра";
            this.register_number.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.register_number.Width = 70;
            // 
            // register_date
            // 
            this.register_date.AspectName = "register_date";
            this.register_date.AspectToStringFormat = "{0:d}";
            this.register_date.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.register_date.Text = "Дата реестра";
            this.register_date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.register_date.Width = 85;
            // 
            // scope_name
            // 
            this.scope_name.AspectName = "scope_name";
            this.scope_name.Groupable = false;
            this.scope_name.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.scope_name.IsEditable = false;
            this.scope_name.Text = "Вид платежа";
            this.scope_name.Width = 90;
            // 
            // linked_amount
            // 
            this.linked_amount.AspectName = "linked_amount";
            this.linked_amount.Groupable = false;
            this.linked_amount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.linked_amount.IsEditable = false;
            this.linked_amount.Text = "Привязано";
            this.linked_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.linked_amount.Width = 90;
            // 
            // total_amount
            // 
            this.total_amount.AspectName = "total_amount";
            this.total_amount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.total_amount.Text = "Всего";
            this.total_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.total_amount.Width = 90;
            // 
            // register_type
            // 
            this.register_type.AspectName = "register_type";
            this.register_type.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.register_type.IsEditable = false;
            this.register_type.Text = "Вид реестра";
            this.register_type.Width = 100;
            // 
            // charge_period
            // 
            this.charge_period.AspectName = "charge_period";
            this.charge_period.AspectToStringFormat = "{0:d}";
            this.charge_period.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.charge_period.IsEditable = false;
            this.charge_period.Text = "За месяц";
            this.charge_period.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.charge_period.Width = 100;
            // 
            // fio
            // 
            this.fio.AspectName = "fio";
            this.fio.Groupable = false;
            this.fio.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.fio.Text = "Плательщик";
            this.fio.Width = 300;
            // 
            // payment_way
            // 
            this.payment_way.AspectName = "payment_way";
            this.payment_way.AspectToStringFormat = "";
            this.payment_way.Groupable = false;
            this.payment_way.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.payment_way.IsEditable = false;
            this.payment_way.Text = "Банк";
            this.payment_way.Width = 200;
            // 
            // he_took
            // 
            this.he_took.AspectName = "he_took";
            this.he_took.AspectToStringFormat = "";
            this.he_took.Groupable = false;
            this.he_took.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.he_took.IsEditable = false;
            this.he_took.Text = "Исполнитель";
            this.he_took.Width = 200;
            // 
            // cmPayments
            // 
            this.cmPayments.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRefresh,
            this.miEditPayer,
            this.miDropLink});
            this.cmPayments.Name = "menuPrint";
            this.cmPayments.Size = new System.Drawing.Size(195, 70);
            this.cmPayments.Opening += new System.ComponentModel.CancelEventHandler(this.menuPayments_Opening);
            // 
            // miRefresh
            // 
            this.miRefresh.Name = "miRefresh";
            this.miRefresh.Size = new System.Drawing.Size(194, 22);
            this.miRefresh.Text = "Обновить список";
            this.miRefresh.Click += new System.EventHandler(this.miRefresh_Click);
            // 
            // miEditPayer
            // 
            this.miEditPayer.Name = "miEditPayer";
            this.miEditPayer.Size = new System.Drawing.Size(194, 22);
            this.miEditPayer.Text = "Изменить плательщика";
            this.miEditPayer.Click += new System.EventHandler(this.miEditPayer_Click);
            // 
            // miDropLink
            // 
            this.miDropLink.Name = "miDropLink";
            this.miDropLink.Size = new System.Drawing.Size(194, 22);
            this.miDropLink.Text = "Удалить эту привязку";
            this.miDropLink.Click += new System.EventHandler(this.miDropLink_Click);
            // 
            // _panelSuitPayments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnPayments);
            this.Controls.Add(this.lbNotSuit);
            this.Name = "_panelSuitPayments";
            this.Size = new System.Drawing.Size(1080, 248);
            this.pnPayments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvSuitPayments)).EndInit();
            this.cmPayments.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lbNotSuit;
        private System.Windows.Forms.Panel pnPayments;
        private BrightIdeasSoftware.DataListView dlvSuitPayments;
        private BrightIdeasSoftware.OLVColumn register_number;
        private BrightIdeasSoftware.OLVColumn register_date;
        private BrightIdeasSoftware.OLVColumn scope_name;
        private BrightIdeasSoftware.OLVColumn linked_amount;
        private BrightIdeasSoftware.OLVColumn total_amount;
        private BrightIdeasSoftware.OLVColumn register_type;
        private BrightIdeasSoftware.OLVColumn charge_period;
        private BrightIdeasSoftware.OLVColumn fio;
        private BrightIdeasSoftware.OLVColumn payment_way;
        private BrightIdeasSoftware.OLVColumn he_took;
        private System.Windows.Forms.ContextMenuStrip cmPayments;
        private System.Windows.Forms.ToolStripMenuItem miRefresh;
        private System.Windows.Forms.ToolStripMenuItem miEditPayer;
        private System.Windows.Forms.ToolStripMenuItem miDropLink;
    }
}
