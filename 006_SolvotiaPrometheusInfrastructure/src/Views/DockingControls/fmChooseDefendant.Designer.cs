namespace Solvotia.Prometheus.Infrastructure.UI.Views.DockingControls
{
    partial class fmChooseDefendant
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.olvDefendants = new BrightIdeasSoftware.DataListView();
            this.col_court_number = new BrightIdeasSoftware.OLVColumn();
            this.col_writ_number = new BrightIdeasSoftware.OLVColumn();
            this.col_fio = new BrightIdeasSoftware.OLVColumn();
            this.col_birth_day = new BrightIdeasSoftware.OLVColumn();
            this.col_address = new BrightIdeasSoftware.OLVColumn();
            this.pnForm = new System.Windows.Forms.Panel();
            this.pnFmList = new System.Windows.Forms.Panel();
            this.pnFmButtons = new System.Windows.Forms.Panel();
            this.btSelectAll = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.olvDefendants)).BeginInit();
            this.pnForm.SuspendLayout();
            this.pnFmList.SuspendLayout();
            this.pnFmButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // olvDefendants
            // 
            this.olvDefendants.AllColumns.Add(this.col_court_number);
            this.olvDefendants.AllColumns.Add(this.col_writ_number);
            this.olvDefendants.AllColumns.Add(this.col_fio);
            this.olvDefendants.AllColumns.Add(this.col_birth_day);
            this.olvDefendants.AllColumns.Add(this.col_address);
            this.olvDefendants.AlternateRowBackColor = System.Drawing.Color.White;
            this.olvDefendants.AutoArrange = false;
            this.olvDefendants.BackColor = System.Drawing.Color.WhiteSmoke;
            this.olvDefendants.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
            this.olvDefendants.CellEditTabChangesRows = true;
            this.olvDefendants.CellEditUseWholeCell = false;
            this.olvDefendants.CheckBoxes = true;
            this.olvDefendants.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_court_number,
            this.col_writ_number,
            this.col_fio,
            this.col_birth_day,
            this.col_address});
            this.olvDefendants.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvDefendants.DataSource = null;
            this.olvDefendants.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvDefendants.EmptyListMsg = "Ответчиков нет!";
            this.olvDefendants.FullRowSelect = true;
            this.olvDefendants.GridLines = true;
            this.olvDefendants.HideSelection = false;
            this.olvDefendants.Location = new System.Drawing.Point(0, 0);
            this.olvDefendants.MenuLabelColumns = "";
            this.olvDefendants.MenuLabelGroupBy = "";
            this.olvDefendants.MenuLabelLockGroupingOn = "";
            this.olvDefendants.MenuLabelSelectColumns = "";
            this.olvDefendants.MenuLabelSortAscending = "";
            this.olvDefendants.MenuLabelSortDescending = "";
            this.olvDefendants.MenuLabelTurnOffGroups = "";
            this.olvDefendants.MenuLabelUnlockGroupingOn = "";
            this.olvDefendants.MenuLabelUnsort = "";
            this.olvDefendants.MultiSelect = false;
            this.olvDefendants.Name = "olvDefendants";
            this.olvDefendants.OverlayText.Text = "";
            this.olvDefendants.SelectAllOnControlA = false;
            this.olvDefendants.ShowGroups = false;
            this.olvDefendants.ShowItemCountOnGroups = true;
            this.olvDefendants.Size = new System.Drawing.Size(875, 236);
            this.olvDefendants.SortGroupItemsByPrimaryColumn = false;
            this.olvDefendants.TabIndex = 0;
            this.olvDefendants.UseCellFormatEvents = true;
            this.olvDefendants.UseCompatibleStateImageBehavior = false;
            this.olvDefendants.UseHotItem = true;
            this.olvDefendants.UseOverlays = false;
            this.olvDefendants.UseTranslucentHotItem = true;
            this.olvDefendants.UseTranslucentSelection = true;
            this.olvDefendants.View = System.Windows.Forms.View.Details;
            this.olvDefendants.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.olvDefendants_FormatRow);
            // 
            // col_court_number
            // 
            this.col_court_number.AspectName = "court_number";
            this.col_court_number.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_court_number.Searchable = false;
            this.col_court_number.Sortable = false;
            this.col_court_number.Text = "№ дела";
            this.col_court_number.UseFiltering = false;
            this.col_court_number.Width = 80;
            // 
            // col_writ_number
            // 
            this.col_writ_number.AspectName = "writ_number";
            this.col_writ_number.AspectToStringFormat = "";
            this.col_writ_number.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_writ_number.Searchable = false;
            this.col_writ_number.Sortable = false;
            this.col_writ_number.Text = "№ исп. листа";
            this.col_writ_number.UseFiltering = false;
            this.col_writ_number.Width = 100;
            // 
            // col_fio
            // 
            this.col_fio.AspectName = "fio";
            this.col_fio.AspectToStringFormat = "{0:y}";
            this.col_fio.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_fio.Text = "Ф.И.О.";
            this.col_fio.Width = 210;
            // 
            // col_birth_day
            // 
            this.col_birth_day.AspectName = "birth_day";
            this.col_birth_day.AspectToStringFormat = "{0:d}";
            this.col_birth_day.Text = "Рожден";
            this.col_birth_day.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_birth_day.Width = 90;
            // 
            // col_address
            // 
            this.col_address.AspectName = "address";
            this.col_address.AspectToStringFormat = "";
            this.col_address.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_address.Text = "Адрес";
            this.col_address.Width = 370;
            // 
            // pnForm
            // 
            this.pnForm.Controls.Add(this.pnFmList);
            this.pnForm.Controls.Add(this.pnFmButtons);
            this.pnForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnForm.Location = new System.Drawing.Point(0, 0);
            this.pnForm.Name = "pnForm";
            this.pnForm.Size = new System.Drawing.Size(875, 266);
            this.pnForm.TabIndex = 3;
            // 
            // pnFmList
            // 
            this.pnFmList.Controls.Add(this.olvDefendants);
            this.pnFmList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnFmList.Location = new System.Drawing.Point(0, 0);
            this.pnFmList.Name = "pnFmList";
            this.pnFmList.Size = new System.Drawing.Size(875, 236);
            this.pnFmList.TabIndex = 4;
            // 
            // pnFmButtons
            // 
            this.pnFmButtons.Controls.Add(this.btSelectAll);
            this.pnFmButtons.Controls.Add(this.btCancel);
            this.pnFmButtons.Controls.Add(this.btOk);
            this.pnFmButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnFmButtons.Location = new System.Drawing.Point(0, 236);
            this.pnFmButtons.Name = "pnFmButtons";
            this.pnFmButtons.Size = new System.Drawing.Size(875, 30);
            this.pnFmButtons.TabIndex = 3;
            // 
            // btSelectAll
            // 
            this.btSelectAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btSelectAll.Location = new System.Drawing.Point(4, 4);
            this.btSelectAll.Name = "btSelectAll";
            this.btSelectAll.Size = new System.Drawing.Size(150, 23);
            this.btSelectAll.TabIndex = 2;
            this.btSelectAll.Text = "Отметить всех";
            this.btSelectAll.UseVisualStyleBackColor = true;
            this.btSelectAll.Click += new System.EventHandler(this.btSelectAll_Click);
            // 
            // btCancel
            // 
            this.btCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btCancel.Location = new System.Drawing.Point(565, 4);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(150, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Отмена";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOk
            // 
            this.btOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btOk.Location = new System.Drawing.Point(721, 4);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(150, 23);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "Подтвердить выбор";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // fmChooseDefendant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(875, 266);
            this.Controls.Add(this.pnForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.Name = "fmChooseDefendant";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Укажите должника из списка, отказ - кл. \"Esc\":";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmChooseDefendant_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.olvDefendants)).EndInit();
            this.pnForm.ResumeLayout(false);
            this.pnFmList.ResumeLayout(false);
            this.pnFmButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private BrightIdeasSoftware.DataListView olvDefendants;
        private BrightIdeasSoftware.OLVColumn col_court_number;
        private BrightIdeasSoftware.OLVColumn col_writ_number;
        private BrightIdeasSoftware.OLVColumn col_fio;
        private BrightIdeasSoftware.OLVColumn col_address;
        private System.Windows.Forms.Panel pnForm;
        private System.Windows.Forms.Panel pnFmButtons;
        private System.Windows.Forms.Panel pnFmList;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
        private BrightIdeasSoftware.OLVColumn col_birth_day;
        private System.Windows.Forms.Button btSelectAll;
    }
}
