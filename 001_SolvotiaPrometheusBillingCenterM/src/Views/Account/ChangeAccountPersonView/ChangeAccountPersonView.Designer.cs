using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Infrastructure.Components;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ChangeAccountPersonView
{
	partial class ChangeAccountPersonView
	{
		private System.ComponentModel.IContainer components = null;
		private Label labelTitle;
		private Button btnBack;
		private Button btHide;
		private AccountPicker accountPicker1;
		private Label lblCurrentPerson;
		private TextBox tbCurrentPerson;
		private Label lblNewPerson;
		private ComboBox cbNewPerson;
		private Label lblDateStart;
		private DateTimePicker dtDateStart;
		private Label lblSquare;
		private NumericEdit numSquare;
		private Label lblLivingSquare;
		private NumericEdit numLivingSquare;
		private Label lblRegistrations;
		private ListView lvRegistrations;
		private ColumnHeader chRegistrationPerson;
		private ColumnHeader chRegistrationStart;
		private Label lblNote;
		private TextBox tbNote;
		private Button btnChange;
		private Button btnRollback;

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
			this.lblCurrentPerson = new System.Windows.Forms.Label();
			this.tbCurrentPerson = new System.Windows.Forms.TextBox();
			this.lblNewPerson = new System.Windows.Forms.Label();
			this.cbNewPerson = new System.Windows.Forms.ComboBox();
			this.lblDateStart = new System.Windows.Forms.Label();
			this.dtDateStart = new System.Windows.Forms.DateTimePicker();
			this.lblSquare = new System.Windows.Forms.Label();
			this.numSquare = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
			this.lblLivingSquare = new System.Windows.Forms.Label();
			this.numLivingSquare = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
			this.lblRegistrations = new System.Windows.Forms.Label();
			this.lvRegistrations = new System.Windows.Forms.ListView();
			this.chRegistrationPerson = new System.Windows.Forms.ColumnHeader();
			this.chRegistrationStart = new System.Windows.Forms.ColumnHeader();
			this.lblNote = new System.Windows.Forms.Label();
			this.tbNote = new System.Windows.Forms.TextBox();
			this.btnChange = new System.Windows.Forms.Button();
			this.btnRollback = new System.Windows.Forms.Button();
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
			this.labelTitle.Text = "Смена отв. кв.съемщика";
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
			// lblCurrentPerson
			// 
			this.lblCurrentPerson.AutoSize = true;
			this.lblCurrentPerson.Location = new System.Drawing.Point(12, 73);
			this.lblCurrentPerson.Name = "lblCurrentPerson";
			this.lblCurrentPerson.Size = new System.Drawing.Size(130, 13);
			this.lblCurrentPerson.TabIndex = 2;
			this.lblCurrentPerson.Text = "Отв. квартиросъемщик";
			// 
			// tbCurrentPerson
			// 
			this.tbCurrentPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbCurrentPerson.Location = new System.Drawing.Point(150, 70);
			this.tbCurrentPerson.Name = "tbCurrentPerson";
			this.tbCurrentPerson.ReadOnly = true;
			this.tbCurrentPerson.Size = new System.Drawing.Size(660, 20);
			this.tbCurrentPerson.TabIndex = 3;
			// 
			// lblNewPerson
			// 
			this.lblNewPerson.AutoSize = true;
			this.lblNewPerson.Location = new System.Drawing.Point(12, 100);
			this.lblNewPerson.Name = "lblNewPerson";
			this.lblNewPerson.Size = new System.Drawing.Size(130, 13);
			this.lblNewPerson.TabIndex = 4;
			this.lblNewPerson.Text = "Новый квартиросъемщик";
			// 
			// cbNewPerson
			// 
			this.cbNewPerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNewPerson.FormattingEnabled = true;
			this.cbNewPerson.Location = new System.Drawing.Point(150, 97);
			this.cbNewPerson.Name = "cbNewPerson";
			this.cbNewPerson.Size = new System.Drawing.Size(400, 21);
			this.cbNewPerson.TabIndex = 5;
			// 
			// lblDateStart
			// 
			this.lblDateStart.AutoSize = true;
			this.lblDateStart.Location = new System.Drawing.Point(12, 127);
			this.lblDateStart.Name = "lblDateStart";
			this.lblDateStart.Size = new System.Drawing.Size(80, 13);
			this.lblDateStart.TabIndex = 6;
			this.lblDateStart.Text = "Дата смены";
			// 
			// dtDateStart
			// 
			this.dtDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtDateStart.Location = new System.Drawing.Point(150, 124);
			this.dtDateStart.Name = "dtDateStart";
			this.dtDateStart.Size = new System.Drawing.Size(95, 20);
			this.dtDateStart.TabIndex = 7;
			// 
			// lblSquare
			// 
			this.lblSquare.AutoSize = true;
			this.lblSquare.Location = new System.Drawing.Point(12, 153);
			this.lblSquare.Name = "lblSquare";
			this.lblSquare.Size = new System.Drawing.Size(90, 13);
			this.lblSquare.TabIndex = 8;
			this.lblSquare.Text = "Общая площадь";
			// 
			// numSquare
			// 
			this.numSquare.DecimalPlaces = 2;
			this.numSquare.Location = new System.Drawing.Point(150, 150);
			this.numSquare.Name = "numSquare";
			this.numSquare.Maximum = 100000;
			this.numSquare.Size = new System.Drawing.Size(94, 20);
			this.numSquare.TabIndex = 9;
			this.numSquare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblLivingSquare
			// 
			this.lblLivingSquare.AutoSize = true;
			this.lblLivingSquare.Location = new System.Drawing.Point(260, 153);
			this.lblLivingSquare.Name = "lblLivingSquare";
			this.lblLivingSquare.Size = new System.Drawing.Size(100, 13);
			this.lblLivingSquare.TabIndex = 10;
			this.lblLivingSquare.Text = "Жилая площадь";
			// 
			// numLivingSquare
			// 
			this.numLivingSquare.DecimalPlaces = 2;
			this.numLivingSquare.Location = new System.Drawing.Point(370, 150);
			this.numLivingSquare.Name = "numLivingSquare";
			this.numLivingSquare.Maximum = 100000;
			this.numLivingSquare.Size = new System.Drawing.Size(94, 20);
			this.numLivingSquare.TabIndex = 11;
			this.numLivingSquare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblRegistrations
			// 
			this.lblRegistrations.AutoSize = true;
			this.lblRegistrations.Location = new System.Drawing.Point(12, 180);
			this.lblRegistrations.Name = "lblRegistrations";
			this.lblRegistrations.Size = new System.Drawing.Size(250, 13);
			this.lblRegistrations.TabIndex = 12;
			this.lblRegistrations.Text = "Регистрации, переходящие на новый ЛС:";
			// 
			// lvRegistrations
			// 
			this.lvRegistrations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chRegistrationPerson,
            this.chRegistrationStart});
			this.lvRegistrations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lvRegistrations.CheckBoxes = true;
			this.lvRegistrations.FullRowSelect = true;
			this.lvRegistrations.GridLines = true;
			this.lvRegistrations.HideSelection = false;
			this.lvRegistrations.MultiSelect = false;
			this.lvRegistrations.UseCompatibleStateImageBehavior = false;
			this.lvRegistrations.View = System.Windows.Forms.View.Details;
			this.lvRegistrations.Location = new System.Drawing.Point(6, 198);
			this.lvRegistrations.Name = "lvRegistrations";
			this.lvRegistrations.Size = new System.Drawing.Size(804, 230);
			this.lvRegistrations.TabIndex = 13;
			// 
			// chRegistrationPerson
			// 
			this.chRegistrationPerson.Text = "Физ. лицо";
			this.chRegistrationPerson.Width = 400;
			// 
			// chRegistrationStart
			// 
			this.chRegistrationStart.Text = "Зарегистрирован с";
			this.chRegistrationStart.Width = 120;
			this.chRegistrationStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblNote
			// 
			this.lblNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblNote.AutoSize = true;
			this.lblNote.Location = new System.Drawing.Point(12, 440);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(70, 13);
			this.lblNote.TabIndex = 14;
			this.lblNote.Text = "Примечание";
			// 
			// tbNote
			// 
			this.tbNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbNote.Location = new System.Drawing.Point(150, 437);
			this.tbNote.Name = "tbNote";
			this.tbNote.MaxLength = 250;
			this.tbNote.Size = new System.Drawing.Size(660, 20);
			this.tbNote.TabIndex = 15;
			// 
			// btnChange
			// 
			this.btnChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnChange.Location = new System.Drawing.Point(150, 470);
			this.btnChange.Name = "btnChange";
			this.btnChange.Size = new System.Drawing.Size(100, 23);
			this.btnChange.TabIndex = 16;
			this.btnChange.Text = "Сменить";
			this.btnChange.UseVisualStyleBackColor = true;
			this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
			// 
			// btnRollback
			// 
			this.btnRollback.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRollback.Location = new System.Drawing.Point(256, 470);
			this.btnRollback.Name = "btnRollback";
			this.btnRollback.Size = new System.Drawing.Size(180, 23);
			this.btnRollback.TabIndex = 17;
			this.btnRollback.Text = "Отменить смену на дату";
			this.btnRollback.UseVisualStyleBackColor = true;
			this.btnRollback.Click += new System.EventHandler(this.btnRollback_Click);
			// 
			// ChangeAccountPersonView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnRollback);
			this.Controls.Add(this.btnChange);
			this.Controls.Add(this.tbNote);
			this.Controls.Add(this.lblNote);
			this.Controls.Add(this.lvRegistrations);
			this.Controls.Add(this.lblRegistrations);
			this.Controls.Add(this.numLivingSquare);
			this.Controls.Add(this.lblLivingSquare);
			this.Controls.Add(this.numSquare);
			this.Controls.Add(this.lblSquare);
			this.Controls.Add(this.dtDateStart);
			this.Controls.Add(this.lblDateStart);
			this.Controls.Add(this.cbNewPerson);
			this.Controls.Add(this.lblNewPerson);
			this.Controls.Add(this.tbCurrentPerson);
			this.Controls.Add(this.lblCurrentPerson);
			this.Controls.Add(this.accountPicker1);
			this.Controls.Add(this.btHide);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.labelTitle);
			this.Name = "ChangeAccountPersonView";
			this.Size = new System.Drawing.Size(813, 534);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Component Designer generated code
	}
}
