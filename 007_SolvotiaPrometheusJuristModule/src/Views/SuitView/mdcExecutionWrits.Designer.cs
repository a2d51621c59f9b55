namespace Solvotia.Prometheus.JuristModule.Views.SuitView
{
    partial class mdcExecutionWrits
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
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbState = new System.Windows.Forms.Label();
            this.lbNumber = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.lbReceipt = new System.Windows.Forms.Label();
            this.dtpReceipt = new System.Windows.Forms.DateTimePicker();
            this.lbBegin = new System.Windows.Forms.Label();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.lbEnd = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.lbDebt = new System.Windows.Forms.Label();
            this.neDebt = new System.Windows.Forms.NumericUpDown();
            this.lbDuty = new System.Windows.Forms.Label();
            this.neDuty = new System.Windows.Forms.NumericUpDown();
            this.lbPenalty = new System.Windows.Forms.Label();
            this.nePenalty = new System.Windows.Forms.NumericUpDown();
            this.lbComments = new System.Windows.Forms.Label();
            this.tbComments = new System.Windows.Forms.TextBox();
            this.btApply = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.neDebt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.neDuty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nePenalty)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbTitle.ForeColor = System.Drawing.Color.Navy;
            this.lbTitle.Location = new System.Drawing.Point(10, 10);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(420, 26);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "Исполнительный лист";
            // 
            // lbState
            // 
            this.lbState.Location = new System.Drawing.Point(10, 40);
            this.lbState.Name = "lbState";
            this.lbState.Size = new System.Drawing.Size(420, 20);
            this.lbState.TabIndex = 1;
            // 
            // lbNumber
            // 
            this.lbNumber.Location = new System.Drawing.Point(10, 71);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(150, 20);
            this.lbNumber.TabIndex = 2;
            this.lbNumber.Text = "Номер листа:";
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(170, 68);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(260, 20);
            this.tbNumber.TabIndex = 3;
            // 
            // lbReceipt
            // 
            this.lbReceipt.Location = new System.Drawing.Point(10, 99);
            this.lbReceipt.Name = "lbReceipt";
            this.lbReceipt.Size = new System.Drawing.Size(150, 20);
            this.lbReceipt.TabIndex = 4;
            this.lbReceipt.Text = "Дата получения:";
            // 
            // dtpReceipt
            // 
            this.dtpReceipt.Location = new System.Drawing.Point(170, 96);
            this.dtpReceipt.Name = "dtpReceipt";
            this.dtpReceipt.Size = new System.Drawing.Size(260, 20);
            this.dtpReceipt.TabIndex = 5;
            // 
            // lbBegin
            // 
            this.lbBegin.Location = new System.Drawing.Point(10, 127);
            this.lbBegin.Name = "lbBegin";
            this.lbBegin.Size = new System.Drawing.Size(150, 20);
            this.lbBegin.TabIndex = 6;
            this.lbBegin.Text = "Начало периода долга:";
            // 
            // dtpBegin
            // 
            this.dtpBegin.Location = new System.Drawing.Point(170, 124);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.Size = new System.Drawing.Size(260, 20);
            this.dtpBegin.TabIndex = 7;
            // 
            // lbEnd
            // 
            this.lbEnd.Location = new System.Drawing.Point(10, 155);
            this.lbEnd.Name = "lbEnd";
            this.lbEnd.Size = new System.Drawing.Size(150, 20);
            this.lbEnd.TabIndex = 8;
            this.lbEnd.Text = "Конец периода долга:";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(170, 152);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(260, 20);
            this.dtpEnd.TabIndex = 9;
            // 
            // lbDebt
            // 
            this.lbDebt.Location = new System.Drawing.Point(10, 183);
            this.lbDebt.Name = "lbDebt";
            this.lbDebt.Size = new System.Drawing.Size(150, 20);
            this.lbDebt.TabIndex = 10;
            this.lbDebt.Text = "Долг:";
            // 
            // neDebt
            // 
            this.neDebt.DecimalPlaces = 2;
            this.neDebt.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.neDebt.Location = new System.Drawing.Point(170, 180);
            this.neDebt.Name = "neDebt";
            this.neDebt.Size = new System.Drawing.Size(260, 20);
            this.neDebt.TabIndex = 11;
            // 
            // lbDuty
            // 
            this.lbDuty.Location = new System.Drawing.Point(10, 211);
            this.lbDuty.Name = "lbDuty";
            this.lbDuty.Size = new System.Drawing.Size(150, 20);
            this.lbDuty.TabIndex = 12;
            this.lbDuty.Text = "Госпошлина:";
            // 
            // neDuty
            // 
            this.neDuty.DecimalPlaces = 2;
            this.neDuty.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.neDuty.Location = new System.Drawing.Point(170, 208);
            this.neDuty.Name = "neDuty";
            this.neDuty.Size = new System.Drawing.Size(260, 20);
            this.neDuty.TabIndex = 13;
            // 
            // lbPenalty
            // 
            this.lbPenalty.Location = new System.Drawing.Point(10, 239);
            this.lbPenalty.Name = "lbPenalty";
            this.lbPenalty.Size = new System.Drawing.Size(150, 20);
            this.lbPenalty.TabIndex = 14;
            this.lbPenalty.Text = "Пени:";
            // 
            // nePenalty
            // 
            this.nePenalty.DecimalPlaces = 2;
            this.nePenalty.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nePenalty.Location = new System.Drawing.Point(170, 236);
            this.nePenalty.Name = "nePenalty";
            this.nePenalty.Size = new System.Drawing.Size(260, 20);
            this.nePenalty.TabIndex = 15;
            // 
            // lbComments
            // 
            this.lbComments.Location = new System.Drawing.Point(10, 267);
            this.lbComments.Name = "lbComments";
            this.lbComments.Size = new System.Drawing.Size(150, 20);
            this.lbComments.TabIndex = 16;
            this.lbComments.Text = "Комментарий:";
            // 
            // tbComments
            // 
            this.tbComments.Multiline = true;
            this.tbComments.Location = new System.Drawing.Point(170, 264);
            this.tbComments.Name = "tbComments";
            this.tbComments.Size = new System.Drawing.Size(260, 60);
            this.tbComments.TabIndex = 17;
            // 
            // btApply
            // 
            this.btApply.Location = new System.Drawing.Point(250, 332);
            this.btApply.Name = "btApply";
            this.btApply.Size = new System.Drawing.Size(90, 23);
            this.btApply.TabIndex = 18;
            this.btApply.Text = "Сохранить";
            this.btApply.UseVisualStyleBackColor = true;
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(340, 332);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(90, 23);
            this.btClose.TabIndex = 19;
            this.btClose.Text = "Закрыть";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // mdcExecutionWrits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbState);
            this.Controls.Add(this.lbNumber);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.lbReceipt);
            this.Controls.Add(this.dtpReceipt);
            this.Controls.Add(this.lbBegin);
            this.Controls.Add(this.dtpBegin);
            this.Controls.Add(this.lbEnd);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.lbDebt);
            this.Controls.Add(this.neDebt);
            this.Controls.Add(this.lbDuty);
            this.Controls.Add(this.neDuty);
            this.Controls.Add(this.lbPenalty);
            this.Controls.Add(this.nePenalty);
            this.Controls.Add(this.lbComments);
            this.Controls.Add(this.tbComments);
            this.Controls.Add(this.btApply);
            this.Controls.Add(this.btClose);
            this.Name = "mdcExecutionWrits";
            this.Size = new System.Drawing.Size(440, 367);
            ((System.ComponentModel.ISupportInitialize)(this.neDebt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.neDuty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nePenalty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbState;
        private System.Windows.Forms.Label lbNumber;
        private System.Windows.Forms.TextBox tbNumber;
        private System.Windows.Forms.Label lbReceipt;
        private System.Windows.Forms.DateTimePicker dtpReceipt;
        private System.Windows.Forms.Label lbBegin;
        private System.Windows.Forms.DateTimePicker dtpBegin;
        private System.Windows.Forms.Label lbEnd;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label lbDebt;
        private System.Windows.Forms.NumericUpDown neDebt;
        private System.Windows.Forms.Label lbDuty;
        private System.Windows.Forms.NumericUpDown neDuty;
        private System.Windows.Forms.Label lbPenalty;
        private System.Windows.Forms.NumericUpDown nePenalty;
        private System.Windows.Forms.Label lbComments;
        private System.Windows.Forms.TextBox tbComments;
        private System.Windows.Forms.Button btApply;
        private System.Windows.Forms.Button btClose;
    }
}
