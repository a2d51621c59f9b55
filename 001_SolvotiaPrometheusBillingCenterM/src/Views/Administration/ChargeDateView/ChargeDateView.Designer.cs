namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.ChargeDateView
{
    partial class ChargeDateView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (_presenter != null))
            {
                _presenter.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lvChargeDate = new System.Windows.Forms.ListView();
            this.ChargeDate = new System.Windows.Forms.ColumnHeader();
            this.HeatRegion = new System.Windows.Forms.ColumnHeader();
            this.HeatRegionName = new System.Windows.Forms.ColumnHeader();
            this.User = new System.Windows.Forms.ColumnHeader();
            this.UserName = new System.Windows.Forms.ColumnHeader();
            this.Date = new System.Windows.Forms.ColumnHeader();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelChargeDate = new System.Windows.Forms.Label();
            this.labelHeatRegion = new System.Windows.Forms.Label();
            this.grpCharge = new System.Windows.Forms.GroupBox();
            this.dtChargeDate = new System.Windows.Forms.DateTimePicker();
            this.cbHeatRegion = new System.Windows.Forms.ComboBox();
            this.btnNewChargeDate = new System.Windows.Forms.Button();
            this.btnDeleteChargeDate = new System.Windows.Forms.Button();
            this.btnSaveChargeDate = new System.Windows.Forms.Button();
            this.toolTipBtnAddNewChargeDate = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipBtnUpdateChargeDate = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipBtnDeleteChargeDate = new System.Windows.Forms.ToolTip(this.components);
            this.gbSchemasClear = new System.Windows.Forms.GroupBox();
            this.btnExecuteLogClear = new System.Windows.Forms.Button();
            this.btnSchemasClearHelp = new System.Windows.Forms.Button();
            this.lblAuditSchemaClearTillDate = new System.Windows.Forms.Label();
            this.dtpAuditSchemaClearTillDate = new System.Windows.Forms.DateTimePicker();
            this.btnSupportSchemaClear = new System.Windows.Forms.Button();
            this.btnAuditClear = new System.Windows.Forms.Button();
            this.tbSchemasClearResult = new System.Windows.Forms.TextBox();
            this.lblShemasClearResult = new System.Windows.Forms.Label();
            this.btHide = new System.Windows.Forms.Button();
            this.grpCharge.SuspendLayout();
            this.gbSchemasClear.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvChargeDate
            // 
            this.lvChargeDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvChargeDate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ChargeDate,
            this.HeatRegion,
            this.HeatRegionName,
            this.User,
            this.UserName,
            this.Date});
            this.lvChargeDate.FullRowSelect = true;
            this.lvChargeDate.GridLines = true;
            this.lvChargeDate.HideSelection = false;
            this.lvChargeDate.Location = new System.Drawing.Point(10, 29);
            this.lvChargeDate.MultiSelect = false;
            this.lvChargeDate.Name = "lvChargeDate";
            this.lvChargeDate.Size = new System.Drawing.Size(702, 286);
            this.lvChargeDate.TabIndex = 1;
            this.lvChargeDate.UseCompatibleStateImageBehavior = false;
            this.lvChargeDate.View = System.Windows.Forms.View.Details;
            this.lvChargeDate.SelectedIndexChanged += new System.EventHandler(this.lvChargeDate_SelectedIndexChanged);
            // 
            // ChargeDate
            // 
            this.ChargeDate.Text = "ChargeDate";
            this.ChargeDate.Width = 110;
            // 
            // HeatRegion
            // 
            this.HeatRegion.Text = "HeatRegion";
            this.HeatRegion.Width = 70;
            // 
            // HeatRegionName
            // 
            this.HeatRegionName.Text = "HeatRegionName";
            this.HeatRegionName.Width = 150;
            // 
            // User
            // 
            this.User.Text = "User";
            this.User.Width = 50;
            // 
            // UserName
            // 
            this.UserName.Text = "UserName";
            this.UserName.Width = 160;
            // 
            // Date
            // 
            this.Date.Text = "Version";
            this.Date.Width = 110;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(182, 22);
            this.labelTitle.TabIndex = 3;
            this.labelTitle.Text = "Закрытие периодов";
            // 
            // labelChargeDate
            // 
            this.labelChargeDate.AutoSize = true;
            this.labelChargeDate.Location = new System.Drawing.Point(10, 20);
            this.labelChargeDate.Name = "labelChargeDate";
            this.labelChargeDate.Size = new System.Drawing.Size(54, 13);
            this.labelChargeDate.TabIndex = 5;
            this.labelChargeDate.Text = "Закрыть:";
            // 
            // labelHeatRegion
            // 
            this.labelHeatRegion.AutoSize = true;
            this.labelHeatRegion.Location = new System.Drawing.Point(9, 45);
            this.labelHeatRegion.Name = "labelHeatRegion";
            this.labelHeatRegion.Size = new System.Drawing.Size(92, 13);
            this.labelHeatRegion.TabIndex = 6;
            this.labelHeatRegion.Text = "Тепловой район:";
            // 
            // grpCharge
            // 
            this.grpCharge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpCharge.Controls.Add(this.dtChargeDate);
            this.grpCharge.Controls.Add(this.cbHeatRegion);
            this.grpCharge.Controls.Add(this.btnNewChargeDate);
            this.grpCharge.Controls.Add(this.btnDeleteChargeDate);
            this.grpCharge.Controls.Add(this.btnSaveChargeDate);
            this.grpCharge.Controls.Add(this.labelHeatRegion);
            this.grpCharge.Controls.Add(this.labelChargeDate);
            this.grpCharge.Location = new System.Drawing.Point(10, 321);
            this.grpCharge.Name = "grpCharge";
            this.grpCharge.Size = new System.Drawing.Size(432, 108);
            this.grpCharge.TabIndex = 7;
            this.grpCharge.TabStop = false;
            this.grpCharge.Text = "Период";
            // 
            // dtChargeDate
            // 
            this.dtChargeDate.CustomFormat = "MMMM yyyy";
            this.dtChargeDate.Enabled = false;
            this.dtChargeDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtChargeDate.Location = new System.Drawing.Point(107, 19);
            this.dtChargeDate.Name = "dtChargeDate";
            this.dtChargeDate.ShowUpDown = true;
            this.dtChargeDate.Size = new System.Drawing.Size(121, 20);
            this.dtChargeDate.TabIndex = 56;
            this.dtChargeDate.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // cbHeatRegion
            // 
            this.cbHeatRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatRegion.FormattingEnabled = true;
            this.cbHeatRegion.Location = new System.Drawing.Point(108, 45);
            this.cbHeatRegion.Name = "cbHeatRegion";
            this.cbHeatRegion.Size = new System.Drawing.Size(318, 21);
            this.cbHeatRegion.TabIndex = 10;
            this.cbHeatRegion.SelectedIndexChanged += new System.EventHandler(this.cbHeatRegion_SelectedIndexChanged);
            // 
            // btnNewChargeDate
            // 
            this.btnNewChargeDate.Location = new System.Drawing.Point(12, 74);
            this.btnNewChargeDate.Name = "btnNewChargeDate";
            this.btnNewChargeDate.Size = new System.Drawing.Size(75, 23);
            this.btnNewChargeDate.TabIndex = 9;
            this.btnNewChargeDate.Text = "Новый";
            this.toolTipBtnAddNewChargeDate.SetToolTip(this.btnNewChargeDate, "Сохранить выбранную дату и тепловой район в виде новой записи");
            this.btnNewChargeDate.UseVisualStyleBackColor = true;
            this.btnNewChargeDate.Click += new System.EventHandler(this.btnNewChargeDate_Click);
            // 
            // btnDeleteChargeDate
            // 
            this.btnDeleteChargeDate.Location = new System.Drawing.Point(97, 74);
            this.btnDeleteChargeDate.Name = "btnDeleteChargeDate";
            this.btnDeleteChargeDate.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteChargeDate.TabIndex = 8;
            this.btnDeleteChargeDate.Text = "Удалить";
            this.toolTipBtnDeleteChargeDate.SetToolTip(this.btnDeleteChargeDate, "Удалить выбранный период");
            this.btnDeleteChargeDate.UseVisualStyleBackColor = true;
            this.btnDeleteChargeDate.Click += new System.EventHandler(this.BtnDeleteChargeDateClick);
            // 
            // btnSaveChargeDate
            // 
            this.btnSaveChargeDate.Location = new System.Drawing.Point(350, 72);
            this.btnSaveChargeDate.Name = "btnSaveChargeDate";
            this.btnSaveChargeDate.Size = new System.Drawing.Size(75, 23);
            this.btnSaveChargeDate.TabIndex = 7;
            this.btnSaveChargeDate.Text = "Сохранить";
            this.toolTipBtnUpdateChargeDate.SetToolTip(this.btnSaveChargeDate, "Изменить дату закрытия и тепловой район выбранного периода");
            this.btnSaveChargeDate.UseVisualStyleBackColor = true;
            this.btnSaveChargeDate.Click += new System.EventHandler(this.btnSaveChargeDate_Click);
            // 
            // gbSchemasClear
            // 
            this.gbSchemasClear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSchemasClear.Controls.Add(this.btnExecuteLogClear);
            this.gbSchemasClear.Controls.Add(this.btnSchemasClearHelp);
            this.gbSchemasClear.Controls.Add(this.lblAuditSchemaClearTillDate);
            this.gbSchemasClear.Controls.Add(this.dtpAuditSchemaClearTillDate);
            this.gbSchemasClear.Controls.Add(this.btnSupportSchemaClear);
            this.gbSchemasClear.Controls.Add(this.btnAuditClear);
            this.gbSchemasClear.Location = new System.Drawing.Point(446, 321);
            this.gbSchemasClear.Name = "gbSchemasClear";
            this.gbSchemasClear.Size = new System.Drawing.Size(460, 108);
            this.gbSchemasClear.TabIndex = 8;
            this.gbSchemasClear.TabStop = false;
            this.gbSchemasClear.Text = "Очистка схем б/д:";
            // 
            // btnExecuteLogClear
            // 
            this.btnExecuteLogClear.Location = new System.Drawing.Point(248, 19);
            this.btnExecuteLogClear.Name = "btnExecuteLogClear";
            this.btnExecuteLogClear.Size = new System.Drawing.Size(74, 23);
            this.btnExecuteLogClear.TabIndex = 5;
            this.btnExecuteLogClear.Text = "Очист. логи";
            this.btnExecuteLogClear.UseVisualStyleBackColor = true;
            this.btnExecuteLogClear.Click += new System.EventHandler(this.AuditDataClear_CLick);
            // 
            // btnSchemasClearHelp
            // 
            this.btnSchemasClearHelp.Location = new System.Drawing.Point(6, 79);
            this.btnSchemasClearHelp.Name = "btnSchemasClearHelp";
            this.btnSchemasClearHelp.Size = new System.Drawing.Size(23, 23);
            this.btnSchemasClearHelp.TabIndex = 4;
            this.btnSchemasClearHelp.Text = "?";
            this.btnSchemasClearHelp.UseVisualStyleBackColor = true;
            this.btnSchemasClearHelp.Click += new System.EventHandler(this.btnSchemasClearHelp_Click);
            // 
            // lblAuditSchemaClearTillDate
            // 
            this.lblAuditSchemaClearTillDate.AutoSize = true;
            this.lblAuditSchemaClearTillDate.Location = new System.Drawing.Point(6, 23);
            this.lblAuditSchemaClearTillDate.Name = "lblAuditSchemaClearTillDate";
            this.lblAuditSchemaClearTillDate.Size = new System.Drawing.Size(72, 13);
            this.lblAuditSchemaClearTillDate.TabIndex = 3;
            this.lblAuditSchemaClearTillDate.Text = "Очистить по:";
            // 
            // dtpAuditSchemaClearTillDate
            // 
            this.dtpAuditSchemaClearTillDate.CustomFormat = " dd.MM.yyyy";
            this.dtpAuditSchemaClearTillDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAuditSchemaClearTillDate.Location = new System.Drawing.Point(78, 21);
            this.dtpAuditSchemaClearTillDate.Name = "dtpAuditSchemaClearTillDate";
            this.dtpAuditSchemaClearTillDate.Size = new System.Drawing.Size(88, 20);
            this.dtpAuditSchemaClearTillDate.TabIndex = 2;
            // 
            // btnSupportSchemaClear
            // 
            this.btnSupportSchemaClear.Location = new System.Drawing.Point(168, 48);
            this.btnSupportSchemaClear.Name = "btnSupportSchemaClear";
            this.btnSupportSchemaClear.Size = new System.Drawing.Size(154, 23);
            this.btnSupportSchemaClear.TabIndex = 1;
            this.btnSupportSchemaClear.Text = "Очист. support";
            this.btnSupportSchemaClear.UseVisualStyleBackColor = true;
            this.btnSupportSchemaClear.Click += new System.EventHandler(this.btnSupportSchemaClear_Click);
            // 
            // btnAuditClear
            // 
            this.btnAuditClear.Location = new System.Drawing.Point(170, 19);
            this.btnAuditClear.Name = "btnAuditClear";
            this.btnAuditClear.Size = new System.Drawing.Size(74, 23);
            this.btnAuditClear.TabIndex = 0;
            this.btnAuditClear.Text = "Очист. audit";
            this.btnAuditClear.UseVisualStyleBackColor = true;
            this.btnAuditClear.Click += new System.EventHandler(this.AuditDataClear_CLick);
            // 
            // tbSchemasClearResult
            // 
            this.tbSchemasClearResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSchemasClearResult.Location = new System.Drawing.Point(719, 46);
            this.tbSchemasClearResult.Multiline = true;
            this.tbSchemasClearResult.Name = "tbSchemasClearResult";
            this.tbSchemasClearResult.ReadOnly = true;
            this.tbSchemasClearResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbSchemasClearResult.Size = new System.Drawing.Size(187, 269);
            this.tbSchemasClearResult.TabIndex = 9;
            this.tbSchemasClearResult.WordWrap = false;
            // 
            // lblShemasClearResult
            // 
            this.lblShemasClearResult.AutoSize = true;
            this.lblShemasClearResult.Location = new System.Drawing.Point(717, 29);
            this.lblShemasClearResult.Name = "lblShemasClearResult";
            this.lblShemasClearResult.Size = new System.Drawing.Size(148, 13);
            this.lblShemasClearResult.TabIndex = 10;
            this.lblShemasClearResult.Text = "Результат очистки схем бд:";
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(796, 4);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(110, 23);
            this.btHide.TabIndex = 57;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // ChargeDateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.lblShemasClearResult);
            this.Controls.Add(this.tbSchemasClearResult);
            this.Controls.Add(this.gbSchemasClear);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.lvChargeDate);
            this.Controls.Add(this.grpCharge);
            this.MinimumSize = new System.Drawing.Size(520, 427);
            this.Name = "ChargeDateView";
            this.Size = new System.Drawing.Size(912, 443);
            this.grpCharge.ResumeLayout(false);
            this.grpCharge.PerformLayout();
            this.gbSchemasClear.ResumeLayout(false);
            this.gbSchemasClear.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvChargeDate;
        private System.Windows.Forms.ColumnHeader ChargeDate;
        private System.Windows.Forms.ColumnHeader HeatRegion;
        private System.Windows.Forms.ColumnHeader User;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelChargeDate;
        private System.Windows.Forms.Label labelHeatRegion;
        private System.Windows.Forms.GroupBox grpCharge;
        private System.Windows.Forms.Button btnSaveChargeDate;
        private System.Windows.Forms.Button btnDeleteChargeDate;
        private System.Windows.Forms.ColumnHeader HeatRegionName;
        private System.Windows.Forms.ColumnHeader Date;
        private System.Windows.Forms.Button btnNewChargeDate;
        private System.Windows.Forms.ComboBox cbHeatRegion;
        private System.Windows.Forms.ColumnHeader UserName;
        private System.Windows.Forms.ToolTip toolTipBtnAddNewChargeDate;
        private System.Windows.Forms.ToolTip toolTipBtnUpdateChargeDate;
        private System.Windows.Forms.ToolTip toolTipBtnDeleteChargeDate;
        private System.Windows.Forms.DateTimePicker dtChargeDate;
        private System.Windows.Forms.GroupBox gbSchemasClear;
        private System.Windows.Forms.Button btnAuditClear;
        private System.Windows.Forms.Button btnSupportSchemaClear;
        private System.Windows.Forms.DateTimePicker dtpAuditSchemaClearTillDate;
        private System.Windows.Forms.Label lblAuditSchemaClearTillDate;
        private System.Windows.Forms.Button btnSchemasClearHelp;
        private System.Windows.Forms.Button btnExecuteLogClear;
        private System.Windows.Forms.TextBox tbSchemasClearResult;
        private System.Windows.Forms.Label lblShemasClearResult;
        private System.Windows.Forms.Button btHide;
    }
}
