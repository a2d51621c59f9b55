using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Infrastructure.Components;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.NewAccountView
{
	partial class NewAccountView
	{
		private System.ComponentModel.IContainer components = null;
		private Label labelTitle;
		private Button btHide;
		private Label lblAddress;
		private AddressPanel addressPanel;
		private GroupBox groupBoxAccount;
		private Label lblSurname;
		private TextBox tbSurname;
		private Label lblName;
		private TextBox tbName;
		private Label lblMiddleName;
		private TextBox tbMiddleName;
		private CheckBox chbIsPhysicalPerson;
		private Label lblImportedNumber;
		private TextBox tbImportedNumber;
		private Label lblSquare;
		private NumericEdit numSquare;
		private Label lblLivingSquare;
		private NumericEdit numLivingSquare;
		private Label lblCornerRoomSquare;
		private NumericEdit numCornerRoomSquare;
		private Label lblPeriodStart;
		private DateTimePicker dtPeriodStart;
		private Label lblNote;
		private TextBox tbNote;
		private Button btnCreateAccount;
		private ListView lvServices;
		private ColumnHeader chService;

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
			this.btHide = new System.Windows.Forms.Button();
			this.lblAddress = new System.Windows.Forms.Label();
			this.addressPanel = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
			this.groupBoxAccount = new System.Windows.Forms.GroupBox();
			this.lblSurname = new System.Windows.Forms.Label();
			this.tbSurname = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.tbName = new System.Windows.Forms.TextBox();
			this.lblMiddleName = new System.Windows.Forms.Label();
			this.tbMiddleName = new System.Windows.Forms.TextBox();
			this.chbIsPhysicalPerson = new System.Windows.Forms.CheckBox();
			this.lblImportedNumber = new System.Windows.Forms.Label();
			this.tbImportedNumber = new System.Windows.Forms.TextBox();
			this.lblSquare = new System.Windows.Forms.Label();
			this.numSquare = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
			this.lblLivingSquare = new System.Windows.Forms.Label();
			this.numLivingSquare = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
			this.lblCornerRoomSquare = new System.Windows.Forms.Label();
			this.numCornerRoomSquare = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
			this.lblPeriodStart = new System.Windows.Forms.Label();
			this.dtPeriodStart = new System.Windows.Forms.DateTimePicker();
			this.lblNote = new System.Windows.Forms.Label();
			this.tbNote = new System.Windows.Forms.TextBox();
			this.btnCreateAccount = new System.Windows.Forms.Button();
			this.lvServices = new System.Windows.Forms.ListView();
			this.chService = new System.Windows.Forms.ColumnHeader();
			this.groupBoxAccount.SuspendLayout();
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
			this.labelTitle.Text = "Новый ЛС";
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
			// lblAddress
			// 
			this.lblAddress.AutoSize = true;
			this.lblAddress.Location = new System.Drawing.Point(12, 41);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(40, 13);
			this.lblAddress.TabIndex = 1;
			this.lblAddress.Text = "Адрес";
			// 
			// addressPanel
			// 
			this.addressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.addressPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.addressPanel.CurrentAddressTop = null;
			this.addressPanel.CurrentHeatRegion = null;
			this.addressPanel.IsDisplayAllAddress = false;
			this.addressPanel.IsDisplayAllFlatAddress = true;
			this.addressPanel.Location = new System.Drawing.Point(150, 37);
			this.addressPanel.Name = "addressPanel";
			this.addressPanel.Margin = new System.Windows.Forms.Padding(0);
			this.addressPanel.Size = new System.Drawing.Size(660, 22);
			this.addressPanel.TabIndex = 2;
			// 
			// groupBoxAccount
			// 
			this.groupBoxAccount.Controls.Add(this.lblSurname);
			this.groupBoxAccount.Controls.Add(this.tbSurname);
			this.groupBoxAccount.Controls.Add(this.lblName);
			this.groupBoxAccount.Controls.Add(this.tbName);
			this.groupBoxAccount.Controls.Add(this.lblMiddleName);
			this.groupBoxAccount.Controls.Add(this.tbMiddleName);
			this.groupBoxAccount.Controls.Add(this.chbIsPhysicalPerson);
			this.groupBoxAccount.Controls.Add(this.lblImportedNumber);
			this.groupBoxAccount.Controls.Add(this.tbImportedNumber);
			this.groupBoxAccount.Controls.Add(this.lblSquare);
			this.groupBoxAccount.Controls.Add(this.numSquare);
			this.groupBoxAccount.Controls.Add(this.lblLivingSquare);
			this.groupBoxAccount.Controls.Add(this.numLivingSquare);
			this.groupBoxAccount.Controls.Add(this.lblCornerRoomSquare);
			this.groupBoxAccount.Controls.Add(this.numCornerRoomSquare);
			this.groupBoxAccount.Controls.Add(this.lblPeriodStart);
			this.groupBoxAccount.Controls.Add(this.dtPeriodStart);
			this.groupBoxAccount.Controls.Add(this.lblNote);
			this.groupBoxAccount.Controls.Add(this.tbNote);
			this.groupBoxAccount.Controls.Add(this.btnCreateAccount);
			this.groupBoxAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBoxAccount.Location = new System.Drawing.Point(6, 67);
			this.groupBoxAccount.Name = "groupBoxAccount";
			this.groupBoxAccount.Size = new System.Drawing.Size(540, 290);
			this.groupBoxAccount.TabIndex = 3;
			this.groupBoxAccount.Text = "Лицевой счет:";
			this.groupBoxAccount.TabStop = false;
			// 
			// lblSurname
			// 
			this.lblSurname.AutoSize = true;
			this.lblSurname.Location = new System.Drawing.Point(12, 22);
			this.lblSurname.Name = "lblSurname";
			this.lblSurname.Size = new System.Drawing.Size(56, 13);
			this.lblSurname.TabIndex = 0;
			this.lblSurname.Text = "Фамилия";
			// 
			// tbSurname
			// 
			this.tbSurname.Location = new System.Drawing.Point(150, 19);
			this.tbSurname.Name = "tbSurname";
			this.tbSurname.MaxLength = 100;
			this.tbSurname.Size = new System.Drawing.Size(250, 20);
			this.tbSurname.TabIndex = 1;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(12, 48);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(29, 13);
			this.lblName.TabIndex = 2;
			this.lblName.Text = "Имя";
			// 
			// tbName
			// 
			this.tbName.Location = new System.Drawing.Point(150, 45);
			this.tbName.Name = "tbName";
			this.tbName.MaxLength = 100;
			this.tbName.Size = new System.Drawing.Size(250, 20);
			this.tbName.TabIndex = 3;
			// 
			// lblMiddleName
			// 
			this.lblMiddleName.AutoSize = true;
			this.lblMiddleName.Location = new System.Drawing.Point(12, 74);
			this.lblMiddleName.Name = "lblMiddleName";
			this.lblMiddleName.Size = new System.Drawing.Size(54, 13);
			this.lblMiddleName.TabIndex = 4;
			this.lblMiddleName.Text = "Отчество";
			// 
			// tbMiddleName
			// 
			this.tbMiddleName.Location = new System.Drawing.Point(150, 71);
			this.tbMiddleName.Name = "tbMiddleName";
			this.tbMiddleName.MaxLength = 100;
			this.tbMiddleName.Size = new System.Drawing.Size(250, 20);
			this.tbMiddleName.TabIndex = 5;
			// 
			// chbIsPhysicalPerson
			// 
			this.chbIsPhysicalPerson.AutoSize = true;
			this.chbIsPhysicalPerson.Location = new System.Drawing.Point(410, 21);
			this.chbIsPhysicalPerson.Name = "chbIsPhysicalPerson";
			this.chbIsPhysicalPerson.Size = new System.Drawing.Size(80, 17);
			this.chbIsPhysicalPerson.TabIndex = 6;
			this.chbIsPhysicalPerson.Text = "Физ. лицо";
			// 
			// lblImportedNumber
			// 
			this.lblImportedNumber.AutoSize = true;
			this.lblImportedNumber.Location = new System.Drawing.Point(12, 100);
			this.lblImportedNumber.Name = "lblImportedNumber";
			this.lblImportedNumber.Size = new System.Drawing.Size(90, 13);
			this.lblImportedNumber.TabIndex = 7;
			this.lblImportedNumber.Text = "Внешний номер";
			// 
			// tbImportedNumber
			// 
			this.tbImportedNumber.Location = new System.Drawing.Point(150, 97);
			this.tbImportedNumber.Name = "tbImportedNumber";
			this.tbImportedNumber.MaxLength = 50;
			this.tbImportedNumber.Size = new System.Drawing.Size(150, 20);
			this.tbImportedNumber.TabIndex = 8;
			// 
			// lblSquare
			// 
			this.lblSquare.AutoSize = true;
			this.lblSquare.Location = new System.Drawing.Point(12, 126);
			this.lblSquare.Name = "lblSquare";
			this.lblSquare.Size = new System.Drawing.Size(90, 13);
			this.lblSquare.TabIndex = 9;
			this.lblSquare.Text = "Общая площадь";
			// 
			// numSquare
			// 
			this.numSquare.DecimalPlaces = 2;
			this.numSquare.Location = new System.Drawing.Point(150, 123);
			this.numSquare.Name = "numSquare";
			this.numSquare.Maximum = 100000;
			this.numSquare.Size = new System.Drawing.Size(94, 20);
			this.numSquare.TabIndex = 10;
			this.numSquare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblLivingSquare
			// 
			this.lblLivingSquare.AutoSize = true;
			this.lblLivingSquare.Location = new System.Drawing.Point(12, 152);
			this.lblLivingSquare.Name = "lblLivingSquare";
			this.lblLivingSquare.Size = new System.Drawing.Size(90, 13);
			this.lblLivingSquare.TabIndex = 11;
			this.lblLivingSquare.Text = "Жилая площадь";
			// 
			// numLivingSquare
			// 
			this.numLivingSquare.DecimalPlaces = 2;
			this.numLivingSquare.Location = new System.Drawing.Point(150, 149);
			this.numLivingSquare.Name = "numLivingSquare";
			this.numLivingSquare.Maximum = 100000;
			this.numLivingSquare.Size = new System.Drawing.Size(94, 20);
			this.numLivingSquare.TabIndex = 12;
			this.numLivingSquare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblCornerRoomSquare
			// 
			this.lblCornerRoomSquare.AutoSize = true;
			this.lblCornerRoomSquare.Location = new System.Drawing.Point(12, 178);
			this.lblCornerRoomSquare.Name = "lblCornerRoomSquare";
			this.lblCornerRoomSquare.Size = new System.Drawing.Size(120, 13);
			this.lblCornerRoomSquare.TabIndex = 13;
			this.lblCornerRoomSquare.Text = "Площадь угловых комнат";
			// 
			// numCornerRoomSquare
			// 
			this.numCornerRoomSquare.DecimalPlaces = 2;
			this.numCornerRoomSquare.Location = new System.Drawing.Point(150, 175);
			this.numCornerRoomSquare.Name = "numCornerRoomSquare";
			this.numCornerRoomSquare.Maximum = 100000;
			this.numCornerRoomSquare.Size = new System.Drawing.Size(94, 20);
			this.numCornerRoomSquare.TabIndex = 14;
			this.numCornerRoomSquare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblPeriodStart
			// 
			this.lblPeriodStart.AutoSize = true;
			this.lblPeriodStart.Location = new System.Drawing.Point(12, 204);
			this.lblPeriodStart.Name = "lblPeriodStart";
			this.lblPeriodStart.Size = new System.Drawing.Size(70, 13);
			this.lblPeriodStart.TabIndex = 15;
			this.lblPeriodStart.Text = "Открыт с";
			// 
			// dtPeriodStart
			// 
			this.dtPeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtPeriodStart.Location = new System.Drawing.Point(150, 201);
			this.dtPeriodStart.Name = "dtPeriodStart";
			this.dtPeriodStart.Size = new System.Drawing.Size(95, 20);
			this.dtPeriodStart.TabIndex = 16;
			// 
			// lblNote
			// 
			this.lblNote.AutoSize = true;
			this.lblNote.Location = new System.Drawing.Point(12, 230);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(70, 13);
			this.lblNote.TabIndex = 17;
			this.lblNote.Text = "Примечание";
			// 
			// tbNote
			// 
			this.tbNote.Location = new System.Drawing.Point(150, 227);
			this.tbNote.Name = "tbNote";
			this.tbNote.MaxLength = 250;
			this.tbNote.Size = new System.Drawing.Size(380, 20);
			this.tbNote.TabIndex = 18;
			// 
			// btnCreateAccount
			// 
			this.btnCreateAccount.Location = new System.Drawing.Point(150, 257);
			this.btnCreateAccount.Name = "btnCreateAccount";
			this.btnCreateAccount.Size = new System.Drawing.Size(100, 23);
			this.btnCreateAccount.TabIndex = 19;
			this.btnCreateAccount.Text = "Создать ЛС";
			this.btnCreateAccount.UseVisualStyleBackColor = true;
			this.btnCreateAccount.Click += new System.EventHandler(this.btnCreateAccount_Click);
			// 
			// lvServices
			// 
			this.lvServices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chService});
			this.lvServices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lvServices.FullRowSelect = true;
			this.lvServices.GridLines = true;
			this.lvServices.HideSelection = false;
			this.lvServices.MultiSelect = false;
			this.lvServices.UseCompatibleStateImageBehavior = false;
			this.lvServices.View = System.Windows.Forms.View.Details;
			this.lvServices.Location = new System.Drawing.Point(552, 73);
			this.lvServices.Name = "lvServices";
			this.lvServices.Size = new System.Drawing.Size(258, 455);
			this.lvServices.TabIndex = 4;
			// 
			// chService
			// 
			this.chService.Text = "Услуги, действующие с даты открытия";
			this.chService.Width = 250;
			// 
			// NewAccountView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lvServices);
			this.Controls.Add(this.groupBoxAccount);
			this.Controls.Add(this.addressPanel);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.btHide);
			this.Controls.Add(this.labelTitle);
			this.Name = "NewAccountView";
			this.Size = new System.Drawing.Size(813, 534);
			this.groupBoxAccount.ResumeLayout(false);
			this.groupBoxAccount.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Component Designer generated code
	}
}
