namespace Solvotia.Prometheus.BillingCenterModule.Views.GisExchange.ExchangeByTemplateView
{
    partial class ExchangeByTemplateView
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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.btnSaveToExcel = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.dtpMonth = new System.Windows.Forms.DateTimePicker();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tbImportResultPath = new System.Windows.Forms.TextBox();
            this.cbTemplateType = new System.Windows.Forms.ComboBox();
            this.labelTemplateType = new System.Windows.Forms.Label();
            this.btnReportSaveAndOpenInExcel = new System.Windows.Forms.Button();
            this.labelSavePath = new System.Windows.Forms.Label();
            this.btnImportResultSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnTemplateTypeHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Месяц";
            // 
            // btnSaveToExcel
            // 
            this.btnSaveToExcel.Location = new System.Drawing.Point(3, 116);
            this.btnSaveToExcel.Name = "btnSaveToExcel";
            this.btnSaveToExcel.Size = new System.Drawing.Size(161, 23);
            this.btnSaveToExcel.TabIndex = 22;
            this.btnSaveToExcel.Text = "Сохранить в Excel";
            this.btnSaveToExcel.UseVisualStyleBackColor = true;
            this.btnSaveToExcel.Click += new System.EventHandler(this.btnSaveToExcel_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(389, 22);
            this.labelTitle.TabIndex = 11;
            this.labelTitle.Text = "ГИС ЖКХ: Обмен данными через шаблоны";
            // 
            // dtpMonth
            // 
            this.dtpMonth.CustomFormat = "MMMM yyyy";
            this.dtpMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonth.Location = new System.Drawing.Point(57, 43);
            this.dtpMonth.Name = "dtpMonth";
            this.dtpMonth.ShowUpDown = true;
            this.dtpMonth.Size = new System.Drawing.Size(107, 20);
            this.dtpMonth.TabIndex = 31;
            this.dtpMonth.Value = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            // 
            // tbImportResultPath
            // 
            this.tbImportResultPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbImportResultPath.Location = new System.Drawing.Point(87, 200);
            this.tbImportResultPath.Name = "tbImportResultPath";
            this.tbImportResultPath.Size = new System.Drawing.Size(602, 20);
            this.tbImportResultPath.TabIndex = 33;
            // 
            // cbTemplateType
            // 
            this.cbTemplateType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTemplateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTemplateType.FormattingEnabled = true;
            this.cbTemplateType.Location = new System.Drawing.Point(87, 80);
            this.cbTemplateType.Name = "cbTemplateType";
            this.cbTemplateType.Size = new System.Drawing.Size(459, 21);
            this.cbTemplateType.TabIndex = 116;
            // 
            // labelTemplateType
            // 
            this.labelTemplateType.AutoSize = true;
            this.labelTemplateType.Location = new System.Drawing.Point(8, 83);
            this.labelTemplateType.Name = "labelTemplateType";
            this.labelTemplateType.Size = new System.Drawing.Size(73, 13);
            this.labelTemplateType.TabIndex = 117;
            this.labelTemplateType.Text = "Тип шаблона";
            // 
            // btnReportSaveAndOpenInExcel
            // 
            this.btnReportSaveAndOpenInExcel.Location = new System.Drawing.Point(180, 116);
            this.btnReportSaveAndOpenInExcel.Name = "btnReportSaveAndOpenInExcel";
            this.btnReportSaveAndOpenInExcel.Size = new System.Drawing.Size(153, 23);
            this.btnReportSaveAndOpenInExcel.TabIndex = 118;
            this.btnReportSaveAndOpenInExcel.Text = "Сохранить и открыть Excel";
            this.btnReportSaveAndOpenInExcel.UseVisualStyleBackColor = true;
            this.btnReportSaveAndOpenInExcel.Click += new System.EventHandler(this.btnReportSaveAndOpenInExcel_Click);
            // 
            // labelSavePath
            // 
            this.labelSavePath.AutoSize = true;
            this.labelSavePath.Location = new System.Drawing.Point(-1, 203);
            this.labelSavePath.Name = "labelSavePath";
            this.labelSavePath.Size = new System.Drawing.Size(75, 13);
            this.labelSavePath.TabIndex = 120;
            this.labelSavePath.Text = "Сохранить в..";
            // 
            // btnImportResultSave
            // 
            this.btnImportResultSave.Location = new System.Drawing.Point(87, 236);
            this.btnImportResultSave.Name = "btnImportResultSave";
            this.btnImportResultSave.Size = new System.Drawing.Size(459, 23);
            this.btnImportResultSave.TabIndex = 121;
            this.btnImportResultSave.Text = "Сохранить файл (результат обработки ГИС ЖКХ) в базу \"Прометей\"";
            this.btnImportResultSave.UseVisualStyleBackColor = true;
            this.btnImportResultSave.Click += new System.EventHandler(this.btnImportResultSave_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 157);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 122;
            // 
            // btnTemplateTypeHelp
            // 
            this.btnTemplateTypeHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTemplateTypeHelp.Image = global::Solvotia.Prometheus.BillingCenterModule.Properties.Resources.help_32;
            this.btnTemplateTypeHelp.Location = new System.Drawing.Point(552, 70);
            this.btnTemplateTypeHelp.Name = "btnTemplateTypeHelp";
            this.btnTemplateTypeHelp.Size = new System.Drawing.Size(32, 32);
            this.btnTemplateTypeHelp.TabIndex = 123;
            this.btnTemplateTypeHelp.UseVisualStyleBackColor = true;
            this.btnTemplateTypeHelp.Click += new System.EventHandler(this.btnTemplateTypeHelp_Click);
            // 
            // ExchangeByTemplateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnTemplateTypeHelp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnImportResultSave);
            this.Controls.Add(this.labelSavePath);
            this.Controls.Add(this.btnReportSaveAndOpenInExcel);
            this.Controls.Add(this.labelTemplateType);
            this.Controls.Add(this.cbTemplateType);
            this.Controls.Add(this.tbImportResultPath);
            this.Controls.Add(this.dtpMonth);
            this.Controls.Add(this.btnSaveToExcel);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.label2);
            this.Name = "ExchangeByTemplateView";
            this.Size = new System.Drawing.Size(851, 637);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btnSaveToExcel;
        private System.Windows.Forms.DateTimePicker dtpMonth;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.TextBox tbImportResultPath;
        private System.Windows.Forms.ComboBox cbTemplateType;
        private System.Windows.Forms.Label labelTemplateType;
        private System.Windows.Forms.Button btnReportSaveAndOpenInExcel;
        private System.Windows.Forms.Label labelSavePath;
        private System.Windows.Forms.Button btnImportResultSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnTemplateTypeHelp;
    }
}
