using Solvotia.Prometheus.BillingCenterModule.Constants;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.UI;
using System.Drawing;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountEditorView
{
    partial class AccountEditorView
    {
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button button1;
        private TextBox tbPhysicalPerson;
        private Label labelSquareLand;
        private Label label4;
        private TextBox tbSquareLand;
        private TextBox tbLivingSquare;
        private TextBox tbSquare;
        private Label lblEditPeriodicalDetails;
        private System.Windows.Forms.MaskedTextBox maskedTextBox1;
        private Label labelTitle;
        private GroupBox groupBox3;
        private Label lblToPhysicalPersonView;
        private GroupBox groupBox7;
        private ListView lvServices;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private GroupBox groupBoxRegistration;
        private ListView lvRegistration;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader17;
        private Label lblDebitContract;
        private TextBox tbDebitContract;
        private AccountPicker accountPicker1;
        private TextBox tbDebitType;
        private Label lblDebitType;
        private ColumnHeader columnHeader18;
        private TextBox tbFlatCount;
        private Label labelFlatCount;
        private Button btnCloseAccount;
        private DateTimePicker dtCloseAccount;
        private Button btnBill;
        private Panel panel1;
        private Panel panelService;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox1;
        private Label lblServices;
        private Label lblRegistration;
        private GroupBox groupBox2;
        private Button btnSave;
        private RadioButton rbPhysicalPerson;
        private RadioButton rbJuridicalPerson;
        private Label labelSubbalance;
        private Label labelComment;
        private TextBox tbComment;
        private Label label11;
        private Label lblAccountCreateDate;
        private Panel panel2;
        private Label lblCollectorAgency;
        private Label lblServiceUsageVolumes;
        private Label lblAccountAdditionalInfo;
        private Label lblDebtAbsenceInformation;
        private Label lblEditCounter;
        private Label lblTransactionRegister;
        private Label lblOwners;
        private Label lblChangeAccountPerson;
        private Label lblChangeAccountPersonSameAccount;
        private Label lblTrialBalance;
        private TextBox tbOwnershipform;
        private Label lblOwnershipform;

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
            this.btnBill = new System.Windows.Forms.Button();
            this.dtCloseAccount = new System.Windows.Forms.DateTimePicker();
            this.btnCloseAccount = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tbOwnershipform = new System.Windows.Forms.TextBox();
            this.lblOwnershipform = new System.Windows.Forms.Label();
            this.lblAccountCreateDate = new System.Windows.Forms.Label();
            this.lblDebitContract = new System.Windows.Forms.Label();
            this.tbDebitContract = new System.Windows.Forms.TextBox();
            this.tbFlatCount = new System.Windows.Forms.TextBox();
            this.labelFlatCount = new System.Windows.Forms.Label();
            this.tbDebitType = new System.Windows.Forms.TextBox();
            this.lblDebitType = new System.Windows.Forms.Label();
            this.lblToPhysicalPersonView = new System.Windows.Forms.Label();
            this.lblEditPeriodicalDetails = new System.Windows.Forms.Label();
            this.tbPhysicalPerson = new System.Windows.Forms.TextBox();
            this.tbSquare = new System.Windows.Forms.TextBox();
            this.tbLivingSquare = new System.Windows.Forms.TextBox();
            this.labelSquareLand = new System.Windows.Forms.Label();
            this.tbSquareLand = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.rbPhysicalPerson = new System.Windows.Forms.RadioButton();
            this.rbJuridicalPerson = new System.Windows.Forms.RadioButton();
            this.labelSubbalance = new System.Windows.Forms.Label();
            this.labelComment = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblCollectorAgency = new System.Windows.Forms.Label();
            this.lblServiceUsageVolumes = new System.Windows.Forms.Label();
            this.lblAccountAdditionalInfo = new System.Windows.Forms.Label();
            this.lblDebtAbsenceInformation = new System.Windows.Forms.Label();
            this.lblEditCounter = new System.Windows.Forms.Label();
            this.lblTransactionRegister = new System.Windows.Forms.Label();
            this.lblOwners = new System.Windows.Forms.Label();
            this.lblChangeAccountPerson = new System.Windows.Forms.Label();
            this.lblChangeAccountPersonSameAccount = new System.Windows.Forms.Label();
            this.lblTrialBalance = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lblServices = new System.Windows.Forms.Label();
            this.lvServices = new System.Windows.Forms.ListView();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.groupBoxRegistration = new System.Windows.Forms.GroupBox();
            this.lblRegistration = new System.Windows.Forms.Label();
            this.lvRegistration = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.listView1 = new System.Windows.Forms.ListView();
            this.button1 = new System.Windows.Forms.Button();
            this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelService = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBoxRegistration.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelService.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBill
            // 
            this.btnBill.Font = new Font("Arial", 9F);
            this.btnBill.Location = new System.Drawing.Point(280, 9);
            this.btnBill.Name = "btnBill";
            this.btnBill.Size = new System.Drawing.Size(96, 21);
            this.btnBill.TabIndex = 1;
            this.btnBill.Text = "Квитанция";
            this.btnBill.UseVisualStyleBackColor = true;
            this.btnBill.Click += new System.EventHandler(this.btnBill_Click);
            // 
            // dtCloseAccount
            // 
            this.dtCloseAccount.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.dtCloseAccount.Font = new Font("Arial", 9F);
            this.dtCloseAccount.Format = DateTimePickerFormat.Short;
            this.dtCloseAccount.Location = new System.Drawing.Point(84, 304);
            this.dtCloseAccount.Name = "dtCloseAccount";
            this.dtCloseAccount.Size = new System.Drawing.Size(84, 21);
            this.dtCloseAccount.TabIndex = 2;
            // 
            // btnCloseAccount
            // 
            this.btnCloseAccount.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnCloseAccount.BackColor = System.Drawing.Color.Silver;
            this.btnCloseAccount.Font = new Font("Arial", 9F);
            this.btnCloseAccount.ForeColor = System.Drawing.Color.Maroon;
            this.btnCloseAccount.Location = new System.Drawing.Point(7, 303);
            this.btnCloseAccount.Name = "btnCloseAccount";
            this.btnCloseAccount.Size = new System.Drawing.Size(71, 23);
            this.btnCloseAccount.TabIndex = 1;
            this.btnCloseAccount.Text = "Закрыть ЛС";
            this.btnCloseAccount.UseVisualStyleBackColor = false;
            this.btnCloseAccount.Click += new System.EventHandler(this.btnCloseAccount_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(231, 22);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Редактор лицевого счета";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.tbOwnershipform);
            this.groupBox3.Controls.Add(this.lblOwnershipform);
            this.groupBox3.Controls.Add(this.lblAccountCreateDate);
            this.groupBox3.Controls.Add(this.lblDebitContract);
            this.groupBox3.Controls.Add(this.tbDebitContract);
            this.groupBox3.Controls.Add(this.tbFlatCount);
            this.groupBox3.Controls.Add(this.labelFlatCount);
            this.groupBox3.Controls.Add(this.tbDebitType);
            this.groupBox3.Controls.Add(this.lblDebitType);
            this.groupBox3.Controls.Add(this.lblToPhysicalPersonView);
            this.groupBox3.Controls.Add(this.lblEditPeriodicalDetails);
            this.groupBox3.Controls.Add(this.tbPhysicalPerson);
            this.groupBox3.Controls.Add(this.tbSquare);
            this.groupBox3.Controls.Add(this.tbLivingSquare);
            this.groupBox3.Controls.Add(this.labelSquareLand);
            this.groupBox3.Controls.Add(this.tbSquareLand);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Font = new Font("Arial", 9F);
            this.groupBox3.Location = new System.Drawing.Point(6, 65);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1009, 183);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Периодические реквизиты:";
            // 
            // tbOwnershipform
            // 
            this.tbOwnershipform.Font = new Font("Arial", 10F);
            this.tbOwnershipform.Location = new System.Drawing.Point(207, 153);
            this.tbOwnershipform.Name = "tbOwnershipform";
            this.tbOwnershipform.ReadOnly = true;
            this.tbOwnershipform.Size = new System.Drawing.Size(399, 23);
            this.tbOwnershipform.TabIndex = 16;
            this.tbOwnershipform.TabStop = false;
            // 
            // lblOwnershipform
            // 
            this.lblOwnershipform.AutoSize = true;
            this.lblOwnershipform.Font = new Font("Arial", 12F);
            this.lblOwnershipform.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblOwnershipform.Location = new System.Drawing.Point(9, 155);
            this.lblOwnershipform.Name = "lblOwnershipform";
            this.lblOwnershipform.Size = new System.Drawing.Size(172, 18);
            this.lblOwnershipform.TabIndex = 15;
            this.lblOwnershipform.Text = "Форма собственности:";
            this.lblOwnershipform.Click += new System.EventHandler(this.lblOwnershipform_Click);
            this.lblOwnershipform.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblOwnershipform.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lblAccountCreateDate
            // 
            this.lblAccountCreateDate.AutoSize = true;
            this.lblAccountCreateDate.Font = new Font("Arial", 11F);
            this.lblAccountCreateDate.Location = new System.Drawing.Point(8, 17);
            this.lblAccountCreateDate.Name = "lblAccountCreateDate";
            this.lblAccountCreateDate.Size = new System.Drawing.Size(259, 17);
            this.lblAccountCreateDate.TabIndex = 0;
            this.lblAccountCreateDate.Tag = "";
            this.lblAccountCreateDate.Text = "Лицевой действует с {0} (создан {1})";
            // 
            // lblDebitContract
            // 
            this.lblDebitContract.AutoSize = true;
            this.lblDebitContract.Font = new Font("Arial", 12F);
            this.lblDebitContract.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblDebitContract.Location = new System.Drawing.Point(8, 127);
            this.lblDebitContract.Name = "lblDebitContract";
            this.lblDebitContract.Size = new System.Drawing.Size(194, 18);
            this.lblDebitContract.TabIndex = 13;
            this.lblDebitContract.Text = "Соглашения о рассрочке:";
            this.lblDebitContract.Click += new System.EventHandler(this.lblDebitContract_Click);
            this.lblDebitContract.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblDebitContract.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // tbDebitContract
            // 
            this.tbDebitContract.Font = new Font("Arial", 10F);
            this.tbDebitContract.Location = new System.Drawing.Point(207, 126);
            this.tbDebitContract.Name = "tbDebitContract";
            this.tbDebitContract.ReadOnly = true;
            this.tbDebitContract.Size = new System.Drawing.Size(100, 23);
            this.tbDebitContract.TabIndex = 14;
            this.tbDebitContract.TabStop = false;
            // 
            // tbFlatCount
            // 
            this.tbFlatCount.Font = new Font("Arial", 10F);
            this.tbFlatCount.Location = new System.Drawing.Point(710, 73);
            this.tbFlatCount.Name = "tbFlatCount";
            this.tbFlatCount.ReadOnly = true;
            this.tbFlatCount.Size = new System.Drawing.Size(48, 23);
            this.tbFlatCount.TabIndex = 10;
            this.tbFlatCount.TabStop = false;
            this.tbFlatCount.TextAlign = HorizontalAlignment.Right;
            // 
            // labelFlatCount
            // 
            this.labelFlatCount.AutoSize = true;
            this.labelFlatCount.Font = new Font("Arial", 9F);
            this.labelFlatCount.Location = new System.Drawing.Point(612, 77);
            this.labelFlatCount.Name = "labelFlatCount";
            this.labelFlatCount.Size = new System.Drawing.Size(92, 15);
            this.labelFlatCount.TabIndex = 9;
            this.labelFlatCount.Text = "Кол-во комнат:";
            // 
            // tbDebitType
            // 
            this.tbDebitType.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.tbDebitType.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.tbDebitType.Location = new System.Drawing.Point(207, 100);
            this.tbDebitType.Name = "tbDebitType";
            this.tbDebitType.ReadOnly = true;
            this.tbDebitType.Size = new System.Drawing.Size(796, 23);
            this.tbDebitType.TabIndex = 12;
            this.tbDebitType.TabStop = false;
            // 
            // lblDebitType
            // 
            this.lblDebitType.AutoSize = true;
            this.lblDebitType.Font = new Font("Arial", 12F);
            this.lblDebitType.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblDebitType.Location = new System.Drawing.Point(8, 101);
            this.lblDebitType.Name = "lblDebitType";
            this.lblDebitType.Size = new System.Drawing.Size(184, 18);
            this.lblDebitType.TabIndex = 11;
            this.lblDebitType.Text = "Тип деб. задолженности:";
            this.lblDebitType.Click += new System.EventHandler(this.lblDebitType_Click);
            this.lblDebitType.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblDebitType.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lblToPhysicalPersonView
            // 
            this.lblToPhysicalPersonView.AutoSize = true;
            this.lblToPhysicalPersonView.Font = new Font("Arial", 12F);
            this.lblToPhysicalPersonView.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblToPhysicalPersonView.Location = new System.Drawing.Point(8, 47);
            this.lblToPhysicalPersonView.Name = "lblToPhysicalPersonView";
            this.lblToPhysicalPersonView.Size = new System.Drawing.Size(179, 18);
            this.lblToPhysicalPersonView.TabIndex = 1;
            this.lblToPhysicalPersonView.Text = "Отв. квартиросъемщик:";
            this.lblToPhysicalPersonView.Click += new System.EventHandler(this.lblToPhysicalPersonView_Click);
            this.lblToPhysicalPersonView.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblToPhysicalPersonView.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lblEditPeriodicalDetails
            // 
            this.lblEditPeriodicalDetails.AutoSize = true;
            this.lblEditPeriodicalDetails.Font = new Font("Arial", 12F);
            this.lblEditPeriodicalDetails.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblEditPeriodicalDetails.Location = new System.Drawing.Point(8, 74);
            this.lblEditPeriodicalDetails.Name = "lblEditPeriodicalDetails";
            this.lblEditPeriodicalDetails.Size = new System.Drawing.Size(139, 18);
            this.lblEditPeriodicalDetails.TabIndex = 3;
            this.lblEditPeriodicalDetails.Text = "Площадь (общая):";
            this.lblEditPeriodicalDetails.Click += new System.EventHandler(this.lblEditPeriodicalDetails_Click);
            this.lblEditPeriodicalDetails.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblEditPeriodicalDetails.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // tbPhysicalPerson
            // 
            this.tbPhysicalPerson.BackColor = System.Drawing.SystemColors.Control;
            this.tbPhysicalPerson.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.tbPhysicalPerson.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbPhysicalPerson.Location = new System.Drawing.Point(207, 46);
            this.tbPhysicalPerson.MaximumSize = new System.Drawing.Size(551, 23);
            this.tbPhysicalPerson.MinimumSize = new System.Drawing.Size(510, 20);
            this.tbPhysicalPerson.Name = "tbPhysicalPerson";
            this.tbPhysicalPerson.ReadOnly = true;
            this.tbPhysicalPerson.Size = new System.Drawing.Size(551, 23);
            this.tbPhysicalPerson.TabIndex = 2;
            this.tbPhysicalPerson.TabStop = false;
            // 
            // tbSquare
            // 
            this.tbSquare.Font = new Font("Arial", 10F);
            this.tbSquare.Location = new System.Drawing.Point(207, 73);
            this.tbSquare.Name = "tbSquare";
            this.tbSquare.ReadOnly = true;
            this.tbSquare.Size = new System.Drawing.Size(50, 23);
            this.tbSquare.TabIndex = 4;
            this.tbSquare.TabStop = false;
            this.tbSquare.TextAlign = HorizontalAlignment.Right;
            // 
            // tbLivingSquare
            // 
            this.tbLivingSquare.Font = new Font("Arial", 10F);
            this.tbLivingSquare.Location = new System.Drawing.Point(406, 73);
            this.tbLivingSquare.Name = "tbLivingSquare";
            this.tbLivingSquare.ReadOnly = true;
            this.tbLivingSquare.Size = new System.Drawing.Size(52, 23);
            this.tbLivingSquare.TabIndex = 6;
            this.tbLivingSquare.TabStop = false;
            this.tbLivingSquare.TextAlign = HorizontalAlignment.Right;
            // 
            // labelSquareLand
            // 
            this.labelSquareLand.AutoSize = true;
            this.labelSquareLand.Font = new Font("Arial", 9F);
            this.labelSquareLand.Location = new System.Drawing.Point(464, 77);
            this.labelSquareLand.Name = "labelSquareLand";
            this.labelSquareLand.Size = new System.Drawing.Size(84, 15);
            this.labelSquareLand.TabIndex = 7;
            this.labelSquareLand.Text = "Зем. Участка:";
            // 
            // tbSquareLand
            // 
            this.tbSquareLand.Font = new Font("Arial", 10F);
            this.tbSquareLand.Location = new System.Drawing.Point(554, 73);
            this.tbSquareLand.Name = "tbSquareLand";
            this.tbSquareLand.ReadOnly = true;
            this.tbSquareLand.Size = new System.Drawing.Size(52, 23);
            this.tbSquareLand.TabIndex = 8;
            this.tbSquareLand.TabStop = false;
            this.tbSquareLand.TextAlign = HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Arial", 9F);
            this.label4.Location = new System.Drawing.Point(263, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 15);
            this.label4.TabIndex = 5;
            this.label4.Text = "Жилая (начисляемая):";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnSave);
            this.groupBox2.Controls.Add(this.rbPhysicalPerson);
            this.groupBox2.Controls.Add(this.rbJuridicalPerson);
            this.groupBox2.Controls.Add(this.labelSubbalance);
            this.groupBox2.Controls.Add(this.labelComment);
            this.groupBox2.Controls.Add(this.tbComment);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Location = new System.Drawing.Point(6, 247);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1009, 91);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.Font = new Font("Arial", 8.25F);
            this.btnSave.Location = new System.Drawing.Point(6, 60);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(118, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // rbPhysicalPerson
            // 
            this.rbPhysicalPerson.AutoSize = true;
            this.rbPhysicalPerson.Checked = true;
            this.rbPhysicalPerson.Font = new Font("Arial", 9F);
            this.rbPhysicalPerson.Location = new System.Drawing.Point(209, 15);
            this.rbPhysicalPerson.Margin = new System.Windows.Forms.Padding(0);
            this.rbPhysicalPerson.Name = "rbPhysicalPerson";
            this.rbPhysicalPerson.Size = new System.Drawing.Size(124, 19);
            this.rbPhysicalPerson.TabIndex = 1;
            this.rbPhysicalPerson.TabStop = true;
            this.rbPhysicalPerson.Text = "Физическое лицо";
            this.rbPhysicalPerson.UseVisualStyleBackColor = true;
            // 
            // rbJuridicalPerson
            // 
            this.rbJuridicalPerson.AutoSize = true;
            this.rbJuridicalPerson.Font = new Font("Arial", 9F);
            this.rbJuridicalPerson.Location = new System.Drawing.Point(345, 16);
            this.rbJuridicalPerson.Margin = new System.Windows.Forms.Padding(0);
            this.rbJuridicalPerson.Name = "rbJuridicalPerson";
            this.rbJuridicalPerson.Size = new System.Drawing.Size(135, 19);
            this.rbJuridicalPerson.TabIndex = 2;
            this.rbJuridicalPerson.Text = "Юридическое лицо";
            this.rbJuridicalPerson.UseVisualStyleBackColor = true;
            // 
            // labelSubbalance
            // 
            this.labelSubbalance.AutoSize = true;
            this.labelSubbalance.Font = new Font("Arial", 9F);
            this.labelSubbalance.Location = new System.Drawing.Point(551, 17);
            this.labelSubbalance.Name = "labelSubbalance";
            this.labelSubbalance.Size = new System.Drawing.Size(91, 15);
            this.labelSubbalance.TabIndex = 5;
            this.labelSubbalance.Text = "Самовольщик:";
            // 
            // labelComment
            // 
            this.labelComment.AutoSize = true;
            this.labelComment.Font = new Font("Arial", 11F);
            this.labelComment.Location = new System.Drawing.Point(6, 35);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(104, 17);
            this.labelComment.TabIndex = 6;
            this.labelComment.Text = "Комментарий:";
            // 
            // tbComment
            // 
            this.tbComment.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.tbComment.Font = new Font("Arial", 10F);
            this.tbComment.Location = new System.Drawing.Point(207, 38);
            this.tbComment.Multiline = true;
            this.tbComment.Name = "tbComment";
            this.tbComment.ScrollBars = ScrollBars.Both;
            this.tbComment.Size = new System.Drawing.Size(794, 44);
            this.tbComment.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Arial", 11F);
            this.label11.Location = new System.Drawing.Point(8, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(137, 17);
            this.label11.TabIndex = 0;
            this.label11.Text = "Тип отв. кв.с-щика:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.dtCloseAccount);
            this.groupBox1.Controls.Add(this.btnCloseAccount);
            this.groupBox1.Font = new Font("Arial", 9F);
            this.groupBox1.Location = new System.Drawing.Point(8, 344);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(261, 332);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Перейти";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblCollectorAgency);
            this.panel2.Controls.Add(this.lblServiceUsageVolumes);
            this.panel2.Controls.Add(this.lblAccountAdditionalInfo);
            this.panel2.Controls.Add(this.lblDebtAbsenceInformation);
            this.panel2.Controls.Add(this.lblEditCounter);
            this.panel2.Controls.Add(this.lblTransactionRegister);
            this.panel2.Controls.Add(this.lblOwners);
            this.panel2.Controls.Add(this.lblChangeAccountPerson);
            this.panel2.Controls.Add(this.lblChangeAccountPersonSameAccount);
            this.panel2.Controls.Add(this.lblTrialBalance);
            this.panel2.Location = new System.Drawing.Point(2, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(253, 280);
            this.panel2.TabIndex = 0;
            // 
            // lblCollectorAgency
            // 
            this.lblCollectorAgency.AutoSize = true;
            this.lblCollectorAgency.Font = new Font("Arial", 12F);
            this.lblCollectorAgency.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblCollectorAgency.Location = new System.Drawing.Point(5, 80);
            this.lblCollectorAgency.Name = "lblCollectorAgency";
            this.lblCollectorAgency.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblCollectorAgency.Size = new System.Drawing.Size(192, 24);
            this.lblCollectorAgency.TabIndex = 3;
            this.lblCollectorAgency.Text = "Коллекторское агентство";
            this.lblCollectorAgency.Click += new System.EventHandler(this.lblCollectorAgency_Click);
            this.lblCollectorAgency.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblCollectorAgency.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lblServiceUsageVolumes
            // 
            this.lblServiceUsageVolumes.AutoSize = true;
            this.lblServiceUsageVolumes.Font = new Font("Arial", 12F);
            this.lblServiceUsageVolumes.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblServiceUsageVolumes.Location = new System.Drawing.Point(5, 224);
            this.lblServiceUsageVolumes.Name = "lblServiceUsageVolumes";
            this.lblServiceUsageVolumes.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblServiceUsageVolumes.Size = new System.Drawing.Size(78, 24);
            this.lblServiceUsageVolumes.TabIndex = 10;
            this.lblServiceUsageVolumes.Text = "V потреб.";
            this.lblServiceUsageVolumes.Click += new System.EventHandler(this.lblServiceUsageVolumes_Click);
            this.lblServiceUsageVolumes.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblServiceUsageVolumes.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lblAccountAdditionalInfo
            // 
            this.lblAccountAdditionalInfo.AutoSize = true;
            this.lblAccountAdditionalInfo.Font = new Font("Arial", 12F);
            this.lblAccountAdditionalInfo.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblAccountAdditionalInfo.Location = new System.Drawing.Point(5, 200);
            this.lblAccountAdditionalInfo.Name = "lblAccountAdditionalInfo";
            this.lblAccountAdditionalInfo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblAccountAdditionalInfo.Size = new System.Drawing.Size(137, 24);
            this.lblAccountAdditionalInfo.TabIndex = 8;
            this.lblAccountAdditionalInfo.Text = "Доп. информация";
            this.lblAccountAdditionalInfo.Click += new System.EventHandler(this.lblAccountAdditionalInfo_Click);
            this.lblAccountAdditionalInfo.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblAccountAdditionalInfo.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lblDebtAbsenceInformation
            // 
            this.lblDebtAbsenceInformation.AutoSize = true;
            this.lblDebtAbsenceInformation.Font = new Font("Arial", 12F);
            this.lblDebtAbsenceInformation.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblDebtAbsenceInformation.Location = new System.Drawing.Point(5, 56);
            this.lblDebtAbsenceInformation.Name = "lblDebtAbsenceInformation";
            this.lblDebtAbsenceInformation.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblDebtAbsenceInformation.Size = new System.Drawing.Size(214, 24);
            this.lblDebtAbsenceInformation.TabIndex = 2;
            this.lblDebtAbsenceInformation.Text = "Справка о незадолженности";
            this.lblDebtAbsenceInformation.Click += new System.EventHandler(this.lblDebtAbsenceInformation_Click);
            this.lblDebtAbsenceInformation.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblDebtAbsenceInformation.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lblEditCounter
            // 
            this.lblEditCounter.AutoSize = true;
            this.lblEditCounter.Font = new Font("Arial", 12F);
            this.lblEditCounter.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblEditCounter.Location = new System.Drawing.Point(5, 176);
            this.lblEditCounter.Name = "lblEditCounter";
            this.lblEditCounter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblEditCounter.Size = new System.Drawing.Size(74, 24);
            this.lblEditCounter.TabIndex = 7;
            this.lblEditCounter.Text = "Счетчики";
            this.lblEditCounter.Click += new System.EventHandler(this.lblEditCounter_Click);
            this.lblEditCounter.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblEditCounter.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lblTransactionRegister
            // 
            this.lblTransactionRegister.AutoSize = true;
            this.lblTransactionRegister.Font = new Font("Arial", 12F);
            this.lblTransactionRegister.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblTransactionRegister.Location = new System.Drawing.Point(5, 32);
            this.lblTransactionRegister.Name = "lblTransactionRegister";
            this.lblTransactionRegister.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblTransactionRegister.Size = new System.Drawing.Size(152, 24);
            this.lblTransactionRegister.TabIndex = 1;
            this.lblTransactionRegister.Text = "Журнал документов";
            this.lblTransactionRegister.Click += new System.EventHandler(this.lblTransactionRegister_Click);
            this.lblTransactionRegister.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblTransactionRegister.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lblOwners
            // 
            this.lblOwners.AutoSize = true;
            this.lblOwners.Font = new Font("Arial", 12F);
            this.lblOwners.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblOwners.Location = new System.Drawing.Point(5, 152);
            this.lblOwners.Name = "lblOwners";
            this.lblOwners.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblOwners.Size = new System.Drawing.Size(110, 24);
            this.lblOwners.TabIndex = 6;
            this.lblOwners.Text = "Собственники";
            this.lblOwners.Click += new System.EventHandler(this.lblOwners_Click);
            this.lblOwners.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblOwners.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lblChangeAccountPerson
            // 
            this.lblChangeAccountPerson.AutoSize = true;
            this.lblChangeAccountPerson.Font = new Font("Arial", 12F);
            this.lblChangeAccountPerson.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblChangeAccountPerson.Location = new System.Drawing.Point(5, 128);
            this.lblChangeAccountPerson.Name = "lblChangeAccountPerson";
            this.lblChangeAccountPerson.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblChangeAccountPerson.Size = new System.Drawing.Size(234, 24);
            this.lblChangeAccountPerson.TabIndex = 5;
            this.lblChangeAccountPerson.Text = "Смена отв. квартиросъемщика";
            this.lblChangeAccountPerson.Click += new System.EventHandler(this.lblChangeAccountPerson_Click);
            this.lblChangeAccountPerson.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblChangeAccountPerson.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lblChangeAccountPersonSameAccount
            // 
            this.lblChangeAccountPersonSameAccount.AutoSize = true;
            this.lblChangeAccountPersonSameAccount.Font = new Font("Arial", 12F);
            this.lblChangeAccountPersonSameAccount.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblChangeAccountPersonSameAccount.Location = new System.Drawing.Point(5, 104);
            this.lblChangeAccountPersonSameAccount.Name = "lblChangeAccountPersonSameAccount";
            this.lblChangeAccountPersonSameAccount.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblChangeAccountPersonSameAccount.Size = new System.Drawing.Size(129, 24);
            this.lblChangeAccountPersonSameAccount.TabIndex = 4;
            this.lblChangeAccountPersonSameAccount.Text = "Смена отв. ФИО";
            this.lblChangeAccountPersonSameAccount.Click += new System.EventHandler(this.lblChangeAccountPersonSameAccount_Click);
            this.lblChangeAccountPersonSameAccount.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblChangeAccountPersonSameAccount.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lblTrialBalance
            // 
            this.lblTrialBalance.AutoSize = true;
            this.lblTrialBalance.Font = new Font("Arial", 12F);
            this.lblTrialBalance.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblTrialBalance.Location = new System.Drawing.Point(5, 8);
            this.lblTrialBalance.Name = "lblTrialBalance";
            this.lblTrialBalance.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblTrialBalance.Size = new System.Drawing.Size(243, 24);
            this.lblTrialBalance.TabIndex = 0;
            this.lblTrialBalance.Text = "Справка о начислении и оплатах";
            this.lblTrialBalance.Click += new System.EventHandler(this.lblTrialBalance_Click);
            this.lblTrialBalance.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblTrialBalance.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lblServices);
            this.groupBox7.Controls.Add(this.lvServices);
            this.groupBox7.Dock = DockStyle.Fill;
            this.groupBox7.Location = new System.Drawing.Point(0, 0);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(737, 179);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Услуги:";
            // 
            // lblServices
            // 
            this.lblServices.AutoSize = true;
            this.lblServices.Font = new Font("Arial", 12F);
            this.lblServices.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblServices.Location = new System.Drawing.Point(9, -3);
            this.lblServices.Name = "lblServices";
            this.lblServices.Size = new System.Drawing.Size(194, 18);
            this.lblServices.TabIndex = 0;
            this.lblServices.Text = "Услуги и Благоустройства";
            this.lblServices.Click += new System.EventHandler(this.lblServices_Click);
            this.lblServices.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblServices.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lvServices
            // 
            this.lvServices.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader4,
            this.columnHeader17,
            this.columnHeader5,
            this.columnHeader18});
            this.lvServices.Dock = DockStyle.Fill;
            this.lvServices.Font = new Font("Arial", 10F);
            this.lvServices.FullRowSelect = true;
            this.lvServices.HideSelection = false;
            this.lvServices.Location = new System.Drawing.Point(3, 16);
            this.lvServices.MultiSelect = false;
            this.lvServices.Name = "lvServices";
            this.lvServices.Size = new System.Drawing.Size(731, 160);
            this.lvServices.TabIndex = 1;
            this.lvServices.TabStop = false;
            this.lvServices.UseCompatibleStateImageBehavior = false;
            this.lvServices.View = System.Windows.Forms.View.Details;
            this.lvServices.DoubleClick += new System.EventHandler(this.lvServices_DoubleClick);
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Наименование услуги";
            this.columnHeader10.Width = 180;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Начало периода";
            this.columnHeader11.Width = 105;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Состояние";
            this.columnHeader12.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Тариф";
            this.columnHeader4.TextAlign = HorizontalAlignment.Right;
            this.columnHeader4.Width = 110;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "НДС";
            this.columnHeader17.TextAlign = HorizontalAlignment.Right;
            this.columnHeader17.Width = 50;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Тип норматива";
            this.columnHeader5.Width = 130;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Счетчик ОПУ";
            this.columnHeader18.Width = 180;
            // 
            // groupBoxRegistration
            // 
            this.groupBoxRegistration.Controls.Add(this.lblRegistration);
            this.groupBoxRegistration.Controls.Add(this.lvRegistration);
            this.groupBoxRegistration.Dock = DockStyle.Fill;
            this.groupBoxRegistration.Location = new System.Drawing.Point(0, 0);
            this.groupBoxRegistration.Name = "groupBoxRegistration";
            this.groupBoxRegistration.Size = new System.Drawing.Size(737, 144);
            this.groupBoxRegistration.TabIndex = 0;
            this.groupBoxRegistration.TabStop = false;
            this.groupBoxRegistration.Text = "Регистрации:";
            // 
            // lblRegistration
            // 
            this.lblRegistration.AutoSize = true;
            this.lblRegistration.Font = new Font("Arial", 12F);
            this.lblRegistration.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblRegistration.Location = new System.Drawing.Point(9, -3);
            this.lblRegistration.Name = "lblRegistration";
            this.lblRegistration.Size = new System.Drawing.Size(99, 18);
            this.lblRegistration.TabIndex = 0;
            this.lblRegistration.Text = "Регистрации";
            this.lblRegistration.Click += new System.EventHandler(this.lblRegistration_Click);
            this.lblRegistration.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblRegistration.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lvRegistration
            // 
            this.lvRegistration.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader6,
            this.columnHeader3});
            this.lvRegistration.Dock = DockStyle.Fill;
            this.lvRegistration.Font = new Font("Arial", 10F);
            this.lvRegistration.FullRowSelect = true;
            this.lvRegistration.HideSelection = false;
            this.lvRegistration.Location = new System.Drawing.Point(3, 16);
            this.lvRegistration.MultiSelect = false;
            this.lvRegistration.Name = "lvRegistration";
            this.lvRegistration.Size = new System.Drawing.Size(731, 125);
            this.lvRegistration.TabIndex = 1;
            this.lvRegistration.TabStop = false;
            this.lvRegistration.UseCompatibleStateImageBehavior = false;
            this.lvRegistration.View = System.Windows.Forms.View.Details;
            this.lvRegistration.DoubleClick += new System.EventHandler(this.lvRegistration_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ФИО";
            this.columnHeader1.Width = 250;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Дата регистрации";
            this.columnHeader2.TextAlign = HorizontalAlignment.Right;
            this.columnHeader2.Width = 90;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Дата выписки";
            this.columnHeader6.TextAlign = HorizontalAlignment.Right;
            this.columnHeader6.Width = 110;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Тип регистрации";
            this.columnHeader3.TextAlign = HorizontalAlignment.Right;
            this.columnHeader3.Width = 210;
            // 
            // listView1
            // 
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(8, 29);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(320, 94);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(253, 129);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // maskedTextBox1
            // 
            this.maskedTextBox1.Location = new System.Drawing.Point(113, 10);
            this.maskedTextBox1.Mask = "000-000-000";
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new System.Drawing.Size(70, 20);
            this.maskedTextBox1.TabIndex = 22;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBoxRegistration);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(737, 144);
            this.panel1.TabIndex = 2;
            // 
            // panelService
            // 
            this.panelService.Controls.Add(this.groupBox7);
            this.panelService.Dock = DockStyle.Fill;
            this.panelService.Location = new System.Drawing.Point(3, 153);
            this.panelService.Name = "panelService";
            this.panelService.Size = new System.Drawing.Size(737, 179);
            this.panelService.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelService, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(272, 342);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(743, 335);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.accountPicker1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = true;
            this.accountPicker1.IsGkhNumberVisible = true;
            this.accountPicker1.IsImportedNumberVisible = true;
            this.accountPicker1.Location = new System.Drawing.Point(8, 36);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(1007, 23);
            this.accountPicker1.TabIndex = 2;
            // 
            // AccountEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnBill);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.accountPicker1);
            this.Name = "AccountEditorView";
            this.Size = new System.Drawing.Size(1018, 687);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBoxRegistration.ResumeLayout(false);
            this.groupBoxRegistration.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panelService.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
