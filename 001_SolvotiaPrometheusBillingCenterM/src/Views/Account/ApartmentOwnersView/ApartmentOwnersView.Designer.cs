namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ApartmentOwnersView
{
    partial class ApartmentOwnersView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btHide = new System.Windows.Forms.Button();
            this.pnApartmentOwners = new System.Windows.Forms.Panel();
            this.pnOwnersList = new System.Windows.Forms.Panel();
            this.dlvData = new BrightIdeasSoftware.ObjectListView();
            this.col_fio = new BrightIdeasSoftware.OLVColumn();
            this.col_document = new BrightIdeasSoftware.OLVColumn();
            this.col_own_document_number = new BrightIdeasSoftware.OLVColumn();
            this.col_own_document_date = new BrightIdeasSoftware.OLVColumn();
            this.col_own_numerator_property = new BrightIdeasSoftware.OLVColumn();
            this.col_own_denominator_property = new BrightIdeasSoftware.OLVColumn();
            this.col_own_start_date = new BrightIdeasSoftware.OLVColumn();
            this.col_own_end_date = new BrightIdeasSoftware.OLVColumn();
            this.pnData = new System.Windows.Forms.Panel();
            this.gbIndividualData = new System.Windows.Forms.GroupBox();
            this.gbDevider = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnIndividualData = new Solvotia.Prometheus.Infrastructure.UI.Views.DockingControls.PnIndividualData();
            this.pnDataEditor = new System.Windows.Forms.Panel();
            this.btnFileView = new System.Windows.Forms.Button();
            this.btOpenPpEditor = new System.Windows.Forms.Button();
            this.gbGSep02 = new System.Windows.Forms.GroupBox();
            this.gbGSep01 = new System.Windows.Forms.GroupBox();
            this.btChange = new System.Windows.Forms.Button();
            this.dtOwnEndtDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtOwnStartDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.nuOwnDenominatorProperty = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nuOwnNumeratorProperty = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDocuments = new System.Windows.Forms.ComboBox();
            this.lblDocumentType = new System.Windows.Forms.Label();
            this.pnChoosePhysicalperson = new System.Windows.Forms.Panel();
            this.lbChoosePhysicalperson = new System.Windows.Forms.Label();
            this.btbChoosePhysicalperson = new Solvotia.Prometheus.Infrastructure.Components.ButtonTextBox(this.components);
            this.cmsSearsch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miFindPhysicalPerson = new System.Windows.Forms.ToolStripMenuItem();
            this.miPhysicalPersonSearchParameter = new System.Windows.Forms.ToolStripMenuItem();
            this.pnWorkBottom = new System.Windows.Forms.Panel();
            this.btDrop = new System.Windows.Forms.Button();
            this.btApply = new System.Windows.Forms.Button();
            this.btOwnerAdd = new System.Windows.Forms.Button();
            this.cmsSearschOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miSOFromOthers = new System.Windows.Forms.ToolStripMenuItem();
            this.miSOFromRegistration = new System.Windows.Forms.ToolStripMenuItem();
            this.miSOFromAccountOwner = new System.Windows.Forms.ToolStripMenuItem();
            this.tpInfo = new System.Windows.Forms.ToolTip(this.components);
            this.pnApartmentOwners.SuspendLayout();
            this.pnOwnersList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvData)).BeginInit();
            this.pnData.SuspendLayout();
            this.gbIndividualData.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnDataEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuOwnDenominatorProperty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuOwnNumeratorProperty)).BeginInit();
            this.pnChoosePhysicalperson.SuspendLayout();
            this.cmsSearsch.SuspendLayout();
            this.pnWorkBottom.SuspendLayout();
            this.cmsSearschOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(335, 22);
            this.labelTitle.TabIndex = 10;
            this.labelTitle.Text = "Права владения жилым помещением";
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(928, 2);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(90, 23);
            this.btHide.TabIndex = 3;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // pnApartmentOwners
            // 
            this.pnApartmentOwners.Controls.Add(this.pnOwnersList);
            this.pnApartmentOwners.Controls.Add(this.pnData);
            this.pnApartmentOwners.Controls.Add(this.pnWorkBottom);
            this.pnApartmentOwners.Controls.Add(this.labelTitle);
            this.pnApartmentOwners.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnApartmentOwners.Location = new System.Drawing.Point(0, 0);
            this.pnApartmentOwners.Name = "pnApartmentOwners";
            this.pnApartmentOwners.Size = new System.Drawing.Size(1024, 640);
            this.pnApartmentOwners.TabIndex = 27;
            // 
            // pnOwnersList
            // 
            this.pnOwnersList.Controls.Add(this.dlvData);
            this.pnOwnersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnOwnersList.Location = new System.Drawing.Point(0, 22);
            this.pnOwnersList.Name = "pnOwnersList";
            this.pnOwnersList.Size = new System.Drawing.Size(1024, 258);
            this.pnOwnersList.TabIndex = 27;
            // 
            // dlvData
            // 
            this.dlvData.AllColumns.Add(this.col_fio);
            this.dlvData.AllColumns.Add(this.col_document);
            this.dlvData.AllColumns.Add(this.col_own_document_number);
            this.dlvData.AllColumns.Add(this.col_own_document_date);
            this.dlvData.AllColumns.Add(this.col_own_numerator_property);
            this.dlvData.AllColumns.Add(this.col_own_denominator_property);
            this.dlvData.AllColumns.Add(this.col_own_start_date);
            this.dlvData.AllColumns.Add(this.col_own_end_date);
            this.dlvData.AlternateRowBackColor = System.Drawing.Color.White;
            this.dlvData.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvData.CellEditUseWholeCell = false;
            this.dlvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_fio,
            this.col_document,
            this.col_own_document_number,
            this.col_own_document_date,
            this.col_own_numerator_property,
            this.col_own_denominator_property,
            this.col_own_start_date,
            this.col_own_end_date});
            this.dlvData.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvData.EmptyListMsg = "Документы не найдены";
            this.dlvData.FullRowSelect = true;
            this.dlvData.GridLines = true;
            this.dlvData.HideSelection = false;
            this.dlvData.Location = new System.Drawing.Point(0, 0);
            this.dlvData.MenuLabelColumns = "Колонки";
            this.dlvData.MenuLabelGroupBy = "Группировать по '{0}'";
            this.dlvData.MenuLabelLockGroupingOn = "Зафиксировать группировку по '{0}'";
            this.dlvData.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvData.MenuLabelSortAscending = "Сортировать в возрастающем порядке по '{0}'";
            this.dlvData.MenuLabelSortDescending = "Сортировать в убывающем порядке по '{0}'";
            this.dlvData.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvData.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по '{0}'";
            this.dlvData.MenuLabelUnsort = "Убрать сортировку";
            this.dlvData.MultiSelect = false;
            this.dlvData.Name = "dlvData";
            ((BrightIdeasSoftware.TextAdornment)(this.dlvData.OverlayText)).Text = "";
            this.dlvData.SelectAllOnControlA = false;
            this.dlvData.SelectColumnsOnRightClick = false;
            this.dlvData.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.dlvData.ShowGroups = false;
            this.dlvData.ShowItemToolTips = true;
            this.dlvData.Size = new System.Drawing.Size(1024, 258);
            this.dlvData.SortGroupItemsByPrimaryColumn = false;
            this.dlvData.TabIndex = 13;
            this.dlvData.UseCompatibleStateImageBehavior = false;
            this.dlvData.UseFiltering = true;
            this.dlvData.UseHotItem = true;
            this.dlvData.View = System.Windows.Forms.View.Details;
            this.dlvData.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvData_FormatRow);
            this.dlvData.SelectedIndexChanged += new System.EventHandler(this.dlvData_SelectedIndexChanged);
            // 
            // col_fio
            // 
            this.col_fio.AspectName = "fio";
            this.col_fio.Text = "Ф.И.О.";
            this.col_fio.Width = 300;
            // 
            // col_document
            // 
            this.col_document.AspectName = "own_document_name";
            this.col_document.Text = "Документ";
            this.col_document.Width = 280;
            // 
            // col_own_document_number
            // 
            this.col_own_document_number.AspectName = "own_document_number";
            this.col_own_document_number.Text = "Номер";
            this.col_own_document_number.Width = 100;
            // 
            // col_own_document_date
            // 
            this.col_own_document_date.AspectName = "own_document_date";
            this.col_own_document_date.AspectToStringFormat = "{0:d}";
            this.col_own_document_date.Text = "от";
            this.col_own_document_date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_own_document_date.Width = 80;
            // 
            // col_own_numerator_property
            // 
            this.col_own_numerator_property.AspectName = "own_numerator_property";
            this.col_own_numerator_property.Text = "Доля";
            this.col_own_numerator_property.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_own_numerator_property.Width = 40;
            // 
            // col_own_denominator_property
            // 
            this.col_own_denominator_property.AspectName = "own_denominator_property";
            this.col_own_denominator_property.Text = "из";
            this.col_own_denominator_property.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_own_denominator_property.Width = 40;
            // 
            // col_own_start_date
            // 
            this.col_own_start_date.AspectName = "own_start_date";
            this.col_own_start_date.AspectToStringFormat = "{0:d}";
            this.col_own_start_date.Text = "с";
            this.col_own_start_date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_own_start_date.Width = 80;
            // 
            // col_own_end_date
            // 
            this.col_own_end_date.AspectName = "own_end_date";
            this.col_own_end_date.AspectToStringFormat = "{0:d}";
            this.col_own_end_date.Text = "по";
            this.col_own_end_date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_own_end_date.Width = 80;
            // 
            // pnData
            // 
            this.pnData.Controls.Add(this.gbIndividualData);
            this.pnData.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnData.Location = new System.Drawing.Point(0, 280);
            this.pnData.Name = "pnData";
            this.pnData.Size = new System.Drawing.Size(1024, 330);
            this.pnData.TabIndex = 28;
            // 
            // gbIndividualData
            // 
            this.gbIndividualData.Controls.Add(this.gbDevider);
            this.gbIndividualData.Controls.Add(this.panel3);
            this.gbIndividualData.Controls.Add(this.pnDataEditor);
            this.gbIndividualData.Controls.Add(this.pnChoosePhysicalperson);
            this.gbIndividualData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbIndividualData.Location = new System.Drawing.Point(0, 0);
            this.gbIndividualData.Margin = new System.Windows.Forms.Padding(0);
            this.gbIndividualData.Name = "gbIndividualData";
            this.gbIndividualData.Padding = new System.Windows.Forms.Padding(0);
            this.gbIndividualData.Size = new System.Drawing.Size(1024, 330);
            this.gbIndividualData.TabIndex = 1;
            this.gbIndividualData.TabStop = false;
            // 
            // gbDevider
            // 
            this.gbDevider.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbDevider.Location = new System.Drawing.Point(400, 13);
            this.gbDevider.Margin = new System.Windows.Forms.Padding(0);
            this.gbDevider.Name = "gbDevider";
            this.gbDevider.Padding = new System.Windows.Forms.Padding(0);
            this.gbDevider.Size = new System.Drawing.Size(5, 280);
            this.gbDevider.TabIndex = 5;
            this.gbDevider.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pnIndividualData);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(400, 13);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(624, 280);
            this.panel3.TabIndex = 4;
            // 
            // pnIndividualData
            // 
            this.pnIndividualData.ButtonBottomVisible = false;
            this.pnIndividualData.ButtonCenterCaption = "Сохранить ФЛ";
            this.pnIndividualData.ButtonCenterEnabled = true;
            this.pnIndividualData.ButtonCenterVisible = false;
            this.pnIndividualData.ButtonsVisiblity = false;
            this.pnIndividualData.ButtonTopCaption = "Редактор ФЛ";
            this.pnIndividualData.ButtonTopEnabled = true;
            this.pnIndividualData.ButtonTopVisible = false;
            this.pnIndividualData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnIndividualData.Location = new System.Drawing.Point(0, 0);
            this.pnIndividualData.Name = "pnIndividualData";
            this.pnIndividualData.Size = new System.Drawing.Size(624, 280);
            this.pnIndividualData.TabIndex = 1;
            // 
            // pnDataEditor
            // 
            this.pnDataEditor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnDataEditor.Controls.Add(this.btnFileView);
            this.pnDataEditor.Controls.Add(this.btOpenPpEditor);
            this.pnDataEditor.Controls.Add(this.gbGSep02);
            this.pnDataEditor.Controls.Add(this.gbGSep01);
            this.pnDataEditor.Controls.Add(this.btChange);
            this.pnDataEditor.Controls.Add(this.dtOwnEndtDate);
            this.pnDataEditor.Controls.Add(this.label4);
            this.pnDataEditor.Controls.Add(this.dtOwnStartDate);
            this.pnDataEditor.Controls.Add(this.label3);
            this.pnDataEditor.Controls.Add(this.nuOwnDenominatorProperty);
            this.pnDataEditor.Controls.Add(this.label2);
            this.pnDataEditor.Controls.Add(this.nuOwnNumeratorProperty);
            this.pnDataEditor.Controls.Add(this.label1);
            this.pnDataEditor.Controls.Add(this.cbDocuments);
            this.pnDataEditor.Controls.Add(this.lblDocumentType);
            this.pnDataEditor.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnDataEditor.Location = new System.Drawing.Point(0, 13);
            this.pnDataEditor.Name = "pnDataEditor";
            this.pnDataEditor.Size = new System.Drawing.Size(400, 280);
            this.pnDataEditor.TabIndex = 3;
            // 
            // btnFileView
            // 
            this.btnFileView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileView.BackgroundImage = global::Solvotia.Prometheus.BillingCenterModule.Properties.Resources.viewdoc;
            this.btnFileView.Enabled = false;
            this.btnFileView.Location = new System.Drawing.Point(371, 152);
            this.btnFileView.Margin = new System.Windows.Forms.Padding(0);
            this.btnFileView.Name = "btnFileView";
            this.btnFileView.Size = new System.Drawing.Size(21, 21);
            this.btnFileView.TabIndex = 61;
            this.btnFileView.UseVisualStyleBackColor = true;
            this.btnFileView.Click += new System.EventHandler(this.btnFileView_Click);
            // 
            // btOpenPpEditor
            // 
            this.btOpenPpEditor.Location = new System.Drawing.Point(4, 248);
            this.btOpenPpEditor.Name = "btOpenPpEditor";
            this.btOpenPpEditor.Size = new System.Drawing.Size(90, 23);
            this.btOpenPpEditor.TabIndex = 11;
            this.btOpenPpEditor.TabStop = false;
            this.btOpenPpEditor.Text = "Р&едактор ФЛ";
            this.tpInfo.SetToolTip(this.btOpenPpEditor, "Открыть редактор физлиц");
            this.btOpenPpEditor.UseVisualStyleBackColor = true;
            this.btOpenPpEditor.Click += new System.EventHandler(this.btOpenPpEditor_Click);
            // 
            // gbGSep02
            // 
            this.gbGSep02.Location = new System.Drawing.Point(4, 228);
            this.gbGSep02.Name = "gbGSep02";
            this.gbGSep02.Size = new System.Drawing.Size(388, 12);
            this.gbGSep02.TabIndex = 60;
            this.gbGSep02.TabStop = false;
            // 
            // gbGSep01
            // 
            this.gbGSep01.Location = new System.Drawing.Point(4, 90);
            this.gbGSep01.Name = "gbGSep01";
            this.gbGSep01.Size = new System.Drawing.Size(388, 12);
            this.gbGSep01.TabIndex = 59;
            this.gbGSep01.TabStop = false;
            // 
            // btChange
            // 
            this.btChange.Location = new System.Drawing.Point(302, 248);
            this.btChange.Name = "btChange";
            this.btChange.Size = new System.Drawing.Size(90, 23);
            this.btChange.TabIndex = 12;
            this.btChange.Text = "Применить";
            this.tpInfo.SetToolTip(this.btChange, "Применить внесённые изменения");
            this.btChange.UseVisualStyleBackColor = true;
            this.btChange.Click += new System.EventHandler(this.btChange_Click);
            // 
            // dtOwnEndtDate
            // 
            this.dtOwnEndtDate.CalendarMonthBackground = System.Drawing.Color.WhiteSmoke;
            this.dtOwnEndtDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtOwnEndtDate.Location = new System.Drawing.Point(239, 54);
            this.dtOwnEndtDate.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
            this.dtOwnEndtDate.Name = "dtOwnEndtDate";
            this.dtOwnEndtDate.Size = new System.Drawing.Size(94, 20);
            this.dtOwnEndtDate.TabIndex = 10;
            this.tpInfo.SetToolTip(this.dtOwnEndtDate, "Дата окончания прав");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(209, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 13);
            this.label4.TabIndex = 56;
            this.label4.Text = "по:";
            // 
            // dtOwnStartDate
            // 
            this.dtOwnStartDate.CalendarMonthBackground = System.Drawing.Color.WhiteSmoke;
            this.dtOwnStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtOwnStartDate.Location = new System.Drawing.Point(103, 55);
            this.dtOwnStartDate.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
            this.dtOwnStartDate.Name = "dtOwnStartDate";
            this.dtOwnStartDate.Size = new System.Drawing.Size(94, 20);
            this.dtOwnStartDate.TabIndex = 9;
            this.tpInfo.SetToolTip(this.dtOwnStartDate, "Дата вступления в права");
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(36, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 26);
            this.label3.TabIndex = 54;
            this.label3.Text = "Начало\r\nпериода с:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nuOwnDenominatorProperty
            // 
            this.nuOwnDenominatorProperty.BackColor = System.Drawing.Color.WhiteSmoke;
            this.nuOwnDenominatorProperty.Location = new System.Drawing.Point(239, 25);
            this.nuOwnDenominatorProperty.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nuOwnDenominatorProperty.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuOwnDenominatorProperty.Name = "nuOwnDenominatorProperty";
            this.nuOwnDenominatorProperty.Size = new System.Drawing.Size(94, 20);
            this.nuOwnDenominatorProperty.TabIndex = 8;
            this.nuOwnDenominatorProperty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tpInfo.SetToolTip(this.nuOwnDenominatorProperty, "Всего долей собственности");
            this.nuOwnDenominatorProperty.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nuOwnDenominatorProperty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(209, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 13);
            this.label2.TabIndex = 52;
            this.label2.Text = "из:";
            // 
            // nuOwnNumeratorProperty
            // 
            this.nuOwnNumeratorProperty.BackColor = System.Drawing.Color.WhiteSmoke;
            this.nuOwnNumeratorProperty.Location = new System.Drawing.Point(103, 25);
            this.nuOwnNumeratorProperty.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nuOwnNumeratorProperty.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuOwnNumeratorProperty.Name = "nuOwnNumeratorProperty";
            this.nuOwnNumeratorProperty.Size = new System.Drawing.Size(94, 20);
            this.nuOwnNumeratorProperty.TabIndex = 7;
            this.nuOwnNumeratorProperty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tpInfo.SetToolTip(this.nuOwnNumeratorProperty, "Доля собственника");
            this.nuOwnNumeratorProperty.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nuOwnNumeratorProperty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(60, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 50;
            this.label1.Text = "Доля:";
            // 
            // cbDocuments
            // 
            this.cbDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDocuments.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbDocuments.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDocuments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDocuments.FormattingEnabled = true;
            this.cbDocuments.Location = new System.Drawing.Point(4, 152);
            this.cbDocuments.Name = "cbDocuments";
            this.cbDocuments.Size = new System.Drawing.Size(364, 21);
            this.cbDocuments.TabIndex = 0;
            this.cbDocuments.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbDocuments_DrawItem);
            this.cbDocuments.SelectedIndexChanged += new System.EventHandler(this.cbDocumentType_SelectedIndexChanged);
            // 
            // lblDocumentType
            // 
            this.lblDocumentType.AutoSize = true;
            this.lblDocumentType.Location = new System.Drawing.Point(6, 135);
            this.lblDocumentType.Name = "lblDocumentType";
            this.lblDocumentType.Size = new System.Drawing.Size(61, 13);
            this.lblDocumentType.TabIndex = 28;
            this.lblDocumentType.Text = "Документ:";
            this.lblDocumentType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnChoosePhysicalperson
            // 
            this.pnChoosePhysicalperson.Controls.Add(this.lbChoosePhysicalperson);
            this.pnChoosePhysicalperson.Controls.Add(this.btbChoosePhysicalperson);
            this.pnChoosePhysicalperson.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnChoosePhysicalperson.Location = new System.Drawing.Point(0, 293);
            this.pnChoosePhysicalperson.Name = "pnChoosePhysicalperson";
            this.pnChoosePhysicalperson.Size = new System.Drawing.Size(1024, 37);
            this.pnChoosePhysicalperson.TabIndex = 0;
            // 
            // lbChoosePhysicalperson
            // 
            this.lbChoosePhysicalperson.AutoSize = true;
            this.lbChoosePhysicalperson.Location = new System.Drawing.Point(8, 13);
            this.lbChoosePhysicalperson.Name = "lbChoosePhysicalperson";
            this.lbChoosePhysicalperson.Size = new System.Drawing.Size(89, 13);
            this.lbChoosePhysicalperson.TabIndex = 1;
            this.lbChoosePhysicalperson.Text = "Поиск физлица:";
            // 
            // btbChoosePhysicalperson
            // 
            this.btbChoosePhysicalperson.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btbChoosePhysicalperson.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btbChoosePhysicalperson.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.btbChoosePhysicalperson.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.btbChoosePhysicalperson.ContextMenuStrip = this.cmsSearsch;
            this.btbChoosePhysicalperson.Location = new System.Drawing.Point(103, 8);
            this.btbChoosePhysicalperson.MenuBackColor = System.Drawing.Color.WhiteSmoke;
            this.btbChoosePhysicalperson.MenuForeColor = System.Drawing.Color.Black;
            this.btbChoosePhysicalperson.MenuHigBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.btbChoosePhysicalperson.MenuHigForeColor = System.Drawing.Color.MidnightBlue;
            this.btbChoosePhysicalperson.Name = "btbChoosePhysicalperson";
            this.btbChoosePhysicalperson.Size = new System.Drawing.Size(916, 20);
            this.btbChoosePhysicalperson.TabIndex = 0;
            this.btbChoosePhysicalperson.UseItemsHeigth = true;
            this.btbChoosePhysicalperson.ItemSelected += new System.EventHandler<Solvotia.Prometheus.Infrastructure.Components.Structures.ItemSelectedEventArgs>(this.btbChoosePhysicalperson_ItemSelected);
            this.btbChoosePhysicalperson.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btbChoosePhysicalperson_KeyDown);
            // 
            // cmsSearsch
            // 
            this.cmsSearsch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFindPhysicalPerson,
            this.miPhysicalPersonSearchParameter});
            this.cmsSearsch.Name = "cmsSearsch";
            this.cmsSearsch.Size = new System.Drawing.Size(162, 48);
            // 
            // miFindPhysicalPerson
            // 
            this.miFindPhysicalPerson.Name = "miFindPhysicalPerson";
            this.miFindPhysicalPerson.Size = new System.Drawing.Size(161, 22);
            this.miFindPhysicalPerson.Text = "Найти";
            this.miFindPhysicalPerson.Click += new System.EventHandler(this.miFindPhysicalPerson_Click);
            // 
            // miPhysicalPersonSearchParameter
            // 
            this.miPhysicalPersonSearchParameter.Name = "miPhysicalPersonSearchParameter";
            this.miPhysicalPersonSearchParameter.Size = new System.Drawing.Size(161, 22);
            this.miPhysicalPersonSearchParameter.Text = "Параметр поиска";
            this.miPhysicalPersonSearchParameter.Click += new System.EventHandler(this.miPhysicalPersonSearchParameter_Click);
            // 
            // pnWorkBottom
            // 
            this.pnWorkBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnWorkBottom.Controls.Add(this.btDrop);
            this.pnWorkBottom.Controls.Add(this.btApply);
            this.pnWorkBottom.Controls.Add(this.btOwnerAdd);
            this.pnWorkBottom.Controls.Add(this.btHide);
            this.pnWorkBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnWorkBottom.Location = new System.Drawing.Point(0, 610);
            this.pnWorkBottom.Name = "pnWorkBottom";
            this.pnWorkBottom.Size = new System.Drawing.Size(1024, 30);
            this.pnWorkBottom.TabIndex = 29;
            // 
            // btDrop
            // 
            this.btDrop.Enabled = false;
            this.btDrop.Location = new System.Drawing.Point(194, 2);
            this.btDrop.Name = "btDrop";
            this.btDrop.Size = new System.Drawing.Size(90, 23);
            this.btDrop.TabIndex = 2;
            this.btDrop.Text = "Уда&лить";
            this.tpInfo.SetToolTip(this.btDrop, "Удалить текущего собственника");
            this.btDrop.UseVisualStyleBackColor = true;
            this.btDrop.Click += new System.EventHandler(this.btDrop_Click);
            // 
            // btApply
            // 
            this.btApply.Enabled = false;
            this.btApply.Location = new System.Drawing.Point(99, 2);
            this.btApply.Name = "btApply";
            this.btApply.Size = new System.Drawing.Size(90, 23);
            this.btApply.TabIndex = 1;
            this.btApply.Text = "Со&хранить";
            this.tpInfo.SetToolTip(this.btApply, "Сохранить внесённые изменения");
            this.btApply.UseVisualStyleBackColor = true;
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // btOwnerAdd
            // 
            this.btOwnerAdd.Location = new System.Drawing.Point(4, 2);
            this.btOwnerAdd.Name = "btOwnerAdd";
            this.btOwnerAdd.Size = new System.Drawing.Size(90, 23);
            this.btOwnerAdd.TabIndex = 0;
            this.btOwnerAdd.Text = "До&бавить";
            this.tpInfo.SetToolTip(this.btOwnerAdd, "Добавить нового собственника");
            this.btOwnerAdd.UseVisualStyleBackColor = true;
            this.btOwnerAdd.Click += new System.EventHandler(this.btOwnerAdd_Click);
            // 
            // cmsSearschOptions
            // 
            this.cmsSearschOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSOFromOthers,
            this.miSOFromRegistration,
            this.miSOFromAccountOwner});
            this.cmsSearschOptions.Name = "cmsSearsch";
            this.cmsSearschOptions.Size = new System.Drawing.Size(243, 70);
            // 
            // miSOFromOthers
            // 
            this.miSOFromOthers.Name = "miSOFromOthers";
            this.miSOFromOthers.Size = new System.Drawing.Size(242, 22);
            this.miSOFromOthers.Text = "Искать";
            this.miSOFromOthers.Click += new System.EventHandler(this.miSOFromOthers_Click);
            // 
            // miSOFromRegistration
            // 
            this.miSOFromRegistration.Name = "miSOFromRegistration";
            this.miSOFromRegistration.Size = new System.Drawing.Size(242, 22);
            this.miSOFromRegistration.Text = "Выбрать из зарегистрированных";
            this.miSOFromRegistration.Click += new System.EventHandler(this.miSOFromRegistration_Click);
            // 
            // miSOFromAccountOwner
            // 
            this.miSOFromAccountOwner.Name = "miSOFromAccountOwner";
            this.miSOFromAccountOwner.Size = new System.Drawing.Size(242, 22);
            this.miSOFromAccountOwner.Text = "Выбрать ответственного";
            this.miSOFromAccountOwner.Click += new System.EventHandler(this.miSOFromAccountOwner_Click);
            // 
            // tpInfo
            // 
            this.tpInfo.IsBalloon = true;
            this.tpInfo.ShowAlways = true;
            this.tpInfo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.tpInfo.ToolTipTitle = "Собственники";
            // 
            // ApartmentOwnersView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnApartmentOwners);
            this.Name = "ApartmentOwnersView";
            this.Size = new System.Drawing.Size(1024, 640);
            this.ViewTitle = "Права владения жилым помещением";
            this.pnApartmentOwners.ResumeLayout(false);
            this.pnApartmentOwners.PerformLayout();
            this.pnOwnersList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvData)).EndInit();
            this.pnData.ResumeLayout(false);
            this.gbIndividualData.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnDataEditor.ResumeLayout(false);
            this.pnDataEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuOwnDenominatorProperty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuOwnNumeratorProperty)).EndInit();
            this.pnChoosePhysicalperson.ResumeLayout(false);
            this.pnChoosePhysicalperson.PerformLayout();
            this.cmsSearsch.ResumeLayout(false);
            this.pnWorkBottom.ResumeLayout(false);
            this.cmsSearschOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Panel pnApartmentOwners;
        private System.Windows.Forms.Panel pnWorkBottom;
        private System.Windows.Forms.Panel pnData;
        private System.Windows.Forms.Panel pnOwnersList;
        private System.Windows.Forms.GroupBox gbIndividualData;
        private BrightIdeasSoftware.ObjectListView dlvData;
        private Solvotia.Prometheus.Infrastructure.UI.Views.DockingControls.PnIndividualData pnIndividualData;
        private System.Windows.Forms.Panel pnChoosePhysicalperson;
        private Solvotia.Prometheus.Infrastructure.Components.ButtonTextBox btbChoosePhysicalperson;
        private System.Windows.Forms.Label lbChoosePhysicalperson;
        private System.Windows.Forms.GroupBox gbDevider;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnDataEditor;
        private System.Windows.Forms.Button btOwnerAdd;
        private System.Windows.Forms.ContextMenuStrip cmsSearschOptions;
        private System.Windows.Forms.ToolStripMenuItem miSOFromOthers;
        private System.Windows.Forms.ToolStripMenuItem miSOFromRegistration;
        private System.Windows.Forms.ToolStripMenuItem miSOFromAccountOwner;
        private System.Windows.Forms.ContextMenuStrip cmsSearsch;
        private System.Windows.Forms.ToolStripMenuItem miFindPhysicalPerson;
        private System.Windows.Forms.ToolStripMenuItem miPhysicalPersonSearchParameter;
        private BrightIdeasSoftware.OLVColumn col_fio;
        private System.Windows.Forms.ComboBox cbDocuments;
        private System.Windows.Forms.Label lblDocumentType;
        private System.Windows.Forms.NumericUpDown nuOwnDenominatorProperty;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nuOwnNumeratorProperty;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtOwnEndtDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtOwnStartDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btChange;
        private System.Windows.Forms.Button btApply;
        private BrightIdeasSoftware.OLVColumn col_document;
        private BrightIdeasSoftware.OLVColumn col_own_numerator_property;
        private BrightIdeasSoftware.OLVColumn col_own_denominator_property;
        private BrightIdeasSoftware.OLVColumn col_own_start_date;
        private BrightIdeasSoftware.OLVColumn col_own_end_date;
        private BrightIdeasSoftware.OLVColumn col_own_document_number;
        private BrightIdeasSoftware.OLVColumn col_own_document_date;
        private System.Windows.Forms.GroupBox gbGSep02;
        private System.Windows.Forms.GroupBox gbGSep01;
        private System.Windows.Forms.Button btOpenPpEditor;
        private System.Windows.Forms.Button btDrop;
        private System.Windows.Forms.ToolTip tpInfo;
        private System.Windows.Forms.Button btnFileView;
    }
}
