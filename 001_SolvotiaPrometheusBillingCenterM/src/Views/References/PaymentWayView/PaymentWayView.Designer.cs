namespace Solvotia.Prometheus.BillingCenterModule.Views.References.PaymentWayView
{
    partial class PaymentWayView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewPaymentWays = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnDescription = new System.Windows.Forms.ColumnHeader();
            this.groupBoxPaymentWayEditor = new System.Windows.Forms.GroupBox();
            this.cbIsImportOfd = new System.Windows.Forms.CheckBox();
            this.cbIsImportGisGkh = new System.Windows.Forms.CheckBox();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.labelFilePrefix = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxFilePrefix = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btHide = new System.Windows.Forms.Button();
            this.chImportOFD = new System.Windows.Forms.ColumnHeader();
            this.chImportGIsGkh = new System.Windows.Forms.ColumnHeader();
            this.chEditable = new System.Windows.Forms.ColumnHeader();
            this.chRegisters = new System.Windows.Forms.ColumnHeader();
            this.groupBoxPaymentWayEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewPaymentWays
            // 
            this.listViewPaymentWays.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewPaymentWays.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnDescription,
            this.chImportOFD,
            this.chImportGIsGkh,
            this.chEditable,
            this.chRegisters});
            this.listViewPaymentWays.FullRowSelect = true;
            this.listViewPaymentWays.GridLines = true;
            this.listViewPaymentWays.HideSelection = false;
            this.listViewPaymentWays.Location = new System.Drawing.Point(10, 36);
            this.listViewPaymentWays.Name = "listViewPaymentWays";
            this.listViewPaymentWays.Size = new System.Drawing.Size(894, 291);
            this.listViewPaymentWays.TabIndex = 0;
            this.listViewPaymentWays.UseCompatibleStateImageBehavior = false;
            this.listViewPaymentWays.View = System.Windows.Forms.View.Details;
            this.listViewPaymentWays.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewPaymentWays_ColumnClick);
            this.listViewPaymentWays.SelectedIndexChanged += new System.EventHandler(this.listViewPaymentWay_SelectedIndexChanged);
            // 
            // columnName
            // 
            this.columnName.Text = "Название";
            this.columnName.Width = 181;
            // 
            // columnDescription
            // 
            this.columnDescription.Text = "Описание";
            this.columnDescription.Width = 322;
            // 
            // groupBoxPaymentWayEditor
            // 
            this.groupBoxPaymentWayEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPaymentWayEditor.Controls.Add(this.cbIsImportOfd);
            this.groupBoxPaymentWayEditor.Controls.Add(this.cbIsImportGisGkh);
            this.groupBoxPaymentWayEditor.Controls.Add(this.buttonNew);
            this.groupBoxPaymentWayEditor.Controls.Add(this.buttonDelete);
            this.groupBoxPaymentWayEditor.Controls.Add(this.btnSave);
            this.groupBoxPaymentWayEditor.Controls.Add(this.labelFilePrefix);
            this.groupBoxPaymentWayEditor.Controls.Add(this.labelDescription);
            this.groupBoxPaymentWayEditor.Controls.Add(this.textBoxFilePrefix);
            this.groupBoxPaymentWayEditor.Controls.Add(this.labelName);
            this.groupBoxPaymentWayEditor.Controls.Add(this.textBoxDescription);
            this.groupBoxPaymentWayEditor.Controls.Add(this.textBoxName);
            this.groupBoxPaymentWayEditor.Location = new System.Drawing.Point(10, 333);
            this.groupBoxPaymentWayEditor.Name = "groupBoxPaymentWayEditor";
            this.groupBoxPaymentWayEditor.Size = new System.Drawing.Size(894, 202);
            this.groupBoxPaymentWayEditor.TabIndex = 1;
            this.groupBoxPaymentWayEditor.TabStop = false;
            this.groupBoxPaymentWayEditor.Text = "Редактор";
            // 
            // cbIsImportOfd
            // 
            this.cbIsImportOfd.AutoSize = true;
            this.cbIsImportOfd.Location = new System.Drawing.Point(21, 126);
            this.cbIsImportOfd.Name = "cbIsImportOfd";
            this.cbIsImportOfd.Size = new System.Drawing.Size(209, 17);
            this.cbIsImportOfd.TabIndex = 89;
            this.cbIsImportOfd.Text = "может быть импортирован на ОФД";
            this.cbIsImportOfd.UseVisualStyleBackColor = true;
            // 
            // cbIsImportGisGkh
            // 
            this.cbIsImportGisGkh.AutoSize = true;
            this.cbIsImportGisGkh.Location = new System.Drawing.Point(21, 149);
            this.cbIsImportGisGkh.Name = "cbIsImportGisGkh";
            this.cbIsImportGisGkh.Size = new System.Drawing.Size(230, 17);
            this.cbIsImportGisGkh.TabIndex = 88;
            this.cbIsImportGisGkh.Text = "может быть импортирован на ГИС ЖКХ";
            this.cbIsImportGisGkh.UseVisualStyleBackColor = true;
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(20, 19);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(75, 23);
            this.buttonNew.TabIndex = 1;
            this.buttonNew.Text = "Новый";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Enabled = false;
            this.buttonDelete.Location = new System.Drawing.Point(138, 19);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 8;
            this.buttonDelete.Text = "Удалить";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(20, 172);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labelFilePrefix
            // 
            this.labelFilePrefix.AutoSize = true;
            this.labelFilePrefix.Location = new System.Drawing.Point(18, 103);
            this.labelFilePrefix.Name = "labelFilePrefix";
            this.labelFilePrefix.Size = new System.Drawing.Size(91, 13);
            this.labelFilePrefix.TabIndex = 2;
            this.labelFilePrefix.Text = "Префикс файла:";
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(18, 80);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(60, 13);
            this.labelDescription.TabIndex = 2;
            this.labelDescription.Text = "Описание:";
            // 
            // textBoxFilePrefix
            // 
            this.textBoxFilePrefix.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFilePrefix.Location = new System.Drawing.Point(112, 100);
            this.textBoxFilePrefix.Name = "textBoxFilePrefix";
            this.textBoxFilePrefix.ReadOnly = true;
            this.textBoxFilePrefix.Size = new System.Drawing.Size(613, 20);
            this.textBoxFilePrefix.TabIndex = 5;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(18, 54);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(60, 13);
            this.labelName.TabIndex = 2;
            this.labelName.Text = "Название:";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDescription.Location = new System.Drawing.Point(112, 77);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.Size = new System.Drawing.Size(613, 20);
            this.textBoxDescription.TabIndex = 4;
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.Location = new System.Drawing.Point(112, 51);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.ReadOnly = true;
            this.textBoxName.Size = new System.Drawing.Size(613, 20);
            this.textBoxName.TabIndex = 3;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(157, 22);
            this.labelTitle.TabIndex = 3;
            this.labelTitle.Text = "Способы оплаты";
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(794, 4);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(110, 23);
            this.btHide.TabIndex = 39;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // chImportOFD
            // 
            this.chImportOFD.Text = "Импорт на ОФД";
            this.chImportOFD.Width = 104;
            // 
            // chImportGIsGkh
            // 
            this.chImportGIsGkh.Text = "Импорт на ГИС ЖКХ";
            this.chImportGIsGkh.Width = 121;
            // 
            // chEditable
            // 
            this.chEditable.Text = "Редактируемо";
            this.chEditable.Width = 86;
            // 
            // chRegisters
            // 
            this.chRegisters.Text = "Реестров";
            this.chRegisters.Width = 70;
            // 
            // PaymentWayView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBoxPaymentWayEditor);
            this.Controls.Add(this.listViewPaymentWays);
            this.Name = "PaymentWayView";
            this.Size = new System.Drawing.Size(914, 547);
            this.groupBoxPaymentWayEditor.ResumeLayout(false);
            this.groupBoxPaymentWayEditor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listViewPaymentWays;
        private System.Windows.Forms.GroupBox groupBoxPaymentWayEditor;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnDescription;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Label labelFilePrefix;
        private System.Windows.Forms.TextBox textBoxFilePrefix;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.CheckBox cbIsImportOfd;
        private System.Windows.Forms.CheckBox cbIsImportGisGkh;
        private System.Windows.Forms.ColumnHeader chImportOFD;
        private System.Windows.Forms.ColumnHeader chImportGIsGkh;
        private System.Windows.Forms.ColumnHeader chEditable;
        private System.Windows.Forms.ColumnHeader chRegisters;
    }
}
