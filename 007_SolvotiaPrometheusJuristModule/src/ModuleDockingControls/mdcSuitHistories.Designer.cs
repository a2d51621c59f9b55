namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    partial class mdcSuitHistories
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
            this.dlvSuitHistories = new BrightIdeasSoftware.DataListView();
            this.colHistorySuitStateCaption = new BrightIdeasSoftware.OLVColumn();
            this.colHistoryDate = new BrightIdeasSoftware.OLVColumn();
            this.colHistoryUser = new BrightIdeasSoftware.OLVColumn();
            this.colRemoveDate = new BrightIdeasSoftware.OLVColumn();
            this.colRemoveUser = new BrightIdeasSoftware.OLVColumn();
            this.colValues = new BrightIdeasSoftware.OLVColumn();
            this.colComment = new BrightIdeasSoftware.OLVColumn();
            this.pnSuitHistories = new System.Windows.Forms.Panel();
            this.tlpSuitHistories = new System.Windows.Forms.TableLayoutPanel();
            this.lbHistoriesTitle = new System.Windows.Forms.Label();
            this.pnDecisionInfo = new System.Windows.Forms.Panel();
            this.tlpRight = new System.Windows.Forms.TableLayoutPanel();
            this.pnButtons = new System.Windows.Forms.Panel();
            this.btRemoveStateThis = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dlvSuitHistories)).BeginInit();
            this.pnSuitHistories.SuspendLayout();
            this.tlpSuitHistories.SuspendLayout();
            this.pnDecisionInfo.SuspendLayout();
            this.tlpRight.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // dlvSuitHistories
            // 
            this.dlvSuitHistories.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.dlvSuitHistories.AllColumns.Add(this.colHistorySuitStateCaption);
            this.dlvSuitHistories.AllColumns.Add(this.colHistoryDate);
            this.dlvSuitHistories.AllColumns.Add(this.colHistoryUser);
            this.dlvSuitHistories.AllColumns.Add(this.colRemoveDate);
            this.dlvSuitHistories.AllColumns.Add(this.colRemoveUser);
            this.dlvSuitHistories.AllColumns.Add(this.colValues);
            this.dlvSuitHistories.AllColumns.Add(this.colComment);
            this.dlvSuitHistories.AlternateRowBackColor = System.Drawing.Color.White;
            this.dlvSuitHistories.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvSuitHistories.CellEditUseWholeCell = false;
            this.dlvSuitHistories.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHistorySuitStateCaption,
            this.colHistoryDate,
            this.colHistoryUser,
            this.colRemoveDate,
            this.colRemoveUser,
            this.colValues,
            this.colComment});
            this.dlvSuitHistories.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dlvSuitHistories.DataSource = null;
            this.dlvSuitHistories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvSuitHistories.EmptyListMsg = "Ошибка при загрузке истории";
            this.dlvSuitHistories.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dlvSuitHistories.FullRowSelect = true;
            this.dlvSuitHistories.GridLines = true;
            this.dlvSuitHistories.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.dlvSuitHistories.HeaderWordWrap = true;
            this.dlvSuitHistories.Location = new System.Drawing.Point(3, 3);
            this.dlvSuitHistories.MenuLabelColumns = "Колонки";
            this.dlvSuitHistories.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvSuitHistories.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvSuitHistories.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvSuitHistories.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvSuitHistories.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvSuitHistories.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvSuitHistories.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvSuitHistories.MenuLabelUnsort = "Убрать сортировку";
            this.dlvSuitHistories.MultiSelect = false;
            this.dlvSuitHistories.Name = "dlvSuitHistories";
            this.dlvSuitHistories.OverlayText.Text = "";
            this.dlvSuitHistories.SelectAllOnControlA = false;
            this.dlvSuitHistories.ShowGroups = false;
            this.dlvSuitHistories.ShowItemToolTips = true;
            this.dlvSuitHistories.ShowSortIndicators = false;
            this.dlvSuitHistories.Size = new System.Drawing.Size(728, 301);
            this.dlvSuitHistories.SortGroupItemsByPrimaryColumn = false;
            this.dlvSuitHistories.TabIndex = 0;
            this.dlvSuitHistories.Tag = "";
            this.dlvSuitHistories.UseCellFormatEvents = true;
            this.dlvSuitHistories.UseCompatibleStateImageBehavior = false;
            this.dlvSuitHistories.UseOverlays = false;
            this.dlvSuitHistories.View = System.Windows.Forms.View.Details;
            this.dlvSuitHistories.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvSuitHistories_FormatRow);
            this.dlvSuitHistories.SelectedIndexChanged += new System.EventHandler(this.dlvSuitHistories_SelectedIndexChanged);
            this.dlvSuitHistories.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.dlvSuitHistories_FormatCell);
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
            this.colHistorySuitStateCaption.Width = 300;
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
            this.colHistoryUser.Width = 90;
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
            this.colRemoveUser.Width = 90;
            // 
            // colValues
            // 
            this.colValues.AspectName = "history_value_caption";
            this.colValues.Groupable = false;
            this.colValues.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colValues.Hideable = false;
            this.colValues.IsEditable = false;
            this.colValues.Searchable = false;
            this.colValues.Sortable = false;
            this.colValues.Text = "Реквизиты";
            this.colValues.UseFiltering = false;
            this.colValues.Width = 500;
            // 
            // colComment
            // 
            this.colComment.AspectName = "history_comment";
            this.colComment.Groupable = false;
            this.colComment.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colComment.Hideable = false;
            this.colComment.IsEditable = false;
            this.colComment.Searchable = false;
            this.colComment.Sortable = false;
            this.colComment.Text = "Комментарий";
            this.colComment.Width = 400;
            this.colComment.WordWrap = true;
            // 
            // pnSuitHistories
            // 
            this.pnSuitHistories.Controls.Add(this.tlpSuitHistories);
            this.pnSuitHistories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSuitHistories.Location = new System.Drawing.Point(0, 0);
            this.pnSuitHistories.Name = "pnSuitHistories";
            this.pnSuitHistories.Size = new System.Drawing.Size(740, 383);
            this.pnSuitHistories.TabIndex = 4;
            // 
            // tlpSuitHistories
            // 
            this.tlpSuitHistories.ColumnCount = 1;
            this.tlpSuitHistories.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSuitHistories.Controls.Add(this.lbHistoriesTitle, 0, 0);
            this.tlpSuitHistories.Controls.Add(this.pnDecisionInfo, 0, 1);
            this.tlpSuitHistories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSuitHistories.Location = new System.Drawing.Point(0, 0);
            this.tlpSuitHistories.Name = "tlpSuitHistories";
            this.tlpSuitHistories.RowCount = 2;
            this.tlpSuitHistories.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpSuitHistories.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSuitHistories.Size = new System.Drawing.Size(740, 383);
            this.tlpSuitHistories.TabIndex = 4;
            // 
            // lbHistoriesTitle
            // 
            this.lbHistoriesTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbHistoriesTitle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbHistoriesTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbHistoriesTitle.Location = new System.Drawing.Point(10, 0);
            this.lbHistoriesTitle.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.lbHistoriesTitle.Name = "lbHistoriesTitle";
            this.lbHistoriesTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbHistoriesTitle.Size = new System.Drawing.Size(727, 29);
            this.lbHistoriesTitle.TabIndex = 4;
            this.lbHistoriesTitle.Text = "История состояний документа";
            this.lbHistoriesTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.tlpRight.Controls.Add(this.dlvSuitHistories, 0, 0);
            this.tlpRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRight.Location = new System.Drawing.Point(0, 0);
            this.tlpRight.Name = "tlpRight";
            this.tlpRight.RowCount = 2;
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpRight.Size = new System.Drawing.Size(734, 348);
            this.tlpRight.TabIndex = 18;
            // 
            // pnButtons
            // 
            this.pnButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnButtons.Controls.Add(this.btRemoveStateThis);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnButtons.Location = new System.Drawing.Point(3, 310);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(728, 35);
            this.pnButtons.TabIndex = 20;
            // 
            // btRemoveStateThis
            // 
            this.btRemoveStateThis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRemoveStateThis.Enabled = false;
            this.btRemoveStateThis.Location = new System.Drawing.Point(5, 4);
            this.btRemoveStateThis.Name = "btRemoveStateThis";
            this.btRemoveStateThis.Size = new System.Drawing.Size(150, 23);
            this.btRemoveStateThis.TabIndex = 0;
            this.btRemoveStateThis.Text = "Отменить это состояние";
            this.btRemoveStateThis.UseVisualStyleBackColor = true;
            this.btRemoveStateThis.Click += new System.EventHandler(this.btRemoveStateThis_Click);
            // 
            // mdcSuitHistories
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnSuitHistories);
            this.Name = "mdcSuitHistories";
            this.Size = new System.Drawing.Size(740, 383);
            this.Load += new System.EventHandler(this.mdcSuitHistories_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dlvSuitHistories)).EndInit();
            this.pnSuitHistories.ResumeLayout(false);
            this.tlpSuitHistories.ResumeLayout(false);
            this.pnDecisionInfo.ResumeLayout(false);
            this.tlpRight.ResumeLayout(false);
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BrightIdeasSoftware.DataListView dlvSuitHistories;
        private BrightIdeasSoftware.OLVColumn colHistorySuitStateCaption;
        private System.Windows.Forms.Panel pnSuitHistories;
        private System.Windows.Forms.TableLayoutPanel tlpSuitHistories;
        private System.Windows.Forms.Label lbHistoriesTitle;
        private System.Windows.Forms.Panel pnDecisionInfo;
        private System.Windows.Forms.TableLayoutPanel tlpRight;
        private System.Windows.Forms.Panel pnButtons;
        private System.Windows.Forms.Button btRemoveStateThis;
        private BrightIdeasSoftware.OLVColumn colHistoryDate;
        private BrightIdeasSoftware.OLVColumn colHistoryUser;
        private BrightIdeasSoftware.OLVColumn colRemoveDate;
        private BrightIdeasSoftware.OLVColumn colRemoveUser;
        private BrightIdeasSoftware.OLVColumn colComment;
        private BrightIdeasSoftware.OLVColumn colValues;

    }
}
