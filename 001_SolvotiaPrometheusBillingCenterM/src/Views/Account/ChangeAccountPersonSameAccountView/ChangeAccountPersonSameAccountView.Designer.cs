using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ChangeAccountPersonSameAccountView
{
	partial class ChangeAccountPersonSameAccountView
	{
		private System.ComponentModel.IContainer components = null;
		private Label labelTitle;
		private Button btnBack;
		private Button btHide;
		private AccountPicker accountPicker1;
		private Label lblCurrentPerson;
		private TextBox tbCurrentPerson;
		private ListView lvHistory;
		private ColumnHeader chPerson;
		private ColumnHeader chValidTillDate;
		private ColumnHeader chChangeDate;
		private ColumnHeader chChangeByUser;
		private ColumnHeader chChangeComment;
		private GroupBox groupBoxChange;
		private Label lblSurname;
		private TextBox tbSurname;
		private Label lblName;
		private TextBox tbName;
		private Label lblMiddleName;
		private TextBox tbMiddleName;
		private Label lblValidTillDate;
		private DateTimePicker dtValidTillDate;
		private Label lblComment;
		private TextBox tbComment;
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
			this.lvHistory = new System.Windows.Forms.ListView();
			this.chPerson = new System.Windows.Forms.ColumnHeader();
			this.chValidTillDate = new System.Windows.Forms.ColumnHeader();
			this.chChangeDate = new System.Windows.Forms.ColumnHeader();
			this.chChangeByUser = new System.Windows.Forms.ColumnHeader();
			this.chChangeComment = new System.Windows.Forms.ColumnHeader();
			this.groupBoxChange = new System.Windows.Forms.GroupBox();
			this.lblSurname = new System.Windows.Forms.Label();
			this.tbSurname = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.tbName = new System.Windows.Forms.TextBox();
			this.lblMiddleName = new System.Windows.Forms.Label();
			this.tbMiddleName = new System.Windows.Forms.TextBox();
			this.lblValidTillDate = new System.Windows.Forms.Label();
			this.dtValidTillDate = new System.Windows.Forms.DateTimePicker();
			this.lblComment = new System.Windows.Forms.Label();
			this.tbComment = new System.Windows.Forms.TextBox();
			this.btnChange = new System.Windows.Forms.Button();
			this.btnRollback = new System.Windows.Forms.Button();
			this.groupBoxChange.SuspendLayout();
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
			this.labelTitle.Text = "Смена ФИО отв. кв.съемщика";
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
			// lvHistory
			// 
			this.lvHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chPerson,
            this.chValidTillDate,
            this.chChangeDate,
            this.chChangeByUser,
            this.chChangeComment});
			this.lvHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lvHistory.FullRowSelect = true;
			this.lvHistory.GridLines = true;
			this.lvHistory.HideSelection = false;
			this.lvHistory.MultiSelect = false;
			this.lvHistory.UseCompatibleStateImageBehavior = false;
			this.lvHistory.View = System.Windows.Forms.View.Details;
			this.lvHistory.Location = new System.Drawing.Point(6, 96);
			this.lvHistory.Name = "lvHistory";
			this.lvHistory.Size = new System.Drawing.Size(804, 250);
			this.lvHistory.TabIndex = 4;
			// 
			// chPerson
			// 
			this.chPerson.Text = "Прежний квартиросъемщик";
			this.chPerson.Width = 250;
			// 
			// chValidTillDate
			// 
			this.chValidTillDate.Text = "Действовал по";
			this.chValidTillDate.Width = 90;
			this.chValidTillDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chChangeDate
			// 
			this.chChangeDate.Text = "Изменено";
			this.chChangeDate.Width = 90;
			this.chChangeDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chChangeByUser
			// 
			this.chChangeByUser.Text = "Пользователь";
			this.chChangeByUser.Width = 120;
			// 
			// chChangeComment
			// 
			this.chChangeComment.Text = "Комментарий";
			this.chChangeComment.Width = 220;
			// 
			// groupBoxChange
			// 
			this.groupBoxChange.Controls.Add(this.lblSurname);
			this.groupBoxChange.Controls.Add(this.tbSurname);
			this.groupBoxChange.Controls.Add(this.lblName);
			this.groupBoxChange.Controls.Add(this.tbName);
			this.groupBoxChange.Controls.Add(this.lblMiddleName);
			this.groupBoxChange.Controls.Add(this.tbMiddleName);
			this.groupBoxChange.Controls.Add(this.lblValidTillDate);
			this.groupBoxChange.Controls.Add(this.dtValidTillDate);
			this.groupBoxChange.Controls.Add(this.lblComment);
			this.groupBoxChange.Controls.Add(this.tbComment);
			this.groupBoxChange.Controls.Add(this.btnChange);
			this.groupBoxChange.Controls.Add(this.btnRollback);
			this.groupBoxChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxChange.Location = new System.Drawing.Point(6, 352);
			this.groupBoxChange.Name = "groupBoxChange";
			this.groupBoxChange.Size = new System.Drawing.Size(804, 176);
			this.groupBoxChange.TabIndex = 5;
			this.groupBoxChange.Text = "Новые ФИО:";
			this.groupBoxChange.TabStop = false;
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
			// lblValidTillDate
			// 
			this.lblValidTillDate.AutoSize = true;
			this.lblValidTillDate.Location = new System.Drawing.Point(420, 22);
			this.lblValidTillDate.Name = "lblValidTillDate";
			this.lblValidTillDate.Size = new System.Drawing.Size(120, 13);
			this.lblValidTillDate.TabIndex = 6;
			this.lblValidTillDate.Text = "Прежние ФИО по";
			// 
			// dtValidTillDate
			// 
			this.dtValidTillDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtValidTillDate.Location = new System.Drawing.Point(550, 19);
			this.dtValidTillDate.Name = "dtValidTillDate";
			this.dtValidTillDate.Size = new System.Drawing.Size(95, 20);
			this.dtValidTillDate.TabIndex = 7;
			// 
			// lblComment
			// 
			this.lblComment.AutoSize = true;
			this.lblComment.Location = new System.Drawing.Point(12, 100);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(80, 13);
			this.lblComment.TabIndex = 8;
			this.lblComment.Text = "Комментарий";
			// 
			// tbComment
			// 
			this.tbComment.Location = new System.Drawing.Point(150, 97);
			this.tbComment.Name = "tbComment";
			this.tbComment.MaxLength = 250;
			this.tbComment.Size = new System.Drawing.Size(495, 20);
			this.tbComment.TabIndex = 9;
			// 
			// btnChange
			// 
			this.btnChange.Location = new System.Drawing.Point(150, 135);
			this.btnChange.Name = "btnChange";
			this.btnChange.Size = new System.Drawing.Size(100, 23);
			this.btnChange.TabIndex = 10;
			this.btnChange.Text = "Сменить";
			this.btnChange.UseVisualStyleBackColor = true;
			this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
			// 
			// btnRollback
			// 
			this.btnRollback.Location = new System.Drawing.Point(256, 135);
			this.btnRollback.Name = "btnRollback";
			this.btnRollback.Size = new System.Drawing.Size(180, 23);
			this.btnRollback.TabIndex = 11;
			this.btnRollback.Text = "Отменить последнюю смену";
			this.btnRollback.UseVisualStyleBackColor = true;
			this.btnRollback.Click += new System.EventHandler(this.btnRollback_Click);
			// 
			// ChangeAccountPersonSameAccountView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxChange);
			this.Controls.Add(this.lvHistory);
			this.Controls.Add(this.tbCurrentPerson);
			this.Controls.Add(this.lblCurrentPerson);
			this.Controls.Add(this.accountPicker1);
			this.Controls.Add(this.btHide);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.labelTitle);
			this.Name = "ChangeAccountPersonSameAccountView";
			this.Size = new System.Drawing.Size(813, 534);
			this.groupBoxChange.ResumeLayout(false);
			this.groupBoxChange.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Component Designer generated code
	}
}
