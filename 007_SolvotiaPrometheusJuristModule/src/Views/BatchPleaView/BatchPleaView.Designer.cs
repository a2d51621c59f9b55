namespace Solvotia.Prometheus.JuristModule.Views.BatchPleaView
{
    partial class BatchPleaView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.btManual = new System.Windows.Forms.Button();
            this.btSettings = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.gbFilter = new System.Windows.Forms.GroupBox();
            this.lblFilter = new System.Windows.Forms.Label();
            this.tbFilter = new System.Windows.Forms.TextBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnDropList = new System.Windows.Forms.Button();
            this.lvPeriods = new System.Windows.Forms.ListView();
            this.chAccount = new System.Windows.Forms.ColumnHeader();
            this.chFio = new System.Windows.Forms.ColumnHeader();
            this.chAddress = new System.Windows.Forms.ColumnHeader();
            this.chPeriodStart = new System.Windows.Forms.ColumnHeader();
            this.chPeriodEnd = new System.Windows.Forms.ColumnHeader();
            this.chDebt = new System.Windows.Forms.ColumnHeader();
            this.chPenalty = new System.Windows.Forms.ColumnHeader();
            this.chDuty = new System.Windows.Forms.ColumnHeader();
            this.lblPeriodsCount = new System.Windows.Forms.Label();
            this.gbPrint = new System.Windows.Forms.GroupBox();
            this.lblSuitType = new System.Windows.Forms.Label();
            this.cbSuitType = new System.Windows.Forms.ComboBox();
            this.lblDeclarative = new System.Windows.Forms.Label();
            this.cbDeclarative = new System.Windows.Forms.ComboBox();
            this.lblPetitionary = new System.Windows.Forms.Label();
            this.cbPetitionary = new System.Windows.Forms.ComboBox();
            this.lblAttach = new System.Windows.Forms.Label();
            this.cbAttach = new System.Windows.Forms.ComboBox();
            this.lblPrinter = new System.Windows.Forms.Label();
            this.cbPrinter = new System.Windows.Forms.ComboBox();
            this.chbRequestTakingEvidence = new System.Windows.Forms.CheckBox();
            this.rbViewer = new System.Windows.Forms.RadioButton();
            this.rbPrinter = new System.Windows.Forms.RadioButton();
            this.rbPdf = new System.Windows.Forms.RadioButton();
            this.btnPrint = new System.Windows.Forms.Button();
            this.frViewer = new FastReport.Preview.PreviewControl();
            this.fbdPdfFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.gbFilter.SuspendLayout();
            this.gbPrint.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle.Location = new System.Drawing.Point(3, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(321, 22);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Массовая печать исковых пакетов";
            // 
            // btManual
            // 
            this.btManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btManual.Location = new System.Drawing.Point(742, 4);
            this.btManual.Name = "btManual";
            this.btManual.Size = new System.Drawing.Size(110, 23);
            this.btManual.TabIndex = 1;
            this.btManual.Text = "Руководство";
            this.btManual.UseVisualStyleBackColor = true;
            this.btManual.Click += new System.EventHandler(this.btManual_Click);
            // 
            // btSettings
            // 
            this.btSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSettings.Location = new System.Drawing.Point(858, 4);
            this.btSettings.Name = "btSettings";
            this.btSettings.Size = new System.Drawing.Size(110, 23);
            this.btSettings.TabIndex = 2;
            this.btSettings.Text = "Настройки";
            this.btSettings.UseVisualStyleBackColor = true;
            this.btSettings.Click += new System.EventHandler(this.btSettings_Click);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(974, 4);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(120, 23);
            this.btHide.TabIndex = 3;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // gbFilter
            // 
            this.gbFilter.Controls.Add(this.lblFilter);
            this.gbFilter.Controls.Add(this.tbFilter);
            this.gbFilter.Controls.Add(this.btnRefresh);
            this.gbFilter.Controls.Add(this.btnDropList);
            this.gbFilter.Location = new System.Drawing.Point(6, 34);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.Size = new System.Drawing.Size(600, 50);
            this.gbFilter.TabIndex = 4;
            this.gbFilter.TabStop = false;
            this.gbFilter.Text = "Список должников";
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(8, 22);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(47, 13);
            this.lblFilter.TabIndex = 0;
            this.lblFilter.Text = "Фильтр:";
            // 
            // tbFilter
            // 
            this.tbFilter.Location = new System.Drawing.Point(60, 19);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(300, 20);
            this.tbFilter.TabIndex = 1;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(370, 17);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 23);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Обновить";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnDropList
            // 
            this.btnDropList.Location = new System.Drawing.Point(476, 17);
            this.btnDropList.Name = "btnDropList";
            this.btnDropList.Size = new System.Drawing.Size(116, 23);
            this.btnDropList.TabIndex = 3;
            this.btnDropList.Text = "Очистить список";
            this.btnDropList.UseVisualStyleBackColor = true;
            this.btnDropList.Click += new System.EventHandler(this.btnDropList_Click);
            // 
            // lvPeriods
            // 
            this.lvPeriods.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lvPeriods.CheckBoxes = true;
            this.lvPeriods.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAccount,
            this.chFio,
            this.chAddress,
            this.chPeriodStart,
            this.chPeriodEnd,
            this.chDebt,
            this.chPenalty,
            this.chDuty});
            this.lvPeriods.FullRowSelect = true;
            this.lvPeriods.HideSelection = false;
            this.lvPeriods.Location = new System.Drawing.Point(6, 90);
            this.lvPeriods.MultiSelect = false;
            this.lvPeriods.Name = "lvPeriods";
            this.lvPeriods.Size = new System.Drawing.Size(600, 252);
            this.lvPeriods.TabIndex = 5;
            this.lvPeriods.UseCompatibleStateImageBehavior = false;
            this.lvPeriods.View = System.Windows.Forms.View.Details;
            this.lvPeriods.DoubleClick += new System.EventHandler(this.lvPeriods_DoubleClick);
            // 
            // chAccount
            // 
            this.chAccount.Text = "Лицевой счёт";
            this.chAccount.Width = 90;
            // 
            // chFio
            // 
            this.chFio.Text = "Ответчик";
            this.chFio.Width = 140;
            // 
            // chAddress
            // 
            this.chAddress.Text = "Адрес";
            this.chAddress.Width = 160;
            // 
            // chPeriodStart
            // 
            this.chPeriodStart.Text = "Период с";
            this.chPeriodStart.Width = 70;
            // 
            // chPeriodEnd
            // 
            this.chPeriodEnd.Text = "по";
            this.chPeriodEnd.Width = 70;
            // 
            // chDebt
            // 
            this.chDebt.Text = "Долг";
            this.chDebt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chDebt.Width = 80;
            // 
            // chPenalty
            // 
            this.chPenalty.Text = "Пеня";
            this.chPenalty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chPenalty.Width = 70;
            // 
            // chDuty
            // 
            this.chDuty.Text = "Госпошлина";
            this.chDuty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chDuty.Width = 80;
            // 
            // lblPeriodsCount
            // 
            this.lblPeriodsCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPeriodsCount.AutoSize = true;
            this.lblPeriodsCount.Location = new System.Drawing.Point(6, 346);
            this.lblPeriodsCount.Name = "lblPeriodsCount";
            this.lblPeriodsCount.Size = new System.Drawing.Size(130, 13);
            this.lblPeriodsCount.TabIndex = 6;
            this.lblPeriodsCount.Text = "Периодов задолженности: 0";
            // 
            // gbPrint
            // 
            this.gbPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbPrint.Controls.Add(this.lblSuitType);
            this.gbPrint.Controls.Add(this.cbSuitType);
            this.gbPrint.Controls.Add(this.lblDeclarative);
            this.gbPrint.Controls.Add(this.cbDeclarative);
            this.gbPrint.Controls.Add(this.lblPetitionary);
            this.gbPrint.Controls.Add(this.cbPetitionary);
            this.gbPrint.Controls.Add(this.lblAttach);
            this.gbPrint.Controls.Add(this.cbAttach);
            this.gbPrint.Controls.Add(this.lblPrinter);
            this.gbPrint.Controls.Add(this.cbPrinter);
            this.gbPrint.Controls.Add(this.chbRequestTakingEvidence);
            this.gbPrint.Controls.Add(this.rbViewer);
            this.gbPrint.Controls.Add(this.rbPrinter);
            this.gbPrint.Controls.Add(this.rbPdf);
            this.gbPrint.Controls.Add(this.btnPrint);
            this.gbPrint.Location = new System.Drawing.Point(6, 364);
            this.gbPrint.Name = "gbPrint";
            this.gbPrint.Size = new System.Drawing.Size(600, 182);
            this.gbPrint.TabIndex = 7;
            this.gbPrint.TabStop = false;
            this.gbPrint.Text = "Печать исковых пакетов";
            // 
            // lblSuitType
            // 
            this.lblSuitType.AutoSize = true;
            this.lblSuitType.Location = new System.Drawing.Point(8, 22);
            this.lblSuitType.Name = "lblSuitType";
            this.lblSuitType.Size = new System.Drawing.Size(85, 13);
            this.lblSuitType.TabIndex = 0;
            this.lblSuitType.Text = "Вид заявления";
            // 
            // cbSuitType
            // 
            this.cbSuitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSuitType.FormattingEnabled = true;
            this.cbSuitType.Location = new System.Drawing.Point(130, 19);
            this.cbSuitType.Name = "cbSuitType";
            this.cbSuitType.Size = new System.Drawing.Size(300, 21);
            this.cbSuitType.TabIndex = 1;
            this.cbSuitType.SelectedIndexChanged += new System.EventHandler(this.cbSuitType_SelectedIndexChanged);
            // 
            // lblDeclarative
            // 
            this.lblDeclarative.AutoSize = true;
            this.lblDeclarative.Location = new System.Drawing.Point(8, 49);
            this.lblDeclarative.Name = "lblDeclarative";
            this.lblDeclarative.Size = new System.Drawing.Size(66, 13);
            this.lblDeclarative.TabIndex = 2;
            this.lblDeclarative.Text = "Заявление";
            // 
            // cbDeclarative
            // 
            this.cbDeclarative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeclarative.FormattingEnabled = true;
            this.cbDeclarative.Location = new System.Drawing.Point(130, 46);
            this.cbDeclarative.Name = "cbDeclarative";
            this.cbDeclarative.Size = new System.Drawing.Size(300, 21);
            this.cbDeclarative.TabIndex = 3;
            // 
            // lblPetitionary
            // 
            this.lblPetitionary.AutoSize = true;
            this.lblPetitionary.Location = new System.Drawing.Point(8, 76);
            this.lblPetitionary.Name = "lblPetitionary";
            this.lblPetitionary.Size = new System.Drawing.Size(71, 13);
            this.lblPetitionary.TabIndex = 4;
            this.lblPetitionary.Text = "Ходатайство";
            // 
            // cbPetitionary
            // 
            this.cbPetitionary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPetitionary.FormattingEnabled = true;
            this.cbPetitionary.Location = new System.Drawing.Point(130, 73);
            this.cbPetitionary.Name = "cbPetitionary";
            this.cbPetitionary.Size = new System.Drawing.Size(300, 21);
            this.cbPetitionary.TabIndex = 5;
            // 
            // lblAttach
            // 
            this.lblAttach.AutoSize = true;
            this.lblAttach.Location = new System.Drawing.Point(8, 103);
            this.lblAttach.Name = "lblAttach";
            this.lblAttach.Size = new System.Drawing.Size(68, 13);
            this.lblAttach.TabIndex = 6;
            this.lblAttach.Text = "Приложение";
            // 
            // cbAttach
            // 
            this.cbAttach.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAttach.FormattingEnabled = true;
            this.cbAttach.Location = new System.Drawing.Point(130, 100);
            this.cbAttach.Name = "cbAttach";
            this.cbAttach.Size = new System.Drawing.Size(300, 21);
            this.cbAttach.TabIndex = 7;
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(8, 130);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Size = new System.Drawing.Size(50, 13);
            this.lblPrinter.TabIndex = 8;
            this.lblPrinter.Text = "Принтер";
            // 
            // cbPrinter
            // 
            this.cbPrinter.FormattingEnabled = true;
            this.cbPrinter.Location = new System.Drawing.Point(130, 127);
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new System.Drawing.Size(300, 21);
            this.cbPrinter.TabIndex = 9;
            // 
            // chbRequestTakingEvidence
            // 
            this.chbRequestTakingEvidence.AutoSize = true;
            this.chbRequestTakingEvidence.Location = new System.Drawing.Point(130, 155);
            this.chbRequestTakingEvidence.Name = "chbRequestTakingEvidence";
            this.chbRequestTakingEvidence.Size = new System.Drawing.Size(262, 17);
            this.chbRequestTakingEvidence.TabIndex = 10;
            this.chbRequestTakingEvidence.Text = "Ходатайство об истребовании доказательств";
            this.chbRequestTakingEvidence.UseVisualStyleBackColor = true;
            // 
            // rbViewer
            // 
            this.rbViewer.AutoSize = true;
            this.rbViewer.Location = new System.Drawing.Point(446, 20);
            this.rbViewer.Name = "rbViewer";
            this.rbViewer.Size = new System.Drawing.Size(75, 17);
            this.rbViewer.TabIndex = 11;
            this.rbViewer.TabStop = true;
            this.rbViewer.Text = "На экран";
            this.rbViewer.UseVisualStyleBackColor = true;
            // 
            // rbPrinter
            // 
            this.rbPrinter.AutoSize = true;
            this.rbPrinter.Location = new System.Drawing.Point(446, 43);
            this.rbPrinter.Name = "rbPrinter";
            this.rbPrinter.Size = new System.Drawing.Size(87, 17);
            this.rbPrinter.TabIndex = 12;
            this.rbPrinter.Text = "На принтер";
            this.rbPrinter.UseVisualStyleBackColor = true;
            // 
            // rbPdf
            // 
            this.rbPdf.AutoSize = true;
            this.rbPdf.Location = new System.Drawing.Point(446, 66);
            this.rbPdf.Name = "rbPdf";
            this.rbPdf.Size = new System.Drawing.Size(83, 17);
            this.rbPdf.TabIndex = 13;
            this.rbPdf.Text = "В файлы PDF";
            this.rbPdf.UseVisualStyleBackColor = true;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(446, 125);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(146, 23);
            this.btnPrint.TabIndex = 14;
            this.btnPrint.Text = "Сформировать";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // frViewer
            // 
            this.frViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.frViewer.Location = new System.Drawing.Point(612, 34);
            this.frViewer.Name = "frViewer";
            this.frViewer.Size = new System.Drawing.Size(482, 512);
            this.frViewer.TabIndex = 8;
            // 
            // BatchPleaView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.frViewer);
            this.Controls.Add(this.gbPrint);
            this.Controls.Add(this.lblPeriodsCount);
            this.Controls.Add(this.lvPeriods);
            this.Controls.Add(this.gbFilter);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.btSettings);
            this.Controls.Add(this.btManual);
            this.Controls.Add(this.lblTitle);
            this.Name = "BatchPleaView";
            this.Size = new System.Drawing.Size(1100, 552);
            this.gbFilter.ResumeLayout(false);
            this.gbFilter.PerformLayout();
            this.gbPrint.ResumeLayout(false);
            this.gbPrint.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btManual;
        private System.Windows.Forms.Button btSettings;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.GroupBox gbFilter;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.TextBox tbFilter;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnDropList;
        private System.Windows.Forms.ListView lvPeriods;
        private System.Windows.Forms.ColumnHeader chAccount;
        private System.Windows.Forms.ColumnHeader chFio;
        private System.Windows.Forms.ColumnHeader chAddress;
        private System.Windows.Forms.ColumnHeader chPeriodStart;
        private System.Windows.Forms.ColumnHeader chPeriodEnd;
        private System.Windows.Forms.ColumnHeader chDebt;
        private System.Windows.Forms.ColumnHeader chPenalty;
        private System.Windows.Forms.ColumnHeader chDuty;
        private System.Windows.Forms.Label lblPeriodsCount;
        private System.Windows.Forms.GroupBox gbPrint;
        private System.Windows.Forms.Label lblSuitType;
        private System.Windows.Forms.ComboBox cbSuitType;
        private System.Windows.Forms.Label lblDeclarative;
        private System.Windows.Forms.ComboBox cbDeclarative;
        private System.Windows.Forms.Label lblPetitionary;
        private System.Windows.Forms.ComboBox cbPetitionary;
        private System.Windows.Forms.Label lblAttach;
        private System.Windows.Forms.ComboBox cbAttach;
        private System.Windows.Forms.Label lblPrinter;
        private System.Windows.Forms.ComboBox cbPrinter;
        private System.Windows.Forms.CheckBox chbRequestTakingEvidence;
        private System.Windows.Forms.RadioButton rbViewer;
        private System.Windows.Forms.RadioButton rbPrinter;
        private System.Windows.Forms.RadioButton rbPdf;
        private System.Windows.Forms.Button btnPrint;
        private FastReport.Preview.PreviewControl frViewer;
        private System.Windows.Forms.FolderBrowserDialog fbdPdfFolder;
    }
}
