using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Infrastructure.Components;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.CollectorAgencyContractPeriodView
{
	partial class CollectorAgencyContractPeriodView
	{
		private System.ComponentModel.IContainer components = null;
		private Button btnBack;
		private Label labelTitle;
		private AccountPicker accountPicker1;
		private ColumnHeader chPeriodStartDate;
		private Button btnDeleteContract;
		private Button btnSaveContract;
		private Button btnNewContract;
        private TableLayoutPanel tableLayoutPanel2;
		private GroupBox groupBox3;
        private GroupBox groupBoxDebitContract;
        private ListView lvContracts;
		private ColumnHeader chNumber;
		private ColumnHeader chPeriodEndDate;
		private ColumnHeader chContractAmount;
		private Label labelCreateNote;
		private TextBox tbNote;
        private Label labelAmountDebt;
        private Label labelAmount;
		private NumericEdit numAmount;
		private ColumnHeader chCreatedDate;
        private TextBox tbAmountDebt;
        private Button btnGetDebt;
        private ComboBox cbDocumentList;
        private Label lblDocument;
        private Button btnReloadDocumentList;
        private Button btnOpenUserManual;
        private Button btHide;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnBack = new System.Windows.Forms.Button();
			this.labelTitle = new System.Windows.Forms.Label();
			this.chPeriodStartDate = new System.Windows.Forms.ColumnHeader();
			this.btnDeleteContract = new System.Windows.Forms.Button();
			this.btnSaveContract = new System.Windows.Forms.Button();
			this.btnNewContract = new System.Windows.Forms.Button();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnReloadDocumentList = new System.Windows.Forms.Button();
            this.cbDocumentList = new System.Windows.Forms.ComboBox();
            this.lblDocument = new System.Windows.Forms.Label();
            this.btnGetDebt = new System.Windows.Forms.Button();
            this.tbAmountDebt = new System.Windows.Forms.TextBox();
            this.numAmount = new NumericEdit();
            this.labelAmountDebt = new System.Windows.Forms.Label();
            this.labelAmount = new System.Windows.Forms.Label();
			this.tbNote = new System.Windows.Forms.TextBox();
			this.labelCreateNote = new System.Windows.Forms.Label();
			this.groupBoxDebitContract = new System.Windows.Forms.GroupBox();
			this.lvContracts = new System.Windows.Forms.ListView();
			this.chNumber = new System.Windows.Forms.ColumnHeader();
			this.chContractAmount = new System.Windows.Forms.ColumnHeader();
			this.chPeriodEndDate = new System.Windows.Forms.ColumnHeader();
			this.chCreatedDate = new System.Windows.Forms.ColumnHeader();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.btnOpenUserManual = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.tableLayoutPanel2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numAmount)).BeginInit();
            this.groupBoxDebitContract.SuspendLayout();
            this.SuspendLayout();
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.Location = new System.Drawing.Point(528, 6);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(140, 23);
			this.btnBack.TabIndex = 0;
            this.btnBack.Text = "К форме редактора ЛС";
            this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelTitle.ForeColor = System.Drawing.Color.Navy;
			this.labelTitle.Location = new System.Drawing.Point(6, 4);
			this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(291, 22);
			this.labelTitle.TabIndex = 10;
            this.labelTitle.Text = "Долг в коллекторском агентстве";
			// 
			// chPeriodStartDate
			// 
			this.chPeriodStartDate.Text = "Период: с";
			this.chPeriodStartDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.chPeriodStartDate.Width = 90;
			// 
			// btnDeleteContract
			// 
			this.btnDeleteContract.Location = new System.Drawing.Point(191, 147);
			this.btnDeleteContract.Name = "btnDeleteContract";
			this.btnDeleteContract.Size = new System.Drawing.Size(75, 23);
			this.btnDeleteContract.TabIndex = 22;
			this.btnDeleteContract.Text = "Удалить";
			this.btnDeleteContract.UseVisualStyleBackColor = true;
			this.btnDeleteContract.Click += new System.EventHandler(this.btnDeleteContract_Click);
			// 
			// btnSaveContract
			// 
			this.btnSaveContract.Location = new System.Drawing.Point(272, 147);
			this.btnSaveContract.Name = "btnSaveContract";
			this.btnSaveContract.Size = new System.Drawing.Size(75, 23);
			this.btnSaveContract.TabIndex = 4;
			this.btnSaveContract.Text = "Сохранить";
			this.btnSaveContract.UseVisualStyleBackColor = true;
			this.btnSaveContract.Click += new System.EventHandler(this.btnSaveContract_Click);
			// 
			// btnNewContract
			// 
			this.btnNewContract.Location = new System.Drawing.Point(14, 147);
			this.btnNewContract.Name = "btnNewContract";
			this.btnNewContract.Size = new System.Drawing.Size(75, 23);
			this.btnNewContract.TabIndex = 10;
			this.btnNewContract.Text = "Новый";
			this.btnNewContract.UseVisualStyleBackColor = true;
			this.btnNewContract.Click += new System.EventHandler(this.btnNewContract_Click);
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.groupBox3, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.groupBoxDebitContract, 0, 0);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 67);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40.94828F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 59.05172F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(807, 464);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.btnReloadDocumentList);
            this.groupBox3.Controls.Add(this.cbDocumentList);
            this.groupBox3.Controls.Add(this.lblDocument);
            this.groupBox3.Controls.Add(this.btnGetDebt);
            this.groupBox3.Controls.Add(this.tbAmountDebt);
            this.groupBox3.Controls.Add(this.numAmount);
			this.groupBox3.Controls.Add(this.btnDeleteContract);
			this.groupBox3.Controls.Add(this.btnSaveContract);
            this.groupBox3.Controls.Add(this.labelAmountDebt);
			this.groupBox3.Controls.Add(this.btnNewContract);
			this.groupBox3.Controls.Add(this.labelAmount);
			this.groupBox3.Controls.Add(this.tbNote);
			this.groupBox3.Controls.Add(this.labelCreateNote);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(3, 193);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(801, 268);
			this.groupBox3.TabIndex = 23;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Детальная информация:";
			// 
            // btnReloadDocumentList
            // 
            this.btnReloadDocumentList.Location = new System.Drawing.Point(557, 18);
            this.btnReloadDocumentList.Name = "btnReloadDocumentList";
            this.btnReloadDocumentList.Size = new System.Drawing.Size(75, 23);
            this.btnReloadDocumentList.TabIndex = 42;
            this.btnReloadDocumentList.Text = "обновить";
            this.btnReloadDocumentList.UseVisualStyleBackColor = true;
            this.btnReloadDocumentList.Click += new System.EventHandler(this.btnReloadDocumentList_Click);
            // 
            // cbDocumentList
            // 
            this.cbDocumentList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDocumentList.FormattingEnabled = true;
            this.cbDocumentList.Location = new System.Drawing.Point(110, 19);
            this.cbDocumentList.Name = "cbDocumentList";
            this.cbDocumentList.Size = new System.Drawing.Size(441, 21);
            this.cbDocumentList.TabIndex = 41;
            this.cbDocumentList.SelectedIndexChanged += new System.EventHandler(this.cbDocumentList_SelectedIndexChanged);
            // 
            // lblDocument
            // 
            this.lblDocument.AutoSize = true;
            this.lblDocument.Location = new System.Drawing.Point(12, 22);
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.Size = new System.Drawing.Size(61, 13);
            this.lblDocument.TabIndex = 40;
            this.lblDocument.Text = "Документ:";
            // 
            // btnGetDebt
            // 
            this.btnGetDebt.Location = new System.Drawing.Point(191, 74);
            this.btnGetDebt.Name = "btnGetDebt";
            this.btnGetDebt.Size = new System.Drawing.Size(125, 23);
            this.btnGetDebt.TabIndex = 39;
            this.btnGetDebt.Text = "обновить за период";
            this.btnGetDebt.UseVisualStyleBackColor = true;
            this.btnGetDebt.Click += new System.EventHandler(this.btnGetDebt_Click);
            // 
            // tbAmountDebt
            // 
            this.tbAmountDebt.Location = new System.Drawing.Point(110, 75);
            this.tbAmountDebt.MaxLength = 100;
            this.tbAmountDebt.Name = "tbAmountDebt";
            this.tbAmountDebt.ReadOnly = true;
            this.tbAmountDebt.Size = new System.Drawing.Size(75, 20);
            this.tbAmountDebt.TabIndex = 38;
			this.tbAmountDebt.Text = "0";
			this.tbAmountDebt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// numAmount
			// 
			this.numAmount.DecimalPlaces = 2;
			this.numAmount.Location = new System.Drawing.Point(110, 49);
			this.numAmount.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
			this.numAmount.Name = "numAmount";
			this.numAmount.Size = new System.Drawing.Size(94, 20);
			this.numAmount.TabIndex = 31;
			this.numAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numAmount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbFilled_KeyUp);
			// 
            // labelAmountDebt
            // 
            this.labelAmountDebt.AutoSize = true;
            this.labelAmountDebt.Location = new System.Drawing.Point(12, 78);
            this.labelAmountDebt.Name = "labelAmountDebt";
            this.labelAmountDebt.Size = new System.Drawing.Size(93, 13);
            this.labelAmountDebt.TabIndex = 29;
            this.labelAmountDebt.Text = "Начальный долг:";
			// 
			// labelAmount
			// 
			this.labelAmount.AutoSize = true;
			this.labelAmount.Location = new System.Drawing.Point(12, 53);
			this.labelAmount.Name = "labelAmount";
			this.labelAmount.Size = new System.Drawing.Size(94, 13);
			this.labelAmount.TabIndex = 27;
            this.labelAmount.Text = "Сумма договора:";
			// 
			// tbNote
			// 
			this.tbNote.Location = new System.Drawing.Point(110, 104);
			this.tbNote.MaxLength = 100;
			this.tbNote.Multiline = true;
			this.tbNote.Name = "tbNote";
			this.tbNote.Size = new System.Drawing.Size(441, 37);
			this.tbNote.TabIndex = 24;
			this.tbNote.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbFilled_KeyUp);
			// 
			// labelCreateNote
			// 
			this.labelCreateNote.AutoSize = true;
			this.labelCreateNote.Location = new System.Drawing.Point(12, 107);
			this.labelCreateNote.Name = "labelCreateNote";
			this.labelCreateNote.Size = new System.Drawing.Size(80, 13);
			this.labelCreateNote.TabIndex = 21;
			this.labelCreateNote.Text = "Комментарий:";
			// 
            // groupBoxDebitContract
            // 
            this.groupBoxDebitContract.Controls.Add(this.lvContracts);
            this.groupBoxDebitContract.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDebitContract.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDebitContract.Name = "groupBoxDebitContract";
            this.groupBoxDebitContract.Size = new System.Drawing.Size(801, 184);
            this.groupBoxDebitContract.TabIndex = 18;
            this.groupBoxDebitContract.TabStop = false;
            this.groupBoxDebitContract.Text = "Список:";
            // 
            // lvContracts
            // 
            this.lvContracts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNumber,
            this.chContractAmount,
            this.chPeriodStartDate,
            this.chPeriodEndDate,
            this.chCreatedDate});
            this.lvContracts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvContracts.FullRowSelect = true;
            this.lvContracts.GridLines = true;
            this.lvContracts.HideSelection = false;
            this.lvContracts.Location = new System.Drawing.Point(3, 16);
            this.lvContracts.MultiSelect = false;
            this.lvContracts.Name = "lvContracts";
            this.lvContracts.Size = new System.Drawing.Size(795, 165);
            this.lvContracts.TabIndex = 8;
            this.lvContracts.UseCompatibleStateImageBehavior = false;
            this.lvContracts.View = System.Windows.Forms.View.Details;
            this.lvContracts.SelectedIndexChanged += new System.EventHandler(this.lvContracts_SelectedIndexChanged);
            this.lvContracts.DoubleClick += new System.EventHandler(this.lvDebitContract_DoubleClick);
			// 
			// chNumber
			// 
			this.chNumber.Text = "Номер";
			this.chNumber.Width = 420;
			// 
            // chContractAmount
            // 
            this.chContractAmount.Text = "Сумма договора";
            this.chContractAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chContractAmount.Width = 100;
            // 
            // chPeriodEndDate
            // 
            this.chPeriodEndDate.Text = "по";
            this.chPeriodEndDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chPeriodEndDate.Width = 90;
            // 
            // chCreatedDate
            // 
            this.chCreatedDate.Text = "Создан";
            this.chCreatedDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chCreatedDate.Width = 90;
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
			// btnOpenUserManual
			// 
			this.btnOpenUserManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpenUserManual.Location = new System.Drawing.Point(446, 6);
			this.btnOpenUserManual.Name = "btnOpenUserManual";
			this.btnOpenUserManual.Size = new System.Drawing.Size(80, 23);
			this.btnOpenUserManual.TabIndex = 58;
            this.btnOpenUserManual.Text = "Инструкция";
            this.btnOpenUserManual.UseVisualStyleBackColor = true;
			this.btnOpenUserManual.Click += new System.EventHandler(this.btnOpenUserManual_Click);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(670, 6);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(140, 23);
            this.btHide.TabIndex = 59;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
			// 
			// CollectorAgencyContractPeriodView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
			this.Controls.Add(this.btnOpenUserManual);
			this.Controls.Add(this.tableLayoutPanel2);
			this.Controls.Add(this.accountPicker1);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.labelTitle);
			this.Name = "CollectorAgencyContractPeriodView";
			this.Size = new System.Drawing.Size(813, 534);
            this.tableLayoutPanel2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numAmount)).EndInit();
            this.groupBoxDebitContract.ResumeLayout(false);
            this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Component Designer generated code
	}
}
