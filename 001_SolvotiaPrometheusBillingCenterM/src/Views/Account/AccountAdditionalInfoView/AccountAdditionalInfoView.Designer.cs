using Solvotia.Prometheus.BillingCenterModule.Properties;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountAdditionalInfoView
{
    partial class AccountAdditionalInfoView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                {
                    _presenter.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBoxAccNum = new System.Windows.Forms.GroupBox();
            this.accountPicker1 = new AccountPicker();
            this.gbAccountAdditionalInfo = new System.Windows.Forms.GroupBox();
            this.lvAdditionalValues = new System.Windows.Forms.ListView();
            this.chNameFull = new System.Windows.Forms.ColumnHeader();
            this.chStart = new System.Windows.Forms.ColumnHeader();
            this.chEnd = new System.Windows.Forms.ColumnHeader();
            this.chContext = new System.Windows.Forms.ColumnHeader();
            this.chComment = new System.Windows.Forms.ColumnHeader();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnDocumentView = new System.Windows.Forms.Button();
            this.cbDocument = new System.Windows.Forms.ComboBox();
            this.lblDocumentOld = new System.Windows.Forms.Label();
            this.tbAccountAdditionalNote = new System.Windows.Forms.TextBox();
            this.labelAccountAdditionalNote = new System.Windows.Forms.Label();
            this.btnMax = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.dtValuePeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.btnDelete = new System.Windows.Forms.Button();
            this.dtValuePeriodStart = new System.Windows.Forms.DateTimePicker();
            this.lblAccountAdditionalInfoDateFrom = new System.Windows.Forms.Label();
            this.tbAccountAdditionalValue = new System.Windows.Forms.TextBox();
            this.lblAccountAdditionalValue = new System.Windows.Forms.Label();
            this.labelAccountAdditionalParameter = new System.Windows.Forms.Label();
            this.cbAccountAdditionalParameter = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnDocumentAdd = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.documentAddPanel1 = new DocumentAddPanel();
            this.groupBoxAccNum.SuspendLayout();
            this.gbAccountAdditionalInfo.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAccNum
            // 
            this.groupBoxAccNum.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBoxAccNum.Controls.Add(this.accountPicker1);
            this.groupBoxAccNum.Location = new System.Drawing.Point(3, 33);
            this.groupBoxAccNum.Name = "groupBoxAccNum";
            this.groupBoxAccNum.Size = new System.Drawing.Size(934, 49);
            this.groupBoxAccNum.TabIndex = 17;
            this.groupBoxAccNum.TabStop = false;
            this.groupBoxAccNum.Text = "Фильтр по лицевым счетам";
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = true;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = false;
            this.accountPicker1.IsGkhNumberVisible = false;
            this.accountPicker1.IsImportedNumberVisible = false;
            this.accountPicker1.Location = new System.Drawing.Point(6, 19);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(922, 26);
            this.accountPicker1.TabIndex = 0;
            // 
            // gbAccountAdditionalInfo
            // 
            this.gbAccountAdditionalInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbAccountAdditionalInfo.Controls.Add(this.lvAdditionalValues);
            this.gbAccountAdditionalInfo.Location = new System.Drawing.Point(3, 88);
            this.gbAccountAdditionalInfo.Name = "gbAccountAdditionalInfo";
            this.gbAccountAdditionalInfo.Size = new System.Drawing.Size(934, 250);
            this.gbAccountAdditionalInfo.TabIndex = 18;
            this.gbAccountAdditionalInfo.TabStop = false;
            this.gbAccountAdditionalInfo.Text = "Дополнительные атрибуты";
            // 
            // lvAdditionalValues
            // 
            this.lvAdditionalValues.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lvAdditionalValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNameFull,
            this.chStart,
            this.chEnd,
            this.chContext,
            this.chComment});
            this.lvAdditionalValues.FullRowSelect = true;
            this.lvAdditionalValues.GridLines = true;
            this.lvAdditionalValues.HideSelection = false;
            this.lvAdditionalValues.Location = new System.Drawing.Point(3, 16);
            this.lvAdditionalValues.MultiSelect = false;
            this.lvAdditionalValues.Name = "lvAdditionalValues";
            this.lvAdditionalValues.Size = new System.Drawing.Size(921, 228);
            this.lvAdditionalValues.TabIndex = 9;
            this.lvAdditionalValues.UseCompatibleStateImageBehavior = false;
            this.lvAdditionalValues.View = System.Windows.Forms.View.Details;
            this.lvAdditionalValues.SelectedIndexChanged += new System.EventHandler(this.lvAdditionalValues_SelectedIndexChanged);
            // 
            // chNameFull
            // 
            this.chNameFull.Text = "Наименование";
            this.chNameFull.Width = 437;
            // 
            // chStart
            // 
            this.chStart.Text = "с";
            this.chStart.Width = 90;
            // 
            // chEnd
            // 
            this.chEnd.Text = "по";
            this.chEnd.Width = 90;
            // 
            // chContext
            // 
            this.chContext.Text = "Значение";
            this.chContext.Width = 100;
            // 
            // chComment
            // 
            this.chComment.Text = "Комментарий";
            this.chComment.Width = 200;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(301, 144);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 23);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnBack.Location = new System.Drawing.Point(798, 7);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 23);
            this.btnBack.TabIndex = 19;
            this.btnBack.Text = "К форме редактора ЛС";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(244, 22);
            this.labelTitle.TabIndex = 20;
            this.labelTitle.Text = "Дополнительные атрибуты";
            // 
            // btnDocumentView
            // 
            this.btnDocumentView.BackgroundImage = Resources.viewdoc;
            this.btnDocumentView.Enabled = false;
            this.btnDocumentView.Location = new System.Drawing.Point(569, 97);
            this.btnDocumentView.Margin = new System.Windows.Forms.Padding(0);
            this.btnDocumentView.Name = "btnDocumentView";
            this.btnDocumentView.Size = new System.Drawing.Size(21, 21);
            this.btnDocumentView.TabIndex = 33;
            this.btnDocumentView.UseVisualStyleBackColor = true;
            this.btnDocumentView.Click += new System.EventHandler(this.btnDocumentView_Click);
            // 
            // cbDocument
            // 
            this.cbDocument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDocument.Enabled = false;
            this.cbDocument.FormattingEnabled = true;
            this.cbDocument.Location = new System.Drawing.Point(84, 98);
            this.cbDocument.Name = "cbDocument";
            this.cbDocument.Size = new System.Drawing.Size(482, 21);
            this.cbDocument.TabIndex = 17;
            // 
            // lblDocumentOld
            // 
            this.lblDocumentOld.AutoSize = true;
            this.lblDocumentOld.Location = new System.Drawing.Point(4, 101);
            this.lblDocumentOld.Name = "lblDocumentOld";
            this.lblDocumentOld.Size = new System.Drawing.Size(61, 13);
            this.lblDocumentOld.TabIndex = 31;
            this.lblDocumentOld.Text = "Документ:";
            // 
            // tbAccountAdditionalNote
            // 
            this.tbAccountAdditionalNote.Location = new System.Drawing.Point(84, 74);
            this.tbAccountAdditionalNote.Name = "tbAccountAdditionalNote";
            this.tbAccountAdditionalNote.Size = new System.Drawing.Size(506, 20);
            this.tbAccountAdditionalNote.TabIndex = 16;
            // 
            // labelAccountAdditionalNote
            // 
            this.labelAccountAdditionalNote.AutoSize = true;
            this.labelAccountAdditionalNote.Location = new System.Drawing.Point(6, 78);
            this.labelAccountAdditionalNote.Name = "labelAccountAdditionalNote";
            this.labelAccountAdditionalNote.Size = new System.Drawing.Size(77, 13);
            this.labelAccountAdditionalNote.TabIndex = 16;
            this.labelAccountAdditionalNote.Text = "Комментарий";
            // 
            // btnMax
            // 
            this.btnMax.Location = new System.Drawing.Point(380, 30);
            this.btnMax.Name = "btnMax";
            this.btnMax.Size = new System.Drawing.Size(41, 21);
            this.btnMax.TabIndex = 14;
            this.btnMax.Text = "MAX";
            this.btnMax.UseVisualStyleBackColor = true;
            this.btnMax.Click += new System.EventHandler(this.btnMax_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(9, 144);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(120, 23);
            this.btnNew.TabIndex = 14;
            this.btnNew.Text = "Новый";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // dtValuePeriodEnd
            // 
            this.dtValuePeriodEnd.Location = new System.Drawing.Point(239, 31);
            this.dtValuePeriodEnd.Name = "dtValuePeriodEnd";
            this.dtValuePeriodEnd.Size = new System.Drawing.Size(135, 20);
            this.dtValuePeriodEnd.TabIndex = 13;
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(175, 144);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(120, 23);
            this.btnDelete.TabIndex = 11;
            this.btnDelete.Text = "Удалить";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dtValuePeriodStart
            // 
            this.dtValuePeriodStart.Location = new System.Drawing.Point(84, 31);
            this.dtValuePeriodStart.Name = "dtValuePeriodStart";
            this.dtValuePeriodStart.Size = new System.Drawing.Size(135, 20);
            this.dtValuePeriodStart.TabIndex = 12;
            // 
            // lblAccountAdditionalInfoDateFrom
            // 
            this.lblAccountAdditionalInfoDateFrom.AutoSize = true;
            this.lblAccountAdditionalInfoDateFrom.Location = new System.Drawing.Point(6, 35);
            this.lblAccountAdditionalInfoDateFrom.Name = "lblAccountAdditionalInfoDateFrom";
            this.lblAccountAdditionalInfoDateFrom.Size = new System.Drawing.Size(70, 13);
            this.lblAccountAdditionalInfoDateFrom.TabIndex = 9;
            this.lblAccountAdditionalInfoDateFrom.Text = "Действует с";
            // 
            // tbAccountAdditionalValue
            // 
            this.tbAccountAdditionalValue.Location = new System.Drawing.Point(84, 52);
            this.tbAccountAdditionalValue.Name = "tbAccountAdditionalValue";
            this.tbAccountAdditionalValue.Size = new System.Drawing.Size(506, 20);
            this.tbAccountAdditionalValue.TabIndex = 15;
            // 
            // lblAccountAdditionalValue
            // 
            this.lblAccountAdditionalValue.AutoSize = true;
            this.lblAccountAdditionalValue.Location = new System.Drawing.Point(6, 56);
            this.lblAccountAdditionalValue.Name = "lblAccountAdditionalValue";
            this.lblAccountAdditionalValue.Size = new System.Drawing.Size(55, 13);
            this.lblAccountAdditionalValue.TabIndex = 2;
            this.lblAccountAdditionalValue.Text = "Значение";
            // 
            // labelAccountAdditionalParameter
            // 
            this.labelAccountAdditionalParameter.AutoSize = true;
            this.labelAccountAdditionalParameter.Location = new System.Drawing.Point(6, 12);
            this.labelAccountAdditionalParameter.Name = "labelAccountAdditionalParameter";
            this.labelAccountAdditionalParameter.Size = new System.Drawing.Size(47, 13);
            this.labelAccountAdditionalParameter.TabIndex = 1;
            this.labelAccountAdditionalParameter.Text = "Атрибут";
            // 
            // cbAccountAdditionalParameter
            // 
            this.cbAccountAdditionalParameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccountAdditionalParameter.FormattingEnabled = true;
            this.cbAccountAdditionalParameter.Location = new System.Drawing.Point(84, 8);
            this.cbAccountAdditionalParameter.Name = "cbAccountAdditionalParameter";
            this.cbAccountAdditionalParameter.Size = new System.Drawing.Size(506, 21);
            this.cbAccountAdditionalParameter.TabIndex = 11;
            this.cbAccountAdditionalParameter.SelectedIndexChanged += new System.EventHandler(this.cbAccountAdditionalParameter_SelectedIndexChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(3, 344);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(928, 215);
            this.tabControl1.TabIndex = 39;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnDocumentAdd);
            this.tabPage1.Controls.Add(this.btnDocumentView);
            this.tabPage1.Controls.Add(this.labelAccountAdditionalParameter);
            this.tabPage1.Controls.Add(this.cbDocument);
            this.tabPage1.Controls.Add(this.cbAccountAdditionalParameter);
            this.tabPage1.Controls.Add(this.lblDocumentOld);
            this.tabPage1.Controls.Add(this.lblAccountAdditionalValue);
            this.tabPage1.Controls.Add(this.tbAccountAdditionalNote);
            this.tabPage1.Controls.Add(this.btnSave);
            this.tabPage1.Controls.Add(this.labelAccountAdditionalNote);
            this.tabPage1.Controls.Add(this.tbAccountAdditionalValue);
            this.tabPage1.Controls.Add(this.btnMax);
            this.tabPage1.Controls.Add(this.lblAccountAdditionalInfoDateFrom);
            this.tabPage1.Controls.Add(this.btnNew);
            this.tabPage1.Controls.Add(this.dtValuePeriodStart);
            this.tabPage1.Controls.Add(this.dtValuePeriodEnd);
            this.tabPage1.Controls.Add(this.btnDelete);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(920, 189);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Описание атрибута";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnDocumentAdd
            // 
            this.btnDocumentAdd.Location = new System.Drawing.Point(596, 89);
            this.btnDocumentAdd.Name = "btnDocumentAdd";
            this.btnDocumentAdd.Size = new System.Drawing.Size(86, 38);
            this.btnDocumentAdd.TabIndex = 34;
            this.btnDocumentAdd.Text = "Добавить\r\nдокумент";
            this.btnDocumentAdd.UseVisualStyleBackColor = true;
            this.btnDocumentAdd.Click += new System.EventHandler(this.btnDocumentAdd_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.documentAddPanel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(920, 189);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Добавление документа";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // documentAddPanel1
            // 
            this.documentAddPanel1.EnableSelectDocumentType = false;
            this.documentAddPanel1.Location = new System.Drawing.Point(6, 6);
            this.documentAddPanel1.Name = "documentAddPanel1";
            this.documentAddPanel1.Size = new System.Drawing.Size(704, 178);
            this.documentAddPanel1.TabIndex = 0;
            // 
            // AccountAdditionalInfoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.gbAccountAdditionalInfo);
            this.Controls.Add(this.groupBoxAccNum);
            this.Name = "AccountAdditionalInfoView";
            this.Size = new System.Drawing.Size(940, 568);
            this.groupBoxAccNum.ResumeLayout(false);
            this.gbAccountAdditionalInfo.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBoxAccNum;
        private System.Windows.Forms.GroupBox gbAccountAdditionalInfo;
        private System.Windows.Forms.Button btnSave;
        private AccountPicker accountPicker1;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ComboBox cbAccountAdditionalParameter;
        private System.Windows.Forms.TextBox tbAccountAdditionalValue;
        private System.Windows.Forms.Label lblAccountAdditionalValue;
        private System.Windows.Forms.Label labelAccountAdditionalParameter;
        private System.Windows.Forms.Label lblAccountAdditionalInfoDateFrom;
        private System.Windows.Forms.DateTimePicker dtValuePeriodStart;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DateTimePicker dtValuePeriodEnd;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnMax;
        private System.Windows.Forms.ListView lvAdditionalValues;
        private System.Windows.Forms.ColumnHeader chNameFull;
        private System.Windows.Forms.ColumnHeader chStart;
        private System.Windows.Forms.ColumnHeader chEnd;
        private System.Windows.Forms.ColumnHeader chContext;
        private System.Windows.Forms.ColumnHeader chComment;
        private System.Windows.Forms.TextBox tbAccountAdditionalNote;
        private System.Windows.Forms.Label labelAccountAdditionalNote;
        private System.Windows.Forms.Button btnDocumentView;
        private System.Windows.Forms.ComboBox cbDocument;
        private System.Windows.Forms.Label lblDocumentOld;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private DocumentAddPanel documentAddPanel1;
        private System.Windows.Forms.Button btnDocumentAdd;
    }
}
