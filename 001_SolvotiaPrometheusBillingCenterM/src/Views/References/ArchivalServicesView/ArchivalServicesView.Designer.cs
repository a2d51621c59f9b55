namespace Solvotia.Prometheus.BillingCenterModule.Views.References.ArchivalServicesView
{
    partial class ArchivalServicesView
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
            this.labelService = new System.Windows.Forms.Label();
            this.cbService = new System.Windows.Forms.ComboBox();
            this.lvArchivalServices = new System.Windows.Forms.ListView();
            this.chService = new System.Windows.Forms.ColumnHeader();
            this.chStart = new System.Windows.Forms.ColumnHeader();
            this.chEnd = new System.Windows.Forms.ColumnHeader();
            this.chNote = new System.Windows.Forms.ColumnHeader();
            this.groupBoxEditor = new System.Windows.Forms.GroupBox();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.labelStart = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.labelEnd = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.labelNote = new System.Windows.Forms.Label();
            this.tbNote = new System.Windows.Forms.TextBox();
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
            this.labelTitle.Size = new System.Drawing.Size(150, 22);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Архивные услуги";
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(794, 4);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(110, 23);
            this.btHide.TabIndex = 7;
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
            // labelService
            // 
            this.labelService.AutoSize = true;
            this.labelService.Location = new System.Drawing.Point(10, 67);
            this.labelService.Name = "labelService";
            this.labelService.Size = new System.Drawing.Size(46, 13);
            this.labelService.TabIndex = 3;
            this.labelService.Text = "Услуга:";
            // 
            // cbService
            // 
            this.cbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new System.Drawing.Point(73, 64);
            this.cbService.Name = "cbService";
            this.cbService.Size = new System.Drawing.Size(400, 21);
            this.cbService.TabIndex = 4;
            this.cbService.SelectedIndexChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // lvArchivalServices
            // 
            this.lvArchivalServices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvArchivalServices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chService,
            this.chStart,
            this.chEnd,
            this.chNote});
            this.lvArchivalServices.FullRowSelect = true;
            this.lvArchivalServices.GridLines = true;
            this.lvArchivalServices.HideSelection = false;
            this.lvArchivalServices.Location = new System.Drawing.Point(10, 91);
            this.lvArchivalServices.MultiSelect = false;
            this.lvArchivalServices.Name = "lvArchivalServices";
            this.lvArchivalServices.Size = new System.Drawing.Size(894, 286);
            this.lvArchivalServices.TabIndex = 5;
            this.lvArchivalServices.UseCompatibleStateImageBehavior = false;
            this.lvArchivalServices.View = System.Windows.Forms.View.Details;
            this.lvArchivalServices.SelectedIndexChanged += new System.EventHandler(this.lvArchivalServices_SelectedIndexChanged);
            // 
            // chService
            // 
            this.chService.Text = "Услуга";
            this.chService.Width = 300;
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
            // chNote
            // 
            this.chNote.Text = "Примечание";
            this.chNote.Width = 380;
            // 
            // groupBoxEditor
            // 
            this.groupBoxEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxEditor.Controls.Add(this.buttonNew);
            this.groupBoxEditor.Controls.Add(this.buttonDelete);
            this.groupBoxEditor.Controls.Add(this.labelStart);
            this.groupBoxEditor.Controls.Add(this.dtpStart);
            this.groupBoxEditor.Controls.Add(this.labelEnd);
            this.groupBoxEditor.Controls.Add(this.dtpEnd);
            this.groupBoxEditor.Controls.Add(this.labelNote);
            this.groupBoxEditor.Controls.Add(this.tbNote);
            this.groupBoxEditor.Controls.Add(this.btnSave);
            this.groupBoxEditor.Location = new System.Drawing.Point(10, 383);
            this.groupBoxEditor.Name = "groupBoxEditor";
            this.groupBoxEditor.Size = new System.Drawing.Size(894, 152);
            this.groupBoxEditor.TabIndex = 6;
            this.groupBoxEditor.TabStop = false;
            this.groupBoxEditor.Text = "Редактор";
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(20, 19);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(75, 23);
            this.buttonNew.TabIndex = 0;
            this.buttonNew.Text = "Новая";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Enabled = false;
            this.buttonDelete.Location = new System.Drawing.Point(112, 19);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 1;
            this.buttonDelete.Text = "Удалить";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(18, 54);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(47, 13);
            this.labelStart.TabIndex = 2;
            this.labelStart.Text = "Начало:";
            // 
            // dtpStart
            // 
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(112, 51);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(110, 20);
            this.dtpStart.TabIndex = 3;
            // 
            // labelEnd
            // 
            this.labelEnd.AutoSize = true;
            this.labelEnd.Location = new System.Drawing.Point(240, 54);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new System.Drawing.Size(65, 13);
            this.labelEnd.TabIndex = 4;
            this.labelEnd.Text = "Окончание:";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(311, 51);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.ShowCheckBox = true;
            this.dtpEnd.Size = new System.Drawing.Size(125, 20);
            this.dtpEnd.TabIndex = 5;
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.Location = new System.Drawing.Point(18, 80);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(73, 13);
            this.labelNote.TabIndex = 6;
            this.labelNote.Text = "Примечание:";
            // 
            // tbNote
            // 
            this.tbNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNote.Location = new System.Drawing.Point(112, 77);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(613, 20);
            this.tbNote.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(20, 115);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ArchivalServicesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.addressPanel);
            this.Controls.Add(this.labelService);
            this.Controls.Add(this.cbService);
            this.Controls.Add(this.lvArchivalServices);
            this.Controls.Add(this.groupBoxEditor);
            this.Name = "ArchivalServicesView";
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
        private System.Windows.Forms.Label labelService;
        private System.Windows.Forms.ComboBox cbService;
        private System.Windows.Forms.ListView lvArchivalServices;
        private System.Windows.Forms.ColumnHeader chService;
        private System.Windows.Forms.ColumnHeader chStart;
        private System.Windows.Forms.ColumnHeader chEnd;
        private System.Windows.Forms.ColumnHeader chNote;
        private System.Windows.Forms.GroupBox groupBoxEditor;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.Button btnSave;
    }
}
