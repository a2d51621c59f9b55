using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ServicesAndUtilitiesEditorView
{
	partial class ServicesAndUtilitiesEditorView
	{
		private System.ComponentModel.IContainer components = null;
		private Label labelTitle;
		private Button btnBack;
		private Button btHide;
		private AccountPicker accountPicker1;
		private TabControl tcServicesAndUtilities;
		private TabPage tpServices;
		private ListView lvServices;
		private ColumnHeader chService;
		private ColumnHeader chQuotaType;
		private ColumnHeader chServiceStatus;
		private ColumnHeader chServiceStart;
		private ColumnHeader chServiceEnd;
		private ColumnHeader chServiceComment;
		private Label lblService;
		private ComboBox cbService;
		private Label lblQuotaType;
		private ComboBox cbQuotaType;
		private CheckBox chbServiceActive;
		private Label lblServicePeriod;
		private DateTimePicker dtServiceStart;
		private Label lblServiceEnd;
		private DateTimePicker dtServiceEnd;
		private Label lblServiceComment;
		private TextBox tbServiceComment;
		private Button btnAddService;
		private Button btnDeleteService;
		private TabPage tpUtilities;
		private ListView lvUtilities;
		private ColumnHeader chUtility;
		private ColumnHeader chUtilityStart;
		private ColumnHeader chUtilityEnd;
		private ColumnHeader chUtilityComment;
		private Label lblUtility;
		private ComboBox cbUtility;
		private Label lblUtilityPeriod;
		private DateTimePicker dtUtilityStart;
		private Label lblUtilityEnd;
		private DateTimePicker dtUtilityEnd;
		private Label lblUtilityComment;
		private TextBox tbUtilityComment;
		private Button btnAddUtility;
		private Button btnDeleteUtility;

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
			this.labelTitle = new System.Windows.Forms.Label();
			this.btnBack = new System.Windows.Forms.Button();
			this.btHide = new System.Windows.Forms.Button();
			this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
			this.tcServicesAndUtilities = new System.Windows.Forms.TabControl();
			this.tpServices = new System.Windows.Forms.TabPage();
			this.lvServices = new System.Windows.Forms.ListView();
			this.chService = new System.Windows.Forms.ColumnHeader();
			this.chQuotaType = new System.Windows.Forms.ColumnHeader();
			this.chServiceStatus = new System.Windows.Forms.ColumnHeader();
			this.chServiceStart = new System.Windows.Forms.ColumnHeader();
			this.chServiceEnd = new System.Windows.Forms.ColumnHeader();
			this.chServiceComment = new System.Windows.Forms.ColumnHeader();
			this.lblService = new System.Windows.Forms.Label();
			this.cbService = new System.Windows.Forms.ComboBox();
			this.lblQuotaType = new System.Windows.Forms.Label();
			this.cbQuotaType = new System.Windows.Forms.ComboBox();
			this.chbServiceActive = new System.Windows.Forms.CheckBox();
			this.lblServicePeriod = new System.Windows.Forms.Label();
			this.dtServiceStart = new System.Windows.Forms.DateTimePicker();
			this.lblServiceEnd = new System.Windows.Forms.Label();
			this.dtServiceEnd = new System.Windows.Forms.DateTimePicker();
			this.lblServiceComment = new System.Windows.Forms.Label();
			this.tbServiceComment = new System.Windows.Forms.TextBox();
			this.btnAddService = new System.Windows.Forms.Button();
			this.btnDeleteService = new System.Windows.Forms.Button();
			this.tpUtilities = new System.Windows.Forms.TabPage();
			this.lvUtilities = new System.Windows.Forms.ListView();
			this.chUtility = new System.Windows.Forms.ColumnHeader();
			this.chUtilityStart = new System.Windows.Forms.ColumnHeader();
			this.chUtilityEnd = new System.Windows.Forms.ColumnHeader();
			this.chUtilityComment = new System.Windows.Forms.ColumnHeader();
			this.lblUtility = new System.Windows.Forms.Label();
			this.cbUtility = new System.Windows.Forms.ComboBox();
			this.lblUtilityPeriod = new System.Windows.Forms.Label();
			this.dtUtilityStart = new System.Windows.Forms.DateTimePicker();
			this.lblUtilityEnd = new System.Windows.Forms.Label();
			this.dtUtilityEnd = new System.Windows.Forms.DateTimePicker();
			this.lblUtilityComment = new System.Windows.Forms.Label();
			this.tbUtilityComment = new System.Windows.Forms.TextBox();
			this.btnAddUtility = new System.Windows.Forms.Button();
			this.btnDeleteUtility = new System.Windows.Forms.Button();
			this.tcServicesAndUtilities.SuspendLayout();
			this.tpServices.SuspendLayout();
			this.tpUtilities.SuspendLayout();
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
			this.labelTitle.TabIndex = 10;
			this.labelTitle.Text = "Услуги и Благоустройства";
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.Location = new System.Drawing.Point(524, 6);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(140, 23);
			this.btnBack.TabIndex = 0;
			this.btnBack.Text = "К форме редактора ЛС";
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btHide
			// 
			this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btHide.Location = new System.Drawing.Point(670, 6);
			this.btHide.Name = "btHide";
			this.btHide.Size = new System.Drawing.Size(140, 23);
			this.btHide.TabIndex = 11;
			this.btHide.Text = "Закрыт&ь форму";
			this.btHide.UseVisualStyleBackColor = true;
			this.btHide.Click += new System.EventHandler(this.btHide_Click);
			// 
			// accountPicker1
			// 
			this.accountPicker1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.accountPicker1.IsAccountIdVisible = true;
			this.accountPicker1.IsAddressPanelInSecondLine = false;
			this.accountPicker1.IsAutoShowAddressStripHouse = true;
			this.accountPicker1.IsDisplayAllAddress = false;
			this.accountPicker1.IsDisplayAllFlatAddress = false;
			this.accountPicker1.IsFillByAccountId = true;
			this.accountPicker1.IsImportedNumberVisible = false;
			this.accountPicker1.Location = new System.Drawing.Point(10, 35);
			this.accountPicker1.Name = "accountPicker1";
			this.accountPicker1.Size = new System.Drawing.Size(800, 26);
			this.accountPicker1.TabIndex = 1;
			// 
			// tcServicesAndUtilities
			// 
			this.tcServicesAndUtilities.Controls.Add(this.tpServices);
			this.tcServicesAndUtilities.Controls.Add(this.tpUtilities);
			this.tcServicesAndUtilities.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tcServicesAndUtilities.Location = new System.Drawing.Point(6, 67);
			this.tcServicesAndUtilities.Name = "tcServicesAndUtilities";
			this.tcServicesAndUtilities.Size = new System.Drawing.Size(804, 461);
			this.tcServicesAndUtilities.SelectedIndex = 0;
			this.tcServicesAndUtilities.TabIndex = 2;
			// 
			// tpServices
			// 
			this.tpServices.Controls.Add(this.lvServices);
			this.tpServices.Controls.Add(this.lblService);
			this.tpServices.Controls.Add(this.cbService);
			this.tpServices.Controls.Add(this.lblQuotaType);
			this.tpServices.Controls.Add(this.cbQuotaType);
			this.tpServices.Controls.Add(this.chbServiceActive);
			this.tpServices.Controls.Add(this.lblServicePeriod);
			this.tpServices.Controls.Add(this.dtServiceStart);
			this.tpServices.Controls.Add(this.lblServiceEnd);
			this.tpServices.Controls.Add(this.dtServiceEnd);
			this.tpServices.Controls.Add(this.lblServiceComment);
			this.tpServices.Controls.Add(this.tbServiceComment);
			this.tpServices.Controls.Add(this.btnAddService);
			this.tpServices.Controls.Add(this.btnDeleteService);
			this.tpServices.Location = new System.Drawing.Point(4, 22);
			this.tpServices.Name = "tpServices";
			this.tpServices.Size = new System.Drawing.Size(796, 435);
			this.tpServices.TabIndex = 0;
			this.tpServices.Text = "Услуги";
			this.tpServices.UseVisualStyleBackColor = true;
			// 
			// lvServices
			// 
			this.lvServices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chService,
            this.chQuotaType,
            this.chServiceStatus,
            this.chServiceStart,
            this.chServiceEnd,
            this.chServiceComment});
			this.lvServices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lvServices.FullRowSelect = true;
			this.lvServices.GridLines = true;
			this.lvServices.HideSelection = false;
			this.lvServices.MultiSelect = false;
			this.lvServices.UseCompatibleStateImageBehavior = false;
			this.lvServices.View = System.Windows.Forms.View.Details;
			this.lvServices.Location = new System.Drawing.Point(6, 6);
			this.lvServices.Name = "lvServices";
			this.lvServices.Size = new System.Drawing.Size(784, 300);
			this.lvServices.TabIndex = 0;
			this.lvServices.SelectedIndexChanged += new System.EventHandler(this.lvPeriods_SelectedIndexChanged);
			// 
			// chService
			// 
			this.chService.Text = "Услуга";
			this.chService.Width = 200;
			// 
			// chQuotaType
			// 
			this.chQuotaType.Text = "Тип норматива";
			this.chQuotaType.Width = 140;
			// 
			// chServiceStatus
			// 
			this.chServiceStatus.Text = "Состояние";
			this.chServiceStatus.Width = 90;
			// 
			// chServiceStart
			// 
			this.chServiceStart.Text = "с";
			this.chServiceStart.Width = 80;
			this.chServiceStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chServiceEnd
			// 
			this.chServiceEnd.Text = "по";
			this.chServiceEnd.Width = 80;
			this.chServiceEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chServiceComment
			// 
			this.chServiceComment.Text = "Комментарий";
			this.chServiceComment.Width = 180;
			// 
			// lblService
			// 
			this.lblService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblService.AutoSize = true;
			this.lblService.Location = new System.Drawing.Point(6, 318);
			this.lblService.Name = "lblService";
			this.lblService.Size = new System.Drawing.Size(44, 13);
			this.lblService.TabIndex = 1;
			this.lblService.Text = "Услуга";
			// 
			// cbService
			// 
			this.cbService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbService.FormattingEnabled = true;
			this.cbService.Location = new System.Drawing.Point(110, 315);
			this.cbService.Name = "cbService";
			this.cbService.Size = new System.Drawing.Size(250, 21);
			this.cbService.TabIndex = 2;
			this.cbService.SelectedIndexChanged += new System.EventHandler(this.cbService_SelectedIndexChanged);
			// 
			// lblQuotaType
			// 
			this.lblQuotaType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblQuotaType.AutoSize = true;
			this.lblQuotaType.Location = new System.Drawing.Point(370, 318);
			this.lblQuotaType.Name = "lblQuotaType";
			this.lblQuotaType.Size = new System.Drawing.Size(80, 13);
			this.lblQuotaType.TabIndex = 3;
			this.lblQuotaType.Text = "Тип норматива";
			// 
			// cbQuotaType
			// 
			this.cbQuotaType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbQuotaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbQuotaType.FormattingEnabled = true;
			this.cbQuotaType.Location = new System.Drawing.Point(460, 315);
			this.cbQuotaType.Name = "cbQuotaType";
			this.cbQuotaType.Size = new System.Drawing.Size(200, 21);
			this.cbQuotaType.TabIndex = 4;
			// 
			// chbServiceActive
			// 
			this.chbServiceActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chbServiceActive.AutoSize = true;
			this.chbServiceActive.Checked = true;
			this.chbServiceActive.Location = new System.Drawing.Point(670, 317);
			this.chbServiceActive.Name = "chbServiceActive";
			this.chbServiceActive.Size = new System.Drawing.Size(80, 17);
			this.chbServiceActive.TabIndex = 5;
			this.chbServiceActive.Text = "Включена";
			// 
			// lblServicePeriod
			// 
			this.lblServicePeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblServicePeriod.AutoSize = true;
			this.lblServicePeriod.Location = new System.Drawing.Point(6, 345);
			this.lblServicePeriod.Name = "lblServicePeriod";
			this.lblServicePeriod.Size = new System.Drawing.Size(60, 13);
			this.lblServicePeriod.TabIndex = 6;
			this.lblServicePeriod.Text = "Период: с";
			// 
			// dtServiceStart
			// 
			this.dtServiceStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.dtServiceStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtServiceStart.Location = new System.Drawing.Point(110, 342);
			this.dtServiceStart.Name = "dtServiceStart";
			this.dtServiceStart.Size = new System.Drawing.Size(95, 20);
			this.dtServiceStart.TabIndex = 7;
			// 
			// lblServiceEnd
			// 
			this.lblServiceEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblServiceEnd.AutoSize = true;
			this.lblServiceEnd.Location = new System.Drawing.Point(215, 345);
			this.lblServiceEnd.Name = "lblServiceEnd";
			this.lblServiceEnd.Size = new System.Drawing.Size(19, 13);
			this.lblServiceEnd.TabIndex = 8;
			this.lblServiceEnd.Text = "по";
			// 
			// dtServiceEnd
			// 
			this.dtServiceEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.dtServiceEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtServiceEnd.Location = new System.Drawing.Point(240, 342);
			this.dtServiceEnd.Name = "dtServiceEnd";
			this.dtServiceEnd.Size = new System.Drawing.Size(95, 20);
			this.dtServiceEnd.TabIndex = 9;
			// 
			// lblServiceComment
			// 
			this.lblServiceComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblServiceComment.AutoSize = true;
			this.lblServiceComment.Location = new System.Drawing.Point(6, 372);
			this.lblServiceComment.Name = "lblServiceComment";
			this.lblServiceComment.Size = new System.Drawing.Size(80, 13);
			this.lblServiceComment.TabIndex = 10;
			this.lblServiceComment.Text = "Комментарий";
			// 
			// tbServiceComment
			// 
			this.tbServiceComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tbServiceComment.Location = new System.Drawing.Point(110, 369);
			this.tbServiceComment.Name = "tbServiceComment";
			this.tbServiceComment.MaxLength = 250;
			this.tbServiceComment.Size = new System.Drawing.Size(550, 20);
			this.tbServiceComment.TabIndex = 11;
			// 
			// btnAddService
			// 
			this.btnAddService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAddService.Location = new System.Drawing.Point(110, 400);
			this.btnAddService.Name = "btnAddService";
			this.btnAddService.Size = new System.Drawing.Size(75, 23);
			this.btnAddService.TabIndex = 12;
			this.btnAddService.Text = "Добавить";
			this.btnAddService.UseVisualStyleBackColor = true;
			this.btnAddService.Click += new System.EventHandler(this.btnAddService_Click);
			// 
			// btnDeleteService
			// 
			this.btnDeleteService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDeleteService.Location = new System.Drawing.Point(191, 400);
			this.btnDeleteService.Name = "btnDeleteService";
			this.btnDeleteService.Size = new System.Drawing.Size(75, 23);
			this.btnDeleteService.TabIndex = 13;
			this.btnDeleteService.Text = "Удалить";
			this.btnDeleteService.UseVisualStyleBackColor = true;
			this.btnDeleteService.Click += new System.EventHandler(this.btnDeleteService_Click);
			// 
			// tpUtilities
			// 
			this.tpUtilities.Controls.Add(this.lvUtilities);
			this.tpUtilities.Controls.Add(this.lblUtility);
			this.tpUtilities.Controls.Add(this.cbUtility);
			this.tpUtilities.Controls.Add(this.lblUtilityPeriod);
			this.tpUtilities.Controls.Add(this.dtUtilityStart);
			this.tpUtilities.Controls.Add(this.lblUtilityEnd);
			this.tpUtilities.Controls.Add(this.dtUtilityEnd);
			this.tpUtilities.Controls.Add(this.lblUtilityComment);
			this.tpUtilities.Controls.Add(this.tbUtilityComment);
			this.tpUtilities.Controls.Add(this.btnAddUtility);
			this.tpUtilities.Controls.Add(this.btnDeleteUtility);
			this.tpUtilities.Location = new System.Drawing.Point(4, 22);
			this.tpUtilities.Name = "tpUtilities";
			this.tpUtilities.Size = new System.Drawing.Size(796, 435);
			this.tpUtilities.TabIndex = 1;
			this.tpUtilities.Text = "Благоустройства";
			this.tpUtilities.UseVisualStyleBackColor = true;
			// 
			// lvUtilities
			// 
			this.lvUtilities.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chUtility,
            this.chUtilityStart,
            this.chUtilityEnd,
            this.chUtilityComment});
			this.lvUtilities.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lvUtilities.FullRowSelect = true;
			this.lvUtilities.GridLines = true;
			this.lvUtilities.HideSelection = false;
			this.lvUtilities.MultiSelect = false;
			this.lvUtilities.UseCompatibleStateImageBehavior = false;
			this.lvUtilities.View = System.Windows.Forms.View.Details;
			this.lvUtilities.Location = new System.Drawing.Point(6, 6);
			this.lvUtilities.Name = "lvUtilities";
			this.lvUtilities.Size = new System.Drawing.Size(784, 327);
			this.lvUtilities.TabIndex = 0;
			this.lvUtilities.SelectedIndexChanged += new System.EventHandler(this.lvPeriods_SelectedIndexChanged);
			// 
			// chUtility
			// 
			this.chUtility.Text = "Благоустройство";
			this.chUtility.Width = 300;
			// 
			// chUtilityStart
			// 
			this.chUtilityStart.Text = "с";
			this.chUtilityStart.Width = 80;
			this.chUtilityStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chUtilityEnd
			// 
			this.chUtilityEnd.Text = "по";
			this.chUtilityEnd.Width = 80;
			this.chUtilityEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chUtilityComment
			// 
			this.chUtilityComment.Text = "Комментарий";
			this.chUtilityComment.Width = 250;
			// 
			// lblUtility
			// 
			this.lblUtility.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblUtility.AutoSize = true;
			this.lblUtility.Location = new System.Drawing.Point(6, 345);
			this.lblUtility.Name = "lblUtility";
			this.lblUtility.Size = new System.Drawing.Size(90, 13);
			this.lblUtility.TabIndex = 1;
			this.lblUtility.Text = "Благоустройство";
			// 
			// cbUtility
			// 
			this.cbUtility.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbUtility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbUtility.FormattingEnabled = true;
			this.cbUtility.Location = new System.Drawing.Point(110, 342);
			this.cbUtility.Name = "cbUtility";
			this.cbUtility.Size = new System.Drawing.Size(250, 21);
			this.cbUtility.TabIndex = 2;
			// 
			// lblUtilityPeriod
			// 
			this.lblUtilityPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblUtilityPeriod.AutoSize = true;
			this.lblUtilityPeriod.Location = new System.Drawing.Point(370, 345);
			this.lblUtilityPeriod.Name = "lblUtilityPeriod";
			this.lblUtilityPeriod.Size = new System.Drawing.Size(60, 13);
			this.lblUtilityPeriod.TabIndex = 3;
			this.lblUtilityPeriod.Text = "Период: с";
			// 
			// dtUtilityStart
			// 
			this.dtUtilityStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.dtUtilityStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtUtilityStart.Location = new System.Drawing.Point(440, 342);
			this.dtUtilityStart.Name = "dtUtilityStart";
			this.dtUtilityStart.Size = new System.Drawing.Size(95, 20);
			this.dtUtilityStart.TabIndex = 4;
			// 
			// lblUtilityEnd
			// 
			this.lblUtilityEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblUtilityEnd.AutoSize = true;
			this.lblUtilityEnd.Location = new System.Drawing.Point(545, 345);
			this.lblUtilityEnd.Name = "lblUtilityEnd";
			this.lblUtilityEnd.Size = new System.Drawing.Size(19, 13);
			this.lblUtilityEnd.TabIndex = 5;
			this.lblUtilityEnd.Text = "по";
			// 
			// dtUtilityEnd
			// 
			this.dtUtilityEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.dtUtilityEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtUtilityEnd.Location = new System.Drawing.Point(570, 342);
			this.dtUtilityEnd.Name = "dtUtilityEnd";
			this.dtUtilityEnd.Size = new System.Drawing.Size(95, 20);
			this.dtUtilityEnd.TabIndex = 6;
			// 
			// lblUtilityComment
			// 
			this.lblUtilityComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblUtilityComment.AutoSize = true;
			this.lblUtilityComment.Location = new System.Drawing.Point(6, 372);
			this.lblUtilityComment.Name = "lblUtilityComment";
			this.lblUtilityComment.Size = new System.Drawing.Size(80, 13);
			this.lblUtilityComment.TabIndex = 7;
			this.lblUtilityComment.Text = "Комментарий";
			// 
			// tbUtilityComment
			// 
			this.tbUtilityComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tbUtilityComment.Location = new System.Drawing.Point(110, 369);
			this.tbUtilityComment.Name = "tbUtilityComment";
			this.tbUtilityComment.MaxLength = 250;
			this.tbUtilityComment.Size = new System.Drawing.Size(555, 20);
			this.tbUtilityComment.TabIndex = 8;
			// 
			// btnAddUtility
			// 
			this.btnAddUtility.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAddUtility.Location = new System.Drawing.Point(110, 400);
			this.btnAddUtility.Name = "btnAddUtility";
			this.btnAddUtility.Size = new System.Drawing.Size(75, 23);
			this.btnAddUtility.TabIndex = 9;
			this.btnAddUtility.Text = "Добавить";
			this.btnAddUtility.UseVisualStyleBackColor = true;
			this.btnAddUtility.Click += new System.EventHandler(this.btnAddUtility_Click);
			// 
			// btnDeleteUtility
			// 
			this.btnDeleteUtility.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDeleteUtility.Location = new System.Drawing.Point(191, 400);
			this.btnDeleteUtility.Name = "btnDeleteUtility";
			this.btnDeleteUtility.Size = new System.Drawing.Size(75, 23);
			this.btnDeleteUtility.TabIndex = 10;
			this.btnDeleteUtility.Text = "Удалить";
			this.btnDeleteUtility.UseVisualStyleBackColor = true;
			this.btnDeleteUtility.Click += new System.EventHandler(this.btnDeleteUtility_Click);
			// 
			// ServicesAndUtilitiesEditorView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tcServicesAndUtilities);
			this.Controls.Add(this.accountPicker1);
			this.Controls.Add(this.btHide);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.labelTitle);
			this.Name = "ServicesAndUtilitiesEditorView";
			this.Size = new System.Drawing.Size(813, 534);
			this.tcServicesAndUtilities.ResumeLayout(false);
			this.tpServices.ResumeLayout(false);
			this.tpServices.PerformLayout();
			this.tpUtilities.ResumeLayout(false);
			this.tpUtilities.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Component Designer generated code
	}
}
