using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.RegistrationView
{
	partial class RegistrationView
	{
		private System.ComponentModel.IContainer components = null;
		private Label labelTitle;
		private Button btnBack;
		private Button btHide;
		private AccountPicker accountPicker1;
		private GroupBox groupBoxRegistrations;
		private ListView lvRegistrations;
		private ColumnHeader chPhysicalPerson;
		private ColumnHeader chRegistrationType;
		private ColumnHeader chPeriodStart;
		private ColumnHeader chPeriodEnd;
		private ColumnHeader chNote;
		private GroupBox groupBoxDetails;
		private Label lblPhysicalPerson;
		private ComboBox cbPhysicalPerson;
		private Label lblRegistrationType;
		private ComboBox cbRegistrationType;
		private Label lblPeriodStart;
		private DateTimePicker dtPeriodStart;
		private Label lblPeriodEnd;
		private DateTimePicker dtPeriodEnd;
		private Label lblDuration;
		private Label lblNote;
		private TextBox tbNote;
		private Button btnNewRegistration;
		private Button btnSaveRegistration;
		private Button btnDeleteRegistration;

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
			this.groupBoxRegistrations = new System.Windows.Forms.GroupBox();
			this.lvRegistrations = new System.Windows.Forms.ListView();
			this.chPhysicalPerson = new System.Windows.Forms.ColumnHeader();
			this.chRegistrationType = new System.Windows.Forms.ColumnHeader();
			this.chPeriodStart = new System.Windows.Forms.ColumnHeader();
			this.chPeriodEnd = new System.Windows.Forms.ColumnHeader();
			this.chNote = new System.Windows.Forms.ColumnHeader();
			this.groupBoxDetails = new System.Windows.Forms.GroupBox();
			this.lblPhysicalPerson = new System.Windows.Forms.Label();
			this.cbPhysicalPerson = new System.Windows.Forms.ComboBox();
			this.lblRegistrationType = new System.Windows.Forms.Label();
			this.cbRegistrationType = new System.Windows.Forms.ComboBox();
			this.lblPeriodStart = new System.Windows.Forms.Label();
			this.dtPeriodStart = new System.Windows.Forms.DateTimePicker();
			this.lblPeriodEnd = new System.Windows.Forms.Label();
			this.dtPeriodEnd = new System.Windows.Forms.DateTimePicker();
			this.lblDuration = new System.Windows.Forms.Label();
			this.lblNote = new System.Windows.Forms.Label();
			this.tbNote = new System.Windows.Forms.TextBox();
			this.btnNewRegistration = new System.Windows.Forms.Button();
			this.btnSaveRegistration = new System.Windows.Forms.Button();
			this.btnDeleteRegistration = new System.Windows.Forms.Button();
			this.groupBoxRegistrations.SuspendLayout();
			this.groupBoxDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelTitle.ForeColor = System.Drawing.Color.Navy;
			this.labelTitle.Location = new System.Drawing.Point(6, 4);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(120, 22);
			this.labelTitle.TabIndex = 10;
			this.labelTitle.Text = "Регистрация";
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
			this.accountPicker1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
			// groupBoxRegistrations
			// 
			this.groupBoxRegistrations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxRegistrations.Controls.Add(this.lvRegistrations);
			this.groupBoxRegistrations.Location = new System.Drawing.Point(6, 67);
			this.groupBoxRegistrations.Name = "groupBoxRegistrations";
			this.groupBoxRegistrations.Size = new System.Drawing.Size(804, 250);
			this.groupBoxRegistrations.TabIndex = 2;
			this.groupBoxRegistrations.TabStop = false;
			this.groupBoxRegistrations.Text = "Список:";
			// 
			// lvRegistrations
			// 
			this.lvRegistrations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chPhysicalPerson,
            this.chRegistrationType,
            this.chPeriodStart,
            this.chPeriodEnd,
            this.chNote});
			this.lvRegistrations.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvRegistrations.FullRowSelect = true;
			this.lvRegistrations.GridLines = true;
			this.lvRegistrations.HideSelection = false;
			this.lvRegistrations.MultiSelect = false;
			this.lvRegistrations.Name = "lvRegistrations";
			this.lvRegistrations.TabIndex = 0;
			this.lvRegistrations.UseCompatibleStateImageBehavior = false;
			this.lvRegistrations.View = System.Windows.Forms.View.Details;
			this.lvRegistrations.SelectedIndexChanged += new System.EventHandler(this.lvRegistrations_SelectedIndexChanged);
			// 
			// chPhysicalPerson
			// 
			this.chPhysicalPerson.Text = "Физ. лицо";
			this.chPhysicalPerson.Width = 260;
			// 
			// chRegistrationType
			// 
			this.chRegistrationType.Text = "Тип регистрации";
			this.chRegistrationType.Width = 160;
			// 
			// chPeriodStart
			// 
			this.chPeriodStart.Text = "с";
			this.chPeriodStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.chPeriodStart.Width = 90;
			// 
			// chPeriodEnd
			// 
			this.chPeriodEnd.Text = "по";
			this.chPeriodEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.chPeriodEnd.Width = 90;
			// 
			// chNote
			// 
			this.chNote.Text = "Примечание";
			this.chNote.Width = 180;
			// 
			// groupBoxDetails
			// 
			this.groupBoxDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxDetails.Controls.Add(this.lblPhysicalPerson);
			this.groupBoxDetails.Controls.Add(this.cbPhysicalPerson);
			this.groupBoxDetails.Controls.Add(this.lblRegistrationType);
			this.groupBoxDetails.Controls.Add(this.cbRegistrationType);
			this.groupBoxDetails.Controls.Add(this.lblPeriodStart);
			this.groupBoxDetails.Controls.Add(this.dtPeriodStart);
			this.groupBoxDetails.Controls.Add(this.lblPeriodEnd);
			this.groupBoxDetails.Controls.Add(this.dtPeriodEnd);
			this.groupBoxDetails.Controls.Add(this.lblDuration);
			this.groupBoxDetails.Controls.Add(this.lblNote);
			this.groupBoxDetails.Controls.Add(this.tbNote);
			this.groupBoxDetails.Controls.Add(this.btnNewRegistration);
			this.groupBoxDetails.Controls.Add(this.btnSaveRegistration);
			this.groupBoxDetails.Controls.Add(this.btnDeleteRegistration);
			this.groupBoxDetails.Location = new System.Drawing.Point(6, 323);
			this.groupBoxDetails.Name = "groupBoxDetails";
			this.groupBoxDetails.Size = new System.Drawing.Size(804, 205);
			this.groupBoxDetails.TabIndex = 3;
			this.groupBoxDetails.TabStop = false;
			this.groupBoxDetails.Text = "Детальная информация:";
			// 
			// lblPhysicalPerson
			// 
			this.lblPhysicalPerson.AutoSize = true;
			this.lblPhysicalPerson.Location = new System.Drawing.Point(12, 22);
			this.lblPhysicalPerson.Name = "lblPhysicalPerson";
			this.lblPhysicalPerson.Size = new System.Drawing.Size(59, 13);
			this.lblPhysicalPerson.TabIndex = 0;
			this.lblPhysicalPerson.Text = "Физ. лицо";
			// 
			// cbPhysicalPerson
			// 
			this.cbPhysicalPerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPhysicalPerson.FormattingEnabled = true;
			this.cbPhysicalPerson.Location = new System.Drawing.Point(130, 19);
			this.cbPhysicalPerson.Name = "cbPhysicalPerson";
			this.cbPhysicalPerson.Size = new System.Drawing.Size(400, 21);
			this.cbPhysicalPerson.TabIndex = 1;
			// 
			// lblRegistrationType
			// 
			this.lblRegistrationType.AutoSize = true;
			this.lblRegistrationType.Location = new System.Drawing.Point(12, 49);
			this.lblRegistrationType.Name = "lblRegistrationType";
			this.lblRegistrationType.Size = new System.Drawing.Size(95, 13);
			this.lblRegistrationType.TabIndex = 2;
			this.lblRegistrationType.Text = "Тип регистрации";
			// 
			// cbRegistrationType
			// 
			this.cbRegistrationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRegistrationType.FormattingEnabled = true;
			this.cbRegistrationType.Location = new System.Drawing.Point(130, 46);
			this.cbRegistrationType.Name = "cbRegistrationType";
			this.cbRegistrationType.Size = new System.Drawing.Size(250, 21);
			this.cbRegistrationType.TabIndex = 3;
			this.cbRegistrationType.SelectedIndexChanged += new System.EventHandler(this.cbRegistrationType_SelectedIndexChanged);
			// 
			// lblPeriodStart
			// 
			this.lblPeriodStart.AutoSize = true;
			this.lblPeriodStart.Location = new System.Drawing.Point(12, 76);
			this.lblPeriodStart.Name = "lblPeriodStart";
			this.lblPeriodStart.Size = new System.Drawing.Size(44, 13);
			this.lblPeriodStart.TabIndex = 4;
			this.lblPeriodStart.Text = "Период: с";
			// 
			// dtPeriodStart
			// 
			this.dtPeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtPeriodStart.Location = new System.Drawing.Point(130, 73);
			this.dtPeriodStart.Name = "dtPeriodStart";
			this.dtPeriodStart.Size = new System.Drawing.Size(95, 20);
			this.dtPeriodStart.TabIndex = 5;
			this.dtPeriodStart.ValueChanged += new System.EventHandler(this.dtPeriodStart_ValueChanged);
			// 
			// lblPeriodEnd
			// 
			this.lblPeriodEnd.AutoSize = true;
			this.lblPeriodEnd.Location = new System.Drawing.Point(235, 76);
			this.lblPeriodEnd.Name = "lblPeriodEnd";
			this.lblPeriodEnd.Size = new System.Drawing.Size(19, 13);
			this.lblPeriodEnd.TabIndex = 6;
			this.lblPeriodEnd.Text = "по";
			// 
			// dtPeriodEnd
			// 
			this.dtPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtPeriodEnd.Location = new System.Drawing.Point(260, 73);
			this.dtPeriodEnd.Name = "dtPeriodEnd";
			this.dtPeriodEnd.Size = new System.Drawing.Size(95, 20);
			this.dtPeriodEnd.TabIndex = 7;
			// 
			// lblDuration
			// 
			this.lblDuration.AutoSize = true;
			this.lblDuration.ForeColor = System.Drawing.Color.Navy;
			this.lblDuration.Location = new System.Drawing.Point(365, 76);
			this.lblDuration.Name = "lblDuration";
			this.lblDuration.Size = new System.Drawing.Size(0, 13);
			this.lblDuration.TabIndex = 8;
			// 
			// lblNote
			// 
			this.lblNote.AutoSize = true;
			this.lblNote.Location = new System.Drawing.Point(12, 103);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(70, 13);
			this.lblNote.TabIndex = 9;
			this.lblNote.Text = "Примечание";
			// 
			// tbNote
			// 
			this.tbNote.Location = new System.Drawing.Point(130, 100);
			this.tbNote.MaxLength = 250;
			this.tbNote.Multiline = true;
			this.tbNote.Name = "tbNote";
			this.tbNote.Size = new System.Drawing.Size(400, 50);
			this.tbNote.TabIndex = 10;
			// 
			// btnNewRegistration
			// 
			this.btnNewRegistration.Location = new System.Drawing.Point(14, 165);
			this.btnNewRegistration.Name = "btnNewRegistration";
			this.btnNewRegistration.Size = new System.Drawing.Size(75, 23);
			this.btnNewRegistration.TabIndex = 11;
			this.btnNewRegistration.Text = "Новая";
			this.btnNewRegistration.UseVisualStyleBackColor = true;
			this.btnNewRegistration.Click += new System.EventHandler(this.btnNewRegistration_Click);
			// 
			// btnSaveRegistration
			// 
			this.btnSaveRegistration.Location = new System.Drawing.Point(95, 165);
			this.btnSaveRegistration.Name = "btnSaveRegistration";
			this.btnSaveRegistration.Size = new System.Drawing.Size(75, 23);
			this.btnSaveRegistration.TabIndex = 12;
			this.btnSaveRegistration.Text = "Сохранить";
			this.btnSaveRegistration.UseVisualStyleBackColor = true;
			this.btnSaveRegistration.Click += new System.EventHandler(this.btnSaveRegistration_Click);
			// 
			// btnDeleteRegistration
			// 
			this.btnDeleteRegistration.Location = new System.Drawing.Point(176, 165);
			this.btnDeleteRegistration.Name = "btnDeleteRegistration";
			this.btnDeleteRegistration.Size = new System.Drawing.Size(75, 23);
			this.btnDeleteRegistration.TabIndex = 13;
			this.btnDeleteRegistration.Text = "Удалить";
			this.btnDeleteRegistration.UseVisualStyleBackColor = true;
			this.btnDeleteRegistration.Click += new System.EventHandler(this.btnDeleteRegistration_Click);
			// 
			// RegistrationView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxDetails);
			this.Controls.Add(this.groupBoxRegistrations);
			this.Controls.Add(this.accountPicker1);
			this.Controls.Add(this.btHide);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.labelTitle);
			this.Name = "RegistrationView";
			this.Size = new System.Drawing.Size(813, 534);
			this.groupBoxRegistrations.ResumeLayout(false);
			this.groupBoxDetails.ResumeLayout(false);
			this.groupBoxDetails.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Component Designer generated code
	}
}
