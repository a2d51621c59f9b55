using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Infrastructure.Components;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.DebitContractView
{
	partial class DebitContractView
	{
		private System.ComponentModel.IContainer components = null;
		private Label labelTitle;
		private Button btnBack;
		private Button btnPhysicalPerson;
		private Button btHide;
		private AccountPicker accountPicker1;
		private ListView lvContracts;
		private ColumnHeader chNumber;
		private ColumnHeader chCreateDate;
		private ColumnHeader chContractAmount;
		private ColumnHeader chPrePayment;
		private ColumnHeader chPlanStartDate;
		private ColumnHeader chPlanEndDate;
		private ColumnHeader chFactEndDate;
		private ListView lvPlans;
		private ColumnHeader chPlanDate;
		private ColumnHeader chPlanAmount;
		private ColumnHeader chFactAmount;
		private GroupBox groupBoxDetails;
		private Label lblNumber;
		private TextBox tbNumber;
		private Label lblCreateDate;
		private DateTimePicker dtCreateDate;
		private Label lblContractAmount;
		private NumericEdit numContractAmount;
		private Label lblPrePayment;
		private NumericEdit numPrePayment;
		private Label lblPlanStartDate;
		private DateTimePicker dtPlanStartDate;
		private Label lblPlanEndDate;
		private DateTimePicker dtPlanEndDate;
		private Label lblFirstPaymentMonth;
		private DateTimePicker dtFirstPaymentMonth;
		private Label lblCreateComment;
		private TextBox tbCreateComment;
		private Label lblFactEndDate;
		private DateTimePicker dtFactEndDate;
		private Label lblFactEndComment;
		private TextBox tbFactEndComment;
		private Button btnNewContract;
		private Button btnSaveContract;
		private Button btnDeleteContract;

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
			this.btnPhysicalPerson = new System.Windows.Forms.Button();
			this.btHide = new System.Windows.Forms.Button();
			this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
			this.lvContracts = new System.Windows.Forms.ListView();
			this.chNumber = new System.Windows.Forms.ColumnHeader();
			this.chCreateDate = new System.Windows.Forms.ColumnHeader();
			this.chContractAmount = new System.Windows.Forms.ColumnHeader();
			this.chPrePayment = new System.Windows.Forms.ColumnHeader();
			this.chPlanStartDate = new System.Windows.Forms.ColumnHeader();
			this.chPlanEndDate = new System.Windows.Forms.ColumnHeader();
			this.chFactEndDate = new System.Windows.Forms.ColumnHeader();
			this.lvPlans = new System.Windows.Forms.ListView();
			this.chPlanDate = new System.Windows.Forms.ColumnHeader();
			this.chPlanAmount = new System.Windows.Forms.ColumnHeader();
			this.chFactAmount = new System.Windows.Forms.ColumnHeader();
			this.groupBoxDetails = new System.Windows.Forms.GroupBox();
			this.lblNumber = new System.Windows.Forms.Label();
			this.tbNumber = new System.Windows.Forms.TextBox();
			this.lblCreateDate = new System.Windows.Forms.Label();
			this.dtCreateDate = new System.Windows.Forms.DateTimePicker();
			this.lblContractAmount = new System.Windows.Forms.Label();
			this.numContractAmount = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
			this.lblPrePayment = new System.Windows.Forms.Label();
			this.numPrePayment = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
			this.lblPlanStartDate = new System.Windows.Forms.Label();
			this.dtPlanStartDate = new System.Windows.Forms.DateTimePicker();
			this.lblPlanEndDate = new System.Windows.Forms.Label();
			this.dtPlanEndDate = new System.Windows.Forms.DateTimePicker();
			this.lblFirstPaymentMonth = new System.Windows.Forms.Label();
			this.dtFirstPaymentMonth = new System.Windows.Forms.DateTimePicker();
			this.lblCreateComment = new System.Windows.Forms.Label();
			this.tbCreateComment = new System.Windows.Forms.TextBox();
			this.lblFactEndDate = new System.Windows.Forms.Label();
			this.dtFactEndDate = new System.Windows.Forms.DateTimePicker();
			this.lblFactEndComment = new System.Windows.Forms.Label();
			this.tbFactEndComment = new System.Windows.Forms.TextBox();
			this.btnNewContract = new System.Windows.Forms.Button();
			this.btnSaveContract = new System.Windows.Forms.Button();
			this.btnDeleteContract = new System.Windows.Forms.Button();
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
			this.labelTitle.Size = new System.Drawing.Size(300, 22);
			this.labelTitle.TabIndex = 10;
			this.labelTitle.Text = "Соглашение о рассрочке";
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
			// btnPhysicalPerson
			// 
			this.btnPhysicalPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPhysicalPerson.Location = new System.Drawing.Point(418, 6);
			this.btnPhysicalPerson.Name = "btnPhysicalPerson";
			this.btnPhysicalPerson.Size = new System.Drawing.Size(100, 23);
			this.btnPhysicalPerson.TabIndex = 12;
			this.btnPhysicalPerson.Text = "Физ. лицо";
			this.btnPhysicalPerson.UseVisualStyleBackColor = true;
			this.btnPhysicalPerson.Click += new System.EventHandler(this.btnPhysicalPerson_Click);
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
			// lvContracts
			// 
			this.lvContracts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNumber,
            this.chCreateDate,
            this.chContractAmount,
            this.chPrePayment,
            this.chPlanStartDate,
            this.chPlanEndDate,
            this.chFactEndDate});
			this.lvContracts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lvContracts.FullRowSelect = true;
			this.lvContracts.GridLines = true;
			this.lvContracts.HideSelection = false;
			this.lvContracts.MultiSelect = false;
			this.lvContracts.UseCompatibleStateImageBehavior = false;
			this.lvContracts.View = System.Windows.Forms.View.Details;
			this.lvContracts.Location = new System.Drawing.Point(6, 67);
			this.lvContracts.Name = "lvContracts";
			this.lvContracts.Size = new System.Drawing.Size(560, 220);
			this.lvContracts.TabIndex = 2;
			this.lvContracts.SelectedIndexChanged += new System.EventHandler(this.lvContracts_SelectedIndexChanged);
			// 
			// chNumber
			// 
			this.chNumber.Text = "Номер";
			this.chNumber.Width = 110;
			// 
			// chCreateDate
			// 
			this.chCreateDate.Text = "Дата";
			this.chCreateDate.Width = 75;
			this.chCreateDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chContractAmount
			// 
			this.chContractAmount.Text = "Сумма";
			this.chContractAmount.Width = 80;
			this.chContractAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chPrePayment
			// 
			this.chPrePayment.Text = "Предоплата";
			this.chPrePayment.Width = 75;
			this.chPrePayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chPlanStartDate
			// 
			this.chPlanStartDate.Text = "с";
			this.chPlanStartDate.Width = 75;
			this.chPlanStartDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chPlanEndDate
			// 
			this.chPlanEndDate.Text = "по";
			this.chPlanEndDate.Width = 75;
			this.chPlanEndDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chFactEndDate
			// 
			this.chFactEndDate.Text = "Закрыто";
			this.chFactEndDate.Width = 75;
			this.chFactEndDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lvPlans
			// 
			this.lvPlans.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chPlanDate,
            this.chPlanAmount,
            this.chFactAmount});
			this.lvPlans.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lvPlans.FullRowSelect = true;
			this.lvPlans.GridLines = true;
			this.lvPlans.HideSelection = false;
			this.lvPlans.MultiSelect = false;
			this.lvPlans.UseCompatibleStateImageBehavior = false;
			this.lvPlans.View = System.Windows.Forms.View.Details;
			this.lvPlans.Location = new System.Drawing.Point(572, 67);
			this.lvPlans.Name = "lvPlans";
			this.lvPlans.Size = new System.Drawing.Size(238, 220);
			this.lvPlans.TabIndex = 3;
			// 
			// chPlanDate
			// 
			this.chPlanDate.Text = "Месяц";
			this.chPlanDate.Width = 75;
			this.chPlanDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chPlanAmount
			// 
			this.chPlanAmount.Text = "План";
			this.chPlanAmount.Width = 75;
			this.chPlanAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chFactAmount
			// 
			this.chFactAmount.Text = "Факт";
			this.chFactAmount.Width = 75;
			this.chFactAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// groupBoxDetails
			// 
			this.groupBoxDetails.Controls.Add(this.lblNumber);
			this.groupBoxDetails.Controls.Add(this.tbNumber);
			this.groupBoxDetails.Controls.Add(this.lblCreateDate);
			this.groupBoxDetails.Controls.Add(this.dtCreateDate);
			this.groupBoxDetails.Controls.Add(this.lblContractAmount);
			this.groupBoxDetails.Controls.Add(this.numContractAmount);
			this.groupBoxDetails.Controls.Add(this.lblPrePayment);
			this.groupBoxDetails.Controls.Add(this.numPrePayment);
			this.groupBoxDetails.Controls.Add(this.lblPlanStartDate);
			this.groupBoxDetails.Controls.Add(this.dtPlanStartDate);
			this.groupBoxDetails.Controls.Add(this.lblPlanEndDate);
			this.groupBoxDetails.Controls.Add(this.dtPlanEndDate);
			this.groupBoxDetails.Controls.Add(this.lblFirstPaymentMonth);
			this.groupBoxDetails.Controls.Add(this.dtFirstPaymentMonth);
			this.groupBoxDetails.Controls.Add(this.lblCreateComment);
			this.groupBoxDetails.Controls.Add(this.tbCreateComment);
			this.groupBoxDetails.Controls.Add(this.lblFactEndDate);
			this.groupBoxDetails.Controls.Add(this.dtFactEndDate);
			this.groupBoxDetails.Controls.Add(this.lblFactEndComment);
			this.groupBoxDetails.Controls.Add(this.tbFactEndComment);
			this.groupBoxDetails.Controls.Add(this.btnNewContract);
			this.groupBoxDetails.Controls.Add(this.btnSaveContract);
			this.groupBoxDetails.Controls.Add(this.btnDeleteContract);
			this.groupBoxDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxDetails.Location = new System.Drawing.Point(6, 293);
			this.groupBoxDetails.Name = "groupBoxDetails";
			this.groupBoxDetails.Size = new System.Drawing.Size(804, 235);
			this.groupBoxDetails.TabIndex = 4;
			this.groupBoxDetails.Text = "Детальная информация:";
			this.groupBoxDetails.TabStop = false;
			// 
			// lblNumber
			// 
			this.lblNumber.AutoSize = true;
			this.lblNumber.Location = new System.Drawing.Point(12, 22);
			this.lblNumber.Name = "lblNumber";
			this.lblNumber.Size = new System.Drawing.Size(41, 13);
			this.lblNumber.TabIndex = 0;
			this.lblNumber.Text = "Номер";
			// 
			// tbNumber
			// 
			this.tbNumber.Location = new System.Drawing.Point(150, 19);
			this.tbNumber.Name = "tbNumber";
			this.tbNumber.MaxLength = 50;
			this.tbNumber.Size = new System.Drawing.Size(150, 20);
			this.tbNumber.TabIndex = 1;
			// 
			// lblCreateDate
			// 
			this.lblCreateDate.AutoSize = true;
			this.lblCreateDate.Location = new System.Drawing.Point(320, 22);
			this.lblCreateDate.Name = "lblCreateDate";
			this.lblCreateDate.Size = new System.Drawing.Size(100, 13);
			this.lblCreateDate.TabIndex = 2;
			this.lblCreateDate.Text = "Дата заключения";
			// 
			// dtCreateDate
			// 
			this.dtCreateDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtCreateDate.Location = new System.Drawing.Point(440, 19);
			this.dtCreateDate.Name = "dtCreateDate";
			this.dtCreateDate.Size = new System.Drawing.Size(95, 20);
			this.dtCreateDate.TabIndex = 3;
			// 
			// lblContractAmount
			// 
			this.lblContractAmount.AutoSize = true;
			this.lblContractAmount.Location = new System.Drawing.Point(12, 48);
			this.lblContractAmount.Name = "lblContractAmount";
			this.lblContractAmount.Size = new System.Drawing.Size(94, 13);
			this.lblContractAmount.TabIndex = 4;
			this.lblContractAmount.Text = "Сумма соглашения";
			// 
			// numContractAmount
			// 
			this.numContractAmount.DecimalPlaces = 2;
			this.numContractAmount.Location = new System.Drawing.Point(150, 45);
			this.numContractAmount.Name = "numContractAmount";
			this.numContractAmount.Maximum = 10000000;
			this.numContractAmount.Size = new System.Drawing.Size(94, 20);
			this.numContractAmount.TabIndex = 5;
			this.numContractAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblPrePayment
			// 
			this.lblPrePayment.AutoSize = true;
			this.lblPrePayment.Location = new System.Drawing.Point(320, 48);
			this.lblPrePayment.Name = "lblPrePayment";
			this.lblPrePayment.Size = new System.Drawing.Size(70, 13);
			this.lblPrePayment.TabIndex = 6;
			this.lblPrePayment.Text = "Предоплата";
			// 
			// numPrePayment
			// 
			this.numPrePayment.DecimalPlaces = 2;
			this.numPrePayment.Location = new System.Drawing.Point(440, 45);
			this.numPrePayment.Name = "numPrePayment";
			this.numPrePayment.Maximum = 10000000;
			this.numPrePayment.Size = new System.Drawing.Size(94, 20);
			this.numPrePayment.TabIndex = 7;
			this.numPrePayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblPlanStartDate
			// 
			this.lblPlanStartDate.AutoSize = true;
			this.lblPlanStartDate.Location = new System.Drawing.Point(12, 74);
			this.lblPlanStartDate.Name = "lblPlanStartDate";
			this.lblPlanStartDate.Size = new System.Drawing.Size(100, 13);
			this.lblPlanStartDate.TabIndex = 8;
			this.lblPlanStartDate.Text = "Рассрочка: с";
			// 
			// dtPlanStartDate
			// 
			this.dtPlanStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtPlanStartDate.Location = new System.Drawing.Point(150, 71);
			this.dtPlanStartDate.Name = "dtPlanStartDate";
			this.dtPlanStartDate.Size = new System.Drawing.Size(95, 20);
			this.dtPlanStartDate.TabIndex = 9;
			// 
			// lblPlanEndDate
			// 
			this.lblPlanEndDate.AutoSize = true;
			this.lblPlanEndDate.Location = new System.Drawing.Point(255, 74);
			this.lblPlanEndDate.Name = "lblPlanEndDate";
			this.lblPlanEndDate.Size = new System.Drawing.Size(19, 13);
			this.lblPlanEndDate.TabIndex = 10;
			this.lblPlanEndDate.Text = "по";
			// 
			// dtPlanEndDate
			// 
			this.dtPlanEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtPlanEndDate.Location = new System.Drawing.Point(280, 71);
			this.dtPlanEndDate.Name = "dtPlanEndDate";
			this.dtPlanEndDate.Size = new System.Drawing.Size(95, 20);
			this.dtPlanEndDate.TabIndex = 11;
			// 
			// lblFirstPaymentMonth
			// 
			this.lblFirstPaymentMonth.AutoSize = true;
			this.lblFirstPaymentMonth.Location = new System.Drawing.Point(390, 74);
			this.lblFirstPaymentMonth.Name = "lblFirstPaymentMonth";
			this.lblFirstPaymentMonth.Size = new System.Drawing.Size(120, 13);
			this.lblFirstPaymentMonth.TabIndex = 12;
			this.lblFirstPaymentMonth.Text = "Первый платёж";
			// 
			// dtFirstPaymentMonth
			// 
			this.dtFirstPaymentMonth.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtFirstPaymentMonth.Location = new System.Drawing.Point(500, 71);
			this.dtFirstPaymentMonth.Name = "dtFirstPaymentMonth";
			this.dtFirstPaymentMonth.Size = new System.Drawing.Size(95, 20);
			this.dtFirstPaymentMonth.TabIndex = 13;
			// 
			// lblCreateComment
			// 
			this.lblCreateComment.AutoSize = true;
			this.lblCreateComment.Location = new System.Drawing.Point(12, 100);
			this.lblCreateComment.Name = "lblCreateComment";
			this.lblCreateComment.Size = new System.Drawing.Size(80, 13);
			this.lblCreateComment.TabIndex = 14;
			this.lblCreateComment.Text = "Комментарий";
			// 
			// tbCreateComment
			// 
			this.tbCreateComment.Location = new System.Drawing.Point(150, 97);
			this.tbCreateComment.Name = "tbCreateComment";
			this.tbCreateComment.MaxLength = 250;
			this.tbCreateComment.Size = new System.Drawing.Size(445, 20);
			this.tbCreateComment.TabIndex = 15;
			// 
			// lblFactEndDate
			// 
			this.lblFactEndDate.AutoSize = true;
			this.lblFactEndDate.Location = new System.Drawing.Point(12, 126);
			this.lblFactEndDate.Name = "lblFactEndDate";
			this.lblFactEndDate.Size = new System.Drawing.Size(100, 13);
			this.lblFactEndDate.TabIndex = 16;
			this.lblFactEndDate.Text = "Закрыто";
			// 
			// dtFactEndDate
			// 
			this.dtFactEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtFactEndDate.Location = new System.Drawing.Point(150, 123);
			this.dtFactEndDate.Name = "dtFactEndDate";
			this.dtFactEndDate.Size = new System.Drawing.Size(95, 20);
			this.dtFactEndDate.TabIndex = 17;
			// 
			// lblFactEndComment
			// 
			this.lblFactEndComment.AutoSize = true;
			this.lblFactEndComment.Location = new System.Drawing.Point(12, 152);
			this.lblFactEndComment.Name = "lblFactEndComment";
			this.lblFactEndComment.Size = new System.Drawing.Size(120, 13);
			this.lblFactEndComment.TabIndex = 18;
			this.lblFactEndComment.Text = "Причина закрытия";
			// 
			// tbFactEndComment
			// 
			this.tbFactEndComment.Location = new System.Drawing.Point(150, 149);
			this.tbFactEndComment.Name = "tbFactEndComment";
			this.tbFactEndComment.MaxLength = 250;
			this.tbFactEndComment.Size = new System.Drawing.Size(445, 20);
			this.tbFactEndComment.TabIndex = 19;
			// 
			// btnNewContract
			// 
			this.btnNewContract.Location = new System.Drawing.Point(14, 195);
			this.btnNewContract.Name = "btnNewContract";
			this.btnNewContract.Size = new System.Drawing.Size(75, 23);
			this.btnNewContract.TabIndex = 20;
			this.btnNewContract.Text = "Новое";
			this.btnNewContract.UseVisualStyleBackColor = true;
			this.btnNewContract.Click += new System.EventHandler(this.btnNewContract_Click);
			// 
			// btnSaveContract
			// 
			this.btnSaveContract.Location = new System.Drawing.Point(95, 195);
			this.btnSaveContract.Name = "btnSaveContract";
			this.btnSaveContract.Size = new System.Drawing.Size(75, 23);
			this.btnSaveContract.TabIndex = 21;
			this.btnSaveContract.Text = "Сохранить";
			this.btnSaveContract.UseVisualStyleBackColor = true;
			this.btnSaveContract.Click += new System.EventHandler(this.btnSaveContract_Click);
			// 
			// btnDeleteContract
			// 
			this.btnDeleteContract.Location = new System.Drawing.Point(176, 195);
			this.btnDeleteContract.Name = "btnDeleteContract";
			this.btnDeleteContract.Size = new System.Drawing.Size(75, 23);
			this.btnDeleteContract.TabIndex = 22;
			this.btnDeleteContract.Text = "Удалить";
			this.btnDeleteContract.UseVisualStyleBackColor = true;
			this.btnDeleteContract.Click += new System.EventHandler(this.btnDeleteContract_Click);
			// 
			// DebitContractView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxDetails);
			this.Controls.Add(this.lvPlans);
			this.Controls.Add(this.lvContracts);
			this.Controls.Add(this.accountPicker1);
			this.Controls.Add(this.btHide);
			this.Controls.Add(this.btnPhysicalPerson);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.labelTitle);
			this.Name = "DebitContractView";
			this.Size = new System.Drawing.Size(813, 534);
			this.groupBoxDetails.ResumeLayout(false);
			this.groupBoxDetails.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Component Designer generated code
	}
}
