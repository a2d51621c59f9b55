namespace Solvotia.Prometheus.JuristModule.Views.DebitStructAnalyzeView
{
    partial class DebitStructAnalyzeView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.btHide = new System.Windows.Forms.Button();
            this.gbFilter = new System.Windows.Forms.GroupBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.accPicker = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.lblPeriodStart = new System.Windows.Forms.Label();
            this.dtpPeriodStart = new System.Windows.Forms.DateTimePicker();
            this.lblPeriodEnd = new System.Windows.Forms.Label();
            this.dtpPeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.lblActualDate = new System.Windows.Forms.Label();
            this.dtpActualDate = new System.Windows.Forms.DateTimePicker();
            this.chbServiceCombined = new System.Windows.Forms.CheckBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.frViewer = new FastReport.Preview.PreviewControl();
            this.gbFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle.Location = new System.Drawing.Point(3, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(317, 22);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Структура задолженности по счету";
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(874, 4);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(120, 23);
            this.btHide.TabIndex = 1;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // gbFilter
            // 
            this.gbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFilter.Controls.Add(this.lblAccount);
            this.gbFilter.Controls.Add(this.accPicker);
            this.gbFilter.Controls.Add(this.lblPeriodStart);
            this.gbFilter.Controls.Add(this.dtpPeriodStart);
            this.gbFilter.Controls.Add(this.lblPeriodEnd);
            this.gbFilter.Controls.Add(this.dtpPeriodEnd);
            this.gbFilter.Controls.Add(this.lblActualDate);
            this.gbFilter.Controls.Add(this.dtpActualDate);
            this.gbFilter.Controls.Add(this.chbServiceCombined);
            this.gbFilter.Controls.Add(this.btnGenerate);
            this.gbFilter.Location = new System.Drawing.Point(6, 34);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.Size = new System.Drawing.Size(988, 78);
            this.gbFilter.TabIndex = 2;
            this.gbFilter.TabStop = false;
            this.gbFilter.Text = "Параметры";
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(8, 22);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(77, 13);
            this.lblAccount.TabIndex = 0;
            this.lblAccount.Text = "Лицевой счёт";
            // 
            // accPicker
            // 
            this.accPicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.accPicker.Location = new System.Drawing.Point(110, 16);
            this.accPicker.Name = "accPicker";
            this.accPicker.Size = new System.Drawing.Size(870, 25);
            this.accPicker.TabIndex = 1;
            // 
            // lblPeriodStart
            // 
            this.lblPeriodStart.AutoSize = true;
            this.lblPeriodStart.Location = new System.Drawing.Point(8, 51);
            this.lblPeriodStart.Name = "lblPeriodStart";
            this.lblPeriodStart.Size = new System.Drawing.Size(60, 13);
            this.lblPeriodStart.TabIndex = 2;
            this.lblPeriodStart.Text = "Период: с";
            // 
            // dtpPeriodStart
            // 
            this.dtpPeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPeriodStart.Location = new System.Drawing.Point(110, 48);
            this.dtpPeriodStart.Name = "dtpPeriodStart";
            this.dtpPeriodStart.Size = new System.Drawing.Size(95, 20);
            this.dtpPeriodStart.TabIndex = 3;
            // 
            // lblPeriodEnd
            // 
            this.lblPeriodEnd.AutoSize = true;
            this.lblPeriodEnd.Location = new System.Drawing.Point(215, 51);
            this.lblPeriodEnd.Name = "lblPeriodEnd";
            this.lblPeriodEnd.Size = new System.Drawing.Size(19, 13);
            this.lblPeriodEnd.TabIndex = 4;
            this.lblPeriodEnd.Text = "по";
            // 
            // dtpPeriodEnd
            // 
            this.dtpPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPeriodEnd.Location = new System.Drawing.Point(240, 48);
            this.dtpPeriodEnd.Name = "dtpPeriodEnd";
            this.dtpPeriodEnd.Size = new System.Drawing.Size(95, 20);
            this.dtpPeriodEnd.TabIndex = 5;
            // 
            // lblActualDate
            // 
            this.lblActualDate.AutoSize = true;
            this.lblActualDate.Location = new System.Drawing.Point(350, 51);
            this.lblActualDate.Name = "lblActualDate";
            this.lblActualDate.Size = new System.Drawing.Size(105, 13);
            this.lblActualDate.TabIndex = 6;
            this.lblActualDate.Text = "Дата актуальности";
            // 
            // dtpActualDate
            // 
            this.dtpActualDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpActualDate.Location = new System.Drawing.Point(465, 48);
            this.dtpActualDate.Name = "dtpActualDate";
            this.dtpActualDate.Size = new System.Drawing.Size(95, 20);
            this.dtpActualDate.TabIndex = 7;
            // 
            // chbServiceCombined
            // 
            this.chbServiceCombined.AutoSize = true;
            this.chbServiceCombined.Location = new System.Drawing.Point(575, 50);
            this.chbServiceCombined.Name = "chbServiceCombined";
            this.chbServiceCombined.Size = new System.Drawing.Size(125, 17);
            this.chbServiceCombined.TabIndex = 8;
            this.chbServiceCombined.Text = "Объединить услуги";
            this.chbServiceCombined.UseVisualStyleBackColor = true;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(715, 46);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(120, 23);
            this.btnGenerate.TabIndex = 9;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // frViewer
            // 
            this.frViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.frViewer.Location = new System.Drawing.Point(6, 118);
            this.frViewer.Name = "frViewer";
            this.frViewer.Size = new System.Drawing.Size(988, 428);
            this.frViewer.TabIndex = 3;
            // 
            // DebitStructAnalyzeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.frViewer);
            this.Controls.Add(this.gbFilter);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.lblTitle);
            this.Name = "DebitStructAnalyzeView";
            this.Size = new System.Drawing.Size(1000, 552);
            this.gbFilter.ResumeLayout(false);
            this.gbFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.GroupBox gbFilter;
        private System.Windows.Forms.Label lblAccount;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accPicker;
        private System.Windows.Forms.Label lblPeriodStart;
        private System.Windows.Forms.DateTimePicker dtpPeriodStart;
        private System.Windows.Forms.Label lblPeriodEnd;
        private System.Windows.Forms.DateTimePicker dtpPeriodEnd;
        private System.Windows.Forms.Label lblActualDate;
        private System.Windows.Forms.DateTimePicker dtpActualDate;
        private System.Windows.Forms.CheckBox chbServiceCombined;
        private System.Windows.Forms.Button btnGenerate;
        private FastReport.Preview.PreviewControl frViewer;
    }
}
