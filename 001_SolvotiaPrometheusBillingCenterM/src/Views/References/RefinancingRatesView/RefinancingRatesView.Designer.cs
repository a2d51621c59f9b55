namespace Solvotia.Prometheus.BillingCenterModule.Views.References.RefinancingRatesView
{
	partial class RefinancingRatesView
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
			if (disposing) {
				if (_presenter != null) _presenter.Dispose();
				if (components != null)	components.Dispose();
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
            this.btHide = new System.Windows.Forms.Button();
            this.pnTitle = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.pnEditor = new System.Windows.Forms.Panel();
            this.gbEditor = new System.Windows.Forms.GroupBox();
            this.btDropRate = new System.Windows.Forms.Button();
            this.edReason = new System.Windows.Forms.TextBox();
            this.lbReason = new System.Windows.Forms.Label();
            this.edValue = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.lbValue = new System.Windows.Forms.Label();
            this.edStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbStartDate = new System.Windows.Forms.Label();
            this.devider02 = new System.Windows.Forms.GroupBox();
            this.devider01 = new System.Windows.Forms.GroupBox();
            this.btRefresh = new System.Windows.Forms.Button();
            this.btUndo = new System.Windows.Forms.Button();
            this.btApplyRate = new System.Windows.Forms.Button();
            this.btEditRate = new System.Windows.Forms.Button();
            this.btNewRate = new System.Windows.Forms.Button();
            this.pnList = new System.Windows.Forms.Panel();
            this.dlvRates = new BrightIdeasSoftware.ObjectListView();
            this.colStartDate = new BrightIdeasSoftware.OLVColumn();
            this.colValue = new BrightIdeasSoftware.OLVColumn();
            this.colReason = new BrightIdeasSoftware.OLVColumn();
            this.pnTitle.SuspendLayout();
            this.pnEditor.SuspendLayout();
            this.gbEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edValue)).BeginInit();
            this.pnList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvRates)).BeginInit();
            this.SuspendLayout();
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btHide.Location = new System.Drawing.Point(813, 75);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(95, 23);
            this.btHide.TabIndex = 9;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // pnTitle
            // 
            this.pnTitle.Controls.Add(this.labelTitle);
            this.pnTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTitle.Location = new System.Drawing.Point(0, 0);
            this.pnTitle.Name = "pnTitle";
            this.pnTitle.Size = new System.Drawing.Size(914, 27);
            this.pnTitle.TabIndex = 2;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(276, 22);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Ставки рефинансирования ЦБ";
            // 
            // pnEditor
            // 
            this.pnEditor.Controls.Add(this.gbEditor);
            this.pnEditor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnEditor.Location = new System.Drawing.Point(0, 442);
            this.pnEditor.Name = "pnEditor";
            this.pnEditor.Size = new System.Drawing.Size(914, 105);
            this.pnEditor.TabIndex = 1;
            // 
            // gbEditor
            // 
            this.gbEditor.Controls.Add(this.btDropRate);
            this.gbEditor.Controls.Add(this.edReason);
            this.gbEditor.Controls.Add(this.lbReason);
            this.gbEditor.Controls.Add(this.edValue);
            this.gbEditor.Controls.Add(this.lbValue);
            this.gbEditor.Controls.Add(this.edStartDate);
            this.gbEditor.Controls.Add(this.lbStartDate);
            this.gbEditor.Controls.Add(this.devider02);
            this.gbEditor.Controls.Add(this.devider01);
            this.gbEditor.Controls.Add(this.btRefresh);
            this.gbEditor.Controls.Add(this.btUndo);
            this.gbEditor.Controls.Add(this.btHide);
            this.gbEditor.Controls.Add(this.btApplyRate);
            this.gbEditor.Controls.Add(this.btEditRate);
            this.gbEditor.Controls.Add(this.btNewRate);
            this.gbEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbEditor.Location = new System.Drawing.Point(0, 0);
            this.gbEditor.Name = "gbEditor";
            this.gbEditor.Size = new System.Drawing.Size(914, 105);
            this.gbEditor.TabIndex = 0;
            this.gbEditor.TabStop = false;
            this.gbEditor.Text = " Редактор ";
            // 
            // btDropRate
            // 
            this.btDropRate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDropRate.Location = new System.Drawing.Point(8, 46);
            this.btDropRate.Name = "btDropRate";
            this.btDropRate.Size = new System.Drawing.Size(70, 23);
            this.btDropRate.TabIndex = 2;
            this.btDropRate.Text = "Уд&алить";
            this.btDropRate.UseVisualStyleBackColor = true;
            this.btDropRate.Click += new System.EventHandler(this.btDropRate_Click);
            // 
            // edReason
            // 
            this.edReason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edReason.BackColor = System.Drawing.Color.WhiteSmoke;
            this.edReason.Location = new System.Drawing.Point(298, 78);
            this.edReason.Name = "edReason";
            this.edReason.Size = new System.Drawing.Size(499, 20);
            this.edReason.TabIndex = 7;
            // 
            // lbReason
            // 
            this.lbReason.AutoSize = true;
            this.lbReason.Location = new System.Drawing.Point(175, 81);
            this.lbReason.Name = "lbReason";
            this.lbReason.Size = new System.Drawing.Size(118, 13);
            this.lbReason.TabIndex = 51;
            this.lbReason.Text = "Основание (источник)";
            // 
            // edValue
            // 
            this.edValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.edValue.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.edValue.DecimalPlaces = 2;
            this.edValue.ForeColor = System.Drawing.Color.Black;
            this.edValue.Location = new System.Drawing.Point(298, 49);
            this.edValue.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.edValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edValue.Name = "edValue";
            this.edValue.Size = new System.Drawing.Size(143, 20);
            this.edValue.TabIndex = 6;
            this.edValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // lbValue
            // 
            this.lbValue.AutoSize = true;
            this.lbValue.Location = new System.Drawing.Point(175, 52);
            this.lbValue.Name = "lbValue";
            this.lbValue.Size = new System.Drawing.Size(60, 13);
            this.lbValue.TabIndex = 49;
            this.lbValue.Text = "Ставка (%)";
            // 
            // edStartDate
            // 
            this.edStartDate.Location = new System.Drawing.Point(298, 20);
            this.edStartDate.Name = "edStartDate";
            this.edStartDate.Size = new System.Drawing.Size(143, 20);
            this.edStartDate.TabIndex = 5;
            // 
            // lbStartDate
            // 
            this.lbStartDate.AutoSize = true;
            this.lbStartDate.Location = new System.Drawing.Point(175, 23);
            this.lbStartDate.Name = "lbStartDate";
            this.lbStartDate.Size = new System.Drawing.Size(121, 13);
            this.lbStartDate.TabIndex = 47;
            this.lbStartDate.Text = "Дата начала действия";
            // 
            // devider02
            // 
            this.devider02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.devider02.Location = new System.Drawing.Point(803, 9);
            this.devider02.Name = "devider02";
            this.devider02.Size = new System.Drawing.Size(4, 90);
            this.devider02.TabIndex = 46;
            this.devider02.TabStop = false;
            // 
            // devider01
            // 
            this.devider01.Location = new System.Drawing.Point(161, 9);
            this.devider01.Name = "devider01";
            this.devider01.Size = new System.Drawing.Size(4, 90);
            this.devider01.TabIndex = 45;
            this.devider01.TabStop = false;
            // 
            // btRefresh
            // 
            this.btRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRefresh.Location = new System.Drawing.Point(813, 46);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(95, 23);
            this.btRefresh.TabIndex = 8;
            this.btRefresh.Text = "Обн&овить";
            this.btRefresh.UseVisualStyleBackColor = true;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // btUndo
            // 
            this.btUndo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btUndo.Location = new System.Drawing.Point(8, 75);
            this.btUndo.Name = "btUndo";
            this.btUndo.Size = new System.Drawing.Size(146, 23);
            this.btUndo.TabIndex = 4;
            this.btUndo.Text = "Отм&ена";
            this.btUndo.UseVisualStyleBackColor = true;
            this.btUndo.Click += new System.EventHandler(this.btUndo_Click);
            // 
            // btApplyRate
            // 
            this.btApplyRate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btApplyRate.Location = new System.Drawing.Point(84, 46);
            this.btApplyRate.Name = "btApplyRate";
            this.btApplyRate.Size = new System.Drawing.Size(70, 23);
            this.btApplyRate.TabIndex = 3;
            this.btApplyRate.Text = "Со&хранить";
            this.btApplyRate.UseVisualStyleBackColor = true;
            this.btApplyRate.Click += new System.EventHandler(this.btApplyRate_Click);
            // 
            // btEditRate
            // 
            this.btEditRate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEditRate.Location = new System.Drawing.Point(84, 17);
            this.btEditRate.Name = "btEditRate";
            this.btEditRate.Size = new System.Drawing.Size(70, 23);
            this.btEditRate.TabIndex = 1;
            this.btEditRate.Text = "Измени&ть";
            this.btEditRate.UseVisualStyleBackColor = true;
            this.btEditRate.Click += new System.EventHandler(this.btEditRate_Click);
            // 
            // btNewRate
            // 
            this.btNewRate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNewRate.Location = new System.Drawing.Point(8, 17);
            this.btNewRate.Name = "btNewRate";
            this.btNewRate.Size = new System.Drawing.Size(70, 23);
            this.btNewRate.TabIndex = 0;
            this.btNewRate.Text = "Нова&я";
            this.btNewRate.UseVisualStyleBackColor = true;
            this.btNewRate.Click += new System.EventHandler(this.btNewRate_Click);
            // 
            // pnList
            // 
            this.pnList.Controls.Add(this.dlvRates);
            this.pnList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnList.Location = new System.Drawing.Point(0, 27);
            this.pnList.Name = "pnList";
            this.pnList.Size = new System.Drawing.Size(914, 415);
            this.pnList.TabIndex = 0;
            // 
            // dlvRates
            // 
            this.dlvRates.AllColumns.Add(this.colStartDate);
            this.dlvRates.AllColumns.Add(this.colValue);
            this.dlvRates.AllColumns.Add(this.colReason);
            this.dlvRates.AlternateRowBackColor = System.Drawing.Color.White;
            this.dlvRates.AutoArrange = false;
            this.dlvRates.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvRates.CellEditUseWholeCell = false;
            this.dlvRates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colStartDate,
            this.colValue,
            this.colReason});
            this.dlvRates.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvRates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvRates.EmptyListMsg = "";
            this.dlvRates.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dlvRates.FullRowSelect = true;
            this.dlvRates.GridLines = true;
            this.dlvRates.HeaderWordWrap = true;
            this.dlvRates.HideSelection = false;
            this.dlvRates.Location = new System.Drawing.Point(0, 0);
            this.dlvRates.MenuLabelColumns = "Колонки";
            this.dlvRates.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvRates.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvRates.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvRates.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvRates.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvRates.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvRates.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvRates.MenuLabelUnsort = "Убрать сортировку";
            this.dlvRates.MultiSelect = false;
            this.dlvRates.Name = "dlvRates";
            this.dlvRates.OverlayText.Text = "";
            this.dlvRates.SelectAllOnControlA = false;
            this.dlvRates.ShowCommandMenuOnRightClick = true;
            this.dlvRates.ShowGroups = false;
            this.dlvRates.ShowItemCountOnGroups = true;
            this.dlvRates.ShowItemToolTips = true;
            this.dlvRates.Size = new System.Drawing.Size(914, 415);
            this.dlvRates.SortGroupItemsByPrimaryColumn = false;
            this.dlvRates.TabIndex = 0;
            this.dlvRates.Tag = "";
            this.dlvRates.TintSortColumn = true;
            this.dlvRates.UseCompatibleStateImageBehavior = false;
            this.dlvRates.UseHotItem = true;
            this.dlvRates.UseOverlays = false;
            this.dlvRates.View = System.Windows.Forms.View.Details;
            this.dlvRates.SelectedIndexChanged += new System.EventHandler(this.dlvRates_SelectedIndexChanged);
            this.dlvRates.DoubleClick += new System.EventHandler(this.dlvRates_DoubleClick);
            // 
            // colStartDate
            // 
            this.colStartDate.AspectName = "StartDate";
            this.colStartDate.AspectToStringFormat = "{0:d}";
            this.colStartDate.Groupable = false;
            this.colStartDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colStartDate.IsEditable = false;
            this.colStartDate.Searchable = false;
            this.colStartDate.Sortable = false;
            this.colStartDate.Text = "Действует с:";
            this.colStartDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colStartDate.UseFiltering = false;
            this.colStartDate.Width = 88;
            // 
            // colValue
            // 
            this.colValue.AspectName = "Value";
            this.colValue.AspectToStringFormat = "{0:N} ";
            this.colValue.Groupable = false;
            this.colValue.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colValue.IsEditable = false;
            this.colValue.Searchable = false;
            this.colValue.Sortable = false;
            this.colValue.Text = "Ставка";
            this.colValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colValue.UseFiltering = false;
            this.colValue.Width = 70;
            // 
            // colReason
            // 
            this.colReason.AspectName = "Reason";
            this.colReason.AspectToStringFormat = "";
            this.colReason.Groupable = false;
            this.colReason.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colReason.IsEditable = false;
            this.colReason.Searchable = false;
            this.colReason.Sortable = false;
            this.colReason.Text = "Основание (источник)";
            this.colReason.UseFiltering = false;
            this.colReason.Width = 741;
            // 
            // RefinancingRatesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnList);
            this.Controls.Add(this.pnEditor);
            this.Controls.Add(this.pnTitle);
            this.Name = "RefinancingRatesView";
            this.Size = new System.Drawing.Size(914, 547);
            this.pnTitle.ResumeLayout(false);
            this.pnTitle.PerformLayout();
            this.pnEditor.ResumeLayout(false);
            this.gbEditor.ResumeLayout(false);
            this.gbEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edValue)).EndInit();
            this.pnList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvRates)).EndInit();
            this.ResumeLayout(false);

		}

        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Panel pnTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel pnEditor;
        private System.Windows.Forms.Panel pnList;
        private System.Windows.Forms.GroupBox gbEditor;
        private BrightIdeasSoftware.ObjectListView dlvRates;
        private BrightIdeasSoftware.OLVColumn colStartDate;
        private BrightIdeasSoftware.OLVColumn colValue;
        private BrightIdeasSoftware.OLVColumn colReason;
        private System.Windows.Forms.Button btUndo;
        private System.Windows.Forms.Button btApplyRate;
        private System.Windows.Forms.Button btEditRate;
        private System.Windows.Forms.Button btNewRate;
        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.GroupBox devider02;
        private System.Windows.Forms.GroupBox devider01;
        private System.Windows.Forms.TextBox edReason;
        private System.Windows.Forms.Label lbReason;
        private Infrastructure.Components.NumericEdit edValue;
        private System.Windows.Forms.Label lbValue;
        private System.Windows.Forms.DateTimePicker edStartDate;
        private System.Windows.Forms.Label lbStartDate;
        private System.Windows.Forms.Button btDropRate;

        #endregion
    }
}
