namespace Solvotia.Prometheus.JuristModule.Views.WorkDeskView
{
    partial class WorkDeskView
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
                if (_presenter != null) _presenter.Dispose();
                if (components != null) components.Dispose();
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
            this.lbTitle = new System.Windows.Forms.Label();
            this.SuitDelaysGroupBox = new System.Windows.Forms.GroupBox();
            this.DelayedStatusList = new System.Windows.Forms.ListView();
            this.create_time = new System.Windows.Forms.ColumnHeader();
            this.current_state_name = new System.Windows.Forms.ColumnHeader();
            this.acc_number = new System.Windows.Forms.ColumnHeader();
            this.debt_amount = new System.Windows.Forms.ColumnHeader();
            this.fio = new System.Windows.Forms.ColumnHeader();
            this.address = new System.Windows.Forms.ColumnHeader();
            this.btnUpdateDelaysList = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.SuitDelaysGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.lbTitle.ForeColor = System.Drawing.Color.Navy;
            this.lbTitle.Location = new System.Drawing.Point(4, 10);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(557, 22);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "Перечень исковых заявлений с истекшими сроками обработки";
            // 
            // SuitDelaysGroupBox
            // 
            this.SuitDelaysGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SuitDelaysGroupBox.AutoSize = true;
            this.SuitDelaysGroupBox.Controls.Add(this.DelayedStatusList);
            this.SuitDelaysGroupBox.Location = new System.Drawing.Point(8, 68);
            this.SuitDelaysGroupBox.Name = "SuitDelaysGroupBox";
            this.SuitDelaysGroupBox.Size = new System.Drawing.Size(1013, 548);
            this.SuitDelaysGroupBox.TabIndex = 1;
            this.SuitDelaysGroupBox.TabStop = false;
            // 
            // DelayedStatusList
            // 
            this.DelayedStatusList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DelayedStatusList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.create_time,
            this.current_state_name,
            this.acc_number,
            this.debt_amount,
            this.fio,
            this.address});
            this.DelayedStatusList.FullRowSelect = true;
            this.DelayedStatusList.GridLines = true;
            this.DelayedStatusList.Location = new System.Drawing.Point(6, 15);
            this.DelayedStatusList.Name = "DelayedStatusList";
            this.DelayedStatusList.Size = new System.Drawing.Size(997, 503);
            this.DelayedStatusList.TabIndex = 0;
            this.DelayedStatusList.UseCompatibleStateImageBehavior = false;
            this.DelayedStatusList.View = System.Windows.Forms.View.Details;
            this.DelayedStatusList.DoubleClick += new System.EventHandler(this.DelayedStatusList_DoubleClick);
            // 
            // create_time
            // 
            this.create_time.Text = "Дата создания иска";
            this.create_time.Width = 120;
            // 
            // current_state_name
            // 
            this.current_state_name.Text = "Текущее состояние иска";
            this.current_state_name.Width = 300;
            // 
            // acc_number
            // 
            this.acc_number.Text = "Лицевой счет";
            this.acc_number.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.acc_number.Width = 130;
            // 
            // debt_amount
            // 
            this.debt_amount.Text = "Задолженность";
            this.debt_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.debt_amount.Width = 100;
            // 
            // fio
            // 
            this.fio.Text = "ФИО";
            this.fio.Width = 300;
            // 
            // address
            // 
            this.address.Text = "Адрес";
            this.address.Width = 350;
            // 
            // btnUpdateDelaysList
            // 
            this.btnUpdateDelaysList.Location = new System.Drawing.Point(8, 39);
            this.btnUpdateDelaysList.Name = "btnUpdateDelaysList";
            this.btnUpdateDelaysList.Size = new System.Drawing.Size(157, 23);
            this.btnUpdateDelaysList.TabIndex = 2;
            this.btnUpdateDelaysList.Text = "Обновить данные";
            this.btnUpdateDelaysList.UseVisualStyleBackColor = true;
            this.btnUpdateDelaysList.Click += new System.EventHandler(this.btnUpdateDelaysList_Click);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(171, 39);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(157, 23);
            this.btHide.TabIndex = 3;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // WorkDeskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.btnUpdateDelaysList);
            this.Controls.Add(this.SuitDelaysGroupBox);
            this.Controls.Add(this.lbTitle);
            this.Name = "WorkDeskView";
            this.Size = new System.Drawing.Size(1024, 600);
            this.Load += new System.EventHandler(this.WorkDeskView_Load);
            this.SuitDelaysGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.GroupBox SuitDelaysGroupBox;
        private System.Windows.Forms.ListView DelayedStatusList;
        private System.Windows.Forms.ColumnHeader create_time;
        private System.Windows.Forms.ColumnHeader current_state_name;
        private System.Windows.Forms.ColumnHeader acc_number;
        private System.Windows.Forms.ColumnHeader fio;
        private System.Windows.Forms.ColumnHeader address;
        private System.Windows.Forms.ColumnHeader debt_amount;
        private System.Windows.Forms.Button btnUpdateDelaysList;
        private System.Windows.Forms.Button btHide;
    }
}
