namespace Solvotia.Prometheus.JuristModule.Views.EnforcementProceedingsRegisterView
{
	partial class EnforcementProceedingsRegisterView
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnforcementProceedingsRegisterView));
			this.pnViewTitle = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pnParams = new System.Windows.Forms.Panel();
			this.pnRegisterSettings = new System.Windows.Forms.Panel();
			this.gbRegisters = new System.Windows.Forms.GroupBox();
			this.pnDlvRegisters = new System.Windows.Forms.Panel();
			this.pn_DlvRegisters = new System.Windows.Forms.Panel();
			this.dlvRegisters = new BrightIdeasSoftware.ObjectListView();
			this.col_epr_short_name = new BrightIdeasSoftware.OLVColumn();
			this.col_reg_epr_id = new BrightIdeasSoftware.OLVColumn();
			this.col_reg_epr_date = new BrightIdeasSoftware.OLVColumn();
			this.col_reg_epr_status = new BrightIdeasSoftware.OLVColumn();
			this.gbRegisterComment = new System.Windows.Forms.GroupBox();
			this.lbOutgoingNumber = new System.Windows.Forms.Label();
			this.tbOutgoingNumber = new System.Windows.Forms.TextBox();
			this.tbRegisterComment = new System.Windows.Forms.TextBox();
			this.dtpOutgoingDate = new System.Windows.Forms.DateTimePicker();
			this.lbOutgoingDate = new System.Windows.Forms.Label();
			this.pnRegisterButtons = new System.Windows.Forms.Panel();
			this.gbWorkButtons = new System.Windows.Forms.GroupBox();
			this.btStatus = new System.Windows.Forms.Button();
			this.btDropRegister = new System.Windows.Forms.Button();
			this.btCreateRegister = new System.Windows.Forms.Button();
			this.cmsType = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miBailiffsService = new System.Windows.Forms.ToolStripMenuItem();
			this.miOther = new System.Windows.Forms.ToolStripMenuItem();
			this.btSaveRegister = new System.Windows.Forms.Button();
			this.pnPrintSettings = new System.Windows.Forms.Panel();
			this.gbPrintSettings = new System.Windows.Forms.GroupBox();
			this.dtpTransferDate = new System.Windows.Forms.DateTimePicker();
			this.lbPerformDate = new System.Windows.Forms.Label();
			this.gbBottom = new System.Windows.Forms.GroupBox();
			this.btManual = new System.Windows.Forms.Button();
			this.btClose = new System.Windows.Forms.Button();
			this.btPrint = new System.Windows.Forms.Button();
			this.btPrintSetting = new System.Windows.Forms.Button();
			this.cbPerformer = new System.Windows.Forms.ComboBox();
			this.lbPerformer = new System.Windows.Forms.Label();
			this.cbSigner = new System.Windows.Forms.ComboBox();
			this.lbSigner = new System.Windows.Forms.Label();
			this.cbPetitionary = new System.Windows.Forms.ComboBox();
			this.lbPetitionary = new System.Windows.Forms.Label();
			this.cbHeader = new System.Windows.Forms.ComboBox();
			this.lbHeader = new System.Windows.Forms.Label();
			this.gbFilter = new System.Windows.Forms.GroupBox();
			this.dtpCreateEnd = new System.Windows.Forms.DateTimePicker();
			this.lbCreateEnd = new System.Windows.Forms.Label();
			this.dtpCreateBegin = new System.Windows.Forms.DateTimePicker();
			this.lbCreateBegin = new System.Windows.Forms.Label();
			this.cbStatus = new System.Windows.Forms.ComboBox();
			this.lbStatus = new System.Windows.Forms.Label();
			this.cbHeatRegion = new System.Windows.Forms.ComboBox();
			this.lbHeatRegion = new System.Windows.Forms.Label();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.tiLoad = new System.Windows.Forms.Timer(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btPrintOnce = new System.Windows.Forms.Button();
			this.btDropOnce = new System.Windows.Forms.Button();
			this.btOpenOnce = new System.Windows.Forms.Button();
			this.btShowLinkedItems = new System.Windows.Forms.Button();
			this.btExport = new System.Windows.Forms.Button();
			this.cmsSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miOpenSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.miRefresch = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsStatus = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.pnRegistryContent = new System.Windows.Forms.Panel();
			this.tcRegistryContent = new System.Windows.Forms.TabControl();
			this.tpContent = new System.Windows.Forms.TabPage();
			this.pnContGrid = new System.Windows.Forms.Panel();
			this.dlvContent = new BrightIdeasSoftware.ObjectListView();
			this.col_doc_status = new BrightIdeasSoftware.OLVColumn();
			this.col_doc_exchange_status_description = new BrightIdeasSoftware.OLVColumn();
			this.col_cont_suit_id = new BrightIdeasSoftware.OLVColumn();
			this.col_fio = new BrightIdeasSoftware.OLVColumn();
			this.col_cont_court_number = new BrightIdeasSoftware.OLVColumn();
			this.col_cont_doc_number = new BrightIdeasSoftware.OLVColumn();
			this.col_cont_doc_date = new BrightIdeasSoftware.OLVColumn();
			this.col_cont_doc_type = new BrightIdeasSoftware.OLVColumn();
			this.col_cont_suit_address = new BrightIdeasSoftware.OLVColumn();
			this.col_cont_debt_balance = new BrightIdeasSoftware.OLVColumn();
			this.col_cont_penalty_balance = new BrightIdeasSoftware.OLVColumn();
			this.col_cont_duty_balance = new BrightIdeasSoftware.OLVColumn();
			this.col_cont_doc_status = new BrightIdeasSoftware.OLVColumn();
			this.imWarnings = new System.Windows.Forms.ImageList(this.components);
			this.pnContButtons = new System.Windows.Forms.Panel();
			this.gbContButtons = new System.Windows.Forms.GroupBox();
			this.tpReport = new System.Windows.Forms.TabPage();
			this.frViewer = new FastReport.Preview.PreviewControl();
			this.fbDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.pnViewTitle.SuspendLayout();
			this.pnParams.SuspendLayout();
			this.pnRegisterSettings.SuspendLayout();
			this.gbRegisters.SuspendLayout();
			this.pnDlvRegisters.SuspendLayout();
			this.pn_DlvRegisters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dlvRegisters)).BeginInit();
			this.gbRegisterComment.SuspendLayout();
			this.pnRegisterButtons.SuspendLayout();
			this.gbWorkButtons.SuspendLayout();
			this.cmsType.SuspendLayout();
			this.pnPrintSettings.SuspendLayout();
			this.gbPrintSettings.SuspendLayout();
			this.gbBottom.SuspendLayout();
			this.gbFilter.SuspendLayout();
			this.cmsSettings.SuspendLayout();
			this.pnRegistryContent.SuspendLayout();
			this.tcRegistryContent.SuspendLayout();
			this.tpContent.SuspendLayout();
			this.pnContGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dlvContent)).BeginInit();
			this.pnContButtons.SuspendLayout();
			this.gbContButtons.SuspendLayout();
			this.tpReport.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnViewTitle
			// 
			this.pnViewTitle.Controls.Add(this.lblTitle);
			this.pnViewTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnViewTitle.Location = new System.Drawing.Point(0, 0);
			this.pnViewTitle.Name = "pnViewTitle";
			this.pnViewTitle.Size = new System.Drawing.Size(1061, 26);
			this.pnViewTitle.TabIndex = 0;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblTitle.ForeColor = System.Drawing.Color.Navy;
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(604, 22);
			this.lblTitle.TabIndex = 5;
			this.lblTitle.Text = "Печать заявлений «о возбуждении исполнительного производства»";
			// 
			// pnParams
			// 
			this.pnParams.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
			this.pnParams.Controls.Add(this.pnRegisterSettings);
			this.pnParams.Controls.Add(this.pnPrintSettings);
			this.pnParams.Controls.Add(this.gbFilter);
			this.pnParams.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnParams.Location = new System.Drawing.Point(0, 26);
			this.pnParams.MinimumSize = new System.Drawing.Size(340, 0);
			this.pnParams.Name = "pnParams";
			this.pnParams.Size = new System.Drawing.Size(340, 574);
			this.pnParams.TabIndex = 1;
			// 
			// pnRegisterSettings
			// 
			this.pnRegisterSettings.Controls.Add(this.gbRegisters);
			this.pnRegisterSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnRegisterSettings.Location = new System.Drawing.Point(0, 94);
			this.pnRegisterSettings.Name = "pnRegisterSettings";
			this.pnRegisterSettings.Size = new System.Drawing.Size(340, 298);
			this.pnRegisterSettings.TabIndex = 6;
			// 
			// gbRegisters
			// 
			this.gbRegisters.Controls.Add(this.pnDlvRegisters);
			this.gbRegisters.Controls.Add(this.pnRegisterButtons);
			this.gbRegisters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbRegisters.Location = new System.Drawing.Point(0, 0);
			this.gbRegisters.Name = "gbRegisters";
			this.gbRegisters.Size = new System.Drawing.Size(340, 298);
			this.gbRegisters.TabIndex = 1;
			this.gbRegisters.TabStop = false;
			this.gbRegisters.Text = " Реестры ";
			// 
			// pnDlvRegisters
			// 
			this.pnDlvRegisters.Controls.Add(this.pn_DlvRegisters);
			this.pnDlvRegisters.Controls.Add(this.gbRegisterComment);
			this.pnDlvRegisters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnDlvRegisters.Location = new System.Drawing.Point(3, 16);
			this.pnDlvRegisters.Name = "pnDlvRegisters";
			this.pnDlvRegisters.Size = new System.Drawing.Size(334, 241);
			this.pnDlvRegisters.TabIndex = 2;
			// 
			// pn_DlvRegisters
			// 
			this.pn_DlvRegisters.Controls.Add(this.dlvRegisters);
			this.pn_DlvRegisters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pn_DlvRegisters.Location = new System.Drawing.Point(0, 0);
			this.pn_DlvRegisters.Name = "pn_DlvRegisters";
			this.pn_DlvRegisters.Size = new System.Drawing.Size(334, 148);
			this.pn_DlvRegisters.TabIndex = 4;
			// 
			// dlvRegisters
			// 
			this.dlvRegisters.AllColumns.Add(this.col_epr_short_name);
			this.dlvRegisters.AllColumns.Add(this.col_reg_epr_id);
			this.dlvRegisters.AllColumns.Add(this.col_reg_epr_date);
			this.dlvRegisters.AllColumns.Add(this.col_reg_epr_status);
			this.dlvRegisters.BackColor = System.Drawing.Color.WhiteSmoke;
			this.dlvRegisters.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
			this.dlvRegisters.CellEditTabChangesRows = true;
			this.dlvRegisters.CellEditUseWholeCell = false;
			this.dlvRegisters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.col_epr_short_name,
			this.col_reg_epr_id,
			this.col_reg_epr_date,
			this.col_reg_epr_status});
			this.dlvRegisters.Cursor = System.Windows.Forms.Cursors.Default;
			this.dlvRegisters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dlvRegisters.EmptyListMsg = "Реестры отсутствуют";
			this.dlvRegisters.FullRowSelect = true;
			this.dlvRegisters.GridLines = true;
			this.dlvRegisters.HideSelection = false;
			this.dlvRegisters.Location = new System.Drawing.Point(0, 0);
			this.dlvRegisters.MenuLabelColumns = "Колонки";
			this.dlvRegisters.MenuLabelGroupBy = "Группировать по \'{0}\'";
			this.dlvRegisters.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
			this.dlvRegisters.MenuLabelSelectColumns = "Выбрать колонки...";
			this.dlvRegisters.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
			this.dlvRegisters.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
			this.dlvRegisters.MenuLabelTurnOffGroups = "Выключить группы";
			this.dlvRegisters.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
			this.dlvRegisters.MenuLabelUnsort = "Убрать сортировку";
			this.dlvRegisters.MultiSelect = false;
			this.dlvRegisters.Name = "dlvRegisters";
			this.dlvRegisters.OverlayText.Text = "";
			this.dlvRegisters.SelectAllOnControlA = false;
			this.dlvRegisters.SelectColumnsOnRightClick = false;
			this.dlvRegisters.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
			this.dlvRegisters.ShowGroups = false;
			this.dlvRegisters.ShowItemToolTips = true;
			this.dlvRegisters.Size = new System.Drawing.Size(334, 148);
			this.dlvRegisters.SortGroupItemsByPrimaryColumn = false;
			this.dlvRegisters.TabIndex = 0;
			this.dlvRegisters.UnfocusedSelectedBackColor = System.Drawing.SystemColors.InactiveCaption;
			this.dlvRegisters.UnfocusedSelectedForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.dlvRegisters.UseCompatibleStateImageBehavior = false;
			this.dlvRegisters.UseFiltering = true;
			this.dlvRegisters.UseHotItem = true;
			this.dlvRegisters.View = System.Windows.Forms.View.Details;
			this.dlvRegisters.CellEditFinishing += new BrightIdeasSoftware.CellEditEventHandler(this.dlvRegisters_CellEditFinishing);
			this.dlvRegisters.CellEditStarting += new BrightIdeasSoftware.CellEditEventHandler(this.dlvRegisters_CellEditStarting);
			this.dlvRegisters.SelectedIndexChanged += new System.EventHandler(this.dlvRegisters_SelectedIndexChanged);
			// 
			// col_epr_short_name
			// 
			this.col_epr_short_name.AspectName = "epr_short_name";
			this.col_epr_short_name.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_epr_short_name.Text = "Вид";
			this.col_epr_short_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_epr_short_name.Width = 40;
			// 
			// col_reg_epr_id
			// 
			this.col_reg_epr_id.AspectName = "epr_id";
			this.col_reg_epr_id.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_reg_epr_id.IsEditable = false;
			this.col_reg_epr_id.Text = "Номер";
			this.col_reg_epr_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_reg_epr_id.Width = 70;
			// 
			// col_reg_epr_date
			// 
			this.col_reg_epr_date.AspectName = "epr_date";
			this.col_reg_epr_date.AspectToStringFormat = "{0:d}";
			this.col_reg_epr_date.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_reg_epr_date.IsEditable = false;
			this.col_reg_epr_date.Text = "Дата";
			this.col_reg_epr_date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_reg_epr_date.Width = 80;
			// 
			// col_reg_epr_status
			// 
			this.col_reg_epr_status.AspectName = "epr_status.status_description";
			this.col_reg_epr_status.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_reg_epr_status.IsEditable = false;
			this.col_reg_epr_status.Text = "Статус";
			this.col_reg_epr_status.Width = 170;
			// 
			// gbRegisterComment
			// 
			this.gbRegisterComment.Controls.Add(this.lbOutgoingNumber);
			this.gbRegisterComment.Controls.Add(this.tbOutgoingNumber);
			this.gbRegisterComment.Controls.Add(this.tbRegisterComment);
			this.gbRegisterComment.Controls.Add(this.dtpOutgoingDate);
			this.gbRegisterComment.Controls.Add(this.lbOutgoingDate);
			this.gbRegisterComment.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gbRegisterComment.Enabled = false;
			this.gbRegisterComment.Location = new System.Drawing.Point(0, 148);
			this.gbRegisterComment.Name = "gbRegisterComment";
			this.gbRegisterComment.Padding = new System.Windows.Forms.Padding(4);
			this.gbRegisterComment.Size = new System.Drawing.Size(334, 93);
			this.gbRegisterComment.TabIndex = 1;
			this.gbRegisterComment.TabStop = false;
			this.gbRegisterComment.Text = "Комментарий ";
			// 
			// lbOutgoingNumber
			// 
			this.lbOutgoingNumber.AutoSize = true;
			this.lbOutgoingNumber.Location = new System.Drawing.Point(204, 71);
			this.lbOutgoingNumber.Name = "lbOutgoingNumber";
			this.lbOutgoingNumber.Size = new System.Drawing.Size(48, 13);
			this.lbOutgoingNumber.TabIndex = 15;
			this.lbOutgoingNumber.Text = ", номер:";
			// 
			// tbOutgoingNumber
			// 
			this.tbOutgoingNumber.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tbOutgoingNumber.Location = new System.Drawing.Point(258, 67);
			this.tbOutgoingNumber.Name = "tbOutgoingNumber";
			this.tbOutgoingNumber.Size = new System.Drawing.Size(67, 20);
			this.tbOutgoingNumber.TabIndex = 14;
			this.tbOutgoingNumber.TextChanged += new System.EventHandler(this.tbOutgoingNumber_TextChanged);
			// 
			// tbRegisterComment
			// 
			this.tbRegisterComment.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tbRegisterComment.Location = new System.Drawing.Point(4, 17);
			this.tbRegisterComment.Multiline = true;
			this.tbRegisterComment.Name = "tbRegisterComment";
			this.tbRegisterComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbRegisterComment.Size = new System.Drawing.Size(326, 44);
			this.tbRegisterComment.TabIndex = 0;
			this.tbRegisterComment.TextChanged += new System.EventHandler(this.tbRegisterComment_TextChanged);
			// 
			// dtpOutgoingDate
			// 
			this.dtpOutgoingDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpOutgoingDate.Location = new System.Drawing.Point(117, 67);
			this.dtpOutgoingDate.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
			this.dtpOutgoingDate.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
			this.dtpOutgoingDate.Name = "dtpOutgoingDate";
			this.dtpOutgoingDate.Size = new System.Drawing.Size(80, 20);
			this.dtpOutgoingDate.TabIndex = 12;
			this.dtpOutgoingDate.Value = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
			this.dtpOutgoingDate.ValueChanged += new System.EventHandler(this.dtpOutgoingDate_ValueChanged);
			// 
			// lbOutgoingDate
			// 
			this.lbOutgoingDate.AutoSize = true;
			this.lbOutgoingDate.Location = new System.Drawing.Point(11, 71);
			this.lbOutgoingDate.Name = "lbOutgoingDate";
			this.lbOutgoingDate.Size = new System.Drawing.Size(100, 13);
			this.lbOutgoingDate.TabIndex = 13;
			this.lbOutgoingDate.Text = "Исходящие - дата:";
			this.lbOutgoingDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pnRegisterButtons
			// 
			this.pnRegisterButtons.Controls.Add(this.gbWorkButtons);
			this.pnRegisterButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnRegisterButtons.Location = new System.Drawing.Point(3, 257);
			this.pnRegisterButtons.Name = "pnRegisterButtons";
			this.pnRegisterButtons.Size = new System.Drawing.Size(334, 38);
			this.pnRegisterButtons.TabIndex = 1;
			// 
			// gbWorkButtons
			// 
			this.gbWorkButtons.Controls.Add(this.btStatus);
			this.gbWorkButtons.Controls.Add(this.btDropRegister);
			this.gbWorkButtons.Controls.Add(this.btCreateRegister);
			this.gbWorkButtons.Controls.Add(this.btSaveRegister);
			this.gbWorkButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbWorkButtons.Location = new System.Drawing.Point(0, 0);
			this.gbWorkButtons.Name = "gbWorkButtons";
			this.gbWorkButtons.Size = new System.Drawing.Size(334, 38);
			this.gbWorkButtons.TabIndex = 2;
			this.gbWorkButtons.TabStop = false;
			// 
			// btStatus
			// 
			this.btStatus.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btStatus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btStatus.Location = new System.Drawing.Point(168, 10);
			this.btStatus.Name = "btStatus";
			this.btStatus.Size = new System.Drawing.Size(80, 23);
			this.btStatus.TabIndex = 2;
			this.btStatus.Text = "Статус";
			this.toolTip.SetToolTip(this.btStatus, "Изменить текущее состояние реестра и входящих в его состав документов");
			this.btStatus.UseVisualStyleBackColor = true;
			this.btStatus.Click += new System.EventHandler(this.btStatus_Click);
			// 
			// btDropRegister
			// 
			this.btDropRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btDropRegister.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btDropRegister.Enabled = false;
			this.btDropRegister.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btDropRegister.Location = new System.Drawing.Point(250, 10);
			this.btDropRegister.Name = "btDropRegister";
			this.btDropRegister.Size = new System.Drawing.Size(80, 23);
			this.btDropRegister.TabIndex = 3;
			this.btDropRegister.Text = "Удалить";
			this.toolTip.SetToolTip(this.btDropRegister, "Удалить выделенный реестр");
			this.btDropRegister.UseVisualStyleBackColor = true;
			this.btDropRegister.Click += new System.EventHandler(this.btDropRegister_Click);
			// 
			// btCreateRegister
			// 
			this.btCreateRegister.ContextMenuStrip = this.cmsType;
			this.btCreateRegister.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btCreateRegister.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btCreateRegister.Location = new System.Drawing.Point(86, 10);
			this.btCreateRegister.Name = "btCreateRegister";
			this.btCreateRegister.Size = new System.Drawing.Size(80, 23);
			this.btCreateRegister.TabIndex = 1;
			this.btCreateRegister.Text = "Новый";
			this.toolTip.SetToolTip(this.btCreateRegister, "Создать новый реестр для текущего теплового\r\nрайона");
			this.btCreateRegister.UseVisualStyleBackColor = true;
			this.btCreateRegister.Click += new System.EventHandler(this.btCreate_Click);
			// 
			// cmsType
			// 
			this.cmsType.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.miBailiffsService,
			this.miOther});
			this.cmsType.Name = "menuPrint";
			this.cmsType.Size = new System.Drawing.Size(335, 48);
			// 
			// miBailiffsService
			// 
			this.miBailiffsService.Name = "miBailiffsService";
			this.miBailiffsService.Size = new System.Drawing.Size(334, 22);
			this.miBailiffsService.Tag = "true";
			this.miBailiffsService.Text = "Служба судебных приставов";
			this.miBailiffsService.Click += new System.EventHandler(this.cmsType_Click);
			// 
			// miOther
			// 
			this.miOther.Name = "miOther";
			this.miOther.Size = new System.Drawing.Size(334, 22);
			this.miOther.Tag = "false";
			this.miOther.Text = "Прочие исполнители (Банк, ПФР, по месту работы)";
			this.miOther.Click += new System.EventHandler(this.cmsType_Click);
			// 
			// btSaveRegister
			// 
			this.btSaveRegister.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btSaveRegister.Enabled = false;
			this.btSaveRegister.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btSaveRegister.Location = new System.Drawing.Point(4, 10);
			this.btSaveRegister.Name = "btSaveRegister";
			this.btSaveRegister.Size = new System.Drawing.Size(80, 23);
			this.btSaveRegister.TabIndex = 0;
			this.btSaveRegister.Text = "Сохранить";
			this.toolTip.SetToolTip(this.btSaveRegister, "Сохранить новый реестр или комментарий\r\nк существующему реестру");
			this.btSaveRegister.UseVisualStyleBackColor = true;
			this.btSaveRegister.Click += new System.EventHandler(this.btSave_Click);
			// 
			// pnPrintSettings
			// 
			this.pnPrintSettings.Controls.Add(this.gbPrintSettings);
			this.pnPrintSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnPrintSettings.Location = new System.Drawing.Point(0, 392);
			this.pnPrintSettings.Name = "pnPrintSettings";
			this.pnPrintSettings.Size = new System.Drawing.Size(340, 182);
			this.pnPrintSettings.TabIndex = 5;
			// 
			// gbPrintSettings
			// 
			this.gbPrintSettings.Controls.Add(this.dtpTransferDate);
			this.gbPrintSettings.Controls.Add(this.lbPerformDate);
			this.gbPrintSettings.Controls.Add(this.gbBottom);
			this.gbPrintSettings.Controls.Add(this.cbPerformer);
			this.gbPrintSettings.Controls.Add(this.lbPerformer);
			this.gbPrintSettings.Controls.Add(this.cbSigner);
			this.gbPrintSettings.Controls.Add(this.lbSigner);
			this.gbPrintSettings.Controls.Add(this.cbPetitionary);
			this.gbPrintSettings.Controls.Add(this.lbPetitionary);
			this.gbPrintSettings.Controls.Add(this.cbHeader);
			this.gbPrintSettings.Controls.Add(this.lbHeader);
			this.gbPrintSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbPrintSettings.Location = new System.Drawing.Point(0, 0);
			this.gbPrintSettings.Name = "gbPrintSettings";
			this.gbPrintSettings.Size = new System.Drawing.Size(340, 182);
			this.gbPrintSettings.TabIndex = 0;
			this.gbPrintSettings.TabStop = false;
			this.gbPrintSettings.Text = " Печать ";
			// 
			// dtpTransferDate
			// 
			this.dtpTransferDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpTransferDate.Location = new System.Drawing.Point(125, 119);
			this.dtpTransferDate.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
			this.dtpTransferDate.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
			this.dtpTransferDate.Name = "dtpTransferDate";
			this.dtpTransferDate.Size = new System.Drawing.Size(80, 20);
			this.dtpTransferDate.TabIndex = 4;
			this.dtpTransferDate.Value = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
			// 
			// lbPerformDate
			// 
			this.lbPerformDate.AutoSize = true;
			this.lbPerformDate.Location = new System.Drawing.Point(17, 113);
			this.lbPerformDate.Name = "lbPerformDate";
			this.lbPerformDate.Size = new System.Drawing.Size(102, 26);
			this.lbPerformDate.TabIndex = 11;
			this.lbPerformDate.Text = "Фактическая дата\r\nпередачи:";
			this.lbPerformDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// gbBottom
			// 
			this.gbBottom.Controls.Add(this.btManual);
			this.gbBottom.Controls.Add(this.btClose);
			this.gbBottom.Controls.Add(this.btPrint);
			this.gbBottom.Controls.Add(this.btPrintSetting);
			this.gbBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gbBottom.Location = new System.Drawing.Point(3, 141);
			this.gbBottom.Name = "gbBottom";
			this.gbBottom.Size = new System.Drawing.Size(334, 38);
			this.gbBottom.TabIndex = 10;
			this.gbBottom.TabStop = false;
			// 
			// btManual
			// 
			this.btManual.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btManual.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btManual.Location = new System.Drawing.Point(168, 10);
			this.btManual.Name = "btManual";
			this.btManual.Size = new System.Drawing.Size(80, 23);
			this.btManual.TabIndex = 3;
			this.btManual.Text = "Инструкция";
			this.toolTip.SetToolTip(this.btManual, "Вывести описание функционала формы");
			this.btManual.UseVisualStyleBackColor = true;
			this.btManual.Click += new System.EventHandler(this.btManual_Click);
			// 
			// btClose
			// 
			this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btClose.Location = new System.Drawing.Point(250, 10);
			this.btClose.Name = "btClose";
			this.btClose.Size = new System.Drawing.Size(80, 23);
			this.btClose.TabIndex = 2;
			this.btClose.Text = "Закрыть";
			this.toolTip.SetToolTip(this.btClose, "Закрывает форму");
			this.btClose.UseVisualStyleBackColor = true;
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// btPrint
			// 
			this.btPrint.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btPrint.Location = new System.Drawing.Point(86, 10);
			this.btPrint.Name = "btPrint";
			this.btPrint.Size = new System.Drawing.Size(80, 23);
			this.btPrint.TabIndex = 1;
			this.btPrint.Text = "Печать";
			this.toolTip.SetToolTip(this.btPrint, "Выполнить печать заявлений");
			this.btPrint.UseVisualStyleBackColor = true;
			this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
			// 
			// btPrintSetting
			// 
			this.btPrintSetting.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btPrintSetting.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btPrintSetting.Location = new System.Drawing.Point(4, 10);
			this.btPrintSetting.Name = "btPrintSetting";
			this.btPrintSetting.Size = new System.Drawing.Size(80, 23);
			this.btPrintSetting.TabIndex = 0;
			this.btPrintSetting.Text = "Настройки";
			this.toolTip.SetToolTip(this.btPrintSetting, "Настройки печати");
			this.btPrintSetting.UseVisualStyleBackColor = true;
			this.btPrintSetting.Click += new System.EventHandler(this.btPrintSetting_Click);
			// 
			// cbPerformer
			// 
			this.cbPerformer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cbPerformer.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cbPerformer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cbPerformer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPerformer.FormattingEnabled = true;
			this.cbPerformer.Location = new System.Drawing.Point(125, 88);
			this.cbPerformer.Name = "cbPerformer";
			this.cbPerformer.Size = new System.Drawing.Size(208, 21);
			this.cbPerformer.TabIndex = 3;
			// 
			// lbPerformer
			// 
			this.lbPerformer.AutoSize = true;
			this.lbPerformer.Location = new System.Drawing.Point(42, 91);
			this.lbPerformer.Name = "lbPerformer";
			this.lbPerformer.Size = new System.Drawing.Size(77, 13);
			this.lbPerformer.TabIndex = 7;
			this.lbPerformer.Text = "Исполнитель:";
			// 
			// cbSigner
			// 
			this.cbSigner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cbSigner.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cbSigner.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cbSigner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSigner.FormattingEnabled = true;
			this.cbSigner.Location = new System.Drawing.Point(126, 64);
			this.cbSigner.Name = "cbSigner";
			this.cbSigner.Size = new System.Drawing.Size(208, 21);
			this.cbSigner.TabIndex = 2;
			// 
			// lbSigner
			// 
			this.lbSigner.AutoSize = true;
			this.lbSigner.Location = new System.Drawing.Point(54, 67);
			this.lbSigner.Name = "lbSigner";
			this.lbSigner.Size = new System.Drawing.Size(65, 13);
			this.lbSigner.TabIndex = 5;
			this.lbSigner.Text = "Подписант:";
			// 
			// cbPetitionary
			// 
			this.cbPetitionary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cbPetitionary.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cbPetitionary.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cbPetitionary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPetitionary.FormattingEnabled = true;
			this.cbPetitionary.Location = new System.Drawing.Point(126, 40);
			this.cbPetitionary.Name = "cbPetitionary";
			this.cbPetitionary.Size = new System.Drawing.Size(208, 21);
			this.cbPetitionary.TabIndex = 1;
			// 
			// lbPetitionary
			// 
			this.lbPetitionary.AutoSize = true;
			this.lbPetitionary.Location = new System.Drawing.Point(5, 43);
			this.lbPetitionary.Name = "lbPetitionary";
			this.lbPetitionary.Size = new System.Drawing.Size(114, 13);
			this.lbPetitionary.TabIndex = 3;
			this.lbPetitionary.Text = "Просительная часть:";
			// 
			// cbHeader
			// 
			this.cbHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cbHeader.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cbHeader.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cbHeader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbHeader.FormattingEnabled = true;
			this.cbHeader.Location = new System.Drawing.Point(126, 16);
			this.cbHeader.Name = "cbHeader";
			this.cbHeader.Size = new System.Drawing.Size(208, 21);
			this.cbHeader.TabIndex = 0;
			// 
			// lbHeader
			// 
			this.lbHeader.AutoSize = true;
			this.lbHeader.Location = new System.Drawing.Point(50, 19);
			this.lbHeader.Name = "lbHeader";
			this.lbHeader.Size = new System.Drawing.Size(69, 13);
			this.lbHeader.TabIndex = 0;
			this.lbHeader.Text = "Обращение:";
			// 
			// gbFilter
			// 
			this.gbFilter.Controls.Add(this.dtpCreateEnd);
			this.gbFilter.Controls.Add(this.lbCreateEnd);
			this.gbFilter.Controls.Add(this.dtpCreateBegin);
			this.gbFilter.Controls.Add(this.lbCreateBegin);
			this.gbFilter.Controls.Add(this.cbStatus);
			this.gbFilter.Controls.Add(this.lbStatus);
			this.gbFilter.Controls.Add(this.cbHeatRegion);
			this.gbFilter.Controls.Add(this.lbHeatRegion);
			this.gbFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbFilter.Location = new System.Drawing.Point(0, 0);
			this.gbFilter.Name = "gbFilter";
			this.gbFilter.Size = new System.Drawing.Size(340, 94);
			this.gbFilter.TabIndex = 0;
			this.gbFilter.TabStop = false;
			this.gbFilter.Text = " Фильтр ";
			// 
			// dtpCreateEnd
			// 
			this.dtpCreateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpCreateEnd.Location = new System.Drawing.Point(205, 64);
			this.dtpCreateEnd.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
			this.dtpCreateEnd.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
			this.dtpCreateEnd.Name = "dtpCreateEnd";
			this.dtpCreateEnd.Size = new System.Drawing.Size(80, 20);
			this.dtpCreateEnd.TabIndex = 3;
			this.dtpCreateEnd.Value = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
			this.dtpCreateEnd.ValueChanged += new System.EventHandler(this.dtpValueChanged);
			// 
			// lbCreateEnd
			// 
			this.lbCreateEnd.AutoSize = true;
			this.lbCreateEnd.Location = new System.Drawing.Point(186, 68);
			this.lbCreateEnd.Name = "lbCreateEnd";
			this.lbCreateEnd.Size = new System.Drawing.Size(19, 13);
			this.lbCreateEnd.TabIndex = 20;
			this.lbCreateEnd.Text = "по";
			// 
			// dtpCreateBegin
			// 
			this.dtpCreateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpCreateBegin.Location = new System.Drawing.Point(104, 64);
			this.dtpCreateBegin.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
			this.dtpCreateBegin.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
			this.dtpCreateBegin.Name = "dtpCreateBegin";
			this.dtpCreateBegin.Size = new System.Drawing.Size(80, 20);
			this.dtpCreateBegin.TabIndex = 2;
			this.dtpCreateBegin.Value = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
			this.dtpCreateBegin.ValueChanged += new System.EventHandler(this.dtpValueChanged);
			// 
			// lbCreateBegin
			// 
			this.lbCreateBegin.AutoSize = true;
			this.lbCreateBegin.Location = new System.Drawing.Point(17, 69);
			this.lbCreateBegin.Name = "lbCreateBegin";
			this.lbCreateBegin.Size = new System.Drawing.Size(81, 13);
			this.lbCreateBegin.TabIndex = 17;
			this.lbCreateBegin.Text = "Сформирован:";
			// 
			// cbStatus
			// 
			this.cbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cbStatus.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cbStatus.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStatus.FormattingEnabled = true;
			this.cbStatus.Location = new System.Drawing.Point(104, 40);
			this.cbStatus.Name = "cbStatus";
			this.cbStatus.Size = new System.Drawing.Size(230, 21);
			this.cbStatus.TabIndex = 1;
			this.cbStatus.SelectedIndexChanged += new System.EventHandler(this.cbSelectedIndexChanged);
			// 
			// lbStatus
			// 
			this.lbStatus.AutoSize = true;
			this.lbStatus.Location = new System.Drawing.Point(34, 44);
			this.lbStatus.Name = "lbStatus";
			this.lbStatus.Size = new System.Drawing.Size(64, 13);
			this.lbStatus.TabIndex = 16;
			this.lbStatus.Text = "Состояние:";
			// 
			// cbHeatRegion
			// 
			this.cbHeatRegion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cbHeatRegion.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cbHeatRegion.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cbHeatRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbHeatRegion.FormattingEnabled = true;
			this.cbHeatRegion.Location = new System.Drawing.Point(104, 16);
			this.cbHeatRegion.Name = "cbHeatRegion";
			this.cbHeatRegion.Size = new System.Drawing.Size(230, 21);
			this.cbHeatRegion.TabIndex = 0;
			this.cbHeatRegion.SelectedIndexChanged += new System.EventHandler(this.cbSelectedIndexChanged);
			// 
			// lbHeatRegion
			// 
			this.lbHeatRegion.AutoSize = true;
			this.lbHeatRegion.Location = new System.Drawing.Point(6, 19);
			this.lbHeatRegion.Name = "lbHeatRegion";
			this.lbHeatRegion.Size = new System.Drawing.Size(92, 13);
			this.lbHeatRegion.TabIndex = 14;
			this.lbHeatRegion.Text = "Тепловой район:";
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(340, 26);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(6, 574);
			this.splitter1.TabIndex = 69;
			this.splitter1.TabStop = false;
			// 
			// tiLoad
			// 
			this.tiLoad.Interval = 250;
			this.tiLoad.Tick += new System.EventHandler(this.tiLoad_Tick);
			// 
			// toolTip
			// 
			this.toolTip.AutomaticDelay = 1500;
			this.toolTip.IsBalloon = true;
			this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip.ToolTipTitle = "Печать заявлений «о возбуждении ИП»";
			// 
			// btPrintOnce
			// 
			this.btPrintOnce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btPrintOnce.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btPrintOnce.Enabled = false;
			this.btPrintOnce.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btPrintOnce.Location = new System.Drawing.Point(531, 10);
			this.btPrintOnce.Name = "btPrintOnce";
			this.btPrintOnce.Size = new System.Drawing.Size(80, 23);
			this.btPrintOnce.TabIndex = 2;
			this.btPrintOnce.Text = "Печать";
			this.toolTip.SetToolTip(this.btPrintOnce, "Выполнить печать заявления для текущего документа");
			this.btPrintOnce.UseVisualStyleBackColor = true;
			this.btPrintOnce.Click += new System.EventHandler(this.btPrintOnce_Click);
			// 
			// btDropOnce
			// 
			this.btDropOnce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btDropOnce.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btDropOnce.Enabled = false;
			this.btDropOnce.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btDropOnce.Location = new System.Drawing.Point(617, 10);
			this.btDropOnce.Name = "btDropOnce";
			this.btDropOnce.Size = new System.Drawing.Size(80, 23);
			this.btDropOnce.TabIndex = 3;
			this.btDropOnce.Text = "Удалить";
			this.toolTip.SetToolTip(this.btDropOnce, "Исключить текущий документ из реестра");
			this.btDropOnce.UseVisualStyleBackColor = true;
			this.btDropOnce.Click += new System.EventHandler(this.btDropOnce_Click);
			// 
			// btOpenOnce
			// 
			this.btOpenOnce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btOpenOnce.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btOpenOnce.Enabled = false;
			this.btOpenOnce.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btOpenOnce.Location = new System.Drawing.Point(445, 10);
			this.btOpenOnce.Name = "btOpenOnce";
			this.btOpenOnce.Size = new System.Drawing.Size(80, 23);
			this.btOpenOnce.TabIndex = 1;
			this.btOpenOnce.Text = "Открыть";
			this.toolTip.SetToolTip(this.btOpenOnce, "Открыть текущий документ");
			this.btOpenOnce.UseVisualStyleBackColor = true;
			this.btOpenOnce.Click += new System.EventHandler(this.btOpenOnce_Click);
			// 
			// btShowLinkedItems
			// 
			this.btShowLinkedItems.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btShowLinkedItems.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btShowLinkedItems.Location = new System.Drawing.Point(5, 10);
			this.btShowLinkedItems.Name = "btShowLinkedItems";
			this.btShowLinkedItems.Size = new System.Drawing.Size(80, 23);
			this.btShowLinkedItems.TabIndex = 0;
			this.btShowLinkedItems.Text = "Вывести";
			this.toolTip.SetToolTip(this.btShowLinkedItems, "Вывести содержимое реестра");
			this.btShowLinkedItems.UseVisualStyleBackColor = true;
			this.btShowLinkedItems.Click += new System.EventHandler(this.btShowLinkedItems_Click);
			// 
			// btExport
			// 
			this.btExport.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btExport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btExport.Location = new System.Drawing.Point(91, 10);
			this.btExport.Name = "btExport";
			this.btExport.Size = new System.Drawing.Size(80, 23);
			this.btExport.TabIndex = 4;
			this.btExport.Text = "ЭД заявка";
			this.toolTip.SetToolTip(this.btExport, "Создать файл-запрос обмена");
			this.btExport.UseVisualStyleBackColor = true;
			this.btExport.Click += new System.EventHandler(this.btExport_Click);
			// 
			// cmsSettings
			// 
			this.cmsSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.miOpenSettings,
			this.miRefresch});
			this.cmsSettings.Name = "cmsTemplates";
			this.cmsSettings.Size = new System.Drawing.Size(181, 48);
			// 
			// miOpenSettings
			// 
			this.miOpenSettings.Name = "miOpenSettings";
			this.miOpenSettings.Size = new System.Drawing.Size(180, 22);
			this.miOpenSettings.Tag = "";
			this.miOpenSettings.Text = "Редактор настроек";
			this.miOpenSettings.Click += new System.EventHandler(this.miOpenSettings_Click);
			// 
			// miRefresch
			// 
			this.miRefresch.Enabled = false;
			this.miRefresch.Name = "miRefresch";
			this.miRefresch.Size = new System.Drawing.Size(180, 22);
			this.miRefresch.Tag = "";
			this.miRefresch.Text = "Обновить настройки";
			this.miRefresch.Click += new System.EventHandler(this.miRefresch_Click);
			// 
			// cmsStatus
			// 
			this.cmsStatus.Name = "cmsTemplates";
			this.cmsStatus.Size = new System.Drawing.Size(61, 4);
			// 
			// pnRegistryContent
			// 
			this.pnRegistryContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
			this.pnRegistryContent.Controls.Add(this.tcRegistryContent);
			this.pnRegistryContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnRegistryContent.Location = new System.Drawing.Point(346, 26);
			this.pnRegistryContent.Name = "pnRegistryContent";
			this.pnRegistryContent.Size = new System.Drawing.Size(715, 574);
			this.pnRegistryContent.TabIndex = 70;
			// 
			// tcRegistryContent
			// 
			this.tcRegistryContent.Controls.Add(this.tpContent);
			this.tcRegistryContent.Controls.Add(this.tpReport);
			this.tcRegistryContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcRegistryContent.Location = new System.Drawing.Point(0, 0);
			this.tcRegistryContent.Name = "tcRegistryContent";
			this.tcRegistryContent.SelectedIndex = 0;
			this.tcRegistryContent.Size = new System.Drawing.Size(715, 574);
			this.tcRegistryContent.TabIndex = 0;
			// 
			// tpContent
			// 
			this.tpContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
			this.tpContent.Controls.Add(this.pnContGrid);
			this.tpContent.Controls.Add(this.pnContButtons);
			this.tpContent.Location = new System.Drawing.Point(4, 22);
			this.tpContent.Name = "tpContent";
			this.tpContent.Padding = new System.Windows.Forms.Padding(3);
			this.tpContent.Size = new System.Drawing.Size(707, 548);
			this.tpContent.TabIndex = 0;
			this.tpContent.Text = "Содержимое";
			// 
			// pnContGrid
			// 
			this.pnContGrid.Controls.Add(this.dlvContent);
			this.pnContGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnContGrid.Location = new System.Drawing.Point(3, 41);
			this.pnContGrid.Name = "pnContGrid";
			this.pnContGrid.Size = new System.Drawing.Size(701, 504);
			this.pnContGrid.TabIndex = 1;
			// 
			// dlvContent
			// 
			this.dlvContent.AllColumns.Add(this.col_doc_status);
			this.dlvContent.AllColumns.Add(this.col_doc_exchange_status_description);
			this.dlvContent.AllColumns.Add(this.col_cont_suit_id);
			this.dlvContent.AllColumns.Add(this.col_fio);
			this.dlvContent.AllColumns.Add(this.col_cont_court_number);
			this.dlvContent.AllColumns.Add(this.col_cont_doc_number);
			this.dlvContent.AllColumns.Add(this.col_cont_doc_date);
			this.dlvContent.AllColumns.Add(this.col_cont_doc_type);
			this.dlvContent.AllColumns.Add(this.col_cont_suit_address);
			this.dlvContent.AllColumns.Add(this.col_cont_debt_balance);
			this.dlvContent.AllColumns.Add(this.col_cont_penalty_balance);
			this.dlvContent.AllColumns.Add(this.col_cont_duty_balance);
			this.dlvContent.AllColumns.Add(this.col_cont_doc_status);
			this.dlvContent.BackColor = System.Drawing.Color.WhiteSmoke;
			this.dlvContent.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
			this.dlvContent.CellEditUseWholeCell = false;
			this.dlvContent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.col_doc_status,
			this.col_doc_exchange_status_description,
			this.col_cont_suit_id,
			this.col_fio,
			this.col_cont_court_number,
			this.col_cont_doc_number,
			this.col_cont_doc_date,
			this.col_cont_doc_type,
			this.col_cont_suit_address,
			this.col_cont_debt_balance,
			this.col_cont_penalty_balance,
			this.col_cont_duty_balance,
			this.col_cont_doc_status});
			this.dlvContent.Cursor = System.Windows.Forms.Cursors.Default;
			this.dlvContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dlvContent.EmptyListMsg = "Нажмите кн. «Вывести»";
			this.dlvContent.FullRowSelect = true;
			this.dlvContent.GridLines = true;
			this.dlvContent.HideSelection = false;
			this.dlvContent.Location = new System.Drawing.Point(0, 0);
			this.dlvContent.MenuLabelColumns = "Колонки";
			this.dlvContent.MenuLabelGroupBy = "Группировать по \'{0}\'";
			this.dlvContent.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
			this.dlvContent.MenuLabelSelectColumns = "Выбрать колонки...";
			this.dlvContent.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
			this.dlvContent.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
			this.dlvContent.MenuLabelTurnOffGroups = "Выключить группы";
			this.dlvContent.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
			this.dlvContent.MenuLabelUnsort = "Убрать сортировку";
			this.dlvContent.MultiSelect = false;
			this.dlvContent.Name = "dlvContent";
			this.dlvContent.OverlayText.Text = "";
			this.dlvContent.SelectAllOnControlA = false;
			this.dlvContent.SelectColumnsOnRightClick = false;
			this.dlvContent.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
			this.dlvContent.ShowGroups = false;
			this.dlvContent.ShowImagesOnSubItems = true;
			this.dlvContent.ShowItemToolTips = true;
			this.dlvContent.Size = new System.Drawing.Size(701, 504);
			this.dlvContent.SmallImageList = this.imWarnings;
			this.dlvContent.SortGroupItemsByPrimaryColumn = false;
			this.dlvContent.TabIndex = 0;
			this.dlvContent.UnfocusedSelectedBackColor = System.Drawing.SystemColors.InactiveCaption;
			this.dlvContent.UnfocusedSelectedForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.dlvContent.UseCompatibleStateImageBehavior = false;
			this.dlvContent.UseFiltering = true;
			this.dlvContent.UseHotItem = true;
			this.dlvContent.View = System.Windows.Forms.View.Details;
			this.dlvContent.CellEditFinishing += new BrightIdeasSoftware.CellEditEventHandler(this.dlvContent_CellEditFinishing);
			this.dlvContent.CellEditStarting += new BrightIdeasSoftware.CellEditEventHandler(this.dlvContent_CellEditStarting);
			this.dlvContent.SelectedIndexChanged += new System.EventHandler(this.dlvContent_SelectedIndexChanged);
			this.dlvContent.DoubleClick += new System.EventHandler(this.dlvContent_DoubleClick);
			this.dlvContent.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dlvContent_KeyUp);
			// 
			// col_doc_status
			// 
			this.col_doc_status.AspectName = "doc_status";
			this.col_doc_status.Groupable = false;
			this.col_doc_status.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_doc_status.Hideable = false;
			this.col_doc_status.IsEditable = false;
			this.col_doc_status.IsHeaderVertical = true;
			this.col_doc_status.IsTileViewColumn = true;
			this.col_doc_status.Text = "";
			this.col_doc_status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_doc_status.Width = 25;
			// 
			// col_doc_exchange_status_description
			// 
			this.col_doc_exchange_status_description.AspectName = "doc_exchange_status";
			this.col_doc_exchange_status_description.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_doc_exchange_status_description.IsEditable = false;
			this.col_doc_exchange_status_description.Text = "Состояние заявки";
			this.col_doc_exchange_status_description.Width = 120;
			// 
			// col_cont_suit_id
			// 
			this.col_cont_suit_id.AspectName = "suit_id";
			this.col_cont_suit_id.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_cont_suit_id.IsEditable = false;
			this.col_cont_suit_id.Text = "ID иска";
			this.col_cont_suit_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_cont_suit_id.Width = 65;
			// 
			// col_fio
			// 
			this.col_fio.AspectName = "defendant";
			this.col_fio.IsEditable = false;
			this.col_fio.Text = "Ответчик";
			this.col_fio.Width = 300;
			// 
			// col_cont_court_number
			// 
			this.col_cont_court_number.AspectName = "court_number";
			this.col_cont_court_number.AspectToStringFormat = "";
			this.col_cont_court_number.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_cont_court_number.IsEditable = false;
			this.col_cont_court_number.Text = "Номер дела";
			this.col_cont_court_number.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_cont_court_number.Width = 80;
			// 
			// col_cont_doc_number
			// 
			this.col_cont_doc_number.AspectName = "doc_number";
			this.col_cont_doc_number.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_cont_doc_number.IsEditable = false;
			this.col_cont_doc_number.Text = "Номер ИД";
			this.col_cont_doc_number.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_cont_doc_number.Width = 120;
			// 
			// col_cont_doc_date
			// 
			this.col_cont_doc_date.AspectName = "doc_date";
			this.col_cont_doc_date.AspectToStringFormat = "{0:d}";
			this.col_cont_doc_date.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_cont_doc_date.IsEditable = false;
			this.col_cont_doc_date.Text = "Дата ИД";
			this.col_cont_doc_date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_cont_doc_date.Width = 90;
			// 
			// col_cont_doc_type
			// 
			this.col_cont_doc_type.AspectName = "doc_type";
			this.col_cont_doc_type.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_cont_doc_type.IsEditable = false;
			this.col_cont_doc_type.Text = "Вид ИД";
			this.col_cont_doc_type.Width = 120;
			// 
			// col_cont_suit_address
			// 
			this.col_cont_suit_address.AspectName = "suit_address";
			this.col_cont_suit_address.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_cont_suit_address.IsEditable = false;
			this.col_cont_suit_address.Text = "Адрес претензии";
			this.col_cont_suit_address.Width = 300;
			// 
			// col_cont_debt_balance
			// 
			this.col_cont_debt_balance.AspectName = "debt_balance";
			this.col_cont_debt_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_cont_debt_balance.IsEditable = false;
			this.col_cont_debt_balance.Text = "Основной долг";
			this.col_cont_debt_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.col_cont_debt_balance.Width = 94;
			// 
			// col_cont_penalty_balance
			// 
			this.col_cont_penalty_balance.AspectName = "penalty_balance";
			this.col_cont_penalty_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_cont_penalty_balance.IsEditable = false;
			this.col_cont_penalty_balance.Text = "Пеня";
			this.col_cont_penalty_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.col_cont_penalty_balance.Width = 94;
			// 
			// col_cont_duty_balance
			// 
			this.col_cont_duty_balance.AspectName = "duty_balance";
			this.col_cont_duty_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_cont_duty_balance.IsEditable = false;
			this.col_cont_duty_balance.Text = "Судебные расходы";
			this.col_cont_duty_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.col_cont_duty_balance.Width = 94;
			// 
			// col_cont_doc_status
			// 
			this.col_cont_doc_status.AspectName = "doc_status";
			this.col_cont_doc_status.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_cont_doc_status.IsEditable = false;
			this.col_cont_doc_status.Text = "Состояние ИД";
			this.col_cont_doc_status.Width = 200;
			// 
			// imWarnings
			// 
			this.imWarnings.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imWarnings.ImageStream")));
			this.imWarnings.TransparentColor = System.Drawing.Color.Transparent;
			// The picture is a blank placeholder: the empty resx gives no image stream, so the list gets one blank image for its key.
			this.imWarnings.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imWarnings.Images.SetKeyName(0, "warning.ico");
			// 
			// pnContButtons
			// 
			this.pnContButtons.Controls.Add(this.gbContButtons);
			this.pnContButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnContButtons.Location = new System.Drawing.Point(3, 3);
			this.pnContButtons.Name = "pnContButtons";
			this.pnContButtons.Size = new System.Drawing.Size(701, 38);
			this.pnContButtons.TabIndex = 0;
			// 
			// gbContButtons
			// 
			this.gbContButtons.Controls.Add(this.btExport);
			this.gbContButtons.Controls.Add(this.btShowLinkedItems);
			this.gbContButtons.Controls.Add(this.btOpenOnce);
			this.gbContButtons.Controls.Add(this.btDropOnce);
			this.gbContButtons.Controls.Add(this.btPrintOnce);
			this.gbContButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbContButtons.Enabled = false;
			this.gbContButtons.Location = new System.Drawing.Point(0, 0);
			this.gbContButtons.Name = "gbContButtons";
			this.gbContButtons.Size = new System.Drawing.Size(701, 38);
			this.gbContButtons.TabIndex = 0;
			this.gbContButtons.TabStop = false;
			// 
			// tpReport
			// 
			this.tpReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
			this.tpReport.Controls.Add(this.frViewer);
			this.tpReport.Location = new System.Drawing.Point(4, 22);
			this.tpReport.Name = "tpReport";
			this.tpReport.Padding = new System.Windows.Forms.Padding(3);
			this.tpReport.Size = new System.Drawing.Size(707, 548);
			this.tpReport.TabIndex = 1;
			this.tpReport.Text = "Отчёт";
			// 
			// frViewer
			// 
			this.frViewer.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.frViewer.Buttons = ((FastReport.PreviewButtons)((((((FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save) 
			| FastReport.PreviewButtons.Find) 
			| FastReport.PreviewButtons.Zoom) 
			| FastReport.PreviewButtons.PageSetup) 
			| FastReport.PreviewButtons.Navigator)));
			this.frViewer.Clouds = FastReport.PreviewClouds.None;
			this.frViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.frViewer.Font = new System.Drawing.Font("Tahoma", 8F);
			this.frViewer.Location = new System.Drawing.Point(3, 3);
			this.frViewer.Name = "frViewer";
			this.frViewer.PageOffset = new System.Drawing.Point(10, 10);
			this.frViewer.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.frViewer.Size = new System.Drawing.Size(701, 542);
			this.frViewer.StatusbarVisible = false;
			this.frViewer.TabIndex = 3;
			this.frViewer.ToolbarVisible = false;
			// 
			// fbDialog
			// 
			this.fbDialog.Description = "Укажите путь для сохранения файла обмена:";
			// 
			// EnforcementProceedingsRegisterView
			// 
			this.Controls.Add(this.pnRegistryContent);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.pnParams);
			this.Controls.Add(this.pnViewTitle);
			this.Name = "EnforcementProceedingsRegisterView";
			this.Size = new System.Drawing.Size(1061, 600);
			this.pnViewTitle.ResumeLayout(false);
			this.pnViewTitle.PerformLayout();
			this.pnParams.ResumeLayout(false);
			this.pnRegisterSettings.ResumeLayout(false);
			this.gbRegisters.ResumeLayout(false);
			this.pnDlvRegisters.ResumeLayout(false);
			this.pn_DlvRegisters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dlvRegisters)).EndInit();
			this.gbRegisterComment.ResumeLayout(false);
			this.gbRegisterComment.PerformLayout();
			this.pnRegisterButtons.ResumeLayout(false);
			this.gbWorkButtons.ResumeLayout(false);
			this.cmsType.ResumeLayout(false);
			this.pnPrintSettings.ResumeLayout(false);
			this.gbPrintSettings.ResumeLayout(false);
			this.gbPrintSettings.PerformLayout();
			this.gbBottom.ResumeLayout(false);
			this.gbFilter.ResumeLayout(false);
			this.gbFilter.PerformLayout();
			this.cmsSettings.ResumeLayout(false);
			this.pnRegistryContent.ResumeLayout(false);
			this.tcRegistryContent.ResumeLayout(false);
			this.tpContent.ResumeLayout(false);
			this.pnContGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dlvContent)).EndInit();
			this.pnContButtons.ResumeLayout(false);
			this.gbContButtons.ResumeLayout(false);
			this.tpReport.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnViewTitle;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Panel pnParams;
		private System.Windows.Forms.GroupBox gbWorkButtons;
		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Timer tiLoad;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.GroupBox gbFilter;
		private System.Windows.Forms.ComboBox cbHeatRegion;
		private System.Windows.Forms.Label lbHeatRegion;
		private System.Windows.Forms.ComboBox cbStatus;
		private System.Windows.Forms.Label lbStatus;
		private System.Windows.Forms.Label lbCreateBegin;
		private System.Windows.Forms.DateTimePicker dtpCreateBegin;
		private System.Windows.Forms.DateTimePicker dtpCreateEnd;
		private System.Windows.Forms.Label lbCreateEnd;
		private System.Windows.Forms.GroupBox gbRegisters;
		private BrightIdeasSoftware.ObjectListView dlvRegisters;
		private BrightIdeasSoftware.OLVColumn col_reg_epr_id;
		private BrightIdeasSoftware.OLVColumn col_reg_epr_date;
		private BrightIdeasSoftware.OLVColumn col_reg_epr_status;
		private System.Windows.Forms.Button btCreateRegister;
		private System.Windows.Forms.Button btSaveRegister;
		private System.Windows.Forms.Button btDropRegister;
		private System.Windows.Forms.GroupBox gbRegisterComment;
		private System.Windows.Forms.TextBox tbRegisterComment;
		private System.Windows.Forms.Panel pnDlvRegisters;
		private System.Windows.Forms.Panel pnRegisterButtons;
		private System.Windows.Forms.Button btStatus;
		private System.Windows.Forms.Panel pnRegisterSettings;
		private System.Windows.Forms.Panel pnPrintSettings;
		private System.Windows.Forms.GroupBox gbPrintSettings;
		private System.Windows.Forms.ComboBox cbPetitionary;
		private System.Windows.Forms.Label lbPetitionary;
		private System.Windows.Forms.ComboBox cbHeader;
		private System.Windows.Forms.Label lbHeader;
		private System.Windows.Forms.ComboBox cbSigner;
		private System.Windows.Forms.Label lbSigner;
		private System.Windows.Forms.GroupBox gbBottom;
		private System.Windows.Forms.Button btPrint;
		private System.Windows.Forms.Button btPrintSetting;
		private System.Windows.Forms.ComboBox cbPerformer;
		private System.Windows.Forms.Label lbPerformer;
		private System.Windows.Forms.ContextMenuStrip cmsSettings;
		private System.Windows.Forms.ToolStripMenuItem miOpenSettings;
		private System.Windows.Forms.ToolStripMenuItem miRefresch;
		private System.Windows.Forms.Panel pn_DlvRegisters;
		private System.Windows.Forms.ContextMenuStrip cmsStatus;
		private System.Windows.Forms.Panel pnRegistryContent;
		private System.Windows.Forms.TabControl tcRegistryContent;
		private System.Windows.Forms.TabPage tpContent;
		private System.Windows.Forms.TabPage tpReport;
		private System.Windows.Forms.Panel pnContButtons;
		private System.Windows.Forms.GroupBox gbContButtons;
		private System.Windows.Forms.Button btPrintOnce;
		private System.Windows.Forms.Panel pnContGrid;
		private BrightIdeasSoftware.ObjectListView dlvContent;
		private BrightIdeasSoftware.OLVColumn col_cont_suit_id;
		private BrightIdeasSoftware.OLVColumn col_cont_court_number;
		private BrightIdeasSoftware.OLVColumn col_cont_doc_number;
		private FastReport.Preview.PreviewControl frViewer;
		private System.Windows.Forms.Button btOpenOnce;
		private System.Windows.Forms.Button btDropOnce;
		private System.Windows.Forms.Button btShowLinkedItems;
		private BrightIdeasSoftware.OLVColumn col_cont_doc_date;
		private BrightIdeasSoftware.OLVColumn col_cont_doc_type;
		private BrightIdeasSoftware.OLVColumn col_cont_suit_address;
		private BrightIdeasSoftware.OLVColumn col_cont_debt_balance;
		private BrightIdeasSoftware.OLVColumn col_cont_penalty_balance;
		private BrightIdeasSoftware.OLVColumn col_cont_duty_balance;
		private BrightIdeasSoftware.OLVColumn col_cont_doc_status;
		private System.Windows.Forms.DateTimePicker dtpTransferDate;
		private System.Windows.Forms.Label lbPerformDate;
		private System.Windows.Forms.Button btManual;
		private System.Windows.Forms.ContextMenuStrip cmsType;
		private System.Windows.Forms.ToolStripMenuItem miBailiffsService;
		private System.Windows.Forms.ToolStripMenuItem miOther;
		private BrightIdeasSoftware.OLVColumn col_epr_short_name;
		private BrightIdeasSoftware.OLVColumn col_fio;
		private System.Windows.Forms.Label lbOutgoingNumber;
		private System.Windows.Forms.TextBox tbOutgoingNumber;
		private System.Windows.Forms.DateTimePicker dtpOutgoingDate;
		private System.Windows.Forms.Label lbOutgoingDate;
		private BrightIdeasSoftware.OLVColumn col_doc_status;
		private System.Windows.Forms.ImageList imWarnings;
		private System.Windows.Forms.Button btExport;
		private BrightIdeasSoftware.OLVColumn col_doc_exchange_status_description;
		private System.Windows.Forms.FolderBrowserDialog fbDialog;
	}
}
