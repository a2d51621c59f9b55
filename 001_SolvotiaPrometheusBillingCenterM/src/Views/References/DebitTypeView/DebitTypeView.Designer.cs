namespace Solvotia.Prometheus.BillingCenterModule.Views.References.DebitTypeView
{
    partial class DebitTypeView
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
            this.lvDebitTypes = new System.Windows.Forms.ListView();
            this.chCode = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chAccounts = new System.Windows.Forms.ColumnHeader();
            this.groupBoxEditor = new System.Windows.Forms.GroupBox();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.labelCode = new System.Windows.Forms.Label();
            this.numCode = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
            this.labelName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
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
            this.labelTitle.Size = new System.Drawing.Size(300, 22);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Типы дебиторской задолженности";
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(794, 4);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(110, 23);
            this.btHide.TabIndex = 3;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // lvDebitTypes
            // 
            this.lvDebitTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDebitTypes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chCode,
            this.chName,
            this.chAccounts});
            this.lvDebitTypes.FullRowSelect = true;
            this.lvDebitTypes.GridLines = true;
            this.lvDebitTypes.HideSelection = false;
            this.lvDebitTypes.Location = new System.Drawing.Point(10, 36);
            this.lvDebitTypes.MultiSelect = false;
            this.lvDebitTypes.Name = "lvDebitTypes";
            this.lvDebitTypes.Size = new System.Drawing.Size(894, 341);
            this.lvDebitTypes.TabIndex = 1;
            this.lvDebitTypes.UseCompatibleStateImageBehavior = false;
            this.lvDebitTypes.View = System.Windows.Forms.View.Details;
            this.lvDebitTypes.SelectedIndexChanged += new System.EventHandler(this.lvDebitTypes_SelectedIndexChanged);
            // 
            // chCode
            // 
            this.chCode.Text = "Код";
            this.chCode.Width = 80;
            // 
            // chName
            // 
            this.chName.Text = "Наименование";
            this.chName.Width = 500;
            // 
            // chAccounts
            // 
            this.chAccounts.Text = "Лицевых счетов";
            this.chAccounts.Width = 110;
            // 
            // groupBoxEditor
            // 
            this.groupBoxEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxEditor.Controls.Add(this.buttonNew);
            this.groupBoxEditor.Controls.Add(this.buttonDelete);
            this.groupBoxEditor.Controls.Add(this.labelCode);
            this.groupBoxEditor.Controls.Add(this.numCode);
            this.groupBoxEditor.Controls.Add(this.labelName);
            this.groupBoxEditor.Controls.Add(this.tbName);
            this.groupBoxEditor.Controls.Add(this.labelNote);
            this.groupBoxEditor.Controls.Add(this.tbNote);
            this.groupBoxEditor.Controls.Add(this.btnSave);
            this.groupBoxEditor.Location = new System.Drawing.Point(10, 383);
            this.groupBoxEditor.Name = "groupBoxEditor";
            this.groupBoxEditor.Size = new System.Drawing.Size(894, 152);
            this.groupBoxEditor.TabIndex = 2;
            this.groupBoxEditor.TabStop = false;
            this.groupBoxEditor.Text = "Редактор";
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(20, 19);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(75, 23);
            this.buttonNew.TabIndex = 0;
            this.buttonNew.Text = "Новый";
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
            // labelCode
            // 
            this.labelCode.AutoSize = true;
            this.labelCode.Location = new System.Drawing.Point(18, 54);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(29, 13);
            this.labelCode.TabIndex = 2;
            this.labelCode.Text = "Код:";
            // 
            // numCode
            // 
            this.numCode.Location = new System.Drawing.Point(112, 51);
            this.numCode.Name = "numCode";
            this.numCode.Size = new System.Drawing.Size(100, 20);
            this.numCode.TabIndex = 3;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(18, 80);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(86, 13);
            this.labelName.TabIndex = 4;
            this.labelName.Text = "Наименование:";
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Location = new System.Drawing.Point(112, 77);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(613, 20);
            this.tbName.TabIndex = 5;
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.Location = new System.Drawing.Point(18, 103);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(73, 13);
            this.labelNote.TabIndex = 6;
            this.labelNote.Text = "Примечание:";
            // 
            // tbNote
            // 
            this.tbNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNote.Location = new System.Drawing.Point(112, 100);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(613, 20);
            this.tbNote.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(20, 123);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // DebitTypeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBoxEditor);
            this.Controls.Add(this.lvDebitTypes);
            this.Name = "DebitTypeView";
            this.Size = new System.Drawing.Size(914, 547);
            this.groupBoxEditor.ResumeLayout(false);
            this.groupBoxEditor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.ListView lvDebitTypes;
        private System.Windows.Forms.ColumnHeader chCode;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chAccounts;
        private System.Windows.Forms.GroupBox groupBoxEditor;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Label labelCode;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numCode;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.Button btnSave;
    }
}
