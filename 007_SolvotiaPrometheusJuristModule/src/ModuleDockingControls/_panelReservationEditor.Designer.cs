namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    partial class _panelReservationEditor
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnReservation = new System.Windows.Forms.Panel();
            this.btSave = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.gbReason = new System.Windows.Forms.GroupBox();
            this.tbReason = new System.Windows.Forms.TextBox();
            this.gbInterval = new System.Windows.Forms.GroupBox();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.lbFromDate = new System.Windows.Forms.Label();
            this.lbToDate = new System.Windows.Forms.Label();
            this.lbAddress = new System.Windows.Forms.Label();
            this.apPnAddress = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.btDrop = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.pnReservation.SuspendLayout();
            this.gbReason.SuspendLayout();
            this.gbInterval.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnReservation
            // 
            this.pnReservation.Controls.Add(this.btEdit);
            this.pnReservation.Controls.Add(this.btDrop);
            this.pnReservation.Controls.Add(this.btSave);
            this.pnReservation.Controls.Add(this.btCancel);
            this.pnReservation.Controls.Add(this.btAdd);
            this.pnReservation.Controls.Add(this.gbReason);
            this.pnReservation.Controls.Add(this.gbInterval);
            this.pnReservation.Controls.Add(this.lbAddress);
            this.pnReservation.Controls.Add(this.apPnAddress);
            this.pnReservation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnReservation.Location = new System.Drawing.Point(0, 0);
            this.pnReservation.Name = "pnReservation";
            this.pnReservation.Size = new System.Drawing.Size(1007, 158);
            this.pnReservation.TabIndex = 0;
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(163, 127);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 23);
            this.btSave.TabIndex = 5;
            this.btSave.Text = "Сохранить";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(319, 127);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "Отмена";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btAdd
            // 
            this.btAdd.Location = new System.Drawing.Point(85, 127);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(75, 23);
            this.btAdd.TabIndex = 4;
            this.btAdd.Text = "Добавить";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // gbReason
            // 
            this.gbReason.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbReason.Controls.Add(this.tbReason);
            this.gbReason.Location = new System.Drawing.Point(221, 40);
            this.gbReason.Name = "gbReason";
            this.gbReason.Size = new System.Drawing.Size(780, 81);
            this.gbReason.TabIndex = 2;
            this.gbReason.TabStop = false;
            this.gbReason.Text = "Основание";
            // 
            // tbReason
            // 
            this.tbReason.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbReason.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbReason.Location = new System.Drawing.Point(6, 19);
            this.tbReason.Multiline = true;
            this.tbReason.Name = "tbReason";
            this.tbReason.Size = new System.Drawing.Size(768, 56);
            this.tbReason.TabIndex = 0;
            // 
            // gbInterval
            // 
            this.gbInterval.Controls.Add(this.dtpToDate);
            this.gbInterval.Controls.Add(this.dtpFromDate);
            this.gbInterval.Controls.Add(this.lbFromDate);
            this.gbInterval.Controls.Add(this.lbToDate);
            this.gbInterval.Location = new System.Drawing.Point(7, 40);
            this.gbInterval.Name = "gbInterval";
            this.gbInterval.Size = new System.Drawing.Size(208, 81);
            this.gbInterval.TabIndex = 1;
            this.gbInterval.TabStop = false;
            this.gbInterval.Text = "Интервал карантина";
            // 
            // dtpToDate
            // 
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpToDate.Location = new System.Drawing.Point(121, 48);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(77, 20);
            this.dtpToDate.TabIndex = 34;
            this.dtpToDate.Value = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFromDate.Location = new System.Drawing.Point(121, 20);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(77, 20);
            this.dtpFromDate.TabIndex = 33;
            this.dtpFromDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // lbFromDate
            // 
            this.lbFromDate.AutoSize = true;
            this.lbFromDate.Location = new System.Drawing.Point(8, 23);
            this.lbFromDate.Name = "lbFromDate";
            this.lbFromDate.Size = new System.Drawing.Size(97, 13);
            this.lbFromDate.TabIndex = 32;
            this.lbFromDate.Text = "с (включительно):";
            // 
            // lbToDate
            // 
            this.lbToDate.AutoSize = true;
            this.lbToDate.Location = new System.Drawing.Point(8, 51);
            this.lbToDate.Name = "lbToDate";
            this.lbToDate.Size = new System.Drawing.Size(103, 13);
            this.lbToDate.TabIndex = 31;
            this.lbToDate.Text = "по (включительно):";
            // 
            // lbAddress
            // 
            this.lbAddress.AutoSize = true;
            this.lbAddress.Location = new System.Drawing.Point(11, 15);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(79, 13);
            this.lbAddress.TabIndex = 30;
            this.lbAddress.Text = "Лицевой счёт:";
            // 
            // apPnAddress
            // 
            this.apPnAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.apPnAddress.Enabled = false;
            this.apPnAddress.IsAccountIdVisible = true;
            this.apPnAddress.IsAddressPanelInSecondLine = false;
            this.apPnAddress.IsAutoShowAddressStripHouse = true;
            this.apPnAddress.IsDisplayAllAddress = false;
            this.apPnAddress.IsDisplayAllFlatAddress = true;
            this.apPnAddress.IsFillByAccountId = true;
            this.apPnAddress.IsImportedNumberVisible = true;
            this.apPnAddress.Location = new System.Drawing.Point(94, 10);
            this.apPnAddress.Name = "apPnAddress";
            this.apPnAddress.Size = new System.Drawing.Size(907, 23);
            this.apPnAddress.TabIndex = 0;
            this.apPnAddress.Tag = "Укажите лицевой счёт";
            // 
            // btDrop
            // 
            this.btDrop.Location = new System.Drawing.Point(241, 127);
            this.btDrop.Name = "btDrop";
            this.btDrop.Size = new System.Drawing.Size(75, 23);
            this.btDrop.TabIndex = 6;
            this.btDrop.Text = "Удалить";
            this.btDrop.UseVisualStyleBackColor = true;
            this.btDrop.Click += new System.EventHandler(this.btDrop_Click);
            // 
            // btEdit
            // 
            this.btEdit.Location = new System.Drawing.Point(7, 127);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(75, 23);
            this.btEdit.TabIndex = 3;
            this.btEdit.Text = "Изменить";
            this.btEdit.UseVisualStyleBackColor = true;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // _panelReservationEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.pnReservation);
            this.Name = "_panelReservationEditor";
            this.Size = new System.Drawing.Size(1007, 158);
            this.pnReservation.ResumeLayout(false);
            this.pnReservation.PerformLayout();
            this.gbReason.ResumeLayout(false);
            this.gbReason.PerformLayout();
            this.gbInterval.ResumeLayout(false);
            this.gbInterval.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnReservation;
        private System.Windows.Forms.Label lbAddress;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker apPnAddress;
        private System.Windows.Forms.GroupBox gbInterval;
        private System.Windows.Forms.Label lbFromDate;
        private System.Windows.Forms.Label lbToDate;
        private System.Windows.Forms.GroupBox gbReason;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.TextBox tbReason;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btDrop;
    }
}
