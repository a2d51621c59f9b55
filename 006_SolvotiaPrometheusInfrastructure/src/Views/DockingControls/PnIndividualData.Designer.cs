namespace Solvotia.Prometheus.Infrastructure.UI.Views.DockingControls
{
    partial class PnIndividualData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Лицевые счета:", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Регистрации:", System.Windows.Forms.HorizontalAlignment.Left);
            this.tcPersonals = new System.Windows.Forms.TabControl();
            this.tpPersonalData = new System.Windows.Forms.TabPage();
            this.gbNote = new System.Windows.Forms.GroupBox();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.gbOther = new System.Windows.Forms.GroupBox();
            this.dpDeathDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.tbHomePhoneNumber = new System.Windows.Forms.TextBox();
            this.lbHomePhoneNumber = new System.Windows.Forms.Label();
            this.tbCellPhoneNumber = new System.Windows.Forms.MaskedTextBox();
            this.lbCellPhoneNumber = new System.Windows.Forms.Label();
            this.tbWorkingPlace = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbPostAddress = new System.Windows.Forms.TextBox();
            this.lbPostAddress = new System.Windows.Forms.Label();
            this.tbPensionerNumber = new System.Windows.Forms.TextBox();
            this.tbINN = new System.Windows.Forms.TextBox();
            this.lbPensionerNumber = new System.Windows.Forms.Label();
            this.lbINN = new System.Windows.Forms.Label();
            this.gbPassport = new System.Windows.Forms.GroupBox();
            this.tbPassportGaveCode = new System.Windows.Forms.TextBox();
            this.tbPassportWhoGave = new System.Windows.Forms.TextBox();
            this.lbPassportWhoGave = new System.Windows.Forms.Label();
            this.dpPassportGaveDate = new System.Windows.Forms.DateTimePicker();
            this.tbPassportNumber = new System.Windows.Forms.TextBox();
            this.tbPassportSeries = new System.Windows.Forms.TextBox();
            this.lbPassportGaveDate = new System.Windows.Forms.Label();
            this.lbPassportNumber = new System.Windows.Forms.Label();
            this.lbPassportSeries = new System.Windows.Forms.Label();
            this.tbBirthplace = new System.Windows.Forms.TextBox();
            this.lbBirthplace = new System.Windows.Forms.Label();
            this.dtpBirthday = new System.Windows.Forms.DateTimePicker();
            this.lbBirthday = new System.Windows.Forms.Label();
            this.tpOwnership = new System.Windows.Forms.TabPage();
            this.olvOwnership = new BrightIdeasSoftware.ObjectListView();
            this.olvcAddress = new BrightIdeasSoftware.OLVColumn();
            this.olvcAccount = new BrightIdeasSoftware.OLVColumn();
            this.olvcUse = new BrightIdeasSoftware.OLVColumn();
            this.olvcTotal = new BrightIdeasSoftware.OLVColumn();
            this.olvcBegin = new BrightIdeasSoftware.OLVColumn();
            this.olvcEnd = new BrightIdeasSoftware.OLVColumn();
            this.pnOwnsRadio = new System.Windows.Forms.Panel();
            this.rbOwnAll = new System.Windows.Forms.RadioButton();
            this.rbOwnActual = new System.Windows.Forms.RadioButton();
            this.tpGuardianship = new System.Windows.Forms.TabPage();
            this.pdGuardLList = new System.Windows.Forms.Panel();
            this.dlvGuardianship = new BrightIdeasSoftware.ObjectListView();
            this.col_fio = new BrightIdeasSoftware.OLVColumn();
            this.col_guard_type = new BrightIdeasSoftware.OLVColumn();
            this.col_guard_end_date = new BrightIdeasSoftware.OLVColumn();
            this.col_guard_comment = new BrightIdeasSoftware.OLVColumn();
            this.pnGuardEditor = new System.Windows.Forms.Panel();
            this.btDropGuard = new System.Windows.Forms.Button();
            this.btEditGuard = new System.Windows.Forms.Button();
            this.btAddGuard = new System.Windows.Forms.Button();
            this.pnChoosePhysicalperson = new System.Windows.Forms.Panel();
            this.rbCustody = new System.Windows.Forms.RadioButton();
            this.rbGuardian = new System.Windows.Forms.RadioButton();
            this.btCancelGuardEdit = new System.Windows.Forms.Button();
            this.btApplyGuard = new System.Windows.Forms.Button();
            this.tbGuardComment = new System.Windows.Forms.TextBox();
            this.lbGuardComment = new System.Windows.Forms.Label();
            this.dtpGuardEndDate = new System.Windows.Forms.DateTimePicker();
            this.lbGuardEndDate = new System.Windows.Forms.Label();
            this.lbChoosePhysicalperson = new System.Windows.Forms.Label();
            this.btbChoosePhysicalperson = new Solvotia.Prometheus.Infrastructure.Components.ButtonTextBox();
            this.cmsSearsch = new System.Windows.Forms.ContextMenuStrip();
            this.miFindPhysicalPerson = new System.Windows.Forms.ToolStripMenuItem();
            this.miPhysicalPersonSearchParameter = new System.Windows.Forms.ToolStripMenuItem();
            this.tpRegistration = new System.Windows.Forms.TabPage();
            this.lvRegistrations = new System.Windows.Forms.ListView();
            this.chAccountFullNumber = new System.Windows.Forms.ColumnHeader();
            this.chAddress = new System.Windows.Forms.ColumnHeader();
            this.chRegistartion = new System.Windows.Forms.ColumnHeader();
            this.chPeriodSrart = new System.Windows.Forms.ColumnHeader();
            this.chPeriodEnd = new System.Windows.Forms.ColumnHeader();
            this.chRegister = new System.Windows.Forms.ColumnHeader();
            this.tpSuits = new System.Windows.Forms.TabPage();
            this.dlvWSuits = new BrightIdeasSoftware.DataListView();
            this.writ_number = new BrightIdeasSoftware.OLVColumn();
            this.suit_date_decision = new BrightIdeasSoftware.OLVColumn();
            this.suit_period_start = new BrightIdeasSoftware.OLVColumn();
            this.suit_period_end = new BrightIdeasSoftware.OLVColumn();
            this.suit_sum = new BrightIdeasSoftware.OLVColumn();
            this.suit_balance = new BrightIdeasSoftware.OLVColumn();
            this.suit_debt_balance = new BrightIdeasSoftware.OLVColumn();
            this.suit_duty_balance = new BrightIdeasSoftware.OLVColumn();
            this.suit_penalty_balance = new BrightIdeasSoftware.OLVColumn();
            this.suit_type = new BrightIdeasSoftware.OLVColumn();
            this.suit_state = new BrightIdeasSoftware.OLVColumn();
            this.suit_commentary = new BrightIdeasSoftware.OLVColumn();
            this.tpCombineHistory = new System.Windows.Forms.TabPage();
            this.tvSubstitutions = new System.Windows.Forms.TreeView();
            this.btRangeTop = new System.Windows.Forms.Button();
            this.btRangeBottom = new System.Windows.Forms.Button();
            this.btRangeCenter = new System.Windows.Forms.Button();
            this.ttIndividualData = new System.Windows.Forms.ToolTip();
            this.tcPersonals.SuspendLayout();
            this.tpPersonalData.SuspendLayout();
            this.gbNote.SuspendLayout();
            this.gbOther.SuspendLayout();
            this.gbPassport.SuspendLayout();
            this.tpOwnership.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvOwnership)).BeginInit();
            this.pnOwnsRadio.SuspendLayout();
            this.tpGuardianship.SuspendLayout();
            this.pdGuardLList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvGuardianship)).BeginInit();
            this.pnGuardEditor.SuspendLayout();
            this.pnChoosePhysicalperson.SuspendLayout();
            this.cmsSearsch.SuspendLayout();
            this.tpRegistration.SuspendLayout();
            this.tpSuits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvWSuits)).BeginInit();
            this.tpCombineHistory.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcPersonals
            // 
            this.tcPersonals.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcPersonals.Controls.Add(this.tpPersonalData);
            this.tcPersonals.Controls.Add(this.tpOwnership);
            this.tcPersonals.Controls.Add(this.tpGuardianship);
            this.tcPersonals.Controls.Add(this.tpRegistration);
            this.tcPersonals.Controls.Add(this.tpSuits);
            this.tcPersonals.Controls.Add(this.tpCombineHistory);
            this.tcPersonals.Location = new System.Drawing.Point(102, 0);
            this.tcPersonals.Name = "tcPersonals";
            this.tcPersonals.SelectedIndex = 0;
            this.tcPersonals.Size = new System.Drawing.Size(783, 272);
            this.tcPersonals.TabIndex = 0;
            // 
            // tpPersonalData
            // 
            this.tpPersonalData.AutoScroll = true;
            this.tpPersonalData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.tpPersonalData.Controls.Add(this.gbNote);
            this.tpPersonalData.Controls.Add(this.gbOther);
            this.tpPersonalData.Controls.Add(this.gbPassport);
            this.tpPersonalData.Controls.Add(this.tbBirthplace);
            this.tpPersonalData.Controls.Add(this.lbBirthplace);
            this.tpPersonalData.Controls.Add(this.dtpBirthday);
            this.tpPersonalData.Controls.Add(this.lbBirthday);
            this.tpPersonalData.Location = new System.Drawing.Point(4, 22);
            this.tpPersonalData.Name = "tpPersonalData";
            this.tpPersonalData.Padding = new System.Windows.Forms.Padding(3);
            this.tpPersonalData.Size = new System.Drawing.Size(775, 246);
            this.tpPersonalData.TabIndex = 0;
            this.tpPersonalData.Text = "Персональные данные";
            // 
            // gbNote
            // 
            this.gbNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbNote.Controls.Add(this.tbNote);
            this.gbNote.Location = new System.Drawing.Point(9, 184);
            this.gbNote.Name = "gbNote";
            this.gbNote.Size = new System.Drawing.Size(758, 54);
            this.gbNote.TabIndex = 19;
            this.gbNote.TabStop = false;
            this.gbNote.Text = " Коментарий  ";
            // 
            // tbNote
            // 
            this.tbNote.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbNote.Location = new System.Drawing.Point(3, 16);
            this.tbNote.MaxLength = 37546;
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbNote.Size = new System.Drawing.Size(752, 35);
            this.tbNote.TabIndex = 0;
            this.tbNote.TextChanged += new System.EventHandler(this.ItemValueModify);
            // 
            // gbOther
            // 
            this.gbOther.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOther.Controls.Add(this.dpDeathDate);
            this.gbOther.Controls.Add(this.label2);
            this.gbOther.Controls.Add(this.tbHomePhoneNumber);
            this.gbOther.Controls.Add(this.lbHomePhoneNumber);
            this.gbOther.Controls.Add(this.tbCellPhoneNumber);
            this.gbOther.Controls.Add(this.lbCellPhoneNumber);
            this.gbOther.Controls.Add(this.tbWorkingPlace);
            this.gbOther.Controls.Add(this.label1);
            this.gbOther.Controls.Add(this.tbPostAddress);
            this.gbOther.Controls.Add(this.lbPostAddress);
            this.gbOther.Controls.Add(this.tbPensionerNumber);
            this.gbOther.Controls.Add(this.tbINN);
            this.gbOther.Controls.Add(this.lbPensionerNumber);
            this.gbOther.Controls.Add(this.lbINN);
            this.gbOther.Location = new System.Drawing.Point(9, 81);
            this.gbOther.Name = "gbOther";
            this.gbOther.Size = new System.Drawing.Size(758, 102);
            this.gbOther.TabIndex = 18;
            this.gbOther.TabStop = false;
            this.gbOther.Text = " Прочее  ";
            // 
            // dpDeathDate
            // 
            this.dpDeathDate.CalendarMonthBackground = System.Drawing.Color.WhiteSmoke;
            this.dpDeathDate.Enabled = false;
            this.dpDeathDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dpDeathDate.Location = new System.Drawing.Point(442, 70);
            this.dpDeathDate.Name = "dpDeathDate";
            this.dpDeathDate.Size = new System.Drawing.Size(97, 20);
            this.dpDeathDate.TabIndex = 26;
            this.dpDeathDate.ValueChanged += new System.EventHandler(this.ItemValueModify);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(389, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 26);
            this.label2.TabIndex = 27;
            this.label2.Text = "Дата\r\nсмерти:";
            // 
            // tbHomePhoneNumber
            // 
            this.tbHomePhoneNumber.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbHomePhoneNumber.Location = new System.Drawing.Point(274, 70);
            this.tbHomePhoneNumber.MaxLength = 20;
            this.tbHomePhoneNumber.Name = "tbHomePhoneNumber";
            this.tbHomePhoneNumber.Size = new System.Drawing.Size(100, 20);
            this.tbHomePhoneNumber.TabIndex = 22;
            this.tbHomePhoneNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbHomePhoneNumber.WordWrap = false;
            this.tbHomePhoneNumber.TextChanged += new System.EventHandler(this.ItemValueModify);
            // 
            // lbHomePhoneNumber
            // 
            this.lbHomePhoneNumber.AutoSize = true;
            this.lbHomePhoneNumber.Location = new System.Drawing.Point(206, 67);
            this.lbHomePhoneNumber.Name = "lbHomePhoneNumber";
            this.lbHomePhoneNumber.Size = new System.Drawing.Size(62, 26);
            this.lbHomePhoneNumber.TabIndex = 23;
            this.lbHomePhoneNumber.Text = "Телефон\r\nдомашний:";
            // 
            // tbCellPhoneNumber
            // 
            this.tbCellPhoneNumber.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbCellPhoneNumber.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tbCellPhoneNumber.Location = new System.Drawing.Point(94, 70);
            this.tbCellPhoneNumber.Mask = "+70000000000";
            this.tbCellPhoneNumber.Name = "tbCellPhoneNumber";
            this.tbCellPhoneNumber.Size = new System.Drawing.Size(100, 20);
            this.tbCellPhoneNumber.TabIndex = 20;
            this.tbCellPhoneNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbCellPhoneNumber.TextChanged += new System.EventHandler(this.ItemValueModify);
            // 
            // lbCellPhoneNumber
            // 
            this.lbCellPhoneNumber.AutoSize = true;
            this.lbCellPhoneNumber.Location = new System.Drawing.Point(6, 67);
            this.lbCellPhoneNumber.Name = "lbCellPhoneNumber";
            this.lbCellPhoneNumber.Size = new System.Drawing.Size(70, 26);
            this.lbCellPhoneNumber.TabIndex = 21;
            this.lbCellPhoneNumber.Text = "Телефон\r\nконтактный:";
            // 
            // tbWorkingPlace
            // 
            this.tbWorkingPlace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbWorkingPlace.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbWorkingPlace.Location = new System.Drawing.Point(94, 44);
            this.tbWorkingPlace.MaxLength = 250;
            this.tbWorkingPlace.Name = "tbWorkingPlace";
            this.tbWorkingPlace.Size = new System.Drawing.Size(656, 20);
            this.tbWorkingPlace.TabIndex = 18;
            this.tbWorkingPlace.WordWrap = false;
            this.tbWorkingPlace.TextChanged += new System.EventHandler(this.ItemValueModify);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Место работы:";
            // 
            // tbPostAddress
            // 
            this.tbPostAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPostAddress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbPostAddress.Location = new System.Drawing.Point(419, 18);
            this.tbPostAddress.MaxLength = 250;
            this.tbPostAddress.Name = "tbPostAddress";
            this.tbPostAddress.Size = new System.Drawing.Size(331, 20);
            this.tbPostAddress.TabIndex = 3;
            this.tbPostAddress.WordWrap = false;
            this.tbPostAddress.TextChanged += new System.EventHandler(this.ItemValueModify);
            // 
            // lbPostAddress
            // 
            this.lbPostAddress.AutoSize = true;
            this.lbPostAddress.Location = new System.Drawing.Point(321, 21);
            this.lbPostAddress.Name = "lbPostAddress";
            this.lbPostAddress.Size = new System.Drawing.Size(99, 13);
            this.lbPostAddress.TabIndex = 17;
            this.lbPostAddress.Text = "Зарегистрирован:";
            // 
            // tbPensionerNumber
            // 
            this.tbPensionerNumber.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbPensionerNumber.Location = new System.Drawing.Point(206, 18);
            this.tbPensionerNumber.MaxLength = 11;
            this.tbPensionerNumber.Name = "tbPensionerNumber";
            this.tbPensionerNumber.Size = new System.Drawing.Size(100, 20);
            this.tbPensionerNumber.TabIndex = 1;
            this.tbPensionerNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPensionerNumber.WordWrap = false;
            this.tbPensionerNumber.TextChanged += new System.EventHandler(this.ItemValueModify);
            // 
            // tbINN
            // 
            this.tbINN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbINN.Location = new System.Drawing.Point(44, 19);
            this.tbINN.MaxLength = 12;
            this.tbINN.Name = "tbINN";
            this.tbINN.Size = new System.Drawing.Size(100, 20);
            this.tbINN.TabIndex = 0;
            this.tbINN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbINN.WordWrap = false;
            this.tbINN.TextChanged += new System.EventHandler(this.ItemValueModify);
            // 
            // lbPensionerNumber
            // 
            this.lbPensionerNumber.AutoSize = true;
            this.lbPensionerNumber.Location = new System.Drawing.Point(156, 21);
            this.lbPensionerNumber.Name = "lbPensionerNumber";
            this.lbPensionerNumber.Size = new System.Drawing.Size(48, 13);
            this.lbPensionerNumber.TabIndex = 1;
            this.lbPensionerNumber.Text = "СНИЛС:";
            // 
            // lbINN
            // 
            this.lbINN.AutoSize = true;
            this.lbINN.Location = new System.Drawing.Point(6, 21);
            this.lbINN.Name = "lbINN";
            this.lbINN.Size = new System.Drawing.Size(34, 13);
            this.lbINN.TabIndex = 0;
            this.lbINN.Text = "ИНН:";
            // 
            // gbPassport
            // 
            this.gbPassport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPassport.Controls.Add(this.tbPassportGaveCode);
            this.gbPassport.Controls.Add(this.tbPassportWhoGave);
            this.gbPassport.Controls.Add(this.lbPassportWhoGave);
            this.gbPassport.Controls.Add(this.dpPassportGaveDate);
            this.gbPassport.Controls.Add(this.tbPassportNumber);
            this.gbPassport.Controls.Add(this.tbPassportSeries);
            this.gbPassport.Controls.Add(this.lbPassportGaveDate);
            this.gbPassport.Controls.Add(this.lbPassportNumber);
            this.gbPassport.Controls.Add(this.lbPassportSeries);
            this.gbPassport.Location = new System.Drawing.Point(8, 31);
            this.gbPassport.Name = "gbPassport";
            this.gbPassport.Size = new System.Drawing.Size(758, 49);
            this.gbPassport.TabIndex = 2;
            this.gbPassport.TabStop = false;
            this.gbPassport.Text = " Удостоверение личности ";
            // 
            // tbPassportGaveCode
            // 
            this.tbPassportGaveCode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbPassportGaveCode.Location = new System.Drawing.Point(433, 18);
            this.tbPassportGaveCode.MaxLength = 7;
            this.tbPassportGaveCode.Name = "tbPassportGaveCode";
            this.tbPassportGaveCode.Size = new System.Drawing.Size(62, 20);
            this.tbPassportGaveCode.TabIndex = 3;
            this.tbPassportGaveCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPassportGaveCode.WordWrap = false;
            this.tbPassportGaveCode.TextChanged += new System.EventHandler(this.ItemValueModify);
            // 
            // tbPassportWhoGave
            // 
            this.tbPassportWhoGave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPassportWhoGave.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbPassportWhoGave.Location = new System.Drawing.Point(497, 18);
            this.tbPassportWhoGave.MaxLength = 250;
            this.tbPassportWhoGave.Name = "tbPassportWhoGave";
            this.tbPassportWhoGave.Size = new System.Drawing.Size(253, 20);
            this.tbPassportWhoGave.TabIndex = 4;
            this.tbPassportWhoGave.WordWrap = false;
            // 
            // lbPassportWhoGave
            // 
            this.lbPassportWhoGave.Location = new System.Drawing.Point(390, 11);
            this.lbPassportWhoGave.Name = "lbPassportWhoGave";
            this.lbPassportWhoGave.Size = new System.Drawing.Size(45, 27);
            this.lbPassportWhoGave.TabIndex = 17;
            this.lbPassportWhoGave.Text = "Кем выдан:";
            // 
            // dpPassportGaveDate
            // 
            this.dpPassportGaveDate.CalendarMonthBackground = System.Drawing.Color.WhiteSmoke;
            this.dpPassportGaveDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dpPassportGaveDate.Location = new System.Drawing.Point(278, 18);
            this.dpPassportGaveDate.Name = "dpPassportGaveDate";
            this.dpPassportGaveDate.Size = new System.Drawing.Size(97, 20);
            this.dpPassportGaveDate.TabIndex = 2;
            this.dpPassportGaveDate.ValueChanged += new System.EventHandler(this.ItemValueModify);
            // 
            // tbPassportNumber
            // 
            this.tbPassportNumber.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbPassportNumber.Location = new System.Drawing.Point(155, 18);
            this.tbPassportNumber.MaxLength = 6;
            this.tbPassportNumber.Name = "tbPassportNumber";
            this.tbPassportNumber.Size = new System.Drawing.Size(62, 20);
            this.tbPassportNumber.TabIndex = 1;
            this.tbPassportNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPassportNumber.WordWrap = false;
            this.tbPassportNumber.TextChanged += new System.EventHandler(this.ItemValueModify);
            // 
            // tbPassportSeries
            // 
            this.tbPassportSeries.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbPassportSeries.Location = new System.Drawing.Point(53, 18);
            this.tbPassportSeries.MaxLength = 4;
            this.tbPassportSeries.Name = "tbPassportSeries";
            this.tbPassportSeries.Size = new System.Drawing.Size(44, 20);
            this.tbPassportSeries.TabIndex = 0;
            this.tbPassportSeries.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPassportSeries.WordWrap = false;
            this.tbPassportSeries.TextChanged += new System.EventHandler(this.ItemValueModify);
            // 
            // lbPassportGaveDate
            // 
            this.lbPassportGaveDate.Location = new System.Drawing.Point(229, 11);
            this.lbPassportGaveDate.Name = "lbPassportGaveDate";
            this.lbPassportGaveDate.Size = new System.Drawing.Size(53, 27);
            this.lbPassportGaveDate.TabIndex = 2;
            this.lbPassportGaveDate.Text = "Дата выдачи:";
            // 
            // lbPassportNumber
            // 
            this.lbPassportNumber.AutoSize = true;
            this.lbPassportNumber.Location = new System.Drawing.Point(105, 21);
            this.lbPassportNumber.Name = "lbPassportNumber";
            this.lbPassportNumber.Size = new System.Drawing.Size(44, 13);
            this.lbPassportNumber.TabIndex = 1;
            this.lbPassportNumber.Text = "Номер:";
            // 
            // lbPassportSeries
            // 
            this.lbPassportSeries.AutoSize = true;
            this.lbPassportSeries.Location = new System.Drawing.Point(6, 21);
            this.lbPassportSeries.Name = "lbPassportSeries";
            this.lbPassportSeries.Size = new System.Drawing.Size(41, 13);
            this.lbPassportSeries.TabIndex = 0;
            this.lbPassportSeries.Text = "Серия:";
            // 
            // tbBirthplace
            // 
            this.tbBirthplace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBirthplace.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbBirthplace.Location = new System.Drawing.Point(300, 6);
            this.tbBirthplace.MaxLength = 250;
            this.tbBirthplace.Name = "tbBirthplace";
            this.tbBirthplace.Size = new System.Drawing.Size(466, 20);
            this.tbBirthplace.TabIndex = 1;
            this.tbBirthplace.WordWrap = false;
            this.tbBirthplace.TextChanged += new System.EventHandler(this.ItemValueModify);
            // 
            // lbBirthplace
            // 
            this.lbBirthplace.AutoSize = true;
            this.lbBirthplace.Location = new System.Drawing.Point(201, 12);
            this.lbBirthplace.Name = "lbBirthplace";
            this.lbBirthplace.Size = new System.Drawing.Size(95, 13);
            this.lbBirthplace.TabIndex = 17;
            this.lbBirthplace.Text = "Место рождения:";
            // 
            // dtpBirthday
            // 
            this.dtpBirthday.CalendarMonthBackground = System.Drawing.Color.WhiteSmoke;
            this.dtpBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBirthday.Location = new System.Drawing.Point(96, 6);
            this.dtpBirthday.Name = "dtpBirthday";
            this.dtpBirthday.Size = new System.Drawing.Size(97, 20);
            this.dtpBirthday.TabIndex = 0;
            this.dtpBirthday.ValueChanged += new System.EventHandler(this.ItemValueModify);
            // 
            // lbBirthday
            // 
            this.lbBirthday.AutoSize = true;
            this.lbBirthday.Location = new System.Drawing.Point(7, 12);
            this.lbBirthday.Name = "lbBirthday";
            this.lbBirthday.Size = new System.Drawing.Size(89, 13);
            this.lbBirthday.TabIndex = 14;
            this.lbBirthday.Text = "Дата рождения:";
            // 
            // tpOwnership
            // 
            this.tpOwnership.Controls.Add(this.olvOwnership);
            this.tpOwnership.Controls.Add(this.pnOwnsRadio);
            this.tpOwnership.Location = new System.Drawing.Point(4, 22);
            this.tpOwnership.Name = "tpOwnership";
            this.tpOwnership.Size = new System.Drawing.Size(775, 246);
            this.tpOwnership.TabIndex = 5;
            this.tpOwnership.Text = "Собственность";
            this.tpOwnership.UseVisualStyleBackColor = true;
            // 
            // olvOwnership
            // 
            this.olvOwnership.AllColumns.Add(this.olvcAddress);
            this.olvOwnership.AllColumns.Add(this.olvcAccount);
            this.olvOwnership.AllColumns.Add(this.olvcUse);
            this.olvOwnership.AllColumns.Add(this.olvcTotal);
            this.olvOwnership.AllColumns.Add(this.olvcBegin);
            this.olvOwnership.AllColumns.Add(this.olvcEnd);
            this.olvOwnership.AlternateRowBackColor = System.Drawing.Color.White;
            this.olvOwnership.BackColor = System.Drawing.Color.WhiteSmoke;
            this.olvOwnership.CellEditUseWholeCell = false;
            this.olvOwnership.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvcAddress,
            this.olvcAccount,
            this.olvcUse,
            this.olvcTotal,
            this.olvcBegin,
            this.olvcEnd});
            this.olvOwnership.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvOwnership.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvOwnership.EmptyListMsg = "Данные отсутствуют";
            this.olvOwnership.FullRowSelect = true;
            this.olvOwnership.GridLines = true;
            this.olvOwnership.HideSelection = false;
            this.olvOwnership.Location = new System.Drawing.Point(0, 0);
            this.olvOwnership.MenuLabelColumns = "Колонки";
            this.olvOwnership.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.olvOwnership.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.olvOwnership.MenuLabelSelectColumns = "Выбрать колонки...";
            this.olvOwnership.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.olvOwnership.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.olvOwnership.MenuLabelTurnOffGroups = "Выключить группы";
            this.olvOwnership.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.olvOwnership.MenuLabelUnsort = "Убрать сортировку";
            this.olvOwnership.MultiSelect = false;
            this.olvOwnership.Name = "olvOwnership";
            this.olvOwnership.OverlayText.Text = "";
            this.olvOwnership.SelectAllOnControlA = false;
            this.olvOwnership.SelectColumnsOnRightClick = false;
            this.olvOwnership.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.olvOwnership.ShowGroups = false;
            this.olvOwnership.ShowItemToolTips = true;
            this.olvOwnership.Size = new System.Drawing.Size(775, 226);
            this.olvOwnership.SortGroupItemsByPrimaryColumn = false;
            this.olvOwnership.TabIndex = 15;
            this.olvOwnership.UseCellFormatEvents = true;
            this.olvOwnership.UseCompatibleStateImageBehavior = false;
            this.olvOwnership.UseFiltering = true;
            this.olvOwnership.UseHotItem = true;
            this.olvOwnership.View = System.Windows.Forms.View.Details;
            this.olvOwnership.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.olvOwnership_FormatCell);
            this.olvOwnership.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.olvOwnership_FormatRow);
            // 
            // olvcAddress
            // 
            this.olvcAddress.AspectName = "ownership_address";
            this.olvcAddress.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcAddress.Text = "Адрес";
            this.olvcAddress.Width = 370;
            // 
            // olvcAccount
            // 
            this.olvcAccount.AspectName = "ownership_fullnumber";
            this.olvcAccount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcAccount.Text = "Лицевой счёт";
            this.olvcAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcAccount.Width = 100;
            // 
            // olvcUse
            // 
            this.olvcUse.AspectName = "ownership_numerator";
            this.olvcUse.AspectToStringFormat = "";
            this.olvcUse.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcUse.Text = "право";
            this.olvcUse.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcUse.Width = 40;
            // 
            // olvcTotal
            // 
            this.olvcTotal.AspectName = "ownership_denominator";
            this.olvcTotal.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcTotal.Text = "из";
            this.olvcTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcTotal.Width = 40;
            // 
            // olvcBegin
            // 
            this.olvcBegin.AspectName = "ownership_begin";
            this.olvcBegin.AspectToStringFormat = "{0:d}";
            this.olvcBegin.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcBegin.Text = "с";
            this.olvcBegin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcBegin.Width = 100;
            // 
            // olvcEnd
            // 
            this.olvcEnd.AspectName = "ownership_end";
            this.olvcEnd.AspectToStringFormat = "{0:d}";
            this.olvcEnd.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcEnd.Text = "по";
            this.olvcEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcEnd.Width = 100;
            // 
            // pnOwnsRadio
            // 
            this.pnOwnsRadio.Controls.Add(this.rbOwnAll);
            this.pnOwnsRadio.Controls.Add(this.rbOwnActual);
            this.pnOwnsRadio.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnOwnsRadio.Location = new System.Drawing.Point(0, 226);
            this.pnOwnsRadio.Name = "pnOwnsRadio";
            this.pnOwnsRadio.Size = new System.Drawing.Size(775, 20);
            this.pnOwnsRadio.TabIndex = 16;
            // 
            // rbOwnAll
            // 
            this.rbOwnAll.AutoSize = true;
            this.rbOwnAll.Location = new System.Drawing.Point(148, 2);
            this.rbOwnAll.Name = "rbOwnAll";
            this.rbOwnAll.Size = new System.Drawing.Size(44, 17);
            this.rbOwnAll.TabIndex = 1;
            this.rbOwnAll.Text = "Все";
            this.rbOwnAll.UseVisualStyleBackColor = true;
            // 
            // rbOwnActual
            // 
            this.rbOwnActual.AutoSize = true;
            this.rbOwnActual.Checked = true;
            this.rbOwnActual.Location = new System.Drawing.Point(5, 2);
            this.rbOwnActual.Name = "rbOwnActual";
            this.rbOwnActual.Size = new System.Drawing.Size(137, 17);
            this.rbOwnActual.TabIndex = 0;
            this.rbOwnActual.TabStop = true;
            this.rbOwnActual.Text = "Актуально на сегодня";
            this.rbOwnActual.UseVisualStyleBackColor = true;
            this.rbOwnActual.CheckedChanged += new System.EventHandler(this.OwnershipsMode_Check);
            // 
            // tpGuardianship
            // 
            this.tpGuardianship.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.tpGuardianship.Controls.Add(this.pdGuardLList);
            this.tpGuardianship.Controls.Add(this.pnGuardEditor);
            this.tpGuardianship.Location = new System.Drawing.Point(4, 22);
            this.tpGuardianship.Name = "tpGuardianship";
            this.tpGuardianship.Padding = new System.Windows.Forms.Padding(3);
            this.tpGuardianship.Size = new System.Drawing.Size(775, 246);
            this.tpGuardianship.TabIndex = 4;
            this.tpGuardianship.Text = "Опекунство";
            // 
            // pdGuardLList
            // 
            this.pdGuardLList.Controls.Add(this.dlvGuardianship);
            this.pdGuardLList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdGuardLList.Location = new System.Drawing.Point(3, 3);
            this.pdGuardLList.Name = "pdGuardLList";
            this.pdGuardLList.Size = new System.Drawing.Size(769, 119);
            this.pdGuardLList.TabIndex = 16;
            // 
            // dlvGuardianship
            // 
            this.dlvGuardianship.AllColumns.Add(this.col_fio);
            this.dlvGuardianship.AllColumns.Add(this.col_guard_type);
            this.dlvGuardianship.AllColumns.Add(this.col_guard_end_date);
            this.dlvGuardianship.AllColumns.Add(this.col_guard_comment);
            this.dlvGuardianship.AlternateRowBackColor = System.Drawing.Color.White;
            this.dlvGuardianship.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvGuardianship.CellEditUseWholeCell = false;
            this.dlvGuardianship.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_fio,
            this.col_guard_type,
            this.col_guard_end_date,
            this.col_guard_comment});
            this.dlvGuardianship.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvGuardianship.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvGuardianship.EmptyListMsg = "";
            this.dlvGuardianship.FullRowSelect = true;
            this.dlvGuardianship.GridLines = true;
            this.dlvGuardianship.HideSelection = false;
            this.dlvGuardianship.Location = new System.Drawing.Point(0, 0);
            this.dlvGuardianship.MenuLabelColumns = "Колонки";
            this.dlvGuardianship.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvGuardianship.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvGuardianship.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvGuardianship.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvGuardianship.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvGuardianship.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvGuardianship.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvGuardianship.MenuLabelUnsort = "Убрать сортировку";
            this.dlvGuardianship.MultiSelect = false;
            this.dlvGuardianship.Name = "dlvGuardianship";
            this.dlvGuardianship.OverlayText.Text = "";
            this.dlvGuardianship.SelectAllOnControlA = false;
            this.dlvGuardianship.SelectColumnsOnRightClick = false;
            this.dlvGuardianship.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.dlvGuardianship.ShowGroups = false;
            this.dlvGuardianship.ShowItemToolTips = true;
            this.dlvGuardianship.Size = new System.Drawing.Size(769, 119);
            this.dlvGuardianship.SortGroupItemsByPrimaryColumn = false;
            this.dlvGuardianship.TabIndex = 14;
            this.dlvGuardianship.UseCompatibleStateImageBehavior = false;
            this.dlvGuardianship.UseFiltering = true;
            this.dlvGuardianship.UseHotItem = true;
            this.dlvGuardianship.View = System.Windows.Forms.View.Details;
            this.dlvGuardianship.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvGuardianship_FormatRow);
            this.dlvGuardianship.SelectedIndexChanged += new System.EventHandler(this.dlvGuardianship_SelectedIndexChanged);
            // 
            // col_fio
            // 
            this.col_fio.AspectName = "fio";
            this.col_fio.Text = "Ф.И.О.";
            this.col_fio.Width = 307;
            // 
            // col_guard_type
            // 
            this.col_guard_type.AspectName = "guard_type_str";
            this.col_guard_type.Text = "Отношение";
            this.col_guard_type.Width = 93;
            // 
            // col_guard_end_date
            // 
            this.col_guard_end_date.AspectName = "guard_end_date";
            this.col_guard_end_date.AspectToStringFormat = "{0:d}";
            this.col_guard_end_date.Text = "Сроком до";
            this.col_guard_end_date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_guard_end_date.Width = 80;
            // 
            // col_guard_comment
            // 
            this.col_guard_comment.AspectName = "guard_comment";
            this.col_guard_comment.Text = "Комментарий";
            this.col_guard_comment.Width = 500;
            // 
            // pnGuardEditor
            // 
            this.pnGuardEditor.Controls.Add(this.btDropGuard);
            this.pnGuardEditor.Controls.Add(this.btEditGuard);
            this.pnGuardEditor.Controls.Add(this.btAddGuard);
            this.pnGuardEditor.Controls.Add(this.pnChoosePhysicalperson);
            this.pnGuardEditor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnGuardEditor.Location = new System.Drawing.Point(3, 122);
            this.pnGuardEditor.Name = "pnGuardEditor";
            this.pnGuardEditor.Size = new System.Drawing.Size(769, 121);
            this.pnGuardEditor.TabIndex = 15;
            // 
            // btDropGuard
            // 
            this.btDropGuard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDropGuard.Location = new System.Drawing.Point(194, 5);
            this.btDropGuard.Name = "btDropGuard";
            this.btDropGuard.Size = new System.Drawing.Size(93, 23);
            this.btDropGuard.TabIndex = 4;
            this.btDropGuard.Text = "Удалить";
            this.btDropGuard.UseVisualStyleBackColor = true;
            this.btDropGuard.Click += new System.EventHandler(this.btDropGuard_Click);
            // 
            // btEditGuard
            // 
            this.btEditGuard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEditGuard.Location = new System.Drawing.Point(99, 5);
            this.btEditGuard.Name = "btEditGuard";
            this.btEditGuard.Size = new System.Drawing.Size(93, 23);
            this.btEditGuard.TabIndex = 3;
            this.btEditGuard.Text = "Изменить";
            this.btEditGuard.UseVisualStyleBackColor = true;
            this.btEditGuard.Click += new System.EventHandler(this.btEditGuard_Click);
            // 
            // btAddGuard
            // 
            this.btAddGuard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAddGuard.Location = new System.Drawing.Point(4, 5);
            this.btAddGuard.Name = "btAddGuard";
            this.btAddGuard.Size = new System.Drawing.Size(93, 23);
            this.btAddGuard.TabIndex = 2;
            this.btAddGuard.Text = "Новый";
            this.btAddGuard.UseVisualStyleBackColor = true;
            this.btAddGuard.Click += new System.EventHandler(this.btAddGuard_Click);
            // 
            // pnChoosePhysicalperson
            // 
            this.pnChoosePhysicalperson.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnChoosePhysicalperson.Controls.Add(this.rbCustody);
            this.pnChoosePhysicalperson.Controls.Add(this.rbGuardian);
            this.pnChoosePhysicalperson.Controls.Add(this.btCancelGuardEdit);
            this.pnChoosePhysicalperson.Controls.Add(this.btApplyGuard);
            this.pnChoosePhysicalperson.Controls.Add(this.tbGuardComment);
            this.pnChoosePhysicalperson.Controls.Add(this.lbGuardComment);
            this.pnChoosePhysicalperson.Controls.Add(this.dtpGuardEndDate);
            this.pnChoosePhysicalperson.Controls.Add(this.lbGuardEndDate);
            this.pnChoosePhysicalperson.Controls.Add(this.lbChoosePhysicalperson);
            this.pnChoosePhysicalperson.Controls.Add(this.btbChoosePhysicalperson);
            this.pnChoosePhysicalperson.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnChoosePhysicalperson.Location = new System.Drawing.Point(0, 34);
            this.pnChoosePhysicalperson.Name = "pnChoosePhysicalperson";
            this.pnChoosePhysicalperson.Size = new System.Drawing.Size(769, 87);
            this.pnChoosePhysicalperson.TabIndex = 1;
            // 
            // rbCustody
            // 
            this.rbCustody.AutoSize = true;
            this.rbCustody.Location = new System.Drawing.Point(586, 8);
            this.rbCustody.Name = "rbCustody";
            this.rbCustody.Size = new System.Drawing.Size(107, 17);
            this.rbCustody.TabIndex = 2;
            this.rbCustody.Text = "опекаемый (-ая)";
            this.ttIndividualData.SetToolTip(this.rbCustody, "Опекаемый (-ая)");
            this.rbCustody.UseVisualStyleBackColor = true;
            this.rbCustody.CheckedChanged += new System.EventHandler(this.rbCustody_CheckedChanged);
            // 
            // rbGuardian
            // 
            this.rbGuardian.AutoSize = true;
            this.rbGuardian.Checked = true;
            this.rbGuardian.Location = new System.Drawing.Point(518, 8);
            this.rbGuardian.Name = "rbGuardian";
            this.rbGuardian.Size = new System.Drawing.Size(60, 17);
            this.rbGuardian.TabIndex = 1;
            this.rbGuardian.TabStop = true;
            this.rbGuardian.Text = "опекун";
            this.ttIndividualData.SetToolTip(this.rbGuardian, "Опекун");
            this.rbGuardian.UseVisualStyleBackColor = true;
            this.rbGuardian.CheckedChanged += new System.EventHandler(this.rbCustody_CheckedChanged);
            // 
            // btCancelGuardEdit
            // 
            this.btCancelGuardEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancelGuardEdit.Location = new System.Drawing.Point(99, 57);
            this.btCancelGuardEdit.Name = "btCancelGuardEdit";
            this.btCancelGuardEdit.Size = new System.Drawing.Size(93, 23);
            this.btCancelGuardEdit.TabIndex = 6;
            this.btCancelGuardEdit.Text = "Отмена";
            this.btCancelGuardEdit.UseVisualStyleBackColor = true;
            this.btCancelGuardEdit.Click += new System.EventHandler(this.btCancelGuardEdit_Click);
            // 
            // btApplyGuard
            // 
            this.btApplyGuard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btApplyGuard.Enabled = false;
            this.btApplyGuard.Location = new System.Drawing.Point(4, 57);
            this.btApplyGuard.Name = "btApplyGuard";
            this.btApplyGuard.Size = new System.Drawing.Size(93, 23);
            this.btApplyGuard.TabIndex = 5;
            this.btApplyGuard.Text = "Сохранить";
            this.btApplyGuard.UseVisualStyleBackColor = true;
            this.btApplyGuard.Click += new System.EventHandler(this.btApplyGuard_Click);
            // 
            // tbGuardComment
            // 
            this.tbGuardComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGuardComment.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbGuardComment.Enabled = false;
            this.tbGuardComment.Location = new System.Drawing.Point(316, 33);
            this.tbGuardComment.Name = "tbGuardComment";
            this.tbGuardComment.Size = new System.Drawing.Size(444, 20);
            this.tbGuardComment.TabIndex = 4;
            // 
            // lbGuardComment
            // 
            this.lbGuardComment.AutoSize = true;
            this.lbGuardComment.Enabled = false;
            this.lbGuardComment.Location = new System.Drawing.Point(230, 36);
            this.lbGuardComment.Name = "lbGuardComment";
            this.lbGuardComment.Size = new System.Drawing.Size(80, 13);
            this.lbGuardComment.TabIndex = 4;
            this.lbGuardComment.Text = "Комментарий:";
            // 
            // dtpGuardEndDate
            // 
            this.dtpGuardEndDate.Enabled = false;
            this.dtpGuardEndDate.Location = new System.Drawing.Point(81, 33);
            this.dtpGuardEndDate.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
            this.dtpGuardEndDate.Name = "dtpGuardEndDate";
            this.dtpGuardEndDate.Size = new System.Drawing.Size(143, 20);
            this.dtpGuardEndDate.TabIndex = 3;
            // 
            // lbGuardEndDate
            // 
            this.lbGuardEndDate.AutoSize = true;
            this.lbGuardEndDate.Enabled = false;
            this.lbGuardEndDate.Location = new System.Drawing.Point(6, 36);
            this.lbGuardEndDate.Name = "lbGuardEndDate";
            this.lbGuardEndDate.Size = new System.Drawing.Size(64, 13);
            this.lbGuardEndDate.TabIndex = 2;
            this.lbGuardEndDate.Text = "Сроком до:";
            // 
            // lbChoosePhysicalperson
            // 
            this.lbChoosePhysicalperson.AutoSize = true;
            this.lbChoosePhysicalperson.Location = new System.Drawing.Point(6, 10);
            this.lbChoosePhysicalperson.Name = "lbChoosePhysicalperson";
            this.lbChoosePhysicalperson.Size = new System.Drawing.Size(57, 13);
            this.lbChoosePhysicalperson.TabIndex = 1;
            this.lbChoosePhysicalperson.Text = "Физлицо:";
            // 
            // btbChoosePhysicalperson
            // 
            this.btbChoosePhysicalperson.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btbChoosePhysicalperson.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.btbChoosePhysicalperson.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.btbChoosePhysicalperson.ContextMenuStrip = this.cmsSearsch;
            this.btbChoosePhysicalperson.Location = new System.Drawing.Point(81, 7);
            this.btbChoosePhysicalperson.MenuBackColor = System.Drawing.Color.WhiteSmoke;
            this.btbChoosePhysicalperson.MenuForeColor = System.Drawing.Color.Black;
            this.btbChoosePhysicalperson.MenuHigBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.btbChoosePhysicalperson.MenuHigForeColor = System.Drawing.Color.MidnightBlue;
            this.btbChoosePhysicalperson.Name = "btbChoosePhysicalperson";
            this.btbChoosePhysicalperson.Size = new System.Drawing.Size(431, 20);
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
            this.cmsSearsch.Size = new System.Drawing.Size(172, 48);
            // 
            // miFindPhysicalPerson
            // 
            this.miFindPhysicalPerson.Name = "miFindPhysicalPerson";
            this.miFindPhysicalPerson.Size = new System.Drawing.Size(171, 22);
            this.miFindPhysicalPerson.Text = "Найти";
            this.miFindPhysicalPerson.Click += new System.EventHandler(this.miFindPhysicalPerson_Click);
            // 
            // miPhysicalPersonSearchParameter
            // 
            this.miPhysicalPersonSearchParameter.Name = "miPhysicalPersonSearchParameter";
            this.miPhysicalPersonSearchParameter.Size = new System.Drawing.Size(171, 22);
            this.miPhysicalPersonSearchParameter.Text = "Параметр поиска";
            this.miPhysicalPersonSearchParameter.Click += new System.EventHandler(this.miPhysicalPersonSearchParameter_Click);
            // 
            // tpRegistration
            // 
            this.tpRegistration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.tpRegistration.Controls.Add(this.lvRegistrations);
            this.tpRegistration.Location = new System.Drawing.Point(4, 22);
            this.tpRegistration.Name = "tpRegistration";
            this.tpRegistration.Padding = new System.Windows.Forms.Padding(3);
            this.tpRegistration.Size = new System.Drawing.Size(775, 246);
            this.tpRegistration.TabIndex = 1;
            this.tpRegistration.Text = "Отвественный и регистрация";
            // 
            // lvRegistrations
            // 
            this.lvRegistrations.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvRegistrations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAccountFullNumber,
            this.chAddress,
            this.chRegistartion,
            this.chPeriodSrart,
            this.chPeriodEnd,
            this.chRegister});
            this.lvRegistrations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRegistrations.FullRowSelect = true;
            this.lvRegistrations.GridLines = true;
            listViewGroup1.Header = "Лицевые счета:";
            listViewGroup1.Name = "LvgAccounts";
            listViewGroup2.Header = "Регистрации:";
            listViewGroup2.Name = "LvgRegistrations";
            this.lvRegistrations.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.lvRegistrations.HideSelection = false;
            this.lvRegistrations.HoverSelection = true;
            this.lvRegistrations.LabelWrap = false;
            this.lvRegistrations.Location = new System.Drawing.Point(3, 3);
            this.lvRegistrations.MultiSelect = false;
            this.lvRegistrations.Name = "lvRegistrations";
            this.lvRegistrations.OwnerDraw = true;
            this.lvRegistrations.Size = new System.Drawing.Size(769, 240);
            this.lvRegistrations.TabIndex = 26;
            this.lvRegistrations.UseCompatibleStateImageBehavior = false;
            this.lvRegistrations.View = System.Windows.Forms.View.Details;
            this.lvRegistrations.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvRegistrations_DrawItem);
            this.lvRegistrations.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvRegistrations_DrawSubItem);
            // 
            // chAccountFullNumber
            // 
            this.chAccountFullNumber.Text = "Лицевой счет";
            this.chAccountFullNumber.Width = 100;
            // 
            // chAddress
            // 
            this.chAddress.Text = "Адрес";
            this.chAddress.Width = 505;
            // 
            // chRegistartion
            // 
            this.chRegistartion.Text = "Тип регистрации";
            this.chRegistartion.Width = 148;
            // 
            // chPeriodSrart
            // 
            this.chPeriodSrart.Text = "Прописан";
            this.chPeriodSrart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chPeriodSrart.Width = 140;
            // 
            // chPeriodEnd
            // 
            this.chPeriodEnd.Text = "Выписан";
            this.chPeriodEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chPeriodEnd.Width = 140;
            // 
            // chRegister
            // 
            this.chRegister.Text = "Реестр";
            this.chRegister.Width = 140;
            // 
            // tpSuits
            // 
            this.tpSuits.Controls.Add(this.dlvWSuits);
            this.tpSuits.Location = new System.Drawing.Point(4, 22);
            this.tpSuits.Name = "tpSuits";
            this.tpSuits.Padding = new System.Windows.Forms.Padding(3);
            this.tpSuits.Size = new System.Drawing.Size(775, 246);
            this.tpSuits.TabIndex = 3;
            this.tpSuits.Text = "Претензионная работа";
            this.tpSuits.UseVisualStyleBackColor = true;
            // 
            // dlvWSuits
            // 
            this.dlvWSuits.AllColumns.Add(this.writ_number);
            this.dlvWSuits.AllColumns.Add(this.suit_date_decision);
            this.dlvWSuits.AllColumns.Add(this.suit_period_start);
            this.dlvWSuits.AllColumns.Add(this.suit_period_end);
            this.dlvWSuits.AllColumns.Add(this.suit_sum);
            this.dlvWSuits.AllColumns.Add(this.suit_balance);
            this.dlvWSuits.AllColumns.Add(this.suit_debt_balance);
            this.dlvWSuits.AllColumns.Add(this.suit_duty_balance);
            this.dlvWSuits.AllColumns.Add(this.suit_penalty_balance);
            this.dlvWSuits.AllColumns.Add(this.suit_type);
            this.dlvWSuits.AllColumns.Add(this.suit_state);
            this.dlvWSuits.AllColumns.Add(this.suit_commentary);
            this.dlvWSuits.AlternateRowBackColor = System.Drawing.Color.White;
            this.dlvWSuits.AutoArrange = false;
            this.dlvWSuits.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvWSuits.CellEditUseWholeCell = false;
            this.dlvWSuits.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.writ_number,
            this.suit_date_decision,
            this.suit_period_start,
            this.suit_period_end,
            this.suit_sum,
            this.suit_balance,
            this.suit_debt_balance,
            this.suit_duty_balance,
            this.suit_penalty_balance,
            this.suit_type,
            this.suit_state,
            this.suit_commentary});
            this.dlvWSuits.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dlvWSuits.DataSource = null;
            this.dlvWSuits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvWSuits.EmptyListMsg = "Решения суда не найдены";
            this.dlvWSuits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dlvWSuits.FullRowSelect = true;
            this.dlvWSuits.GridLines = true;
            this.dlvWSuits.Location = new System.Drawing.Point(3, 3);
            this.dlvWSuits.MenuLabelColumns = "Колонки";
            this.dlvWSuits.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvWSuits.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvWSuits.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvWSuits.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvWSuits.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvWSuits.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvWSuits.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvWSuits.MenuLabelUnsort = "Убрать сортировку";
            this.dlvWSuits.MultiSelect = false;
            this.dlvWSuits.Name = "dlvWSuits";
            this.dlvWSuits.OverlayText.Text = "";
            this.dlvWSuits.SelectAllOnControlA = false;
            this.dlvWSuits.ShowCommandMenuOnRightClick = true;
            this.dlvWSuits.ShowGroups = false;
            this.dlvWSuits.ShowItemCountOnGroups = true;
            this.dlvWSuits.ShowItemToolTips = true;
            this.dlvWSuits.Size = new System.Drawing.Size(769, 240);
            this.dlvWSuits.SortGroupItemsByPrimaryColumn = false;
            this.dlvWSuits.TabIndex = 2;
            this.dlvWSuits.Tag = "";
            this.dlvWSuits.TintSortColumn = true;
            this.dlvWSuits.UseCellFormatEvents = true;
            this.dlvWSuits.UseCompatibleStateImageBehavior = false;
            this.dlvWSuits.UseFiltering = true;
            this.dlvWSuits.UseOverlays = false;
            this.dlvWSuits.View = System.Windows.Forms.View.Details;
            this.dlvWSuits.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.dlvWSuits_FormatCell);
            this.dlvWSuits.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvWSuits_FormatRow);
            this.dlvWSuits.DoubleClick += new System.EventHandler(this.dlvWSuits_DoubleClick);
            this.dlvWSuits.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlvWSuits_KeyDown);
            // 
            // writ_number
            // 
            this.writ_number.AspectName = "writ_number";
            this.writ_number.IsEditable = false;
            this.writ_number.Text = "Номер делопроизводства";
            this.writ_number.Width = 85;
            // 
            // suit_date_decision
            // 
            this.suit_date_decision.AspectName = "suit_date_decision";
            this.suit_date_decision.AspectToStringFormat = "{0:d}";
            this.suit_date_decision.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_date_decision.Text = "Дата решения";
            this.suit_date_decision.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_date_decision.Width = 90;
            // 
            // suit_period_start
            // 
            this.suit_period_start.AspectName = "suit_period_start";
            this.suit_period_start.AspectToStringFormat = "{0:d}";
            this.suit_period_start.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_period_start.IsEditable = false;
            this.suit_period_start.Text = "Нач. месяц";
            this.suit_period_start.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_period_start.Width = 90;
            // 
            // suit_period_end
            // 
            this.suit_period_end.AspectName = "suit_period_end";
            this.suit_period_end.AspectToStringFormat = "{0:d}";
            this.suit_period_end.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_period_end.Text = "Кон. месяц";
            this.suit_period_end.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_period_end.Width = 90;
            // 
            // suit_sum
            // 
            this.suit_sum.AspectName = "suit_sum";
            this.suit_sum.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_sum.Text = "Сумма по решению";
            this.suit_sum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_sum.Width = 80;
            // 
            // suit_balance
            // 
            this.suit_balance.AspectName = "suit_balance";
            this.suit_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_balance.Text = "Остаток задолженности";
            this.suit_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_balance.Width = 80;
            // 
            // suit_debt_balance
            // 
            this.suit_debt_balance.AspectName = "suit_debt_balance";
            this.suit_debt_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_debt_balance.Text = "Долг реализация";
            this.suit_debt_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_debt_balance.Width = 80;
            // 
            // suit_duty_balance
            // 
            this.suit_duty_balance.AspectName = "suit_duty_balance";
            this.suit_duty_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_duty_balance.Text = "Долг Судебные расходы";
            this.suit_duty_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_duty_balance.Width = 80;
            // 
            // suit_penalty_balance
            // 
            this.suit_penalty_balance.AspectName = "suit_penalty_balance";
            this.suit_penalty_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_penalty_balance.Text = "Долг Пеня";
            this.suit_penalty_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_penalty_balance.Width = 80;
            // 
            // suit_type
            // 
            this.suit_type.AspectName = "suit_type";
            this.suit_type.Text = "Тип заявления";
            this.suit_type.Width = 150;
            // 
            // suit_state
            // 
            this.suit_state.AspectName = "suit_state";
            this.suit_state.Text = "Статус";
            this.suit_state.Width = 250;
            // 
            // suit_commentary
            // 
            this.suit_commentary.AspectName = "suit_commentary";
            this.suit_commentary.Text = "Комментарий к иску";
            this.suit_commentary.Width = 250;
            // 
            // tpCombineHistory
            // 
            this.tpCombineHistory.Controls.Add(this.tvSubstitutions);
            this.tpCombineHistory.Location = new System.Drawing.Point(4, 22);
            this.tpCombineHistory.Name = "tpCombineHistory";
            this.tpCombineHistory.Padding = new System.Windows.Forms.Padding(3);
            this.tpCombineHistory.Size = new System.Drawing.Size(775, 246);
            this.tpCombineHistory.TabIndex = 2;
            this.tpCombineHistory.Text = "История объединения";
            this.tpCombineHistory.UseVisualStyleBackColor = true;
            // 
            // tvSubstitutions
            // 
            this.tvSubstitutions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tvSubstitutions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvSubstitutions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tvSubstitutions.ItemHeight = 20;
            this.tvSubstitutions.LineColor = System.Drawing.Color.Navy;
            this.tvSubstitutions.Location = new System.Drawing.Point(3, 3);
            this.tvSubstitutions.Name = "tvSubstitutions";
            this.tvSubstitutions.Size = new System.Drawing.Size(769, 240);
            this.tvSubstitutions.TabIndex = 0;
            // 
            // btRangeTop
            // 
            this.btRangeTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRangeTop.Enabled = false;
            this.btRangeTop.Location = new System.Drawing.Point(5, 3);
            this.btRangeTop.Name = "btRangeTop";
            this.btRangeTop.Size = new System.Drawing.Size(93, 23);
            this.btRangeTop.TabIndex = 1;
            this.btRangeTop.Text = "Top button";
            this.btRangeTop.UseVisualStyleBackColor = true;
            this.btRangeTop.Click += new System.EventHandler(this.btRangeTopClick);
            // 
            // btRangeBottom
            // 
            this.btRangeBottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRangeBottom.Enabled = false;
            this.btRangeBottom.Location = new System.Drawing.Point(5, 55);
            this.btRangeBottom.Name = "btRangeBottom";
            this.btRangeBottom.Size = new System.Drawing.Size(93, 23);
            this.btRangeBottom.TabIndex = 2;
            this.btRangeBottom.Text = "Bottom button";
            this.btRangeBottom.UseVisualStyleBackColor = true;
            this.btRangeBottom.Click += new System.EventHandler(this.btRangeBottomClick);
            // 
            // btRangeCenter
            // 
            this.btRangeCenter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRangeCenter.Enabled = false;
            this.btRangeCenter.Location = new System.Drawing.Point(5, 29);
            this.btRangeCenter.Name = "btRangeCenter";
            this.btRangeCenter.Size = new System.Drawing.Size(93, 23);
            this.btRangeCenter.TabIndex = 3;
            this.btRangeCenter.Text = "Center button";
            this.btRangeCenter.UseVisualStyleBackColor = true;
            this.btRangeCenter.Click += new System.EventHandler(this.btRangeCenterClick);
            // 
            // ttIndividualData
            // 
            this.ttIndividualData.IsBalloon = true;
            this.ttIndividualData.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttIndividualData.ToolTipTitle = "Данные физлица";
            // 
            // PnIndividualData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btRangeCenter);
            this.Controls.Add(this.btRangeBottom);
            this.Controls.Add(this.btRangeTop);
            this.Controls.Add(this.tcPersonals);
            this.Name = "PnIndividualData";
            this.Size = new System.Drawing.Size(885, 272);
            this.Load += new System.EventHandler(this._pnIndividualData_Load);
            this.tcPersonals.ResumeLayout(false);
            this.tpPersonalData.ResumeLayout(false);
            this.tpPersonalData.PerformLayout();
            this.gbNote.ResumeLayout(false);
            this.gbNote.PerformLayout();
            this.gbOther.ResumeLayout(false);
            this.gbOther.PerformLayout();
            this.gbPassport.ResumeLayout(false);
            this.gbPassport.PerformLayout();
            this.tpOwnership.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvOwnership)).EndInit();
            this.pnOwnsRadio.ResumeLayout(false);
            this.pnOwnsRadio.PerformLayout();
            this.tpGuardianship.ResumeLayout(false);
            this.pdGuardLList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvGuardianship)).EndInit();
            this.pnGuardEditor.ResumeLayout(false);
            this.pnChoosePhysicalperson.ResumeLayout(false);
            this.pnChoosePhysicalperson.PerformLayout();
            this.cmsSearsch.ResumeLayout(false);
            this.tpRegistration.ResumeLayout(false);
            this.tpSuits.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvWSuits)).EndInit();
            this.tpCombineHistory.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tcPersonals;
        private System.Windows.Forms.TabPage tpPersonalData;
        private System.Windows.Forms.TextBox tbBirthplace;
        private System.Windows.Forms.Label lbBirthplace;
        private System.Windows.Forms.DateTimePicker dtpBirthday;
        private System.Windows.Forms.Label lbBirthday;
        private System.Windows.Forms.GroupBox gbPassport;
        private System.Windows.Forms.Label lbPassportGaveDate;
        private System.Windows.Forms.Label lbPassportNumber;
        private System.Windows.Forms.Label lbPassportSeries;
        private System.Windows.Forms.DateTimePicker dpPassportGaveDate;
        private System.Windows.Forms.TextBox tbPassportNumber;
        private System.Windows.Forms.TextBox tbPassportSeries;
        private System.Windows.Forms.TextBox tbPassportWhoGave;
        private System.Windows.Forms.Label lbPassportWhoGave;
        private System.Windows.Forms.GroupBox gbOther;
        private System.Windows.Forms.TextBox tbPostAddress;
        private System.Windows.Forms.Label lbPostAddress;
        private System.Windows.Forms.TextBox tbPensionerNumber;
        private System.Windows.Forms.TextBox tbINN;
        private System.Windows.Forms.Label lbPensionerNumber;
        private System.Windows.Forms.Label lbINN;
        private System.Windows.Forms.TextBox tbPassportGaveCode;
        private System.Windows.Forms.TextBox tbWorkingPlace;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbHomePhoneNumber;
        private System.Windows.Forms.Label lbHomePhoneNumber;
        private System.Windows.Forms.MaskedTextBox tbCellPhoneNumber;
        private System.Windows.Forms.Label lbCellPhoneNumber;
        private System.Windows.Forms.GroupBox gbNote;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.DateTimePicker dpDeathDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btRangeTop;
        private System.Windows.Forms.Button btRangeBottom;
        private System.Windows.Forms.Button btRangeCenter;
        private System.Windows.Forms.TabPage tpRegistration;
        private System.Windows.Forms.ListView lvRegistrations;
        private System.Windows.Forms.ColumnHeader chAccountFullNumber;
        private System.Windows.Forms.ColumnHeader chAddress;
        private System.Windows.Forms.ColumnHeader chRegistartion;
        private System.Windows.Forms.ColumnHeader chPeriodSrart;
        private System.Windows.Forms.ColumnHeader chPeriodEnd;
        private System.Windows.Forms.ColumnHeader chRegister;
        private System.Windows.Forms.TabPage tpCombineHistory;
        private System.Windows.Forms.TreeView tvSubstitutions;
        private System.Windows.Forms.TabPage tpSuits;
        private BrightIdeasSoftware.DataListView dlvWSuits;
        private BrightIdeasSoftware.OLVColumn writ_number;
        private BrightIdeasSoftware.OLVColumn suit_date_decision;
        private BrightIdeasSoftware.OLVColumn suit_period_start;
        private BrightIdeasSoftware.OLVColumn suit_period_end;
        private BrightIdeasSoftware.OLVColumn suit_sum;
        private BrightIdeasSoftware.OLVColumn suit_balance;
        private BrightIdeasSoftware.OLVColumn suit_debt_balance;
        private BrightIdeasSoftware.OLVColumn suit_duty_balance;
        private BrightIdeasSoftware.OLVColumn suit_penalty_balance;
        private BrightIdeasSoftware.OLVColumn suit_type;
        private BrightIdeasSoftware.OLVColumn suit_state;
        private BrightIdeasSoftware.OLVColumn suit_commentary;
        private System.Windows.Forms.TabPage tpGuardianship;
        private BrightIdeasSoftware.ObjectListView dlvGuardianship;
        private BrightIdeasSoftware.OLVColumn col_fio;
        private BrightIdeasSoftware.OLVColumn col_guard_comment;
        private BrightIdeasSoftware.OLVColumn col_guard_end_date;
        private System.Windows.Forms.Panel pdGuardLList;
        private System.Windows.Forms.Panel pnGuardEditor;
        private System.Windows.Forms.Panel pnChoosePhysicalperson;
        private System.Windows.Forms.Label lbChoosePhysicalperson;
        private Solvotia.Prometheus.Infrastructure.Components.ButtonTextBox btbChoosePhysicalperson;
        private System.Windows.Forms.ContextMenuStrip cmsSearsch;
        private System.Windows.Forms.ToolStripMenuItem miFindPhysicalPerson;
        private System.Windows.Forms.ToolStripMenuItem miPhysicalPersonSearchParameter;
        private BrightIdeasSoftware.OLVColumn col_guard_type;
        private System.Windows.Forms.Button btAddGuard;
        private System.Windows.Forms.Button btDropGuard;
        private System.Windows.Forms.Button btEditGuard;
        private System.Windows.Forms.DateTimePicker dtpGuardEndDate;
        private System.Windows.Forms.Label lbGuardEndDate;
        private System.Windows.Forms.TextBox tbGuardComment;
        private System.Windows.Forms.Label lbGuardComment;
        private System.Windows.Forms.Button btCancelGuardEdit;
        private System.Windows.Forms.Button btApplyGuard;
        private System.Windows.Forms.RadioButton rbCustody;
        private System.Windows.Forms.RadioButton rbGuardian;
        private System.Windows.Forms.ToolTip ttIndividualData;
        private System.Windows.Forms.TabPage tpOwnership;
        private BrightIdeasSoftware.ObjectListView olvOwnership;
        private BrightIdeasSoftware.OLVColumn olvcAddress;
        private BrightIdeasSoftware.OLVColumn olvcUse;
        private BrightIdeasSoftware.OLVColumn olvcTotal;
        private BrightIdeasSoftware.OLVColumn olvcBegin;
        private BrightIdeasSoftware.OLVColumn olvcEnd;
        private System.Windows.Forms.Panel pnOwnsRadio;
        private System.Windows.Forms.RadioButton rbOwnAll;
        private System.Windows.Forms.RadioButton rbOwnActual;
        private BrightIdeasSoftware.OLVColumn olvcAccount;
    }
}
