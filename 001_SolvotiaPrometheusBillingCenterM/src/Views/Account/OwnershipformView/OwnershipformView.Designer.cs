namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.OwnershipformView
{
    partial class OwnershipformView
    {
        /// <summary>
        ///     Контейнер компонентов
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.btnBack = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelStartDate = new System.Windows.Forms.Label();
            this.labelEndDate = new System.Windows.Forms.Label();
            this.labelComment = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.btHide = new System.Windows.Forms.Button();
            this.cbOwnerforms = new System.Windows.Forms.ComboBox();
            this.lblOwnerforms = new System.Windows.Forms.Label();
            this.olvOwnershipformPeriod = new BrightIdeasSoftware.ObjectListView();
            this.olvPeriodStart = new BrightIdeasSoftware.OLVColumn();
            this.olvPeriodEndDate = new BrightIdeasSoftware.OLVColumn();
            this.olvOwnershipformType = new BrightIdeasSoftware.OLVColumn();
            this.olvNote = new BrightIdeasSoftware.OLVColumn();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnEdit = new System.Windows.Forms.Button();
            this.gbDocumentDetail = new System.Windows.Forms.GroupBox();
            this.lblDocumentOldType = new System.Windows.Forms.Label();
            this.tbDocumentOldPath = new System.Windows.Forms.TextBox();
            this.btnDocumentView = new System.Windows.Forms.Button();
            this.lblDocumentOldPath = new System.Windows.Forms.Label();
            this.lblDocumentOldNumber = new System.Windows.Forms.Label();
            this.lblDocumentOldPeriodStart = new System.Windows.Forms.Label();
            this.lblDocumentOldName = new System.Windows.Forms.Label();
            this.lblDocumentOldDate = new System.Windows.Forms.Label();
            this.lblDocumentOldPartnerName = new System.Windows.Forms.Label();
            this.btnDocumentAdd = new System.Windows.Forms.Button();
            this.cbDocument = new System.Windows.Forms.ComboBox();
            this.lblDocumentOld = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnMax = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.documentAddPanel1 = new Solvotia.Prometheus.Infrastructure.UI.DocumentAddPanel();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.olvOwnershipformPeriod)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbDocumentDetail.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = true;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = false;
            this.accountPicker1.IsGkhNumberVisible = false;
            this.accountPicker1.IsImportedNumberVisible = true;
            this.accountPicker1.Location = new System.Drawing.Point(7, 35);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(1094, 26);
            this.accountPicker1.TabIndex = 0;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Location = new System.Drawing.Point(829, 7);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(135, 23);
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
            this.labelTitle.Size = new System.Drawing.Size(204, 22);
            this.labelTitle.TabIndex = 20;
            this.labelTitle.Text = "Форма собственности";
            // 
            // labelStartDate
            // 
            this.labelStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelStartDate.AutoSize = true;
            this.labelStartDate.Location = new System.Drawing.Point(67, 48);
            this.labelStartDate.Name = "labelStartDate";
            this.labelStartDate.Size = new System.Drawing.Size(45, 13);
            this.labelStartDate.TabIndex = 29;
            this.labelStartDate.Text = "Дата с:";
            // 
            // labelEndDate
            // 
            this.labelEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelEndDate.AutoSize = true;
            this.labelEndDate.Location = new System.Drawing.Point(223, 49);
            this.labelEndDate.Name = "labelEndDate";
            this.labelEndDate.Size = new System.Drawing.Size(22, 13);
            this.labelEndDate.TabIndex = 30;
            this.labelEndDate.Text = "по:";
            // 
            // labelComment
            // 
            this.labelComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelComment.AutoSize = true;
            this.labelComment.Location = new System.Drawing.Point(30, 74);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(80, 13);
            this.labelComment.TabIndex = 31;
            this.labelComment.Text = "Комментарий:";
            // 
            // tbComment
            // 
            this.tbComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbComment.Location = new System.Drawing.Point(116, 71);
            this.tbComment.Multiline = true;
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(322, 49);
            this.tbComment.TabIndex = 32;
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(966, 7);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(135, 23);
            this.btHide.TabIndex = 34;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // cbOwnerforms
            // 
            this.cbOwnerforms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbOwnerforms.Font = new System.Drawing.Font("Arial", 10F);
            this.cbOwnerforms.FormattingEnabled = true;
            this.cbOwnerforms.Location = new System.Drawing.Point(116, 14);
            this.cbOwnerforms.Name = "cbOwnerforms";
            this.cbOwnerforms.Size = new System.Drawing.Size(234, 24);
            this.cbOwnerforms.TabIndex = 35;
            // 
            // lblOwnerforms
            // 
            this.lblOwnerforms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOwnerforms.AutoSize = true;
            this.lblOwnerforms.Location = new System.Drawing.Point(2, 19);
            this.lblOwnerforms.Name = "lblOwnerforms";
            this.lblOwnerforms.Size = new System.Drawing.Size(108, 13);
            this.lblOwnerforms.TabIndex = 36;
            this.lblOwnerforms.Text = "Тип собственности:";
            // 
            // olvOwnershipformPeriod
            // 
            this.olvOwnershipformPeriod.AllColumns.Add(this.olvPeriodStart);
            this.olvOwnershipformPeriod.AllColumns.Add(this.olvPeriodEndDate);
            this.olvOwnershipformPeriod.AllColumns.Add(this.olvOwnershipformType);
            this.olvOwnershipformPeriod.AllColumns.Add(this.olvNote);
            this.olvOwnershipformPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olvOwnershipformPeriod.CellEditUseWholeCell = false;
            this.olvOwnershipformPeriod.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvPeriodStart,
            this.olvPeriodEndDate,
            this.olvOwnershipformType,
            this.olvNote});
            this.olvOwnershipformPeriod.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvOwnershipformPeriod.EmptyListMsg = "Нет периодов";
            this.olvOwnershipformPeriod.EmptyListMsgFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.olvOwnershipformPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.olvOwnershipformPeriod.FullRowSelect = true;
            this.olvOwnershipformPeriod.GridLines = true;
            this.olvOwnershipformPeriod.HideSelection = false;
            this.olvOwnershipformPeriod.Location = new System.Drawing.Point(0, 67);
            this.olvOwnershipformPeriod.MultiSelect = false;
            this.olvOwnershipformPeriod.Name = "olvOwnershipformPeriod";
            this.olvOwnershipformPeriod.SelectAllOnControlA = false;
            this.olvOwnershipformPeriod.SelectedColumnTint = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.olvOwnershipformPeriod.ShowCommandMenuOnRightClick = true;
            this.olvOwnershipformPeriod.ShowGroups = false;
            this.olvOwnershipformPeriod.ShowImagesOnSubItems = true;
            this.olvOwnershipformPeriod.ShowItemCountOnGroups = true;
            this.olvOwnershipformPeriod.Size = new System.Drawing.Size(1101, 294);
            this.olvOwnershipformPeriod.TabIndex = 37;
            this.olvOwnershipformPeriod.TintSortColumn = true;
            this.olvOwnershipformPeriod.UseCompatibleStateImageBehavior = false;
            this.olvOwnershipformPeriod.UseFiltering = true;
            this.olvOwnershipformPeriod.UseOverlays = false;
            this.olvOwnershipformPeriod.View = System.Windows.Forms.View.Details;
            this.olvOwnershipformPeriod.SelectedIndexChanged += new System.EventHandler(this.olvOwnershipformPeriod_SelectedIndexChanged);
            // 
            // olvPeriodStart
            // 
            this.olvPeriodStart.AspectName = "PeriodStartDate";
            this.olvPeriodStart.AspectToStringFormat = "{0:d}";
            this.olvPeriodStart.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPeriodStart.Text = "Дата начала";
            this.olvPeriodStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPeriodStart.Width = 100;
            // 
            // olvPeriodEndDate
            // 
            this.olvPeriodEndDate.AspectName = "PeriodEndDate";
            this.olvPeriodEndDate.AspectToStringFormat = "{0:d}";
            this.olvPeriodEndDate.Text = "Дата окончания";
            this.olvPeriodEndDate.Width = 100;
            // 
            // olvOwnershipformType
            // 
            this.olvOwnershipformType.AspectName = "OwnershipForm.Name";
            this.olvOwnershipformType.AspectToStringFormat = "";
            this.olvOwnershipformType.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvOwnershipformType.Text = "Форма собственности";
            this.olvOwnershipformType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvOwnershipformType.Width = 250;
            // 
            // olvNote
            // 
            this.olvNote.AspectName = "Note";
            this.olvNote.Text = "Комментарий";
            this.olvNote.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvNote.Width = 193;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 380);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1101, 221);
            this.tabControl1.TabIndex = 40;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dtEndDate);
            this.tabPage1.Controls.Add(this.dtStartDate);
            this.tabPage1.Controls.Add(this.btnEdit);
            this.tabPage1.Controls.Add(this.gbDocumentDetail);
            this.tabPage1.Controls.Add(this.btnDocumentAdd);
            this.tabPage1.Controls.Add(this.lblOwnerforms);
            this.tabPage1.Controls.Add(this.cbDocument);
            this.tabPage1.Controls.Add(this.cbOwnerforms);
            this.tabPage1.Controls.Add(this.tbComment);
            this.tabPage1.Controls.Add(this.labelComment);
            this.tabPage1.Controls.Add(this.lblDocumentOld);
            this.tabPage1.Controls.Add(this.btnSave);
            this.tabPage1.Controls.Add(this.labelStartDate);
            this.tabPage1.Controls.Add(this.btnMax);
            this.tabPage1.Controls.Add(this.labelEndDate);
            this.tabPage1.Controls.Add(this.btnNew);
            this.tabPage1.Controls.Add(this.btnDelete);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1093, 195);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Описание периода";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(104, 166);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(102, 23);
            this.btnEdit.TabIndex = 48;
            this.btnEdit.Text = "Редактировать";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // gbDocumentDetail
            // 
            this.gbDocumentDetail.Controls.Add(this.lblDocumentOldType);
            this.gbDocumentDetail.Controls.Add(this.tbDocumentOldPath);
            this.gbDocumentDetail.Controls.Add(this.btnDocumentView);
            this.gbDocumentDetail.Controls.Add(this.lblDocumentOldPath);
            this.gbDocumentDetail.Controls.Add(this.lblDocumentOldNumber);
            this.gbDocumentDetail.Controls.Add(this.lblDocumentOldPeriodStart);
            this.gbDocumentDetail.Controls.Add(this.lblDocumentOldName);
            this.gbDocumentDetail.Controls.Add(this.lblDocumentOldDate);
            this.gbDocumentDetail.Controls.Add(this.lblDocumentOldPartnerName);
            this.gbDocumentDetail.Location = new System.Drawing.Point(526, 62);
            this.gbDocumentDetail.Name = "gbDocumentDetail";
            this.gbDocumentDetail.Size = new System.Drawing.Size(525, 121);
            this.gbDocumentDetail.TabIndex = 47;
            this.gbDocumentDetail.TabStop = false;
            this.gbDocumentDetail.Text = "Свойства документа";
            // 
            // lblDocumentOldType
            // 
            this.lblDocumentOldType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDocumentOldType.AutoSize = true;
            this.lblDocumentOldType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDocumentOldType.ForeColor = System.Drawing.Color.Black;
            this.lblDocumentOldType.Location = new System.Drawing.Point(16, 20);
            this.lblDocumentOldType.Name = "lblDocumentOldType";
            this.lblDocumentOldType.Size = new System.Drawing.Size(86, 13);
            this.lblDocumentOldType.TabIndex = 39;
            this.lblDocumentOldType.Tag = "Тип документа:";
            this.lblDocumentOldType.Text = "Тип документа:";
            // 
            // tbDocumentOldPath
            // 
            this.tbDocumentOldPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDocumentOldPath.Location = new System.Drawing.Point(99, 91);
            this.tbDocumentOldPath.Name = "tbDocumentOldPath";
            this.tbDocumentOldPath.ReadOnly = true;
            this.tbDocumentOldPath.Size = new System.Drawing.Size(399, 20);
            this.tbDocumentOldPath.TabIndex = 46;
            // 
            // btnDocumentView
            // 
            this.btnDocumentView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDocumentView.BackgroundImage = global::Solvotia.Prometheus.BillingCenterModule.Properties.Resources.viewdoc;
            this.btnDocumentView.Enabled = false;
            this.btnDocumentView.Location = new System.Drawing.Point(501, 90);
            this.btnDocumentView.Margin = new System.Windows.Forms.Padding(0);
            this.btnDocumentView.Name = "btnDocumentView";
            this.btnDocumentView.Size = new System.Drawing.Size(21, 21);
            this.btnDocumentView.TabIndex = 33;
            this.btnDocumentView.UseVisualStyleBackColor = true;
            this.btnDocumentView.Click += new System.EventHandler(this.btnDocumentView_Click);
            // 
            // lblDocumentOldPath
            // 
            this.lblDocumentOldPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDocumentOldPath.AutoSize = true;
            this.lblDocumentOldPath.Location = new System.Drawing.Point(20, 94);
            this.lblDocumentOldPath.Name = "lblDocumentOldPath";
            this.lblDocumentOldPath.Size = new System.Drawing.Size(77, 13);
            this.lblDocumentOldPath.TabIndex = 45;
            this.lblDocumentOldPath.Text = "Путь к файлу:";
            // 
            // lblDocumentOldNumber
            // 
            this.lblDocumentOldNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDocumentOldNumber.AutoSize = true;
            this.lblDocumentOldNumber.Location = new System.Drawing.Point(24, 58);
            this.lblDocumentOldNumber.Name = "lblDocumentOldNumber";
            this.lblDocumentOldNumber.Size = new System.Drawing.Size(78, 13);
            this.lblDocumentOldNumber.TabIndex = 40;
            this.lblDocumentOldNumber.Tag = "№ документа:";
            this.lblDocumentOldNumber.Text = "№ документа:";
            // 
            // lblDocumentOldPeriodStart
            // 
            this.lblDocumentOldPeriodStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDocumentOldPeriodStart.AutoSize = true;
            this.lblDocumentOldPeriodStart.Location = new System.Drawing.Point(359, 20);
            this.lblDocumentOldPeriodStart.Name = "lblDocumentOldPeriodStart";
            this.lblDocumentOldPeriodStart.Size = new System.Drawing.Size(60, 13);
            this.lblDocumentOldPeriodStart.TabIndex = 44;
            this.lblDocumentOldPeriodStart.Tag = "Период:  с";
            this.lblDocumentOldPeriodStart.Text = "Период:  с";
            // 
            // lblDocumentOldName
            // 
            this.lblDocumentOldName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDocumentOldName.AutoSize = true;
            this.lblDocumentOldName.Location = new System.Drawing.Point(42, 39);
            this.lblDocumentOldName.Name = "lblDocumentOldName";
            this.lblDocumentOldName.Size = new System.Drawing.Size(60, 13);
            this.lblDocumentOldName.TabIndex = 41;
            this.lblDocumentOldName.Tag = "Название:";
            this.lblDocumentOldName.Text = "Название:";
            // 
            // lblDocumentOldDate
            // 
            this.lblDocumentOldDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDocumentOldDate.AutoSize = true;
            this.lblDocumentOldDate.Location = new System.Drawing.Point(359, 39);
            this.lblDocumentOldDate.Name = "lblDocumentOldDate";
            this.lblDocumentOldDate.Size = new System.Drawing.Size(60, 13);
            this.lblDocumentOldDate.TabIndex = 43;
            this.lblDocumentOldDate.Tag = "Подписан:";
            this.lblDocumentOldDate.Text = "Подписан:";
            // 
            // lblDocumentOldPartnerName
            // 
            this.lblDocumentOldPartnerName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDocumentOldPartnerName.AutoSize = true;
            this.lblDocumentOldPartnerName.Location = new System.Drawing.Point(25, 77);
            this.lblDocumentOldPartnerName.Name = "lblDocumentOldPartnerName";
            this.lblDocumentOldPartnerName.Size = new System.Drawing.Size(77, 13);
            this.lblDocumentOldPartnerName.TabIndex = 42;
            this.lblDocumentOldPartnerName.Tag = "Организация:";
            this.lblDocumentOldPartnerName.Text = "Организация:";
            // 
            // btnDocumentAdd
            // 
            this.btnDocumentAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDocumentAdd.Location = new System.Drawing.Point(444, 99);
            this.btnDocumentAdd.Name = "btnDocumentAdd";
            this.btnDocumentAdd.Size = new System.Drawing.Size(76, 48);
            this.btnDocumentAdd.TabIndex = 34;
            this.btnDocumentAdd.Text = "Добавить\r\nдокумент";
            this.btnDocumentAdd.UseVisualStyleBackColor = true;
            this.btnDocumentAdd.Click += new System.EventHandler(this.btnDocumentAdd_Click);
            // 
            // cbDocument
            // 
            this.cbDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDocument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDocument.Enabled = false;
            this.cbDocument.FormattingEnabled = true;
            this.cbDocument.Location = new System.Drawing.Point(116, 126);
            this.cbDocument.Name = "cbDocument";
            this.cbDocument.Size = new System.Drawing.Size(322, 21);
            this.cbDocument.TabIndex = 17;
            this.cbDocument.SelectedIndexChanged += new System.EventHandler(this.cbDocument_SelectedIndexChanged);
            // 
            // lblDocumentOld
            // 
            this.lblDocumentOld.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDocumentOld.AutoSize = true;
            this.lblDocumentOld.Location = new System.Drawing.Point(40, 130);
            this.lblDocumentOld.Name = "lblDocumentOld";
            this.lblDocumentOld.Size = new System.Drawing.Size(61, 13);
            this.lblDocumentOld.TabIndex = 31;
            this.lblDocumentOld.Text = "Документ:";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(352, 166);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 23);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnMax
            // 
            this.btnMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMax.Location = new System.Drawing.Point(359, 44);
            this.btnMax.Name = "btnMax";
            this.btnMax.Size = new System.Drawing.Size(41, 21);
            this.btnMax.TabIndex = 14;
            this.btnMax.Text = "MAX";
            this.btnMax.UseVisualStyleBackColor = true;
            this.btnMax.Click += new System.EventHandler(this.btnMax_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNew.Location = new System.Drawing.Point(8, 166);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(90, 23);
            this.btnNew.TabIndex = 14;
            this.btnNew.Text = "Новый";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(249, 166);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 23);
            this.btnDelete.TabIndex = 11;
            this.btnDelete.Text = "Удалить";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.documentAddPanel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1093, 195);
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
            // dtStartDate
            // 
            this.dtStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStartDate.Location = new System.Drawing.Point(116, 44);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(101, 20);
            this.dtStartDate.TabIndex = 49;
            // 
            // dtEndDate
            // 
            this.dtEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEndDate.Location = new System.Drawing.Point(249, 45);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(101, 20);
            this.dtEndDate.TabIndex = 50;
            // 
            // OwnershipformView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.olvOwnershipformPeriod);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.accountPicker1);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.btnBack);
            this.Name = "OwnershipformView";
            this.Size = new System.Drawing.Size(1110, 604);
            ((System.ComponentModel.ISupportInitialize)(this.olvOwnershipformPeriod)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.gbDocumentDetail.ResumeLayout(false);
            this.gbDocumentDetail.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelStartDate;
        private System.Windows.Forms.Label labelEndDate;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.ComboBox cbOwnerforms;
        private System.Windows.Forms.Label lblOwnerforms;
        private BrightIdeasSoftware.ObjectListView olvOwnershipformPeriod;
        private BrightIdeasSoftware.OLVColumn olvPeriodStart;
        private BrightIdeasSoftware.OLVColumn olvOwnershipformType;
        private BrightIdeasSoftware.OLVColumn olvNote;
        private BrightIdeasSoftware.OLVColumn olvPeriodEndDate;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnDocumentAdd;
        private System.Windows.Forms.Button btnDocumentView;
        private System.Windows.Forms.ComboBox cbDocument;
        private System.Windows.Forms.Label lblDocumentOld;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnMax;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.TabPage tabPage2;
        private Solvotia.Prometheus.Infrastructure.UI.DocumentAddPanel documentAddPanel1;
        private System.Windows.Forms.TextBox tbDocumentOldPath;
        private System.Windows.Forms.Label lblDocumentOldPath;
        private System.Windows.Forms.Label lblDocumentOldPeriodStart;
        private System.Windows.Forms.Label lblDocumentOldDate;
        private System.Windows.Forms.Label lblDocumentOldPartnerName;
        private System.Windows.Forms.Label lblDocumentOldName;
        private System.Windows.Forms.Label lblDocumentOldNumber;
        private System.Windows.Forms.Label lblDocumentOldType;
        private System.Windows.Forms.GroupBox gbDocumentDetail;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.DateTimePicker dtStartDate;
    }
}
