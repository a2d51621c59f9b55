/*
 * Builds the person editor's layout, with a title, a search panel, a registrations list and a
 * tabbed edit area between button bars, and wires control events to the class's handlers.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.BillingCenterModule.Interface;
using Solvotia.Prometheus.Infrastructure.Components.Structures;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.UI;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.PhysicalPersonView
{
    public partial class PhysicalPersonView : PrometheusView, IPhysicalPersonView
    {
        /// <summary>
        /// Layout is suspended and the list and numeric controls opened with BeginInit before any
        /// property is set, so docking is computed once, after all children are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Лицевые счета:", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Регистрации:", System.Windows.Forms.HorizontalAlignment.Left);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.dtBirthday = new System.Windows.Forms.DateTimePicker();
            this.tbSurName = new System.Windows.Forms.TextBox();
            this.labelSurName = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.labelMiddleName = new System.Windows.Forms.Label();
            this.tbMiddleName = new System.Windows.Forms.TextBox();
            this.labelBirthday = new System.Windows.Forms.Label();
            this.labelBirthplace = new System.Windows.Forms.Label();
            this.tbBirthplace = new System.Windows.Forms.TextBox();
            this.tbPassportGaveCode = new System.Windows.Forms.MaskedTextBox();
            this.tbPassportNumber = new System.Windows.Forms.MaskedTextBox();
            this.tbPassportSeries = new System.Windows.Forms.MaskedTextBox();
            this.dtPassportGaveDate = new System.Windows.Forms.DateTimePicker();
            this.tbPassportWhoGave = new System.Windows.Forms.TextBox();
            this.labelPassportGaveDate = new System.Windows.Forms.Label();
            this.labelPassportGaveCode = new System.Windows.Forms.Label();
            this.labelPassportWhoGave = new System.Windows.Forms.Label();
            this.labelPassportSeries = new System.Windows.Forms.Label();
            this.btnDeletePhizicalPersone = new System.Windows.Forms.Button();
            this.btnAddPhyzicalPersone = new System.Windows.Forms.Button();
            this.lvRegistrations = new System.Windows.Forms.ListView();
            this.chAccountFullNumber = new System.Windows.Forms.ColumnHeader();
            this.chAddress = new System.Windows.Forms.ColumnHeader();
            this.chRegistartion = new System.Windows.Forms.ColumnHeader();
            this.chPeriodSrart = new System.Windows.Forms.ColumnHeader();
            this.chPeriodEnd = new System.Windows.Forms.ColumnHeader();
            this.chRegister = new System.Windows.Forms.ColumnHeader();
            this.gbBasic = new System.Windows.Forms.GroupBox();
            this.gbDeathInfo = new System.Windows.Forms.GroupBox();
            this.helpIsGovernment = new System.Windows.Forms.Button();
            this.cbIsGovernment = new System.Windows.Forms.CheckBox();
            this.dtDocumentDate = new System.Windows.Forms.DateTimePicker();
            this.lbDocumentDate = new System.Windows.Forms.Label();
            this.btnDeleteDocument = new System.Windows.Forms.Button();
            this.dtDeathDate = new System.Windows.Forms.DateTimePicker();
            this.lbDeathDate = new System.Windows.Forms.Label();
            this.btnFileView = new System.Windows.Forms.Button();
            this.btnFileLoad = new System.Windows.Forms.Button();
            this.tbFilePathSource = new System.Windows.Forms.TextBox();
            this.lbFilePathSource = new System.Windows.Forms.Label();
            this.tbPartnerName = new System.Windows.Forms.TextBox();
            this.lbPartnerName = new System.Windows.Forms.Label();
            this.tbDocumentNumber = new System.Windows.Forms.TextBox();
            this.lblDocumentNumber = new System.Windows.Forms.Label();
            this.cbDocumentType = new System.Windows.Forms.ComboBox();
            this.lblDocumentType = new System.Windows.Forms.Label();
            this.gbPassport = new System.Windows.Forms.GroupBox();
            this.gbPersonalData = new System.Windows.Forms.GroupBox();
            this.gbDocumentAddPanel = new System.Windows.Forms.GroupBox();
            this.btnStorageAgreementFileView = new System.Windows.Forms.Button();
            this.btnStorageAgreementDelete = new System.Windows.Forms.Button();
            this.btnStorageAgreementFileLoad = new System.Windows.Forms.Button();
            this.dtStorageAgreementDate = new System.Windows.Forms.DateTimePicker();
            this.tbStorageAgreementFilePath = new System.Windows.Forms.TextBox();
            this.labelStorageAgreementDate = new System.Windows.Forms.Label();
            this.labeStorageAgreementFilePath = new System.Windows.Forms.Label();
            this.labelStorageAgreementNumber = new System.Windows.Forms.Label();
            this.tbStorageAgreementNote = new System.Windows.Forms.TextBox();
            this.tbStorageAgreementNumber = new System.Windows.Forms.TextBox();
            this.labelStorageAgreementNote = new System.Windows.Forms.Label();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.tbWorkingPlace = new System.Windows.Forms.TextBox();
            this.lbWorkingPlace = new System.Windows.Forms.Label();
            this.tbHomePhoneNumber = new System.Windows.Forms.TextBox();
            this.mtbCellPhoneNumber = new System.Windows.Forms.MaskedTextBox();
            this.lblHomePhoneNumber = new System.Windows.Forms.Label();
            this.lblCellPhoneNumber = new System.Windows.Forms.Label();
            this.tbPensionerNumber = new System.Windows.Forms.MaskedTextBox();
            this.labelPostAddress = new System.Windows.Forms.Label();
            this.tbINN = new System.Windows.Forms.MaskedTextBox();
            this.labelNote = new System.Windows.Forms.Label();
            this.tbPostAddress = new System.Windows.Forms.TextBox();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.labelINN = new System.Windows.Forms.Label();
            this.labelPensionerNumber = new System.Windows.Forms.Label();
            this.btnToBackView = new System.Windows.Forms.Button();
            this.btnEmployeePositionLoad = new System.Windows.Forms.Button();
            this.labelEmployeePositionDateLoad = new System.Windows.Forms.Label();
            this.gbEmployee = new System.Windows.Forms.GroupBox();
            this.cbDeclarationWritOfExecution = new System.Windows.Forms.CheckBox();
            this.cbDeclarationFromWages = new System.Windows.Forms.CheckBox();
            this.btnDeleteJobLink = new System.Windows.Forms.Button();
            this.btnSaveJobLink = new System.Windows.Forms.Button();
            this.btnFindEmployee = new System.Windows.Forms.Button();
            this.cbDepartmentJob = new System.Windows.Forms.ComboBox();
            this.labels = new System.Windows.Forms.Label();
            this.labelJobVersion = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbClockNumber = new System.Windows.Forms.TextBox();
            this.panelDeclaration = new System.Windows.Forms.Panel();
            this.dtDeclarationStart = new System.Windows.Forms.DateTimePicker();
            this.labelDeclarationWritten = new System.Windows.Forms.Label();
            this.labelDeclarationStart = new System.Windows.Forms.Label();
            this.dtDeclarationEnd = new System.Windows.Forms.DateTimePicker();
            this.rbDeclarationAmount = new System.Windows.Forms.RadioButton();
            this.dtDeclarationWritten = new System.Windows.Forms.DateTimePicker();
            this.labelDeclarationEnd = new System.Windows.Forms.Label();
            this.numDeclarationAmount = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.rbDeclarationPercent = new System.Windows.Forms.RadioButton();
            this.numDeclarationPercent = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.btnOpenUserManual1с = new System.Windows.Forms.Button();
            this.pnTitle = new System.Windows.Forms.Panel();
            this.pnSearch = new System.Windows.Forms.Panel();
            this.searchObjectPanel1 = new Solvotia.Prometheus.Infrastructure.UI.SearchObjectPanel();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.pnEdit = new System.Windows.Forms.Panel();
            this.tcEdit = new System.Windows.Forms.TabControl();
            this.tpBasic = new System.Windows.Forms.TabPage();
            this.gbDrivingLicense = new System.Windows.Forms.GroupBox();
            this.labelDrivingLicenseSeries = new System.Windows.Forms.Label();
            this.tbDrivingLicenseNumber = new System.Windows.Forms.MaskedTextBox();
            this.tbDrivingLicenseSeries = new System.Windows.Forms.MaskedTextBox();
            this.dtDrivingLicenseEndDate = new System.Windows.Forms.DateTimePicker();
            this.labelDrivingLicenseEndDate = new System.Windows.Forms.Label();

            this.tpPersonal = new System.Windows.Forms.TabPage();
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
            this.btbChoosePhysicalperson = new Solvotia.Prometheus.Infrastructure.Components.ButtonTextBox(this.components);
            this.cmsSearsch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miFindPhysicalPerson = new System.Windows.Forms.ToolStripMenuItem();
            this.miPhysicalPersonSearchParameter = new System.Windows.Forms.ToolStripMenuItem();
            this.dlvGuardianship = new BrightIdeasSoftware.ObjectListView();
            this.col_fio = new BrightIdeasSoftware.OLVColumn();
            this.col_guard_type = new BrightIdeasSoftware.OLVColumn();
            this.col_guard_end_date = new BrightIdeasSoftware.OLVColumn();
            this.col_guard_comment = new BrightIdeasSoftware.OLVColumn();
            this.tpEmployee = new System.Windows.Forms.TabPage();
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
            this.suit_address_str = new BrightIdeasSoftware.OLVColumn();
            this.suit_commentary = new BrightIdeasSoftware.OLVColumn();
            this.pnButtonsTop = new System.Windows.Forms.Panel();
            this.pnButtonsBottom = new System.Windows.Forms.Panel();
            this.btHide = new System.Windows.Forms.Button();
            this.pnRegistrations = new System.Windows.Forms.Panel();
            this.ttIndividualData = new System.Windows.Forms.ToolTip(this.components);
            this.gbBasic.SuspendLayout();
            this.gbDeathInfo.SuspendLayout();
            this.gbPassport.SuspendLayout();
            this.gbPersonalData.SuspendLayout();
            this.gbDocumentAddPanel.SuspendLayout();
            this.gbEmployee.SuspendLayout();
            this.panelDeclaration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDeclarationAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDeclarationPercent)).BeginInit();
            this.pnTitle.SuspendLayout();
            this.pnSearch.SuspendLayout();
            this.pnEdit.SuspendLayout();
            this.tcEdit.SuspendLayout();
            this.tpBasic.SuspendLayout();
            this.gbDrivingLicense.SuspendLayout();
            this.tpPersonal.SuspendLayout();
            this.tpOwnership.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvOwnership)).BeginInit();
            this.pnOwnsRadio.SuspendLayout();
            this.tpGuardianship.SuspendLayout();
            this.pnGuardEditor.SuspendLayout();
            this.pnChoosePhysicalperson.SuspendLayout();
            this.cmsSearsch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvGuardianship)).BeginInit();
            this.tpEmployee.SuspendLayout();
            this.tpSuits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvWSuits)).BeginInit();
            this.pnButtonsTop.SuspendLayout();
            this.pnButtonsBottom.SuspendLayout();
            this.pnRegistrations.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(85, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Отменить";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(4, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(236, 22);
            this.labelTitle.TabIndex = 5;
            this.labelTitle.Text = "Редактор физических лиц";
            // 
            // dtBirthday
            // 
            this.dtBirthday.CalendarForeColor = System.Drawing.SystemColors.InfoText;
            this.dtBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtBirthday.Location = new System.Drawing.Point(67, 57);
            this.dtBirthday.Name = "dtBirthday";
            this.dtBirthday.Size = new System.Drawing.Size(81, 20);
            this.dtBirthday.TabIndex = 3;
            this.dtBirthday.KeyDown += new System.Windows.Forms.KeyEventHandler(this.control_KeyDown);
            // 
            // tbSurName
            // 
            this.tbSurName.Location = new System.Drawing.Point(8, 26);
            this.tbSurName.Name = "tbSurName";
            this.tbSurName.Size = new System.Drawing.Size(165, 20);
            this.tbSurName.TabIndex = 0;
            this.tbSurName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.control_KeyDown);
            // 
            // labelSurName
            // 
            this.labelSurName.AutoSize = true;
            this.labelSurName.Location = new System.Drawing.Point(8, 11);
            this.labelSurName.Name = "labelSurName";
            this.labelSurName.Size = new System.Drawing.Size(59, 13);
            this.labelSurName.TabIndex = 0;
            this.labelSurName.Text = "Фамилия:";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(184, 11);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(32, 13);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Имя:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(184, 26);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(165, 20);
            this.tbName.TabIndex = 1;
            this.tbName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.control_KeyDown);
            // 
            // labelMiddleName
            // 
            this.labelMiddleName.AutoSize = true;
            this.labelMiddleName.Location = new System.Drawing.Point(360, 11);
            this.labelMiddleName.Name = "labelMiddleName";
            this.labelMiddleName.Size = new System.Drawing.Size(57, 13);
            this.labelMiddleName.TabIndex = 0;
            this.labelMiddleName.Text = "Отчество:";
            // 
            // tbMiddleName
            // 
            this.tbMiddleName.Location = new System.Drawing.Point(360, 26);
            this.tbMiddleName.Name = "tbMiddleName";
            this.tbMiddleName.Size = new System.Drawing.Size(165, 20);
            this.tbMiddleName.TabIndex = 2;
            this.tbMiddleName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.control_KeyDown);
            // 
            // labelBirthday
            // 
            this.labelBirthday.AutoSize = true;
            this.labelBirthday.Location = new System.Drawing.Point(7, 51);
            this.labelBirthday.Name = "labelBirthday";
            this.labelBirthday.Size = new System.Drawing.Size(60, 26);
            this.labelBirthday.TabIndex = 0;
            this.labelBirthday.Text = "Дата\r\nрождения:";
            this.labelBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBirthplace
            // 
            this.labelBirthplace.AutoSize = true;
            this.labelBirthplace.Location = new System.Drawing.Point(154, 51);
            this.labelBirthplace.Name = "labelBirthplace";
            this.labelBirthplace.Size = new System.Drawing.Size(60, 26);
            this.labelBirthplace.TabIndex = 0;
            this.labelBirthplace.Text = "Место\r\nрождения:";
            this.labelBirthplace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbBirthplace
            // 
            this.tbBirthplace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBirthplace.Location = new System.Drawing.Point(220, 57);
            this.tbBirthplace.Name = "tbBirthplace";
            this.tbBirthplace.Size = new System.Drawing.Size(305, 20);
            this.tbBirthplace.TabIndex = 4;
            this.tbBirthplace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.control_KeyDown);
            // 
            // tbPassportGaveCode
            // 
            this.tbPassportGaveCode.Location = new System.Drawing.Point(117, 126);
            this.tbPassportGaveCode.Mask = "000-000";
            this.tbPassportGaveCode.Name = "tbPassportGaveCode";
            this.tbPassportGaveCode.Size = new System.Drawing.Size(102, 20);
            this.tbPassportGaveCode.TabIndex = 4;
            // 
            // tbPassportNumber
            // 
            this.tbPassportNumber.Location = new System.Drawing.Point(202, 19);
            this.tbPassportNumber.Mask = "000000";
            this.tbPassportNumber.Name = "tbPassportNumber";
            this.tbPassportNumber.Size = new System.Drawing.Size(79, 20);
            this.tbPassportNumber.TabIndex = 1;
            // 
            // tbPassportSeries
            // 
            this.tbPassportSeries.Location = new System.Drawing.Point(117, 19);
            this.tbPassportSeries.Name = "tbPassportSeries";
            this.tbPassportSeries.Size = new System.Drawing.Size(79, 20);
            this.tbPassportSeries.TabIndex = 0;
            this.tbPassportSeries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPassportSeries_KeyPress);
            // 
            // dtPassportGaveDate
            // 
            this.dtPassportGaveDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPassportGaveDate.Location = new System.Drawing.Point(117, 44);
            this.dtPassportGaveDate.Name = "dtPassportGaveDate";
            this.dtPassportGaveDate.Size = new System.Drawing.Size(102, 20);
            this.dtPassportGaveDate.TabIndex = 2;
            // 
            // tbPassportWhoGave
            // 
            this.tbPassportWhoGave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPassportWhoGave.Location = new System.Drawing.Point(117, 71);
            this.tbPassportWhoGave.Multiline = true;
            this.tbPassportWhoGave.Name = "tbPassportWhoGave";
            this.tbPassportWhoGave.Size = new System.Drawing.Size(275, 44);
            this.tbPassportWhoGave.TabIndex = 3;
            // 
            // labelPassportGaveDate
            // 
            this.labelPassportGaveDate.AutoSize = true;
            this.labelPassportGaveDate.Location = new System.Drawing.Point(7, 49);
            this.labelPassportGaveDate.Name = "labelPassportGaveDate";
            this.labelPassportGaveDate.Size = new System.Drawing.Size(75, 13);
            this.labelPassportGaveDate.TabIndex = 0;
            this.labelPassportGaveDate.Text = "Когда выдан:";
            // 
            // labelPassportGaveCode
            // 
            this.labelPassportGaveCode.AutoSize = true;
            this.labelPassportGaveCode.Location = new System.Drawing.Point(6, 129);
            this.labelPassportGaveCode.Name = "labelPassportGaveCode";
            this.labelPassportGaveCode.Size = new System.Drawing.Size(110, 13);
            this.labelPassportGaveCode.TabIndex = 0;
            this.labelPassportGaveCode.Text = "Код подразделения:";
            // 
            // labelPassportWhoGave
            // 
            this.labelPassportWhoGave.AutoSize = true;
            this.labelPassportWhoGave.Location = new System.Drawing.Point(7, 73);
            this.labelPassportWhoGave.Name = "labelPassportWhoGave";
            this.labelPassportWhoGave.Size = new System.Drawing.Size(66, 13);
            this.labelPassportWhoGave.TabIndex = 0;
            this.labelPassportWhoGave.Text = "Кем выдан:";
            // 
            // labelPassportSeries
            // 
            this.labelPassportSeries.AutoSize = true;
            this.labelPassportSeries.Location = new System.Drawing.Point(7, 22);
            this.labelPassportSeries.Name = "labelPassportSeries";
            this.labelPassportSeries.Size = new System.Drawing.Size(78, 13);
            this.labelPassportSeries.TabIndex = 0;
            this.labelPassportSeries.Text = "Серия-Номер:";
            // 
            // btnDeletePhizicalPersone
            // 
            this.btnDeletePhizicalPersone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeletePhizicalPersone.Location = new System.Drawing.Point(85, 6);
            this.btnDeletePhizicalPersone.Name = "btnDeletePhizicalPersone";
            this.btnDeletePhizicalPersone.Size = new System.Drawing.Size(75, 23);
            this.btnDeletePhizicalPersone.TabIndex = 4;
            this.btnDeletePhizicalPersone.Text = "Удалить";
            this.btnDeletePhizicalPersone.UseVisualStyleBackColor = true;
            this.btnDeletePhizicalPersone.Click += new System.EventHandler(this.btnDeletePhizicalPersone_Click);
            // 
            // btnAddPhyzicalPersone
            // 
            this.btnAddPhyzicalPersone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddPhyzicalPersone.Location = new System.Drawing.Point(4, 6);
            this.btnAddPhyzicalPersone.Name = "btnAddPhyzicalPersone";
            this.btnAddPhyzicalPersone.Size = new System.Drawing.Size(75, 23);
            this.btnAddPhyzicalPersone.TabIndex = 3;
            this.btnAddPhyzicalPersone.Text = "Новый";
            this.btnAddPhyzicalPersone.UseVisualStyleBackColor = true;
            this.btnAddPhyzicalPersone.Click += new System.EventHandler(this.btnAddPhyzicalPersone_Click);
            // 
            // lvRegistrations
            // 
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
            listViewGroup1.Name = LvgAccounts;
            listViewGroup2.Header = "Регистрации:";
            listViewGroup2.Name = LvgRegistrations;
            this.lvRegistrations.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.lvRegistrations.Location = new System.Drawing.Point(0, 0);
            this.lvRegistrations.MultiSelect = false;
            this.lvRegistrations.Name = "lvRegistrations";
            this.lvRegistrations.OwnerDraw = true;
            this.lvRegistrations.HideSelection = false;
            this.lvRegistrations.HoverSelection = true;
            this.lvRegistrations.LabelWrap = false;
            this.lvRegistrations.Size = new System.Drawing.Size(959, 128);
            this.lvRegistrations.TabIndex = 25;
            this.lvRegistrations.UseCompatibleStateImageBehavior = false;
            this.lvRegistrations.View = System.Windows.Forms.View.Details;
            this.lvRegistrations.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(lvRegistrations_DrawItem);
            this.lvRegistrations.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(lvRegistrations_DrawSubItem);
            this.lvRegistrations.DoubleClick += new System.EventHandler(this.lvRegistrations_DoubleClick);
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
            // gbBasic
            // 
            this.gbBasic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbBasic.Controls.Add(this.gbDeathInfo);
            this.gbBasic.Controls.Add(this.dtBirthday);
            this.gbBasic.Controls.Add(this.labelSurName);
            this.gbBasic.Controls.Add(this.tbSurName);
            this.gbBasic.Controls.Add(this.tbBirthplace);
            this.gbBasic.Controls.Add(this.labelBirthplace);
            this.gbBasic.Controls.Add(this.labelName);
            this.gbBasic.Controls.Add(this.labelBirthday);
            this.gbBasic.Controls.Add(this.tbName);
            this.gbBasic.Controls.Add(this.tbMiddleName);
            this.gbBasic.Controls.Add(this.labelMiddleName);
            this.gbBasic.Location = new System.Drawing.Point(6, 6);
            this.gbBasic.Name = "gbBasic";
            this.gbBasic.Size = new System.Drawing.Size(535, 233);
            this.gbBasic.TabIndex = 26;
            this.gbBasic.TabStop = false;
            // 
            // gbDeathInfo
            // 
            this.gbDeathInfo.Controls.Add(this.helpIsGovernment);
            this.gbDeathInfo.Controls.Add(this.cbIsGovernment);
            this.gbDeathInfo.Controls.Add(this.dtDocumentDate);
            this.gbDeathInfo.Controls.Add(this.lbDocumentDate);
            this.gbDeathInfo.Controls.Add(this.btnDeleteDocument);
            this.gbDeathInfo.Controls.Add(this.dtDeathDate);
            this.gbDeathInfo.Controls.Add(this.lbDeathDate);
            this.gbDeathInfo.Controls.Add(this.btnFileView);
            this.gbDeathInfo.Controls.Add(this.btnFileLoad);
            this.gbDeathInfo.Controls.Add(this.tbFilePathSource);
            this.gbDeathInfo.Controls.Add(this.lbFilePathSource);
            this.gbDeathInfo.Controls.Add(this.tbPartnerName);
            this.gbDeathInfo.Controls.Add(this.lbPartnerName);
            this.gbDeathInfo.Controls.Add(this.tbDocumentNumber);
            this.gbDeathInfo.Controls.Add(this.lblDocumentNumber);
            this.gbDeathInfo.Controls.Add(this.cbDocumentType);
            this.gbDeathInfo.Controls.Add(this.lblDocumentType);
            this.gbDeathInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbDeathInfo.Location = new System.Drawing.Point(3, 84);
            this.gbDeathInfo.Name = "gbDeathInfo";
            this.gbDeathInfo.Size = new System.Drawing.Size(529, 146);
            this.gbDeathInfo.TabIndex = 5;
            this.gbDeathInfo.TabStop = false;
            this.gbDeathInfo.Text = "Информация о смерти";
            // 
            // helpIsGovernment
            // 
            this.helpIsGovernment.Location = new System.Drawing.Point(223, 119);
            this.helpIsGovernment.Name = "helpIsGovernment";
            this.helpIsGovernment.Size = new System.Drawing.Size(20, 20);
            this.helpIsGovernment.TabIndex = 80;
            this.helpIsGovernment.Text = "?";
            this.helpIsGovernment.UseVisualStyleBackColor = true;
            this.helpIsGovernment.Click += new System.EventHandler(this.helpIsGovernment_Click);
            // 
            // cbIsGovernment
            // 
            this.cbIsGovernment.AutoSize = true;
            this.cbIsGovernment.Location = new System.Drawing.Point(8, 119);
            this.cbIsGovernment.Name = "cbIsGovernment";
            this.cbIsGovernment.Size = new System.Drawing.Size(209, 17);
            this.cbIsGovernment.TabIndex = 79;
            this.cbIsGovernment.Tag = "";
            this.cbIsGovernment.Text = "государственный орган управления";
            this.cbIsGovernment.UseVisualStyleBackColor = true;
            // 
            // dtDocumentDate
            // 
            this.dtDocumentDate.CalendarForeColor = System.Drawing.SystemColors.InfoText;
            this.dtDocumentDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDocumentDate.Location = new System.Drawing.Point(67, 88);
            this.dtDocumentDate.Name = "dtDocumentDate";
            this.dtDocumentDate.Size = new System.Drawing.Size(81, 20);
            this.dtDocumentDate.TabIndex = 4;
            this.dtDocumentDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.control_KeyDown);
            // 
            // lbDocumentDate
            // 
            this.lbDocumentDate.AutoSize = true;
            this.lbDocumentDate.Location = new System.Drawing.Point(2, 82);
            this.lbDocumentDate.Name = "lbDocumentDate";
            this.lbDocumentDate.Size = new System.Drawing.Size(64, 26);
            this.lbDocumentDate.TabIndex = 40;
            this.lbDocumentDate.Text = "Дата\r\nдокумента:";
            this.lbDocumentDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDeleteDocument
            // 
            this.btnDeleteDocument.Location = new System.Drawing.Point(447, 115);
            this.btnDeleteDocument.Name = "btnDeleteDocument";
            this.btnDeleteDocument.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteDocument.TabIndex = 7;
            this.btnDeleteDocument.Text = "Удалить";
            this.btnDeleteDocument.UseVisualStyleBackColor = true;
            this.btnDeleteDocument.Click += new System.EventHandler(this.btnDeleteDocument_Click);
            // 
            // dtDeathDate
            // 
            this.dtDeathDate.CalendarForeColor = System.Drawing.SystemColors.InfoText;
            this.dtDeathDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDeathDate.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.dtDeathDate.Location = new System.Drawing.Point(67, 21);
            this.dtDeathDate.Name = "dtDeathDate";
            this.dtDeathDate.Size = new System.Drawing.Size(81, 20);
            this.dtDeathDate.TabIndex = 0;
            this.dtDeathDate.ValueChanged += new System.EventHandler(this.dtDeathDate_ValueChanged);
            this.dtDeathDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.control_KeyDown);
            // 
            // lbDeathDate
            // 
            this.lbDeathDate.AutoSize = true;
            this.lbDeathDate.Location = new System.Drawing.Point(11, 16);
            this.lbDeathDate.Name = "lbDeathDate";
            this.lbDeathDate.Size = new System.Drawing.Size(47, 26);
            this.lbDeathDate.TabIndex = 5;
            this.lbDeathDate.Text = "Дата\r\nсмерти:";
            this.lbDeathDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnFileView
            // 
            this.btnFileView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileView.Location = new System.Drawing.Point(366, 115);
            this.btnFileView.Name = "btnFileView";
            this.btnFileView.Size = new System.Drawing.Size(75, 23);
            this.btnFileView.TabIndex = 6;
            this.btnFileView.Text = "Открыть";
            this.btnFileView.UseVisualStyleBackColor = true;
            this.btnFileView.Click += new System.EventHandler(this.btnFileView_Click);
            // 
            // btnFileLoad
            // 
            this.btnFileLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileLoad.Location = new System.Drawing.Point(285, 115);
            this.btnFileLoad.Name = "btnFileLoad";
            this.btnFileLoad.Size = new System.Drawing.Size(75, 23);
            this.btnFileLoad.TabIndex = 5;
            this.btnFileLoad.Text = "Загрузить";
            this.btnFileLoad.UseVisualStyleBackColor = true;
            this.btnFileLoad.Click += new System.EventHandler(this.btnFileLoad_Click);
            // 
            // tbFilePathSource
            // 
            this.tbFilePathSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFilePathSource.Location = new System.Drawing.Point(217, 88);
            this.tbFilePathSource.Name = "tbFilePathSource";
            this.tbFilePathSource.ReadOnly = true;
            this.tbFilePathSource.Size = new System.Drawing.Size(305, 20);
            this.tbFilePathSource.TabIndex = 36;
            this.tbFilePathSource.TabStop = false;
            // 
            // lbFilePathSource
            // 
            this.lbFilePathSource.AutoSize = true;
            this.lbFilePathSource.Location = new System.Drawing.Point(170, 82);
            this.lbFilePathSource.Name = "lbFilePathSource";
            this.lbFilePathSource.Size = new System.Drawing.Size(41, 26);
            this.lbFilePathSource.TabIndex = 35;
            this.lbFilePathSource.Text = "Путь к\r\nфайлу:";
            this.lbFilePathSource.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPartnerName
            // 
            this.tbPartnerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPartnerName.Location = new System.Drawing.Point(242, 55);
            this.tbPartnerName.Name = "tbPartnerName";
            this.tbPartnerName.Size = new System.Drawing.Size(280, 20);
            this.tbPartnerName.TabIndex = 3;
            this.tbPartnerName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.control_KeyDown);
            // 
            // lbPartnerName
            // 
            this.lbPartnerName.AutoSize = true;
            this.lbPartnerName.Location = new System.Drawing.Point(194, 50);
            this.lbPartnerName.Name = "lbPartnerName";
            this.lbPartnerName.Size = new System.Drawing.Size(42, 26);
            this.lbPartnerName.TabIndex = 33;
            this.lbPartnerName.Text = "Кем\r\nвыдан:";
            this.lbPartnerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDocumentNumber
            // 
            this.tbDocumentNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDocumentNumber.Location = new System.Drawing.Point(67, 55);
            this.tbDocumentNumber.Name = "tbDocumentNumber";
            this.tbDocumentNumber.Size = new System.Drawing.Size(123, 20);
            this.tbDocumentNumber.TabIndex = 2;
            this.tbDocumentNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.control_KeyDown);
            // 
            // lblDocumentNumber
            // 
            this.lblDocumentNumber.AutoSize = true;
            this.lblDocumentNumber.Location = new System.Drawing.Point(5, 50);
            this.lblDocumentNumber.Name = "lblDocumentNumber";
            this.lblDocumentNumber.Size = new System.Drawing.Size(64, 26);
            this.lblDocumentNumber.TabIndex = 27;
            this.lblDocumentNumber.Text = "Номер\r\nдокумента:";
            this.lblDocumentNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbDocumentType
            // 
            this.cbDocumentType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDocumentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDocumentType.FormattingEnabled = true;
            this.cbDocumentType.Location = new System.Drawing.Point(217, 21);
            this.cbDocumentType.Name = "cbDocumentType";
            this.cbDocumentType.Size = new System.Drawing.Size(305, 21);
            this.cbDocumentType.TabIndex = 1;
            this.cbDocumentType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.control_KeyDown);
            // 
            // lblDocumentType
            // 
            this.lblDocumentType.AutoSize = true;
            this.lblDocumentType.Location = new System.Drawing.Point(149, 16);
            this.lblDocumentType.Name = "lblDocumentType";
            this.lblDocumentType.Size = new System.Drawing.Size(64, 26);
            this.lblDocumentType.TabIndex = 26;
            this.lblDocumentType.Text = "Вид\r\nдокумента:";
            this.lblDocumentType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbPassport
            // 
            this.gbPassport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbPassport.Controls.Add(this.tbPassportGaveCode);
            this.gbPassport.Controls.Add(this.labelPassportSeries);
            this.gbPassport.Controls.Add(this.tbPassportNumber);
            this.gbPassport.Controls.Add(this.labelPassportWhoGave);
            this.gbPassport.Controls.Add(this.tbPassportSeries);
            this.gbPassport.Controls.Add(this.labelPassportGaveCode);
            this.gbPassport.Controls.Add(this.dtPassportGaveDate);
            this.gbPassport.Controls.Add(this.labelPassportGaveDate);
            this.gbPassport.Controls.Add(this.tbPassportWhoGave);
            this.gbPassport.Location = new System.Drawing.Point(547, 6);
            this.gbPassport.Name = "gbPassport";
            this.gbPassport.Size = new System.Drawing.Size(398, 155);
            this.gbPassport.TabIndex = 27;
            this.gbPassport.TabStop = false;
            this.gbPassport.Text = "Паспортные данные";
            // 
            // gbPersonalData
            // 
            this.gbPersonalData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbPersonalData.Controls.Add(this.gbDocumentAddPanel);
            this.gbPersonalData.Controls.Add(this.tbEmail);
            this.gbPersonalData.Controls.Add(this.lblEmail);
            this.gbPersonalData.Controls.Add(this.tbWorkingPlace);
            this.gbPersonalData.Controls.Add(this.lbWorkingPlace);
            this.gbPersonalData.Controls.Add(this.tbHomePhoneNumber);
            this.gbPersonalData.Controls.Add(this.mtbCellPhoneNumber);
            this.gbPersonalData.Controls.Add(this.lblHomePhoneNumber);
            this.gbPersonalData.Controls.Add(this.lblCellPhoneNumber);
            this.gbPersonalData.Controls.Add(this.tbPensionerNumber);
            this.gbPersonalData.Controls.Add(this.labelPostAddress);
            this.gbPersonalData.Controls.Add(this.tbINN);
            this.gbPersonalData.Controls.Add(this.labelNote);
            this.gbPersonalData.Controls.Add(this.tbPostAddress);
            this.gbPersonalData.Controls.Add(this.tbNote);
            this.gbPersonalData.Controls.Add(this.labelINN);
            this.gbPersonalData.Controls.Add(this.labelPensionerNumber);
            this.gbPersonalData.Location = new System.Drawing.Point(6, 5);
            this.gbPersonalData.Name = "gbPersonalData";
            this.gbPersonalData.Size = new System.Drawing.Size(939, 234);
            this.gbPersonalData.TabIndex = 28;
            this.gbPersonalData.TabStop = false;
            //
            // gbDocumentAddPanel
            //
            this.gbDocumentAddPanel.Controls.Add(this.btnStorageAgreementFileView);
            this.gbDocumentAddPanel.Controls.Add(this.btnStorageAgreementDelete);
            this.gbDocumentAddPanel.Controls.Add(this.btnStorageAgreementFileLoad);
            this.gbDocumentAddPanel.Controls.Add(this.dtStorageAgreementDate);
            this.gbDocumentAddPanel.Controls.Add(this.tbStorageAgreementFilePath);
            this.gbDocumentAddPanel.Controls.Add(this.labelStorageAgreementDate);
            this.gbDocumentAddPanel.Controls.Add(this.labeStorageAgreementFilePath);
            this.gbDocumentAddPanel.Controls.Add(this.labelStorageAgreementNumber);
            this.gbDocumentAddPanel.Controls.Add(this.tbStorageAgreementNote);
            this.gbDocumentAddPanel.Controls.Add(this.tbStorageAgreementNumber);
            this.gbDocumentAddPanel.Controls.Add(this.labelStorageAgreementNote);
            this.gbDocumentAddPanel.Location = new System.Drawing.Point(6, 48);
            this.gbDocumentAddPanel.Name = "gbDocumentAddPanel";
            this.gbDocumentAddPanel.Size = new System.Drawing.Size(920, 68);
            this.gbDocumentAddPanel.TabIndex = 40;
            this.gbDocumentAddPanel.TabStop = false;
            this.gbDocumentAddPanel.Text = "Согласие на обработку Персональных данных";
            // 
            // btnStorageAgreementFileView
            // 
            this.btnStorageAgreementFileView.BackgroundImage = global::Solvotia.Prometheus.BillingCenterModule.Properties.Resources.viewdoc;
            this.btnStorageAgreementFileView.Location = new System.Drawing.Point(734, 40);
            this.btnStorageAgreementFileView.Margin = new System.Windows.Forms.Padding(0);
            this.btnStorageAgreementFileView.Name = "btnStorageAgreementFileView";
            this.btnStorageAgreementFileView.Size = new System.Drawing.Size(21, 21);
            this.btnStorageAgreementFileView.TabIndex = 37;
            this.btnStorageAgreementFileView.UseVisualStyleBackColor = true;
            this.btnStorageAgreementFileView.Click += new System.EventHandler(this.btnStorageAgreementFileView_Click);
            // 
            // btnStorageAgreementDelete
            // 
            this.btnStorageAgreementDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStorageAgreementDelete.Location = new System.Drawing.Point(839, 40);
            this.btnStorageAgreementDelete.Name = "btnStorageAgreementDelete";
            this.btnStorageAgreementDelete.Size = new System.Drawing.Size(75, 23);
            this.btnStorageAgreementDelete.TabIndex = 7;
            this.btnStorageAgreementDelete.Text = "Удалить";
            this.btnStorageAgreementDelete.UseVisualStyleBackColor = true;
            this.btnStorageAgreementDelete.Click += new System.EventHandler(this.btnStorageAgreementDelete_Click);
            // 
            // btnStorageAgreementFileLoad
            // 
            this.btnStorageAgreementFileLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStorageAgreementFileLoad.Location = new System.Drawing.Point(758, 39);
            this.btnStorageAgreementFileLoad.Name = "btnStorageAgreementFileLoad";
            this.btnStorageAgreementFileLoad.Size = new System.Drawing.Size(75, 23);
            this.btnStorageAgreementFileLoad.TabIndex = 5;
            this.btnStorageAgreementFileLoad.Text = "Загрузить";
            this.btnStorageAgreementFileLoad.UseVisualStyleBackColor = true;
            this.btnStorageAgreementFileLoad.Click += new System.EventHandler(this.btnStorageAgreementFileLoad_Click);
            // 
            // dtStorageAgreementDate
            // 
            this.dtStorageAgreementDate.CalendarForeColor = System.Drawing.SystemColors.InfoText;
            this.dtStorageAgreementDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStorageAgreementDate.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.dtStorageAgreementDate.Location = new System.Drawing.Point(89, 17);
            this.dtStorageAgreementDate.Name = "dtStorageAgreementDate";
            this.dtStorageAgreementDate.Size = new System.Drawing.Size(81, 20);
            this.dtStorageAgreementDate.TabIndex = 0;
            // 
            // tbStorageAgreementFilePath
            // 
            this.tbStorageAgreementFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbStorageAgreementFilePath.Location = new System.Drawing.Point(89, 42);
            this.tbStorageAgreementFilePath.Name = "tbStorageAgreementFilePath";
            this.tbStorageAgreementFilePath.ReadOnly = true;
            this.tbStorageAgreementFilePath.Size = new System.Drawing.Size(642, 20);
            this.tbStorageAgreementFilePath.TabIndex = 36;
            this.tbStorageAgreementFilePath.TabStop = false;
            // 
            // labelStorageAgreementDate
            // 
            this.labelStorageAgreementDate.AutoSize = true;
            this.labelStorageAgreementDate.Location = new System.Drawing.Point(47, 20);
            this.labelStorageAgreementDate.Name = "labelStorageAgreementDate";
            this.labelStorageAgreementDate.Size = new System.Drawing.Size(36, 13);
            this.labelStorageAgreementDate.TabIndex = 5;
            this.labelStorageAgreementDate.Text = "Дата:";
            this.labelStorageAgreementDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labeStorageAgreementFilePath
            // 
            this.labeStorageAgreementFilePath.AutoSize = true;
            this.labeStorageAgreementFilePath.Location = new System.Drawing.Point(6, 46);
            this.labeStorageAgreementFilePath.Name = "labeStorageAgreementFilePath";
            this.labeStorageAgreementFilePath.Size = new System.Drawing.Size(77, 13);
            this.labeStorageAgreementFilePath.TabIndex = 35;
            this.labeStorageAgreementFilePath.Text = "Путь к файлу:";
            this.labeStorageAgreementFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelStorageAgreementNumber
            // 
            this.labelStorageAgreementNumber.AutoSize = true;
            this.labelStorageAgreementNumber.Location = new System.Drawing.Point(176, 22);
            this.labelStorageAgreementNumber.Name = "labelStorageAgreementNumber";
            this.labelStorageAgreementNumber.Size = new System.Drawing.Size(44, 13);
            this.labelStorageAgreementNumber.TabIndex = 27;
            this.labelStorageAgreementNumber.Text = "Номер:";
            this.labelStorageAgreementNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbStorageAgreementNote
            // 
            this.tbStorageAgreementNote.Location = new System.Drawing.Point(439, 17);
            this.tbStorageAgreementNote.Name = "tbStorageAgreementNote";
            this.tbStorageAgreementNote.Size = new System.Drawing.Size(475, 20);
            this.tbStorageAgreementNote.TabIndex = 12;
            // 
            // tbStorageAgreementNumber
            // 
            this.tbStorageAgreementNumber.Location = new System.Drawing.Point(226, 17);
            this.tbStorageAgreementNumber.Name = "tbStorageAgreementNumber";
            this.tbStorageAgreementNumber.Size = new System.Drawing.Size(110, 20);
            this.tbStorageAgreementNumber.TabIndex = 2;
            // 
            // labelStorageAgreementNote
            // 
            this.labelStorageAgreementNote.Location = new System.Drawing.Point(342, 13);
            this.labelStorageAgreementNote.Name = "labelStorageAgreementNote";
            this.labelStorageAgreementNote.Size = new System.Drawing.Size(102, 26);
            this.labelStorageAgreementNote.TabIndex = 11;
            this.labelStorageAgreementNote.Text = "Комментарий к соглашению:";
            // 
            // tbEmail
            // 
            this.tbEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbEmail.Location = new System.Drawing.Point(119, 19);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(455, 20);
            this.tbEmail.TabIndex = 18;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(10, 22);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(35, 13);
            this.lblEmail.TabIndex = 19;
            this.lblEmail.Text = "Email:";
            // 
            // tbWorkingPlace
            // 
            this.tbWorkingPlace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbWorkingPlace.Location = new System.Drawing.Point(119, 207);
            this.tbWorkingPlace.Name = "tbWorkingPlace";
            this.tbWorkingPlace.Size = new System.Drawing.Size(807, 20);
            this.tbWorkingPlace.TabIndex = 17;
            // 
            // lbWorkingPlace
            // 
            this.lbWorkingPlace.AutoSize = true;
            this.lbWorkingPlace.Location = new System.Drawing.Point(10, 210);
            this.lbWorkingPlace.Name = "lbWorkingPlace";
            this.lbWorkingPlace.Size = new System.Drawing.Size(82, 13);
            this.lbWorkingPlace.TabIndex = 17;
            this.lbWorkingPlace.Text = "Место работы:";
            // 
            // tbHomePhoneNumber
            // 
            this.tbHomePhoneNumber.Location = new System.Drawing.Point(338, 183);
            this.tbHomePhoneNumber.Name = "tbHomePhoneNumber";
            this.tbHomePhoneNumber.Size = new System.Drawing.Size(237, 20);
            this.tbHomePhoneNumber.TabIndex = 16;
            // 
            // mtbCellPhoneNumber
            // 
            this.mtbCellPhoneNumber.AllowPromptAsInput = false;
            this.mtbCellPhoneNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtbCellPhoneNumber.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.mtbCellPhoneNumber.Location = new System.Drawing.Point(119, 183);
            this.mtbCellPhoneNumber.Mask = "+70000000000";
            this.mtbCellPhoneNumber.Name = "mtbCellPhoneNumber";
            this.mtbCellPhoneNumber.ResetOnPrompt = false;
            this.mtbCellPhoneNumber.ResetOnSpace = false;
            this.mtbCellPhoneNumber.Size = new System.Drawing.Size(109, 20);
            this.mtbCellPhoneNumber.TabIndex = 15;
            // 
            // lblHomePhoneNumber
            // 
            this.lblHomePhoneNumber.AutoSize = true;
            this.lblHomePhoneNumber.Location = new System.Drawing.Point(276, 186);
            this.lblHomePhoneNumber.Name = "lblHomePhoneNumber";
            this.lblHomePhoneNumber.Size = new System.Drawing.Size(56, 13);
            this.lblHomePhoneNumber.TabIndex = 13;
            this.lblHomePhoneNumber.Text = "Дом. тел:";
            // 
            // lblCellPhoneNumber
            // 
            this.lblCellPhoneNumber.AutoSize = true;
            this.lblCellPhoneNumber.Location = new System.Drawing.Point(10, 188);
            this.lblCellPhoneNumber.Name = "lblCellPhoneNumber";
            this.lblCellPhoneNumber.Size = new System.Drawing.Size(51, 13);
            this.lblCellPhoneNumber.TabIndex = 9;
            this.lblCellPhoneNumber.Text = "Сот. тел:";
            // 
            // tbPensionerNumber
            // 
            this.tbPensionerNumber.Location = new System.Drawing.Point(119, 159);
            this.tbPensionerNumber.Mask = "000-000-000 00";
            this.tbPensionerNumber.Name = "tbPensionerNumber";
            this.tbPensionerNumber.Size = new System.Drawing.Size(109, 20);
            this.tbPensionerNumber.TabIndex = 2;
            // 
            // labelPostAddress
            // 
            this.labelPostAddress.AutoSize = true;
            this.labelPostAddress.Location = new System.Drawing.Point(239, 138);
            this.labelPostAddress.Name = "labelPostAddress";
            this.labelPostAddress.Size = new System.Drawing.Size(92, 13);
            this.labelPostAddress.TabIndex = 0;
            this.labelPostAddress.Text = "Адрес прописки:";
            // 
            // tbINN
            // 
            this.tbINN.Location = new System.Drawing.Point(119, 135);
            this.tbINN.Mask = "000000000000";
            this.tbINN.Name = "tbINN";
            this.tbINN.Size = new System.Drawing.Size(109, 20);
            this.tbINN.TabIndex = 1;
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.Location = new System.Drawing.Point(278, 162);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(54, 13);
            this.labelNote.TabIndex = 0;
            this.labelNote.Text = "Заметки:";
            // 
            // tbPostAddress
            // 
            this.tbPostAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPostAddress.Location = new System.Drawing.Point(337, 135);
            this.tbPostAddress.Name = "tbPostAddress";
            this.tbPostAddress.Size = new System.Drawing.Size(589, 20);
            this.tbPostAddress.TabIndex = 0;
            // 
            // tbNote
            // 
            this.tbNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNote.Location = new System.Drawing.Point(338, 159);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(588, 20);
            this.tbNote.TabIndex = 4;
            // 
            // labelINN
            // 
            this.labelINN.AutoSize = true;
            this.labelINN.Location = new System.Drawing.Point(10, 141);
            this.labelINN.Name = "labelINN";
            this.labelINN.Size = new System.Drawing.Size(34, 13);
            this.labelINN.TabIndex = 0;
            this.labelINN.Text = "ИНН:";
            // 
            // labelPensionerNumber
            // 
            this.labelPensionerNumber.AutoSize = true;
            this.labelPensionerNumber.Location = new System.Drawing.Point(10, 162);
            this.labelPensionerNumber.Name = "labelPensionerNumber";
            this.labelPensionerNumber.Size = new System.Drawing.Size(48, 13);
            this.labelPensionerNumber.TabIndex = 0;
            this.labelPensionerNumber.Text = "СНИЛС:";
            // 
            // btnToBackView
            // 
            this.btnToBackView.Location = new System.Drawing.Point(166, 6);
            this.btnToBackView.Name = "btnToBackView";
            this.btnToBackView.Size = new System.Drawing.Size(75, 23);
            this.btnToBackView.TabIndex = 30;
            this.btnToBackView.Text = "Вернуться";
            this.btnToBackView.UseVisualStyleBackColor = true;
            this.btnToBackView.Click += new System.EventHandler(this.btnToBackView_Click);
            // 
            // btnEmployeePositionLoad
            // 
            this.btnEmployeePositionLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEmployeePositionLoad.Location = new System.Drawing.Point(328, 6);
            this.btnEmployeePositionLoad.Name = "btnEmployeePositionLoad";
            this.btnEmployeePositionLoad.Size = new System.Drawing.Size(217, 23);
            this.btnEmployeePositionLoad.TabIndex = 41;
            this.btnEmployeePositionLoad.Text = "Загрузить список сотрудников из 1С";
            this.btnEmployeePositionLoad.UseVisualStyleBackColor = true;
            this.btnEmployeePositionLoad.Click += new System.EventHandler(btnEmployeeJobLoad_Click);
            // 
            // labelEmployeePositionDateLoad
            // 
            this.labelEmployeePositionDateLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelEmployeePositionDateLoad.AutoSize = true;
            this.labelEmployeePositionDateLoad.Location = new System.Drawing.Point(551, 11);
            this.labelEmployeePositionDateLoad.Name = "labelEmployeePositionDateLoad";
            this.labelEmployeePositionDateLoad.Size = new System.Drawing.Size(159, 13);
            this.labelEmployeePositionDateLoad.TabIndex = 42;
            this.labelEmployeePositionDateLoad.Text = "labelEmployeePositionDateLoad";
            // 
            // gbEmployee
            // 
            this.gbEmployee.Controls.Add(this.cbDeclarationWritOfExecution);
            this.gbEmployee.Controls.Add(this.cbDeclarationFromWages);
            this.gbEmployee.Controls.Add(this.btnDeleteJobLink);
            this.gbEmployee.Controls.Add(this.btnSaveJobLink);
            this.gbEmployee.Controls.Add(this.btnFindEmployee);
            this.gbEmployee.Controls.Add(this.cbDepartmentJob);
            this.gbEmployee.Controls.Add(this.labels);
            this.gbEmployee.Controls.Add(this.labelJobVersion);
            this.gbEmployee.Controls.Add(this.label2);
            this.gbEmployee.Controls.Add(this.tbClockNumber);
            this.gbEmployee.Location = new System.Drawing.Point(3, 3);
            this.gbEmployee.Name = "gbEmployee";
            this.gbEmployee.Size = new System.Drawing.Size(945, 240);
            this.gbEmployee.TabIndex = 44;
            this.gbEmployee.TabStop = false;
            // 
            // cbDeclarationWritOfExecution
            // 
            this.cbDeclarationWritOfExecution.AutoSize = true;
            this.cbDeclarationWritOfExecution.Checked = true;
            this.cbDeclarationWritOfExecution.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDeclarationWritOfExecution.Location = new System.Drawing.Point(11, 139);
            this.cbDeclarationWritOfExecution.Name = "cbDeclarationWritOfExecution";
            this.cbDeclarationWritOfExecution.Size = new System.Drawing.Size(223, 17);
            this.cbDeclarationWritOfExecution.TabIndex = 58;
            this.cbDeclarationWritOfExecution.Text = "Удержание по исполнительному листу";
            this.cbDeclarationWritOfExecution.UseVisualStyleBackColor = true;
            // 
            // cbDeclarationFromWages
            // 
            this.cbDeclarationFromWages.AutoSize = true;
            this.cbDeclarationFromWages.Checked = true;
            this.cbDeclarationFromWages.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDeclarationFromWages.Location = new System.Drawing.Point(11, 116);
            this.cbDeclarationFromWages.Name = "cbDeclarationFromWages";
            this.cbDeclarationFromWages.Size = new System.Drawing.Size(174, 17);
            this.cbDeclarationFromWages.TabIndex = 57;
            this.cbDeclarationFromWages.Text = "Заявление на удержание з/п";
            this.cbDeclarationFromWages.UseVisualStyleBackColor = true;
            // 
            // btnDeleteJobLink
            // 
            this.btnDeleteJobLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteJobLink.Location = new System.Drawing.Point(87, 211);
            this.btnDeleteJobLink.Name = "btnDeleteJobLink";
            this.btnDeleteJobLink.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteJobLink.TabIndex = 55;
            this.btnDeleteJobLink.Text = "Удалить";
            this.btnDeleteJobLink.UseVisualStyleBackColor = true;
            this.btnDeleteJobLink.Click += new System.EventHandler(this.btnDeleteJobLink_Click);
            // 
            // btnSaveJobLink
            // 
            this.btnSaveJobLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveJobLink.Location = new System.Drawing.Point(6, 211);
            this.btnSaveJobLink.Name = "btnSaveJobLink";
            this.btnSaveJobLink.Size = new System.Drawing.Size(75, 23);
            this.btnSaveJobLink.TabIndex = 46;
            this.btnSaveJobLink.Text = "Сохранить";
            this.btnSaveJobLink.UseVisualStyleBackColor = true;
            this.btnSaveJobLink.Click += new System.EventHandler(this.btnSaveJobLink_Click);
            // 
            // btnFindEmployee
            // 
            this.btnFindEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFindEmployee.Location = new System.Drawing.Point(860, 38);
            this.btnFindEmployee.Name = "btnFindEmployee";
            this.btnFindEmployee.Size = new System.Drawing.Size(55, 23);
            this.btnFindEmployee.TabIndex = 50;
            this.btnFindEmployee.Text = "Найти";
            this.btnFindEmployee.UseVisualStyleBackColor = true;
            this.btnFindEmployee.Click += new System.EventHandler(this.btnFindEmployee_Click);
            // 
            // cbDepartmentJob
            // 
            this.cbDepartmentJob.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.cbDepartmentJob.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDepartmentJob.DropDownWidth = 400;
            this.cbDepartmentJob.FormattingEnabled = true;
            this.cbDepartmentJob.Location = new System.Drawing.Point(10, 90);
            this.cbDepartmentJob.Name = "cbDepartmentJob";
            this.cbDepartmentJob.Size = new System.Drawing.Size(905, 21);
            this.cbDepartmentJob.TabIndex = 12;
            this.cbDepartmentJob.SelectedIndexChanged += new System.EventHandler(this.cbDepartmentJob_SelectedIndexChanged);
            // 
            // labels
            // 
            this.labels.AutoSize = true;
            this.labels.Location = new System.Drawing.Point(7, 74);
            this.labels.Name = "labels";
            this.labels.Size = new System.Drawing.Size(278, 13);
            this.labels.TabIndex = 0;
            this.labels.Text = "Организания - Подразделение - Должность (Ф.И.О.):";
            // 
            // labelJobVersion
            // 
            this.labelJobVersion.AutoSize = true;
            this.labelJobVersion.Location = new System.Drawing.Point(8, 160);
            this.labelJobVersion.Name = "labelJobVersion";
            this.labelJobVersion.Size = new System.Drawing.Size(58, 13);
            this.labelJobVersion.TabIndex = 5;
            this.labelJobVersion.Text = "Сохранён:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(165, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Код (Таб. №) / Фамилия из 1С:";
            // 
            // tbClockNumber
            // 
            this.tbClockNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbClockNumber.Location = new System.Drawing.Point(11, 39);
            this.tbClockNumber.Name = "tbClockNumber";
            this.tbClockNumber.Size = new System.Drawing.Size(843, 20);
            this.tbClockNumber.TabIndex = 3;
            this.tbClockNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbClockNumber_KeyPress);
            // 
            // panelDeclaration (Заявление на удержание из з.п.)
            // 
            this.panelDeclaration.Controls.Add(this.dtDeclarationStart);
            this.panelDeclaration.Controls.Add(this.labelDeclarationWritten);
            this.panelDeclaration.Controls.Add(this.labelDeclarationStart);
            this.panelDeclaration.Controls.Add(this.dtDeclarationEnd);
            this.panelDeclaration.Controls.Add(this.rbDeclarationAmount);
            this.panelDeclaration.Controls.Add(this.dtDeclarationWritten);
            this.panelDeclaration.Controls.Add(this.labelDeclarationEnd);
            this.panelDeclaration.Controls.Add(this.numDeclarationAmount);
            this.panelDeclaration.Controls.Add(this.rbDeclarationPercent);
            this.panelDeclaration.Controls.Add(this.numDeclarationPercent);
            this.panelDeclaration.Location = new System.Drawing.Point(988, 56);
            this.panelDeclaration.Name = "panelDeclaration";
            this.panelDeclaration.Size = new System.Drawing.Size(405, 119);
            this.panelDeclaration.TabIndex = 56;
            this.panelDeclaration.Visible = false;
            // 
            // dtDeclarationStart
            // 
            this.dtDeclarationStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDeclarationStart.Location = new System.Drawing.Point(123, 29);
            this.dtDeclarationStart.Name = "dtDeclarationStart";
            this.dtDeclarationStart.Size = new System.Drawing.Size(128, 20);
            this.dtDeclarationStart.TabIndex = 2;
            // 
            // labelDeclarationWritten
            // 
            this.labelDeclarationWritten.AutoSize = true;
            this.labelDeclarationWritten.Location = new System.Drawing.Point(6, 7);
            this.labelDeclarationWritten.Name = "labelDeclarationWritten";
            this.labelDeclarationWritten.Size = new System.Drawing.Size(190, 13);
            this.labelDeclarationWritten.TabIndex = 51;
            this.labelDeclarationWritten.Text = "Заявление на удержание из з.п. От:";
            // 
            // labelDeclarationStart
            // 
            this.labelDeclarationStart.AutoSize = true;
            this.labelDeclarationStart.Location = new System.Drawing.Point(4, 32);
            this.labelDeclarationStart.Name = "labelDeclarationStart";
            this.labelDeclarationStart.Size = new System.Drawing.Size(110, 13);
            this.labelDeclarationStart.TabIndex = 0;
            this.labelDeclarationStart.Text = "Списывать из з/п с:";
            // 
            // dtDeclarationEnd
            // 
            this.dtDeclarationEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDeclarationEnd.Location = new System.Drawing.Point(123, 55);
            this.dtDeclarationEnd.Name = "dtDeclarationEnd";
            this.dtDeclarationEnd.Size = new System.Drawing.Size(79, 20);
            this.dtDeclarationEnd.TabIndex = 7;
            // 
            // rbDeclarationAmount
            // 
            this.rbDeclarationAmount.AutoSize = true;
            this.rbDeclarationAmount.Location = new System.Drawing.Point(208, 32);
            this.rbDeclarationAmount.Name = "rbDeclarationAmount";
            this.rbDeclarationAmount.Size = new System.Drawing.Size(62, 17);
            this.rbDeclarationAmount.TabIndex = 46;
            this.rbDeclarationAmount.Text = "Сумма:";
            this.rbDeclarationAmount.UseVisualStyleBackColor = true;
            this.rbDeclarationAmount.CheckedChanged += new System.EventHandler(this.rbDeclarationAmount_CheckedChanged);
            // 
            // dtDeclarationWritten
            // 
            this.dtDeclarationWritten.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDeclarationWritten.Location = new System.Drawing.Point(200, 4);
            this.dtDeclarationWritten.Name = "dtDeclarationWritten";
            this.dtDeclarationWritten.Size = new System.Drawing.Size(79, 20);
            this.dtDeclarationWritten.TabIndex = 52;
            // 
            // labelDeclarationEnd
            // 
            this.labelDeclarationEnd.AutoSize = true;
            this.labelDeclarationEnd.Location = new System.Drawing.Point(4, 58);
            this.labelDeclarationEnd.Name = "labelDeclarationEnd";
            this.labelDeclarationEnd.Size = new System.Drawing.Size(116, 13);
            this.labelDeclarationEnd.TabIndex = 8;
            this.labelDeclarationEnd.Text = "Списывать из з/п по:";
            // 
            // numDeclarationAmount
            // 
            this.numDeclarationAmount.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numDeclarationAmount.DecimalPlaces = 2;
            this.numDeclarationAmount.ForeColor = System.Drawing.Color.Black;
            this.numDeclarationAmount.Location = new System.Drawing.Point(312, 28);
            this.numDeclarationAmount.Maximum = new decimal(new int[] {
            999000,
            0,
            0,
            0});
            this.numDeclarationAmount.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDeclarationAmount.Name = "numDeclarationAmount";
            this.numDeclarationAmount.Size = new System.Drawing.Size(79, 20);
            this.numDeclarationAmount.TabIndex = 43;
            this.numDeclarationAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDeclarationAmount.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // rbDeclarationPercent
            // 
            this.rbDeclarationPercent.AutoSize = true;
            this.rbDeclarationPercent.Checked = true;
            this.rbDeclarationPercent.Location = new System.Drawing.Point(208, 53);
            this.rbDeclarationPercent.Name = "rbDeclarationPercent";
            this.rbDeclarationPercent.Size = new System.Drawing.Size(98, 17);
            this.rbDeclarationPercent.TabIndex = 47;
            this.rbDeclarationPercent.TabStop = true;
            this.rbDeclarationPercent.Text = "% начисления:";
            this.rbDeclarationPercent.UseVisualStyleBackColor = true;
            // 
            // numDeclarationPercent
            // 
            this.numDeclarationPercent.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numDeclarationPercent.ForeColor = System.Drawing.Color.Black;
            this.numDeclarationPercent.Location = new System.Drawing.Point(312, 52);
            this.numDeclarationPercent.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numDeclarationPercent.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDeclarationPercent.Name = "numDeclarationPercent";
            this.numDeclarationPercent.Size = new System.Drawing.Size(79, 20);
            this.numDeclarationPercent.TabIndex = 48;
            this.numDeclarationPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDeclarationPercent.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // btnOpenUserManual1с
            // 
            this.btnOpenUserManual1с.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOpenUserManual1с.Location = new System.Drawing.Point(247, 6);
            this.btnOpenUserManual1с.Name = "btnOpenUserManual1с";
            this.btnOpenUserManual1с.Size = new System.Drawing.Size(75, 23);
            this.btnOpenUserManual1с.TabIndex = 58;
            this.btnOpenUserManual1с.Text = "Инструкция";
            this.btnOpenUserManual1с.UseVisualStyleBackColor = true;
            this.btnOpenUserManual1с.Click += new System.EventHandler(this.btnOpenUserManual1с_Click);
            // 
            // pnTitle
            // 
            this.pnTitle.Controls.Add(this.labelTitle);
            this.pnTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTitle.Location = new System.Drawing.Point(0, 0);
            this.pnTitle.Name = "pnTitle";
            this.pnTitle.Size = new System.Drawing.Size(959, 25);
            this.pnTitle.TabIndex = 59;
            // 
            // pnSearch
            // 
            this.pnSearch.Controls.Add(this.searchObjectPanel1);
            this.pnSearch.Controls.Add(this.accountPicker1);
            this.pnSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnSearch.Location = new System.Drawing.Point(0, 25);
            this.pnSearch.Name = "pnSearch";
            this.pnSearch.Size = new System.Drawing.Size(959, 66);
            this.pnSearch.TabIndex = 60;
            // 
            // searchObjectPanel1
            // 
            this.searchObjectPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchObjectPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.searchObjectPanel1.FinedObjectListLimit = 10;
            this.searchObjectPanel1.IsAutoShowFinedObjectList = true;
            this.searchObjectPanel1.IsHasPaging = true;
            this.searchObjectPanel1.Location = new System.Drawing.Point(7, 6);
            this.searchObjectPanel1.Name = "searchObjectPanel1";
            this.searchObjectPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.searchObjectPanel1.PageNameForPaging = "страница";
            this.searchObjectPanel1.SearchStringLengthMin = 1;
            this.searchObjectPanel1.Size = new System.Drawing.Size(945, 25);
            this.searchObjectPanel1.TabIndex = 1;
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = true;
            this.accountPicker1.IsGkhNumberVisible = false;
            this.accountPicker1.IsImportedNumberVisible = true;
            this.accountPicker1.Location = new System.Drawing.Point(7, 37);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(945, 23);
            this.accountPicker1.TabIndex = 43;
            // 
            // pnEdit
            // 
            this.pnEdit.Controls.Add(this.tcEdit);
            this.pnEdit.Controls.Add(this.pnButtonsTop);
            this.pnEdit.Controls.Add(this.pnButtonsBottom);
            this.pnEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnEdit.Location = new System.Drawing.Point(0, 219);
            this.pnEdit.Name = "pnEdit";
            this.pnEdit.Size = new System.Drawing.Size(959, 341);
            this.pnEdit.TabIndex = 61;
            // 
            // tcEdit
            // 
            this.tcEdit.Controls.Add(this.tpBasic);
            this.tcEdit.Controls.Add(this.tpPersonal);
            this.tcEdit.Controls.Add(this.tpOwnership);
            this.tcEdit.Controls.Add(this.tpGuardianship);
            this.tcEdit.Controls.Add(this.tpEmployee);
            this.tcEdit.Controls.Add(this.tpSuits);
            this.tcEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcEdit.Location = new System.Drawing.Point(0, 35);
            this.tcEdit.Multiline = true;
            this.tcEdit.Name = "tcEdit";
            this.tcEdit.SelectedIndex = 0;
            this.tcEdit.Size = new System.Drawing.Size(959, 271);
            this.tcEdit.TabIndex = 64;
            // 
            // tpBasic
            // 
            this.tpBasic.Controls.Add(this.gbDrivingLicense);
            this.tpBasic.Controls.Add(this.gbBasic);
            this.tpBasic.Controls.Add(this.gbPassport);
            this.tpBasic.Location = new System.Drawing.Point(4, 22);
            this.tpBasic.Name = "tpBasic";
            this.tpBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tpBasic.Size = new System.Drawing.Size(951, 245);
            this.tpBasic.TabIndex = 0;
            this.tpBasic.Text = "Основное";
            this.tpBasic.UseVisualStyleBackColor = true;
            //
            // gbDrivingLicense
            //
            this.gbDrivingLicense.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbDrivingLicense.Controls.Add(this.labelDrivingLicenseSeries);
            this.gbDrivingLicense.Controls.Add(this.tbDrivingLicenseNumber);
            this.gbDrivingLicense.Controls.Add(this.tbDrivingLicenseSeries);
            this.gbDrivingLicense.Controls.Add(this.dtDrivingLicenseEndDate);
            this.gbDrivingLicense.Controls.Add(this.labelDrivingLicenseEndDate);
            this.gbDrivingLicense.Location = new System.Drawing.Point(547, 167);
            this.gbDrivingLicense.Name = "gbDrivingLicense";
            this.gbDrivingLicense.Size = new System.Drawing.Size(398, 72);
            this.gbDrivingLicense.TabIndex = 28;
            this.gbDrivingLicense.TabStop = false;
            this.gbDrivingLicense.Text = "Водительское удостоверение";
            //
            // labelDrivingLicenseSeries
            //
            this.labelDrivingLicenseSeries.AutoSize = true;
            this.labelDrivingLicenseSeries.Location = new System.Drawing.Point(7, 22);
            this.labelDrivingLicenseSeries.Name = "labelDrivingLicenseSeries";
            this.labelDrivingLicenseSeries.Size = new System.Drawing.Size(78, 13);
            this.labelDrivingLicenseSeries.TabIndex = 0;
            this.labelDrivingLicenseSeries.Text = "Серия-Номер:";
            //
            // tbDrivingLicenseNumber
            //
            this.tbDrivingLicenseNumber.Location = new System.Drawing.Point(160, 19);
            this.tbDrivingLicenseNumber.Mask = "000000";
            this.tbDrivingLicenseNumber.Name = "tbDrivingLicenseNumber";
            this.tbDrivingLicenseNumber.Size = new System.Drawing.Size(59, 20);
            this.tbDrivingLicenseNumber.TabIndex = 1;
            //
            // tbDrivingLicenseSeries
            //
            this.tbDrivingLicenseSeries.Location = new System.Drawing.Point(117, 19);
            this.tbDrivingLicenseSeries.Name = "tbDrivingLicenseSeries";
            this.tbDrivingLicenseSeries.Size = new System.Drawing.Size(37, 20);
            this.tbDrivingLicenseSeries.TabIndex = 0;
            //
            // dtDrivingLicenseEndDate
            //
            this.dtDrivingLicenseEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDrivingLicenseEndDate.Location = new System.Drawing.Point(117, 44);
            this.dtDrivingLicenseEndDate.Name = "dtDrivingLicenseEndDate";
            this.dtDrivingLicenseEndDate.Size = new System.Drawing.Size(102, 20);
            this.dtDrivingLicenseEndDate.TabIndex = 2;
            //
            // labelDrivingLicenseEndDate
            //
            this.labelDrivingLicenseEndDate.AutoSize = true;
            this.labelDrivingLicenseEndDate.Location = new System.Drawing.Point(7, 49);
            this.labelDrivingLicenseEndDate.Name = "labelDrivingLicenseEndDate";
            this.labelDrivingLicenseEndDate.Size = new System.Drawing.Size(98, 13);
            this.labelDrivingLicenseEndDate.TabIndex = 0;
            this.labelDrivingLicenseEndDate.Text = "Действителен до:";
            // 
            // tpPersonal
            // 
            this.tpPersonal.Controls.Add(this.gbPersonalData);
            this.tpPersonal.Controls.Add(this.panelDeclaration);
            this.tpPersonal.Location = new System.Drawing.Point(4, 22);
            this.tpPersonal.Name = "tpPersonal";
            this.tpPersonal.Padding = new System.Windows.Forms.Padding(3);
            this.tpPersonal.Size = new System.Drawing.Size(951, 245);
            this.tpPersonal.TabIndex = 1;
            this.tpPersonal.Text = "Персональные данные";
            this.tpPersonal.UseVisualStyleBackColor = true;
            // 
            // tpOwnership
            // 
            this.tpOwnership.Controls.Add(this.olvOwnership);
            this.tpOwnership.Controls.Add(this.pnOwnsRadio);
            this.tpOwnership.Location = new System.Drawing.Point(4, 22);
            this.tpOwnership.Name = "tpOwnership";
            this.tpOwnership.Padding = new System.Windows.Forms.Padding(3);
            this.tpOwnership.Size = new System.Drawing.Size(951, 245);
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
            this.olvOwnership.Location = new System.Drawing.Point(3, 3);
            this.olvOwnership.MenuLabelColumns = "Колонки";
            this.olvOwnership.MenuLabelGroupBy = "Группировать по '{0}'";
            this.olvOwnership.MenuLabelLockGroupingOn = "Зафиксировать группировку по '{0}'";
            this.olvOwnership.MenuLabelSelectColumns = "Выбрать колонки...";
            this.olvOwnership.MenuLabelSortAscending = "Сортировать в возрастающем порядке по '{0}'";
            this.olvOwnership.MenuLabelSortDescending = "Сортировать в убывающем порядке по '{0}'";
            this.olvOwnership.MenuLabelTurnOffGroups = "Выключить группы";
            this.olvOwnership.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по '{0}'";
            this.olvOwnership.MenuLabelUnsort = "Убрать сортировку";
            this.olvOwnership.MultiSelect = false;
            this.olvOwnership.Name = "olvOwnership";
            this.olvOwnership.OverlayText.Text = "";
            this.olvOwnership.SelectAllOnControlA = false;
            this.olvOwnership.SelectColumnsOnRightClick = false;
            this.olvOwnership.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.olvOwnership.ShowGroups = false;
            this.olvOwnership.ShowItemToolTips = true;
            this.olvOwnership.Size = new System.Drawing.Size(945, 219);
            this.olvOwnership.SortGroupItemsByPrimaryColumn = false;
            this.olvOwnership.TabIndex = 17;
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
            this.olvcAddress.Width = 500;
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
            this.pnOwnsRadio.Location = new System.Drawing.Point(3, 222);
            this.pnOwnsRadio.Name = "pnOwnsRadio";
            this.pnOwnsRadio.Size = new System.Drawing.Size(945, 20);
            this.pnOwnsRadio.TabIndex = 18;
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
            this.tpGuardianship.Controls.Add(this.pnGuardEditor);
            this.tpGuardianship.Controls.Add(this.dlvGuardianship);
            this.tpGuardianship.Location = new System.Drawing.Point(4, 22);
            this.tpGuardianship.Name = "tpGuardianship";
            this.tpGuardianship.Padding = new System.Windows.Forms.Padding(3);
            this.tpGuardianship.Size = new System.Drawing.Size(951, 245);
            this.tpGuardianship.TabIndex = 4;
            this.tpGuardianship.Text = "Опекунство";
            this.tpGuardianship.UseVisualStyleBackColor = true;
            // 
            // pnGuardEditor
            // 
            this.pnGuardEditor.Controls.Add(this.btDropGuard);
            this.pnGuardEditor.Controls.Add(this.btEditGuard);
            this.pnGuardEditor.Controls.Add(this.btAddGuard);
            this.pnGuardEditor.Controls.Add(this.pnChoosePhysicalperson);
            this.pnGuardEditor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnGuardEditor.Location = new System.Drawing.Point(3, 121);
            this.pnGuardEditor.Name = "pnGuardEditor";
            this.pnGuardEditor.Size = new System.Drawing.Size(945, 121);
            this.pnGuardEditor.TabIndex = 17;
            // 
            // btDropGuard
            // 
            this.btDropGuard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDropGuard.Location = new System.Drawing.Point(160, 5);
            this.btDropGuard.Name = "btDropGuard";
            this.btDropGuard.Size = new System.Drawing.Size(75, 23);
            this.btDropGuard.TabIndex = 4;
            this.btDropGuard.Text = "Удалить";
            this.btDropGuard.UseVisualStyleBackColor = true;
            this.btDropGuard.Click += new System.EventHandler(this.btDropGuard_Click);
            // 
            // btEditGuard
            // 
            this.btEditGuard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEditGuard.Location = new System.Drawing.Point(82, 5);
            this.btEditGuard.Name = "btEditGuard";
            this.btEditGuard.Size = new System.Drawing.Size(75, 23);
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
            this.btAddGuard.Size = new System.Drawing.Size(75, 23);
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
            this.pnChoosePhysicalperson.Size = new System.Drawing.Size(945, 87);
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
            this.rbGuardian.UseVisualStyleBackColor = true;
            this.rbGuardian.CheckedChanged += new System.EventHandler(this.rbCustody_CheckedChanged);
            // 
            // btCancelGuardEdit
            // 
            this.btCancelGuardEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancelGuardEdit.Location = new System.Drawing.Point(81, 57);
            this.btCancelGuardEdit.Name = "btCancelGuardEdit";
            this.btCancelGuardEdit.Size = new System.Drawing.Size(75, 23);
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
            this.btApplyGuard.Size = new System.Drawing.Size(75, 23);
            this.btApplyGuard.TabIndex = 5;
            this.btApplyGuard.Text = "Сохранить";
            this.btApplyGuard.UseVisualStyleBackColor = true;
            this.btApplyGuard.Click += new System.EventHandler(this.btApplyGuard_Click);
            // 
            // tbGuardComment
            // 
            this.tbGuardComment.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.tbGuardComment.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbGuardComment.Enabled = false;
            this.tbGuardComment.Location = new System.Drawing.Point(316, 33);
            this.tbGuardComment.Name = "tbGuardComment";
            this.tbGuardComment.Size = new System.Drawing.Size(620, 20);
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
            this.btbChoosePhysicalperson.ClickButton += new System.EventHandler(this.btbChoosePhysicalperson_ClickButton);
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
            this.dlvGuardianship.Location = new System.Drawing.Point(3, 3);
            this.dlvGuardianship.MenuLabelColumns = "Колонки";
            this.dlvGuardianship.MenuLabelGroupBy = "Группировать по '{0}'";
            this.dlvGuardianship.MenuLabelLockGroupingOn = "Зафиксировать группировку по '{0}'";
            this.dlvGuardianship.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvGuardianship.MenuLabelSortAscending = "Сортировать в возрастающем порядке по '{0}'";
            this.dlvGuardianship.MenuLabelSortDescending = "Сортировать в убывающем порядке по '{0}'";
            this.dlvGuardianship.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvGuardianship.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по '{0}'";
            this.dlvGuardianship.MenuLabelUnsort = "Убрать сортировку";
            this.dlvGuardianship.MultiSelect = false;
            this.dlvGuardianship.Name = "dlvGuardianship";
            this.dlvGuardianship.OverlayText.Text = "";
            this.dlvGuardianship.SelectAllOnControlA = false;
            this.dlvGuardianship.SelectColumnsOnRightClick = false;
            this.dlvGuardianship.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.dlvGuardianship.ShowGroups = false;
            this.dlvGuardianship.ShowItemToolTips = true;
            this.dlvGuardianship.Size = new System.Drawing.Size(945, 239);
            this.dlvGuardianship.SortGroupItemsByPrimaryColumn = false;
            this.dlvGuardianship.TabIndex = 16;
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
            // tpEmployee
            // 
            this.tpEmployee.Controls.Add(this.gbEmployee);
            this.tpEmployee.Location = new System.Drawing.Point(4, 22);
            this.tpEmployee.Name = "tpEmployee";
            this.tpEmployee.Size = new System.Drawing.Size(951, 245);
            this.tpEmployee.TabIndex = 2;
            this.tpEmployee.Text = "Сотрудник предприятия";
            this.tpEmployee.UseVisualStyleBackColor = true;
            // 
            // tpSuits
            // 
            this.tpSuits.Controls.Add(this.dlvWSuits);
            this.tpSuits.Location = new System.Drawing.Point(4, 22);
            this.tpSuits.Name = "tpSuits";
            this.tpSuits.Size = new System.Drawing.Size(951, 245);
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
            this.dlvWSuits.AllColumns.Add(this.suit_address_str);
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
            this.suit_address_str,
            this.suit_commentary});
            this.dlvWSuits.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvWSuits.DataSource = null;
            this.dlvWSuits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvWSuits.EmptyListMsg = "Решения суда не найдены";
            this.dlvWSuits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dlvWSuits.FullRowSelect = true;
            this.dlvWSuits.GridLines = true;
            this.dlvWSuits.HideSelection = false;
            this.dlvWSuits.Location = new System.Drawing.Point(0, 0);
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
            this.dlvWSuits.Size = new System.Drawing.Size(951, 245);
            this.dlvWSuits.SortGroupItemsByPrimaryColumn = false;
            this.dlvWSuits.TabIndex = 3;
            this.dlvWSuits.Tag = "";
            this.dlvWSuits.TintSortColumn = true;
            this.dlvWSuits.UseCellFormatEvents = true;
            this.dlvWSuits.UseCompatibleStateImageBehavior = false;
            this.dlvWSuits.UseFiltering = true;
            this.dlvWSuits.UseOverlays = false;
            this.dlvWSuits.View = System.Windows.Forms.View.Details;
            this.dlvWSuits.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.dlvWSuits_FormatCell);
            this.dlvWSuits.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvWSuits_FormatRow);
            // 
            // writ_number
            // 
            this.writ_number.IsEditable = false;
            this.writ_number.AspectName = "writ_number";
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
            this.suit_period_start.IsEditable = false;
            this.suit_period_start.AspectName = "suit_period_start";
            this.suit_period_start.AspectToStringFormat = "{0:d}";
            this.suit_period_start.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
            this.suit_duty_balance.Text = "Долг судебные расходы";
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
            // suit_address_str
            // 
            this.suit_address_str.AspectName = "suit_address_str";
            this.suit_address_str.Text = "Адрес претензии";
            this.suit_address_str.Width = 250;
            // 
            // suit_commentary
            // 
            this.suit_commentary.AspectName = "suit_commentary";
            this.suit_commentary.Text = "Комментарий к иску";
            this.suit_commentary.Width = 250;
            // 
            // pnButtonsTop
            // 
            this.pnButtonsTop.Controls.Add(this.btnAddPhyzicalPersone);
            this.pnButtonsTop.Controls.Add(this.btnDeletePhizicalPersone);
            this.pnButtonsTop.Controls.Add(this.btnOpenUserManual1с); 
            this.pnButtonsTop.Controls.Add(this.btnEmployeePositionLoad);
            this.pnButtonsTop.Controls.Add(this.labelEmployeePositionDateLoad);
            this.pnButtonsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnButtonsTop.Location = new System.Drawing.Point(0, 0);
            this.pnButtonsTop.Name = "pnButtonsTop";
            this.pnButtonsTop.Size = new System.Drawing.Size(959, 35);
            this.pnButtonsTop.TabIndex = 63;
            // 
            // pnButtonsBottom
            // 
            this.pnButtonsBottom.Controls.Add(this.btHide);
            this.pnButtonsBottom.Controls.Add(this.btnSave);
            this.pnButtonsBottom.Controls.Add(this.btnCancel);
            this.pnButtonsBottom.Controls.Add(this.btnToBackView);
            this.pnButtonsBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtonsBottom.Location = new System.Drawing.Point(0, 306);
            this.pnButtonsBottom.Name = "pnButtonsBottom";
            this.pnButtonsBottom.Size = new System.Drawing.Size(959, 35);
            this.pnButtonsBottom.TabIndex = 62;
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(247, 6);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(75, 23);
            this.btHide.TabIndex = 31;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // pnRegistrations
            // 
            this.pnRegistrations.Controls.Add(this.lvRegistrations);
            this.pnRegistrations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnRegistrations.Location = new System.Drawing.Point(0, 91);
            this.pnRegistrations.Name = "pnRegistrations";
            this.pnRegistrations.Size = new System.Drawing.Size(959, 128);
            this.pnRegistrations.TabIndex = 62;
            // 
            // ttIndividualData
            // 
            this.ttIndividualData.IsBalloon = true;
            this.ttIndividualData.ToolTipIcon = ToolTipIcon.Info;
            this.ttIndividualData.ToolTipTitle = "Данные физлица";
            // 
            // PhysicalPersonView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnRegistrations);
            this.Controls.Add(this.pnEdit);
            this.Controls.Add(this.pnSearch);
            this.Controls.Add(this.pnTitle);
            this.Name = "PhysicalPersonView";
            this.Size = new System.Drawing.Size(959, 560);
            this.gbBasic.ResumeLayout(false);
            this.gbBasic.PerformLayout();
            this.gbDeathInfo.ResumeLayout(false);
            this.gbDeathInfo.PerformLayout();
            this.gbPassport.ResumeLayout(false);
            this.gbPassport.PerformLayout();
            this.gbPersonalData.ResumeLayout(false);
            this.gbPersonalData.PerformLayout();
            this.gbDocumentAddPanel.ResumeLayout(false);
            this.gbDocumentAddPanel.PerformLayout();
            this.gbEmployee.ResumeLayout(false);
            this.gbEmployee.PerformLayout();
            this.panelDeclaration.ResumeLayout(false);
            this.panelDeclaration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDeclarationAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDeclarationPercent)).EndInit();
            this.pnTitle.ResumeLayout(false);
            this.pnTitle.PerformLayout();
            this.pnSearch.ResumeLayout(false);
            this.pnEdit.ResumeLayout(false);
            this.tcEdit.ResumeLayout(false);
            this.tpBasic.ResumeLayout(false);
            this.gbDrivingLicense.ResumeLayout(false);
            this.gbDrivingLicense.PerformLayout();
            this.tpPersonal.ResumeLayout(false);
            this.tpOwnership.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvOwnership)).EndInit();
            this.pnOwnsRadio.ResumeLayout(false);
            this.pnOwnsRadio.PerformLayout();
            this.tpGuardianship.ResumeLayout(false);
            this.pnGuardEditor.ResumeLayout(false);
            this.pnChoosePhysicalperson.ResumeLayout(false);
            this.pnChoosePhysicalperson.PerformLayout();
            this.cmsSearsch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvGuardianship)).EndInit();
            this.tpEmployee.ResumeLayout(false);
            this.tpSuits.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvWSuits)).EndInit();
            this.pnButtonsTop.ResumeLayout(false);
            this.pnButtonsTop.PerformLayout();
            this.pnButtonsBottom.ResumeLayout(false);
            this.pnRegistrations.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
