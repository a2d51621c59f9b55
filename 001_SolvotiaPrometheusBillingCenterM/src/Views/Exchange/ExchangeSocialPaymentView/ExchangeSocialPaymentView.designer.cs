namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialPaymentView
{
  partial class ExchangeSocialPaymentView
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (_presenter != null)
        {
          _presenter.Dispose();
        }

        if (components != null)
        {
          components.Dispose();
        }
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
      this.btnDeleteByFileName = new System.Windows.Forms.Button();
      this.tbPFileName = new System.Windows.Forms.TextBox();
      this.btnLoadNSocPaymentFile = new System.Windows.Forms.Button();
      this.labelSavedTransaction = new System.Windows.Forms.Label();
      this.labelLoaded = new System.Windows.Forms.Label();
      this.btnNextError = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.btnFioUpdate = new System.Windows.Forms.Button();
      this.btnAutoRelation = new System.Windows.Forms.Button();
      this.labelRelationCount = new System.Windows.Forms.Label();
      this.btnBondLchetWithAccountDelete = new System.Windows.Forms.Button();
      this.btnBondLchetWithAccount = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
      this.tbSubsidyFio = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.tbSubsidyLchet = new System.Windows.Forms.TextBox();
      this.btnSavePayments = new System.Windows.Forms.Button();
      this.labelTitle = new System.Windows.Forms.Label();
      this.labelErrors = new System.Windows.Forms.Label();
      this.tbErrors = new System.Windows.Forms.TextBox();
      this.lvPPayments = new System.Windows.Forms.ListView();
      this.importId = new System.Windows.Forms.ColumnHeader();
      this.fio = new System.Windows.Forms.ColumnHeader();
      this.otoplenye = new System.Windows.Forms.ColumnHeader();
      this.gvs = new System.Windows.Forms.ColumnHeader();
      this.total = new System.Windows.Forms.ColumnHeader();
      this.accountId = new System.Windows.Forms.ColumnHeader();
      this.obtainsubsidypaymentid = new System.Windows.Forms.ColumnHeader();
      this.ofdSocPaymentWays = new System.Windows.Forms.OpenFileDialog();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPageObtainSubsidyPayment = new System.Windows.Forms.TabPage();
      this.label4 = new System.Windows.Forms.Label();
      this.cbAccountFined = new System.Windows.Forms.ComboBox();
      this.tabPageObtainSubsidyDeleting = new System.Windows.Forms.TabPage();
      this.rbCurrentYear = new System.Windows.Forms.RadioButton();
      this.rbAll = new System.Windows.Forms.RadioButton();
      this.cbHeatRegion = new System.Windows.Forms.ComboBox();
      this.labelHeatRegion = new System.Windows.Forms.Label();
      this.btnOverloadByFileName = new System.Windows.Forms.Button();
      this.btnSubsidyVerification = new System.Windows.Forms.Button();
      this.lvObtainSubsidyFileNames = new System.Windows.Forms.ListView();
      this.columnHeaderFileName = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderMonth = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderCountRow = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderTransactionRegisterId = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderTransactionDate = new System.Windows.Forms.ColumnHeader();
      this.labelFilePath = new System.Windows.Forms.Label();
      this.dtReportMonth = new System.Windows.Forms.DateTimePicker();
      this.label3 = new System.Windows.Forms.Label();
      this.btHide = new System.Windows.Forms.Button();
      this.tabControl1.SuspendLayout();
      this.tabPageObtainSubsidyPayment.SuspendLayout();
      this.tabPageObtainSubsidyDeleting.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnDeleteByFileName
      // 
      this.btnDeleteByFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnDeleteByFileName.Location = new System.Drawing.Point(3, 372);
      this.btnDeleteByFileName.Name = "btnDeleteByFileName";
      this.btnDeleteByFileName.Size = new System.Drawing.Size(75, 23);
      this.btnDeleteByFileName.TabIndex = 39;
      this.btnDeleteByFileName.Text = "Удалить";
      this.btnDeleteByFileName.UseVisualStyleBackColor = true;
      this.btnDeleteByFileName.Click += new System.EventHandler(this.btnDeleteByFileName_Click);
      // 
      // tbPFileName
      // 
      this.tbPFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tbPFileName.Location = new System.Drawing.Point(348, 61);
      this.tbPFileName.Name = "tbPFileName";
      this.tbPFileName.ReadOnly = true;
      this.tbPFileName.Size = new System.Drawing.Size(478, 20);
      this.tbPFileName.TabIndex = 2;
      // 
      // btnLoadNSocPaymentFile
      // 
      this.btnLoadNSocPaymentFile.Location = new System.Drawing.Point(5, 29);
      this.btnLoadNSocPaymentFile.Name = "btnLoadNSocPaymentFile";
      this.btnLoadNSocPaymentFile.Size = new System.Drawing.Size(75, 23);
      this.btnLoadNSocPaymentFile.TabIndex = 38;
      this.btnLoadNSocPaymentFile.Text = "Загрузить";
      this.btnLoadNSocPaymentFile.UseVisualStyleBackColor = true;
      this.btnLoadNSocPaymentFile.Click += new System.EventHandler(this.btnLoadNSocPaymentFile_Click);
      // 
      // labelSavedTransaction
      // 
      this.labelSavedTransaction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelSavedTransaction.AutoSize = true;
      this.labelSavedTransaction.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.labelSavedTransaction.Location = new System.Drawing.Point(298, 338);
      this.labelSavedTransaction.Name = "labelSavedTransaction";
      this.labelSavedTransaction.Size = new System.Drawing.Size(39, 13);
      this.labelSavedTransaction.TabIndex = 54;
      this.labelSavedTransaction.Text = "Сумма";
      // 
      // labelLoaded
      // 
      this.labelLoaded.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelLoaded.AutoSize = true;
      this.labelLoaded.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.labelLoaded.Location = new System.Drawing.Point(5, 338);
      this.labelLoaded.Name = "labelLoaded";
      this.labelLoaded.Size = new System.Drawing.Size(39, 13);
      this.labelLoaded.TabIndex = 53;
      this.labelLoaded.Text = "Сумма";
      // 
      // btnNextError
      // 
      this.btnNextError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnNextError.Location = new System.Drawing.Point(471, 291);
      this.btnNextError.Name = "btnNextError";
      this.btnNextError.Size = new System.Drawing.Size(107, 23);
      this.btnNextError.TabIndex = 48;
      this.btnNextError.Text = "Следующий";
      this.btnNextError.UseVisualStyleBackColor = true;
      this.btnNextError.Click += new System.EventHandler(this.btnNextError_Click);
      // 
      // label2
      // 
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(6, 296);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(346, 13);
      this.label2.TabIndex = 52;
      this.label2.Text = "Исправить ФИО для л/с, в соответствии с полученными данными";
      // 
      // btnFioUpdate
      // 
      this.btnFioUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnFioUpdate.Location = new System.Drawing.Point(358, 291);
      this.btnFioUpdate.Name = "btnFioUpdate";
      this.btnFioUpdate.Size = new System.Drawing.Size(107, 23);
      this.btnFioUpdate.TabIndex = 47;
      this.btnFioUpdate.Text = "Исправить ФИО";
      this.btnFioUpdate.UseVisualStyleBackColor = true;
      this.btnFioUpdate.Click += new System.EventHandler(this.btnFioUpdate_Click);
      // 
      // btnAutoRelation
      // 
      this.btnAutoRelation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAutoRelation.Location = new System.Drawing.Point(227, 265);
      this.btnAutoRelation.Name = "btnAutoRelation";
      this.btnAutoRelation.Size = new System.Drawing.Size(350, 23);
      this.btnAutoRelation.TabIndex = 51;
      this.btnAutoRelation.Text = "Связать автоматически по л/с и фимилии и сокращенному И.О.";
      this.btnAutoRelation.UseVisualStyleBackColor = true;
      this.btnAutoRelation.Click += new System.EventHandler(this.btnAutoRelation_Click);
      // 
      // labelRelationCount
      // 
      this.labelRelationCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelRelationCount.AutoSize = true;
      this.labelRelationCount.Location = new System.Drawing.Point(6, 318);
      this.labelRelationCount.Name = "labelRelationCount";
      this.labelRelationCount.Size = new System.Drawing.Size(122, 13);
      this.labelRelationCount.TabIndex = 50;
      this.labelRelationCount.Text = "Несвязанных лицевых";
      // 
      // btnBondLchetWithAccountDelete
      // 
      this.btnBondLchetWithAccountDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnBondLchetWithAccountDelete.Location = new System.Drawing.Point(7, 265);
      this.btnBondLchetWithAccountDelete.Name = "btnBondLchetWithAccountDelete";
      this.btnBondLchetWithAccountDelete.Size = new System.Drawing.Size(75, 23);
      this.btnBondLchetWithAccountDelete.TabIndex = 49;
      this.btnBondLchetWithAccountDelete.Text = "Отменить";
      this.btnBondLchetWithAccountDelete.UseVisualStyleBackColor = true;
      this.btnBondLchetWithAccountDelete.Click += new System.EventHandler(this.btnBondLchetWithAccountDelete_Click);
      // 
      // btnBondLchetWithAccount
      // 
      this.btnBondLchetWithAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnBondLchetWithAccount.Location = new System.Drawing.Point(83, 265);
      this.btnBondLchetWithAccount.Name = "btnBondLchetWithAccount";
      this.btnBondLchetWithAccount.Size = new System.Drawing.Size(139, 23);
      this.btnBondLchetWithAccount.TabIndex = 46;
      this.btnBondLchetWithAccount.Text = "Связать выбранный л/с";
      this.btnBondLchetWithAccount.UseVisualStyleBackColor = true;
      this.btnBondLchetWithAccount.Click += new System.EventHandler(this.btnBondLchetWithAccount_Click);
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(6, 238);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(114, 13);
      this.label1.TabIndex = 45;
      this.label1.Text = "Поиск соответствия:";
      // 
      // accountPicker1
      // 
      this.accountPicker1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.accountPicker1.IsAccountIdVisible = true;
      this.accountPicker1.IsAddressPanelInSecondLine = false;
      this.accountPicker1.IsAutoShowAddressStripHouse = true;
      this.accountPicker1.IsDisplayAllAddress = false;
      this.accountPicker1.IsDisplayAllFlatAddress = false;
      this.accountPicker1.IsFillByAccountId = true;
      this.accountPicker1.IsImportedNumberVisible = true;
      this.accountPicker1.Location = new System.Drawing.Point(120, 234);
      this.accountPicker1.Name = "accountPicker1";
      this.accountPicker1.Size = new System.Drawing.Size(691, 23);
      this.accountPicker1.TabIndex = 44;
      // 
      // tbSubsidyFio
      // 
      this.tbSubsidyFio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.tbSubsidyFio.Location = new System.Drawing.Point(228, 208);
      this.tbSubsidyFio.Name = "tbSubsidyFio";
      this.tbSubsidyFio.ReadOnly = true;
      this.tbSubsidyFio.Size = new System.Drawing.Size(267, 20);
      this.tbSubsidyFio.TabIndex = 43;
      // 
      // label6
      // 
      this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(6, 211);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(126, 13);
      this.label6.TabIndex = 42;
      this.label6.Text = "Данные от соцзащиты:";
      // 
      // tbSubsidyLchet
      // 
      this.tbSubsidyLchet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.tbSubsidyLchet.Location = new System.Drawing.Point(134, 208);
      this.tbSubsidyLchet.Name = "tbSubsidyLchet";
      this.tbSubsidyLchet.ReadOnly = true;
      this.tbSubsidyLchet.Size = new System.Drawing.Size(88, 20);
      this.tbSubsidyLchet.TabIndex = 40;
      // 
      // btnSavePayments
      // 
      this.btnSavePayments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnSavePayments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.btnSavePayments.Location = new System.Drawing.Point(471, 318);
      this.btnSavePayments.Name = "btnSavePayments";
      this.btnSavePayments.Size = new System.Drawing.Size(107, 23);
      this.btnSavePayments.TabIndex = 39;
      this.btnSavePayments.Text = "Сохранить";
      this.btnSavePayments.UseVisualStyleBackColor = true;
      this.btnSavePayments.Click += new System.EventHandler(this.btnSavePayments_Click);
      // 
      // labelTitle
      // 
      this.labelTitle.AutoSize = true;
      this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.labelTitle.ForeColor = System.Drawing.Color.Navy;
      this.labelTitle.Location = new System.Drawing.Point(6, 4);
      this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
      this.labelTitle.Name = "labelTitle";
      this.labelTitle.Size = new System.Drawing.Size(488, 22);
      this.labelTitle.TabIndex = 16;
      this.labelTitle.Text = "Загрузка оплаченых соцвыплат (SZP, приложение №9)";
      // 
      // labelErrors
      // 
      this.labelErrors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.labelErrors.AutoSize = true;
      this.labelErrors.Location = new System.Drawing.Point(546, 21);
      this.labelErrors.Name = "labelErrors";
      this.labelErrors.Size = new System.Drawing.Size(96, 13);
      this.labelErrors.TabIndex = 56;
      this.labelErrors.Text = "Ошибки загрузки";
      // 
      // tbErrors
      // 
      this.tbErrors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tbErrors.Location = new System.Drawing.Point(546, 37);
      this.tbErrors.Multiline = true;
      this.tbErrors.Name = "tbErrors";
      this.tbErrors.ReadOnly = true;
      this.tbErrors.Size = new System.Drawing.Size(265, 165);
      this.tbErrors.TabIndex = 2;
      // 
      // lvPPayments
      // 
      this.lvPPayments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvPPayments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.importId,
            this.fio,
            this.otoplenye,
            this.gvs,
            this.total,
            this.accountId,
            this.obtainsubsidypaymentid});
      this.lvPPayments.FullRowSelect = true;
      this.lvPPayments.GridLines = true;
      this.lvPPayments.HideSelection = false;
      this.lvPPayments.Location = new System.Drawing.Point(7, 6);
      this.lvPPayments.MultiSelect = false;
      this.lvPPayments.Name = "lvPPayments";
      this.lvPPayments.Size = new System.Drawing.Size(533, 196);
      this.lvPPayments.TabIndex = 1;
      this.lvPPayments.UseCompatibleStateImageBehavior = false;
      this.lvPPayments.View = System.Windows.Forms.View.Details;
      this.lvPPayments.SelectedIndexChanged += new System.EventHandler(this.lvPPayments_SelectedIndexChanged);
      // 
      // importId
      // 
      this.importId.Text = "Лицевой счет";
      this.importId.Width = 80;
      // 
      // fio
      // 
      this.fio.Text = "ФИО";
      this.fio.Width = 250;
      // 
      // otoplenye
      // 
      this.otoplenye.Text = "Отопление";
      this.otoplenye.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.otoplenye.Width = 80;
      // 
      // gvs
      // 
      this.gvs.Text = "ГВС";
      this.gvs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // total
      // 
      this.total.Text = "Всего";
      this.total.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // accountId
      // 
      this.accountId.Text = "найденый лс";
      this.accountId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.accountId.Width = 67;
      // 
      // obtainsubsidypaymentid
      // 
      this.obtainsubsidypaymentid.Text = "obtainsubsidypaymentid";
      this.obtainsubsidypaymentid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.obtainsubsidypaymentid.Width = 0;
      // 
      // tabControl1
      // 
      this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControl1.Controls.Add(this.tabPageObtainSubsidyPayment);
      this.tabControl1.Controls.Add(this.tabPageObtainSubsidyDeleting);
      this.tabControl1.Location = new System.Drawing.Point(3, 89);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(825, 424);
      this.tabControl1.TabIndex = 44;
      // 
      // tabPageObtainSubsidyPayment
      // 
      this.tabPageObtainSubsidyPayment.Controls.Add(this.label4);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.cbAccountFined);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.labelSavedTransaction);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.labelErrors);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.labelLoaded);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.lvPPayments);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.btnNextError);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.tbErrors);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.label2);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.label6);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.btnFioUpdate);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.btnSavePayments);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.btnAutoRelation);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.tbSubsidyLchet);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.labelRelationCount);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.tbSubsidyFio);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.btnBondLchetWithAccountDelete);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.accountPicker1);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.btnBondLchetWithAccount);
      this.tabPageObtainSubsidyPayment.Controls.Add(this.label1);
      this.tabPageObtainSubsidyPayment.Location = new System.Drawing.Point(4, 22);
      this.tabPageObtainSubsidyPayment.Name = "tabPageObtainSubsidyPayment";
      this.tabPageObtainSubsidyPayment.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageObtainSubsidyPayment.Size = new System.Drawing.Size(817, 398);
      this.tabPageObtainSubsidyPayment.TabIndex = 0;
      this.tabPageObtainSubsidyPayment.Text = "Обработка загруженных оплаченных соцвыплат";
      this.tabPageObtainSubsidyPayment.UseVisualStyleBackColor = true;
      // 
      // label4
      // 
      this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(501, 211);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(93, 13);
      this.label4.TabIndex = 58;
      this.label4.Text = "Найден по ФИО:";
      // 
      // cbAccountFined
      // 
      this.cbAccountFined.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.cbAccountFined.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbAccountFined.FormattingEnabled = true;
      this.cbAccountFined.Location = new System.Drawing.Point(600, 207);
      this.cbAccountFined.Name = "cbAccountFined";
      this.cbAccountFined.Size = new System.Drawing.Size(211, 21);
      this.cbAccountFined.TabIndex = 57;
      this.cbAccountFined.SelectedIndexChanged += new System.EventHandler(this.cbAccountFined_SelectedIndexChanged);
      // 
      // tabPageObtainSubsidyDeleting
      // 
      this.tabPageObtainSubsidyDeleting.Controls.Add(this.rbCurrentYear);
      this.tabPageObtainSubsidyDeleting.Controls.Add(this.rbAll);
      this.tabPageObtainSubsidyDeleting.Controls.Add(this.cbHeatRegion);
      this.tabPageObtainSubsidyDeleting.Controls.Add(this.labelHeatRegion);
      this.tabPageObtainSubsidyDeleting.Controls.Add(this.btnOverloadByFileName);
      this.tabPageObtainSubsidyDeleting.Controls.Add(this.btnSubsidyVerification);
      this.tabPageObtainSubsidyDeleting.Controls.Add(this.lvObtainSubsidyFileNames);
      this.tabPageObtainSubsidyDeleting.Controls.Add(this.btnDeleteByFileName);
      this.tabPageObtainSubsidyDeleting.Location = new System.Drawing.Point(4, 22);
      this.tabPageObtainSubsidyDeleting.Name = "tabPageObtainSubsidyDeleting";
      this.tabPageObtainSubsidyDeleting.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageObtainSubsidyDeleting.Size = new System.Drawing.Size(817, 398);
      this.tabPageObtainSubsidyDeleting.TabIndex = 1;
      this.tabPageObtainSubsidyDeleting.Text = "Работа с импортированными данными";
      this.tabPageObtainSubsidyDeleting.UseVisualStyleBackColor = true;
      // 
      // rbCurrentYear
      // 
      this.rbCurrentYear.AutoSize = true;
      this.rbCurrentYear.Location = new System.Drawing.Point(534, 9);
      this.rbCurrentYear.Name = "rbCurrentYear";
      this.rbCurrentYear.Size = new System.Drawing.Size(150, 17);
      this.rbCurrentYear.TabIndex = 68;
      this.rbCurrentYear.TabStop = true;
      this.rbCurrentYear.Text = "Скрыть старые периоды";
      this.rbCurrentYear.UseVisualStyleBackColor = true;
      // 
      // rbAll
      // 
      this.rbAll.AutoSize = true;
      this.rbAll.Location = new System.Drawing.Point(437, 9);
      this.rbAll.Name = "rbAll";
      this.rbAll.Size = new System.Drawing.Size(91, 17);
      this.rbAll.TabIndex = 67;
      this.rbAll.TabStop = true;
      this.rbAll.Text = "Все периоды";
      this.rbAll.UseVisualStyleBackColor = true;
      this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
      // 
      // cbHeatRegion
      // 
      this.cbHeatRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbHeatRegion.FormattingEnabled = true;
      this.cbHeatRegion.Location = new System.Drawing.Point(148, 6);
      this.cbHeatRegion.Name = "cbHeatRegion";
      this.cbHeatRegion.Size = new System.Drawing.Size(273, 21);
      this.cbHeatRegion.TabIndex = 66;
      this.cbHeatRegion.SelectedIndexChanged += new System.EventHandler(this.cbHeatRegion_SelectedIndexChanged);
      // 
      // labelHeatRegion
      // 
      this.labelHeatRegion.AutoSize = true;
      this.labelHeatRegion.Location = new System.Drawing.Point(4, 9);
      this.labelHeatRegion.Name = "labelHeatRegion";
      this.labelHeatRegion.Size = new System.Drawing.Size(136, 13);
      this.labelHeatRegion.TabIndex = 65;
      this.labelHeatRegion.Text = "Управляющая компания:";
      // 
      // btnOverloadByFileName
      // 
      this.btnOverloadByFileName.Location = new System.Drawing.Point(690, 6);
      this.btnOverloadByFileName.Name = "btnOverloadByFileName";
      this.btnOverloadByFileName.Size = new System.Drawing.Size(75, 23);
      this.btnOverloadByFileName.TabIndex = 59;
      this.btnOverloadByFileName.Text = "Обновить";
      this.btnOverloadByFileName.UseVisualStyleBackColor = true;
      this.btnOverloadByFileName.Click += new System.EventHandler(this.btnOverloadByFileName_Click);
      // 
      // btnSubsidyVerification
      // 
      this.btnSubsidyVerification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnSubsidyVerification.Location = new System.Drawing.Point(87, 372);
      this.btnSubsidyVerification.Name = "btnSubsidyVerification";
      this.btnSubsidyVerification.Size = new System.Drawing.Size(179, 23);
      this.btnSubsidyVerification.TabIndex = 58;
      this.btnSubsidyVerification.Text = "Выгрузить расхождения в Excel";
      this.btnSubsidyVerification.UseVisualStyleBackColor = true;
      this.btnSubsidyVerification.Click += new System.EventHandler(this.btnSubsidyVerification_Click);
      // 
      // lvObtainSubsidyFileNames
      // 
      this.lvObtainSubsidyFileNames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lvObtainSubsidyFileNames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderFileName,
            this.columnHeaderMonth,
            this.columnHeaderCountRow,
            this.columnHeaderTransactionRegisterId,
            this.columnHeaderTransactionDate});
      this.lvObtainSubsidyFileNames.FullRowSelect = true;
      this.lvObtainSubsidyFileNames.GridLines = true;
      this.lvObtainSubsidyFileNames.HideSelection = false;
      this.lvObtainSubsidyFileNames.Location = new System.Drawing.Point(3, 35);
      this.lvObtainSubsidyFileNames.MultiSelect = false;
      this.lvObtainSubsidyFileNames.Name = "lvObtainSubsidyFileNames";
      this.lvObtainSubsidyFileNames.Size = new System.Drawing.Size(808, 331);
      this.lvObtainSubsidyFileNames.TabIndex = 57;
      this.lvObtainSubsidyFileNames.UseCompatibleStateImageBehavior = false;
      this.lvObtainSubsidyFileNames.View = System.Windows.Forms.View.Details;
      this.lvObtainSubsidyFileNames.SelectedIndexChanged += new System.EventHandler(this.lvObtainSubsidyFileNames_SelectedIndexChanged);
      // 
      // columnHeaderFileName
      // 
      this.columnHeaderFileName.Text = "Название файла";
      this.columnHeaderFileName.Width = 250;
      // 
      // columnHeaderMonth
      // 
      this.columnHeaderMonth.Text = "Загруженный месяц";
      this.columnHeaderMonth.Width = 150;
      // 
      // columnHeaderCountRow
      // 
      this.columnHeaderCountRow.Text = "Количество строк из файла";
      this.columnHeaderCountRow.Width = 150;
      // 
      // columnHeaderTransactionRegisterId
      // 
      this.columnHeaderTransactionRegisterId.Text = "Номер транзакции";
      // 
      // columnHeaderTransactionDate
      // 
      this.columnHeaderTransactionDate.Text = "Дата транзакции";
      this.columnHeaderTransactionDate.Width = 80;
      // 
      // labelFilePath
      // 
      this.labelFilePath.AutoSize = true;
      this.labelFilePath.Location = new System.Drawing.Point(234, 64);
      this.labelFilePath.Name = "labelFilePath";
      this.labelFilePath.Size = new System.Drawing.Size(108, 13);
      this.labelFilePath.TabIndex = 45;
      this.labelFilePath.Text = "Загруженный файл:";
      // 
      // dtReportMonth
      // 
      this.dtReportMonth.CustomFormat = "MMMM yyyy";
      this.dtReportMonth.Enabled = false;
      this.dtReportMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtReportMonth.Location = new System.Drawing.Point(97, 60);
      this.dtReportMonth.Name = "dtReportMonth";
      this.dtReportMonth.ShowUpDown = true;
      this.dtReportMonth.Size = new System.Drawing.Size(121, 20);
      this.dtReportMonth.TabIndex = 51;
      this.dtReportMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(2, 64);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(92, 13);
      this.label3.TabIndex = 52;
      this.label3.Text = "Найденная дата:";
      // 
      // btHide
      // 
      this.btHide.Location = new System.Drawing.Point(83, 29);
      this.btHide.Name = "btHide";
      this.btHide.Size = new System.Drawing.Size(75, 23);
      this.btHide.TabIndex = 59;
      this.btHide.Text = "Закрыт&ь";
      this.btHide.UseVisualStyleBackColor = true;
      this.btHide.Click += new System.EventHandler(this.btHide_Click);
      // 
      // ExchangeSocialPaymentView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.btHide);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.dtReportMonth);
      this.Controls.Add(this.tbPFileName);
      this.Controls.Add(this.labelFilePath);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.labelTitle);
      this.Controls.Add(this.btnLoadNSocPaymentFile);
      this.Name = "ExchangeSocialPaymentView";
      this.Size = new System.Drawing.Size(831, 516);
      this.tabControl1.ResumeLayout(false);
      this.tabPageObtainSubsidyPayment.ResumeLayout(false);
      this.tabPageObtainSubsidyPayment.PerformLayout();
      this.tabPageObtainSubsidyDeleting.ResumeLayout(false);
      this.tabPageObtainSubsidyDeleting.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    private System.Windows.Forms.Button btnDeleteByFileName;
    private System.Windows.Forms.Button btnBondLchetWithAccountDelete;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button btnLoadNSocPaymentFile;
    private System.Windows.Forms.TextBox tbSubsidyLchet;
    private System.Windows.Forms.TextBox tbPFileName;
    private System.Windows.Forms.ListView lvPPayments;
    private System.Windows.Forms.ColumnHeader importId;
    private System.Windows.Forms.ColumnHeader fio;
    private System.Windows.Forms.ColumnHeader otoplenye;
    private System.Windows.Forms.ColumnHeader gvs;
    private System.Windows.Forms.ColumnHeader total;
    private System.Windows.Forms.Label labelTitle;
    private System.Windows.Forms.Button btnNextError;
    private Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
    private System.Windows.Forms.TextBox tbSubsidyFio;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Button btnSavePayments;
    private System.Windows.Forms.Button btnFioUpdate;
    private System.Windows.Forms.Button btnAutoRelation;
    private System.Windows.Forms.Label labelRelationCount;
    private System.Windows.Forms.Button btnBondLchetWithAccount;
    private System.Windows.Forms.OpenFileDialog ofdSocPaymentWays;
    private System.Windows.Forms.ColumnHeader accountId;
    private System.Windows.Forms.ColumnHeader obtainsubsidypaymentid;
    private System.Windows.Forms.Label labelLoaded;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label labelSavedTransaction;
    private System.Windows.Forms.Label labelErrors;
    private System.Windows.Forms.TextBox tbErrors;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPageObtainSubsidyPayment;
    private System.Windows.Forms.TabPage tabPageObtainSubsidyDeleting;
    private System.Windows.Forms.Label labelFilePath;
    private System.Windows.Forms.Button btnSubsidyVerification;
    private System.Windows.Forms.ListView lvObtainSubsidyFileNames;
    private System.Windows.Forms.ColumnHeader columnHeaderFileName;
    private System.Windows.Forms.ColumnHeader columnHeaderMonth;
    private System.Windows.Forms.ColumnHeader columnHeaderCountRow;
    private System.Windows.Forms.ColumnHeader columnHeaderTransactionRegisterId;
    private System.Windows.Forms.ColumnHeader columnHeaderTransactionDate;
    private System.Windows.Forms.DateTimePicker dtReportMonth;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox cbAccountFined;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Button btnOverloadByFileName;
    private System.Windows.Forms.ComboBox cbHeatRegion;
    private System.Windows.Forms.Label labelHeatRegion;
    private System.Windows.Forms.Button btHide;
    private System.Windows.Forms.RadioButton rbCurrentYear;
    private System.Windows.Forms.RadioButton rbAll;
    #endregion
  }
}
