namespace Solvotia.Prometheus.BillingCenterModule.Views.References.HouseRegionTempValuesView
{
    partial class HouseRegionTempValuesView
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
                if (_presenter != null)
                    _presenter.Dispose();

                if (components != null)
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.btHide = new System.Windows.Forms.Button();
            this.labelAddress = new System.Windows.Forms.Label();
            this.addressPanel = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.labelType = new System.Windows.Forms.Label();
            this.cbTempType = new System.Windows.Forms.ComboBox();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.dtpPeriodStart = new System.Windows.Forms.DateTimePicker();
            this.dtpPeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.lvTempValues = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chStart = new System.Windows.Forms.ColumnHeader();
            this.chEnd = new System.Windows.Forms.ColumnHeader();
            this.chValue = new System.Windows.Forms.ColumnHeader();
            this.groupBoxEditor = new System.Windows.Forms.GroupBox();
            this.buttonNew = new System.Windows.Forms.Button();
            this.labelValueStart = new System.Windows.Forms.Label();
            this.dtpValueStart = new System.Windows.Forms.DateTimePicker();
            this.labelValueEnd = new System.Windows.Forms.Label();
            this.dtpValueEnd = new System.Windows.Forms.DateTimePicker();
            this.labelValue = new System.Windows.Forms.Label();
            this.numValue = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBoxEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(400, 22);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Температурные параметры окружающей среды";
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(794, 4);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(110, 23);
            this.btHide.TabIndex = 10;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(10, 40);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(41, 13);
            this.labelAddress.TabIndex = 1;
            this.labelAddress.Text = "Адрес:";
            // 
            // addressPanel
            // 
            this.addressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addressPanel.Location = new System.Drawing.Point(73, 36);
            this.addressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.Size = new System.Drawing.Size(831, 22);
            this.addressPanel.TabIndex = 2;
            this.addressPanel.SelectedAddressChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(10, 67);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(29, 13);
            this.labelType.TabIndex = 3;
            this.labelType.Text = "Тип:";
            // 
            // cbTempType
            // 
            this.cbTempType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTempType.FormattingEnabled = true;
            this.cbTempType.Location = new System.Drawing.Point(73, 64);
            this.cbTempType.Name = "cbTempType";
            this.cbTempType.Size = new System.Drawing.Size(300, 21);
            this.cbTempType.TabIndex = 4;
            this.cbTempType.SelectedIndexChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // labelPeriod
            // 
            this.labelPeriod.AutoSize = true;
            this.labelPeriod.Location = new System.Drawing.Point(390, 67);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Size = new System.Drawing.Size(48, 13);
            this.labelPeriod.TabIndex = 5;
            this.labelPeriod.Text = "Период:";
            // 
            // dtpPeriodStart
            // 
            this.dtpPeriodStart.CustomFormat = "MM.yyyy";
            this.dtpPeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPeriodStart.Location = new System.Drawing.Point(444, 64);
            this.dtpPeriodStart.Name = "dtpPeriodStart";
            this.dtpPeriodStart.Size = new System.Drawing.Size(80, 20);
            this.dtpPeriodStart.TabIndex = 6;
            this.dtpPeriodStart.ValueChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // dtpPeriodEnd
            // 
            this.dtpPeriodEnd.CustomFormat = "MM.yyyy";
            this.dtpPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPeriodEnd.Location = new System.Drawing.Point(530, 64);
            this.dtpPeriodEnd.Name = "dtpPeriodEnd";
            this.dtpPeriodEnd.Size = new System.Drawing.Size(80, 20);
            this.dtpPeriodEnd.TabIndex = 7;
            this.dtpPeriodEnd.ValueChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // lvTempValues
            // 
            this.lvTempValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvTempValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chStart,
            this.chEnd,
            this.chValue});
            this.lvTempValues.FullRowSelect = true;
            this.lvTempValues.GridLines = true;
            this.lvTempValues.HideSelection = false;
            this.lvTempValues.Location = new System.Drawing.Point(10, 91);
            this.lvTempValues.MultiSelect = false;
            this.lvTempValues.Name = "lvTempValues";
            this.lvTempValues.Size = new System.Drawing.Size(894, 316);
            this.lvTempValues.TabIndex = 8;
            this.lvTempValues.UseCompatibleStateImageBehavior = false;
            this.lvTempValues.View = System.Windows.Forms.View.Details;
            this.lvTempValues.SelectedIndexChanged += new System.EventHandler(this.lvTempValues_SelectedIndexChanged);
            // 
            // chName
            // 
            this.chName.Text = "Показание";
            this.chName.Width = 400;
            // 
            // chStart
            // 
            this.chStart.Text = "Начало";
            this.chStart.Width = 90;
            // 
            // chEnd
            // 
            this.chEnd.Text = "Окончание";
            this.chEnd.Width = 90;
            // 
            // chValue
            // 
            this.chValue.Text = "Значение";
            this.chValue.Width = 90;
            // 
            // groupBoxEditor
            // 
            this.groupBoxEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxEditor.Controls.Add(this.buttonNew);
            this.groupBoxEditor.Controls.Add(this.labelValueStart);
            this.groupBoxEditor.Controls.Add(this.dtpValueStart);
            this.groupBoxEditor.Controls.Add(this.labelValueEnd);
            this.groupBoxEditor.Controls.Add(this.dtpValueEnd);
            this.groupBoxEditor.Controls.Add(this.labelValue);
            this.groupBoxEditor.Controls.Add(this.numValue);
            this.groupBoxEditor.Controls.Add(this.btnSave);
            this.groupBoxEditor.Location = new System.Drawing.Point(10, 413);
            this.groupBoxEditor.Name = "groupBoxEditor";
            this.groupBoxEditor.Size = new System.Drawing.Size(894, 122);
            this.groupBoxEditor.TabIndex = 9;
            this.groupBoxEditor.TabStop = false;
            this.groupBoxEditor.Text = "Редактор";
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(20, 19);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(75, 23);
            this.buttonNew.TabIndex = 0;
            this.buttonNew.Text = "Новое";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // labelValueStart
            // 
            this.labelValueStart.AutoSize = true;
            this.labelValueStart.Location = new System.Drawing.Point(18, 54);
            this.labelValueStart.Name = "labelValueStart";
            this.labelValueStart.Size = new System.Drawing.Size(47, 13);
            this.labelValueStart.TabIndex = 1;
            this.labelValueStart.Text = "Начало:";
            // 
            // dtpValueStart
            // 
            this.dtpValueStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpValueStart.Location = new System.Drawing.Point(112, 51);
            this.dtpValueStart.Name = "dtpValueStart";
            this.dtpValueStart.Size = new System.Drawing.Size(110, 20);
            this.dtpValueStart.TabIndex = 2;
            // 
            // labelValueEnd
            // 
            this.labelValueEnd.AutoSize = true;
            this.labelValueEnd.Location = new System.Drawing.Point(240, 54);
            this.labelValueEnd.Name = "labelValueEnd";
            this.labelValueEnd.Size = new System.Drawing.Size(65, 13);
            this.labelValueEnd.TabIndex = 3;
            this.labelValueEnd.Text = "Окончание:";
            // 
            // dtpValueEnd
            // 
            this.dtpValueEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpValueEnd.Location = new System.Drawing.Point(311, 51);
            this.dtpValueEnd.Name = "dtpValueEnd";
            this.dtpValueEnd.Size = new System.Drawing.Size(110, 20);
            this.dtpValueEnd.TabIndex = 4;
            // 
            // labelValue
            // 
            this.labelValue.AutoSize = true;
            this.labelValue.Location = new System.Drawing.Point(440, 54);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(58, 13);
            this.labelValue.TabIndex = 5;
            this.labelValue.Text = "Значение:";
            // 
            // numValue
            // 
            this.numValue.DecimalPlaces = 2;
            this.numValue.Location = new System.Drawing.Point(504, 51);
            this.numValue.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numValue.Name = "numValue";
            this.numValue.Size = new System.Drawing.Size(100, 20);
            this.numValue.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(20, 85);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // HouseRegionTempValuesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.addressPanel);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.cbTempType);
            this.Controls.Add(this.labelPeriod);
            this.Controls.Add(this.dtpPeriodStart);
            this.Controls.Add(this.dtpPeriodEnd);
            this.Controls.Add(this.lvTempValues);
            this.Controls.Add(this.groupBoxEditor);
            this.Name = "HouseRegionTempValuesView";
            this.Size = new System.Drawing.Size(914, 547);
            this.groupBoxEditor.ResumeLayout(false);
            this.groupBoxEditor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Label labelAddress;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanel;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.ComboBox cbTempType;
        private System.Windows.Forms.Label labelPeriod;
        private System.Windows.Forms.DateTimePicker dtpPeriodStart;
        private System.Windows.Forms.DateTimePicker dtpPeriodEnd;
        private System.Windows.Forms.ListView lvTempValues;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chStart;
        private System.Windows.Forms.ColumnHeader chEnd;
        private System.Windows.Forms.ColumnHeader chValue;
        private System.Windows.Forms.GroupBox groupBoxEditor;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Label labelValueStart;
        private System.Windows.Forms.DateTimePicker dtpValueStart;
        private System.Windows.Forms.Label labelValueEnd;
        private System.Windows.Forms.DateTimePicker dtpValueEnd;
        private System.Windows.Forms.Label labelValue;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numValue;
        private System.Windows.Forms.Button btnSave;
    }
}
