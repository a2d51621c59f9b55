namespace Solvotia.Prometheus.BillingCenterModule.Views.References.ApplicationVersionView
{
    partial class ApplicationVersionView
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.chbFullHist = new System.Windows.Forms.CheckBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.cmbDBVersion = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbChangeDescr = new System.Windows.Forms.TextBox();
            this.lvVersionHist = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnSaveVersionHistoryInExcel = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chbFullHist
            // 
            this.chbFullHist.AutoSize = true;
            this.chbFullHist.Location = new System.Drawing.Point(163, 40);
            this.chbFullHist.Name = "chbFullHist";
            this.chbFullHist.Size = new System.Drawing.Size(108, 17);
            this.chbFullHist.TabIndex = 49;
            this.chbFullHist.Text = "Полная история";
            this.toolTip.SetToolTip(this.chbFullHist, "Полная история изменений (включая системные).");
            this.chbFullHist.UseVisualStyleBackColor = true;
            this.chbFullHist.Click += new System.EventHandler(this.chbFullHist_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(290, 22);
            this.labelTitle.TabIndex = 42;
            this.labelTitle.Text = "История версий ИС \"Прометей\"";
            // 
            // cmbDBVersion
            // 
            this.cmbDBVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDBVersion.FormattingEnabled = true;
            this.cmbDBVersion.Location = new System.Drawing.Point(57, 37);
            this.cmbDBVersion.Name = "cmbDBVersion";
            this.cmbDBVersion.Size = new System.Drawing.Size(100, 21);
            this.cmbDBVersion.TabIndex = 47;
            this.cmbDBVersion.SelectedIndexChanged += new System.EventHandler(this.cmbDBVersion_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 48;
            this.label1.Text = "Версия:";
            // 
            // tbChangeDescr
            // 
            this.tbChangeDescr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbChangeDescr.Location = new System.Drawing.Point(7, 377);
            this.tbChangeDescr.Multiline = true;
            this.tbChangeDescr.Name = "tbChangeDescr";
            this.tbChangeDescr.ReadOnly = true;
            this.tbChangeDescr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbChangeDescr.Size = new System.Drawing.Size(879, 86);
            this.tbChangeDescr.TabIndex = 51;
            // 
            // lvVersionHist
            // 
            this.lvVersionHist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvVersionHist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader2});
            this.lvVersionHist.FullRowSelect = true;
            this.lvVersionHist.HideSelection = false;
            this.lvVersionHist.Location = new System.Drawing.Point(9, 64);
            this.lvVersionHist.Name = "lvVersionHist";
            this.lvVersionHist.Size = new System.Drawing.Size(877, 307);
            this.lvVersionHist.TabIndex = 53;
            this.lvVersionHist.TabStop = false;
            this.lvVersionHist.UseCompatibleStateImageBehavior = false;
            this.lvVersionHist.View = System.Windows.Forms.View.Details;
            this.lvVersionHist.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvVersionHist_ColumnClick);
            this.lvVersionHist.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvVersionHist_ItemSelectionChanged);
            this.lvVersionHist.Resize += new System.EventHandler(this.lvVersionHist_Resize);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "N";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Задание";
            this.columnHeader3.Width = 90;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Внесенные изменения";
            this.columnHeader2.Width = 562;
            // 
            // btnSaveVersionHistoryInExcel
            // 
            this.btnSaveVersionHistoryInExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveVersionHistoryInExcel.Location = new System.Drawing.Point(552, 35);
            this.btnSaveVersionHistoryInExcel.Name = "btnSaveVersionHistoryInExcel";
            this.btnSaveVersionHistoryInExcel.Size = new System.Drawing.Size(165, 23);
            this.btnSaveVersionHistoryInExcel.TabIndex = 54;
            this.btnSaveVersionHistoryInExcel.Text = "Сохр. историю версий в Excel";
            this.btnSaveVersionHistoryInExcel.UseVisualStyleBackColor = true;
            this.btnSaveVersionHistoryInExcel.Click += new System.EventHandler(this.btnSaveVersionHistoryInExcel_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(721, 35);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(165, 23);
            this.button1.TabIndex = 55;
            this.button1.Text = "Закрыт&ь форму";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ApplicationVersionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnSaveVersionHistoryInExcel);
            this.Controls.Add(this.lvVersionHist);
            this.Controls.Add(this.tbChangeDescr);
            this.Controls.Add(this.chbFullHist);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbDBVersion);
            this.Controls.Add(this.labelTitle);
            this.Name = "ApplicationVersionView";
            this.Size = new System.Drawing.Size(893, 471);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ComboBox cmbDBVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chbFullHist;
        private System.Windows.Forms.TextBox tbChangeDescr;
        private System.Windows.Forms.ListView lvVersionHist;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button btnSaveVersionHistoryInExcel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Button button1;
    }
}
