namespace Solvotia.Prometheus.JuristModule.Views.SuitWorkReport.SuitWorkReportDockControls
{
    partial class _panelSuitWorkReportDetail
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnDetails = new System.Windows.Forms.Panel();
            this.pnResultDetails = new System.Windows.Forms.Panel();
            this.dlvResult = new BrightIdeasSoftware.DataListView();
            this.suit_id = new BrightIdeasSoftware.OLVColumn();
            this.suit_address = new BrightIdeasSoftware.OLVColumn();
            this.suit_fio = new BrightIdeasSoftware.OLVColumn();
            this.pnStatus = new System.Windows.Forms.Panel();
            this.lbStatus = new System.Windows.Forms.Label();
            this.pnDetailWrok = new System.Windows.Forms.Panel();
            this.bcHeatRegion = new System.Windows.Forms.ComboBox();
            this.lbSrvGroup = new System.Windows.Forms.Label();
            this.btToExcel = new System.Windows.Forms.Button();
            this.btnGenerateTable = new System.Windows.Forms.Button();
            this.ltbGroups = new System.Windows.Forms.ListBox();
            this.lbGroups = new System.Windows.Forms.Label();
            this.ltbAttributes = new System.Windows.Forms.ListBox();
            this.lbArribute = new System.Windows.Forms.Label();
            this.infoProvider = new Microsoft.Practices.CompositeUI.SmartParts.SmartPartInfoProvider();
            this.sfDialog = new System.Windows.Forms.SaveFileDialog();
            this.pnDetails.SuspendLayout();
            this.pnResultDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvResult)).BeginInit();
            this.pnStatus.SuspendLayout();
            this.pnDetailWrok.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnDetails
            // 
            this.pnDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.pnDetails.Controls.Add(this.pnResultDetails);
            this.pnDetails.Controls.Add(this.pnDetailWrok);
            this.pnDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDetails.Location = new System.Drawing.Point(0, 0);
            this.pnDetails.Name = "pnDetails";
            this.pnDetails.Size = new System.Drawing.Size(1000, 369);
            this.pnDetails.TabIndex = 0;
            // 
            // pnResultDetails
            // 
            this.pnResultDetails.Controls.Add(this.dlvResult);
            this.pnResultDetails.Controls.Add(this.pnStatus);
            this.pnResultDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnResultDetails.Location = new System.Drawing.Point(384, 0);
            this.pnResultDetails.Name = "pnResultDetails";
            this.pnResultDetails.Size = new System.Drawing.Size(616, 369);
            this.pnResultDetails.TabIndex = 1;
            // 
            // dlvResult
            // 
            this.dlvResult.AllColumns.Add(this.suit_id);
            this.dlvResult.AllColumns.Add(this.suit_address);
            this.dlvResult.AllColumns.Add(this.suit_fio);
            this.dlvResult.AlternateRowBackColor = System.Drawing.Color.Azure;
            this.dlvResult.AutoArrange = false;
            this.dlvResult.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvResult.CellEditUseWholeCell = false;
            this.dlvResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.suit_id,
            this.suit_address,
            this.suit_fio});
            this.dlvResult.DataSource = null;
            this.dlvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvResult.EmptyListMsg = "Нет записей";
            this.dlvResult.FullRowSelect = true;
            this.dlvResult.GridLines = true;
            this.dlvResult.Location = new System.Drawing.Point(0, 20);
            this.dlvResult.MenuLabelColumns = "Колонки";
            this.dlvResult.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvResult.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvResult.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvResult.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvResult.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvResult.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvResult.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvResult.MenuLabelUnsort = "Убрать сортировку";
            this.dlvResult.MultiSelect = false;
            this.dlvResult.Name = "dlvResult";
            this.dlvResult.OverlayText.Text = "";
            this.dlvResult.SelectAllOnControlA = false;
            this.dlvResult.ShowCommandMenuOnRightClick = true;
            this.dlvResult.ShowGroups = false;
            this.dlvResult.ShowItemCountOnGroups = true;
            this.dlvResult.Size = new System.Drawing.Size(616, 349);
            this.dlvResult.SortGroupItemsByPrimaryColumn = false;
            this.dlvResult.TabIndex = 3;
            this.dlvResult.TintSortColumn = true;
            this.dlvResult.UseCellFormatEvents = true;
            this.dlvResult.UseCompatibleStateImageBehavior = false;
            this.dlvResult.UseFiltering = true;
            this.dlvResult.UseOverlays = false;
            this.dlvResult.View = System.Windows.Forms.View.Details;
            this.dlvResult.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.dlvResult_FormatCell);
            this.dlvResult.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvResult_FormatRow);
            // 
            // suit_id
            // 
            this.suit_id.AspectName = "suit_id";
            this.suit_id.Text = "ID иска";
            // 
            // suit_address
            // 
            this.suit_address.AspectName = "suit_address";
            this.suit_address.IsEditable = false;
            this.suit_address.Text = "Адрес";
            this.suit_address.Width = 326;
            // 
            // suit_fio
            // 
            this.suit_fio.AspectName = "suit_fio";
            this.suit_fio.IsEditable = false;
            this.suit_fio.Text = "ФИО";
            this.suit_fio.Width = 214;
            // 
            // pnStatus
            // 
            this.pnStatus.BackColor = System.Drawing.SystemColors.Info;
            this.pnStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnStatus.Controls.Add(this.lbStatus);
            this.pnStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnStatus.Location = new System.Drawing.Point(0, 0);
            this.pnStatus.Name = "pnStatus";
            this.pnStatus.Size = new System.Drawing.Size(616, 20);
            this.pnStatus.TabIndex = 0;
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbStatus.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lbStatus.Location = new System.Drawing.Point(0, 0);
            this.lbStatus.Margin = new System.Windows.Forms.Padding(3);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(407, 15);
            this.lbStatus.TabIndex = 2;
            this.lbStatus.Text = "Выберите теловой район, групу (раздел) и нажмите кнопку \"Показать\"";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnDetailWrok
            // 
            this.pnDetailWrok.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnDetailWrok.Controls.Add(this.bcHeatRegion);
            this.pnDetailWrok.Controls.Add(this.lbSrvGroup);
            this.pnDetailWrok.Controls.Add(this.btToExcel);
            this.pnDetailWrok.Controls.Add(this.btnGenerateTable);
            this.pnDetailWrok.Controls.Add(this.ltbGroups);
            this.pnDetailWrok.Controls.Add(this.lbGroups);
            this.pnDetailWrok.Controls.Add(this.ltbAttributes);
            this.pnDetailWrok.Controls.Add(this.lbArribute);
            this.pnDetailWrok.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnDetailWrok.Location = new System.Drawing.Point(0, 0);
            this.pnDetailWrok.Name = "pnDetailWrok";
            this.pnDetailWrok.Size = new System.Drawing.Size(384, 369);
            this.pnDetailWrok.TabIndex = 0;
            // 
            // bcHeatRegion
            // 
            this.bcHeatRegion.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bcHeatRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcHeatRegion.FormattingEnabled = true;
            this.bcHeatRegion.Location = new System.Drawing.Point(11, 26);
            this.bcHeatRegion.Name = "bcHeatRegion";
            this.bcHeatRegion.Size = new System.Drawing.Size(363, 21);
            this.bcHeatRegion.TabIndex = 0;
            this.bcHeatRegion.SelectedIndexChanged += new System.EventHandler(this.bcHeatRegion_SelectedIndexChanged);
            // 
            // lbSrvGroup
            // 
            this.lbSrvGroup.AutoSize = true;
            this.lbSrvGroup.Location = new System.Drawing.Point(6, 10);
            this.lbSrvGroup.Name = "lbSrvGroup";
            this.lbSrvGroup.Size = new System.Drawing.Size(104, 13);
            this.lbSrvGroup.TabIndex = 6;
            this.lbSrvGroup.Text = "1. Тепловой район:";
            // 
            // btToExcel
            // 
            this.btToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btToExcel.Enabled = false;
            this.btToExcel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btToExcel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btToExcel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btToExcel.Location = new System.Drawing.Point(259, 302);
            this.btToExcel.Name = "btToExcel";
            this.btToExcel.Size = new System.Drawing.Size(115, 23);
            this.btToExcel.TabIndex = 4;
            this.btToExcel.Text = "Экспорт в Excel";
            this.btToExcel.UseVisualStyleBackColor = true;
            this.btToExcel.Click += new System.EventHandler(this.btToExcel_Click);
            // 
            // btnGenerateTable
            // 
            this.btnGenerateTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerateTable.Enabled = false;
            this.btnGenerateTable.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnGenerateTable.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnGenerateTable.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnGenerateTable.Location = new System.Drawing.Point(11, 302);
            this.btnGenerateTable.Name = "btnGenerateTable";
            this.btnGenerateTable.Size = new System.Drawing.Size(115, 23);
            this.btnGenerateTable.TabIndex = 3;
            this.btnGenerateTable.Text = "Показать";
            this.btnGenerateTable.UseVisualStyleBackColor = true;
            this.btnGenerateTable.Click += new System.EventHandler(this.btnGenerateTable_Click);
            // 
            // ltbGroups
            // 
            this.ltbGroups.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ltbGroups.FormattingEnabled = true;
            this.ltbGroups.HorizontalScrollbar = true;
            this.ltbGroups.Location = new System.Drawing.Point(9, 180);
            this.ltbGroups.Name = "ltbGroups";
            this.ltbGroups.Size = new System.Drawing.Size(365, 95);
            this.ltbGroups.TabIndex = 2;
            this.ltbGroups.SelectedIndexChanged += new System.EventHandler(this.ltbGroups_SelectedIndexChanged);
            // 
            // lbGroups
            // 
            this.lbGroups.AutoSize = true;
            this.lbGroups.Location = new System.Drawing.Point(6, 164);
            this.lbGroups.Name = "lbGroups";
            this.lbGroups.Size = new System.Drawing.Size(59, 13);
            this.lbGroups.TabIndex = 2;
            this.lbGroups.Text = "3. Раздел:";
            // 
            // ltbAttributes
            // 
            this.ltbAttributes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ltbAttributes.FormattingEnabled = true;
            this.ltbAttributes.HorizontalScrollbar = true;
            this.ltbAttributes.Location = new System.Drawing.Point(9, 66);
            this.ltbAttributes.Name = "ltbAttributes";
            this.ltbAttributes.Size = new System.Drawing.Size(365, 82);
            this.ltbAttributes.TabIndex = 1;
            this.ltbAttributes.SelectedIndexChanged += new System.EventHandler(this.ltbAttributes_SelectedIndexChanged);
            // 
            // lbArribute
            // 
            this.lbArribute.AutoSize = true;
            this.lbArribute.Location = new System.Drawing.Point(6, 50);
            this.lbArribute.Name = "lbArribute";
            this.lbArribute.Size = new System.Drawing.Size(57, 13);
            this.lbArribute.TabIndex = 0;
            this.lbArribute.Text = "2. Группа:";
            // 
            // sfDialog
            // 
            this.sfDialog.DefaultExt = "xls";
            this.sfDialog.Filter = "Файлы Excel|*.xlsx";
            this.sfDialog.Title = "Укажите папку и имя файла:";
            // 
            // _panelSuitWorkReportDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnDetails);
            this.Name = "_panelSuitWorkReportDetail";
            this.Size = new System.Drawing.Size(1000, 369);
            this.pnDetails.ResumeLayout(false);
            this.pnResultDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvResult)).EndInit();
            this.pnStatus.ResumeLayout(false);
            this.pnStatus.PerformLayout();
            this.pnDetailWrok.ResumeLayout(false);
            this.pnDetailWrok.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnDetails;
        private System.Windows.Forms.Panel pnDetailWrok;
        private System.Windows.Forms.ListBox ltbGroups;
        private System.Windows.Forms.Label lbGroups;
        private System.Windows.Forms.ListBox ltbAttributes;
        private System.Windows.Forms.Label lbArribute;
        private System.Windows.Forms.Button btToExcel;
        private System.Windows.Forms.Button btnGenerateTable;
        private System.Windows.Forms.Panel pnResultDetails;
        private Microsoft.Practices.CompositeUI.SmartParts.SmartPartInfoProvider infoProvider;
        private System.Windows.Forms.Label lbStatus;
        private BrightIdeasSoftware.DataListView dlvResult;
        private BrightIdeasSoftware.OLVColumn suit_id;
        private BrightIdeasSoftware.OLVColumn suit_address;
        private BrightIdeasSoftware.OLVColumn suit_fio;
        private System.Windows.Forms.ComboBox bcHeatRegion;
        private System.Windows.Forms.Label lbSrvGroup;
        private System.Windows.Forms.Panel pnStatus;
        private System.Windows.Forms.SaveFileDialog sfDialog;
    }
}
