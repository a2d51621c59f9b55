namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.RecalculationView
{
    partial class RecalculationView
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
            this.btnLvCopy = new System.Windows.Forms.Button();
            this.lvRecalculations = new System.Windows.Forms.ListView();
            this.RegisterDate = new System.Windows.Forms.ColumnHeader();
            this.AccountId = new System.Windows.Forms.ColumnHeader();
            this.FullNumber = new System.Windows.Forms.ColumnHeader();
            this.Address = new System.Windows.Forms.ColumnHeader();
            this.AbonentName = new System.Windows.Forms.ColumnHeader();
            this.ServiceName = new System.Windows.Forms.ColumnHeader();
            this.RegisterLevel = new System.Windows.Forms.ColumnHeader();
            this.GeneralStartDate = new System.Windows.Forms.ColumnHeader();
            this.GeneralEndDate = new System.Windows.Forms.ColumnHeader();
            this.Amount = new System.Windows.Forms.ColumnHeader();
            this.PeriodStartDate = new System.Windows.Forms.ColumnHeader();
            this.PeriodEndDate = new System.Windows.Forms.ColumnHeader();
            this.Square = new System.Windows.Forms.ColumnHeader();
            this.GeneralSquare = new System.Windows.Forms.ColumnHeader();
            this.IsActive = new System.Windows.Forms.ColumnHeader();
            this.PeopleNumber = new System.Windows.Forms.ColumnHeader();
            this.RateQuantity = new System.Windows.Forms.ColumnHeader();
            this.QuotaQuantity = new System.Windows.Forms.ColumnHeader();
            this.Volume = new System.Windows.Forms.ColumnHeader();
            this.ManualFactor = new System.Windows.Forms.ColumnHeader();
            this.CntDays = new System.Windows.Forms.ColumnHeader();
            this.ServiceGroupName = new System.Windows.Forms.ColumnHeader();
            this.lbTitle = new System.Windows.Forms.Label();
            this.dtMonth = new System.Windows.Forms.DateTimePicker();
            this.btnDeleteRecalc = new System.Windows.Forms.Button();
            this.btnGetRecalc = new System.Windows.Forms.Button();
            this.labelMonth = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpRecalculation = new System.Windows.Forms.TabPage();
            this.tpAncientYearDetail = new System.Windows.Forms.TabPage();
            this.btnChooseFolder = new System.Windows.Forms.Button();
            this.btnFileExport = new System.Windows.Forms.Button();
            this.tbFolderPath = new System.Windows.Forms.TextBox();
            this.labelFolderPath = new System.Windows.Forms.Label();
            this.lvAncientYearDetail = new System.Windows.Forms.ListView();
            this.chAddress = new System.Windows.Forms.ColumnHeader();
            this.chAccountFullNumber = new System.Windows.Forms.ColumnHeader();
            this.chFio = new System.Windows.Forms.ColumnHeader();
            this.chMonth = new System.Windows.Forms.ColumnHeader();
            this.chService = new System.Windows.Forms.ColumnHeader();
            this.chAmount = new System.Windows.Forms.ColumnHeader();
            this.chRecalculationReason = new System.Windows.Forms.ColumnHeader();
            this.chComment = new System.Windows.Forms.ColumnHeader();
            this.chDocument = new System.Windows.Forms.ColumnHeader();
            this.tpAncientYearDetailReport = new System.Windows.Forms.TabPage();
            this.reportViewerDetail = new Microsoft.Reporting.WinForms.ReportViewer();
            this.tpAncientYearAccountAndPeriodAgg = new System.Windows.Forms.TabPage();
            this.reportViewerAccountAndPeriodGroup = new Microsoft.Reporting.WinForms.ReportViewer();
            this.tpAncientYearAgg = new System.Windows.Forms.TabPage();
            this.reportViewerGroup = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnOpenUserManualAncientYear = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.tabControl1.SuspendLayout();
            this.tpRecalculation.SuspendLayout();
            this.tpAncientYearDetail.SuspendLayout();
            this.tpAncientYearDetailReport.SuspendLayout();
            this.tpAncientYearAccountAndPeriodAgg.SuspendLayout();
            this.tpAncientYearAgg.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnLvCopy
            // 
            this.btnLvCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLvCopy.Location = new System.Drawing.Point(4, 305);
            this.btnLvCopy.Name = "btnLvCopy";
            this.btnLvCopy.Size = new System.Drawing.Size(93, 23);
            this.btnLvCopy.TabIndex = 15;
            this.btnLvCopy.Text = "Копировать";
            this.btnLvCopy.UseVisualStyleBackColor = true;
            this.btnLvCopy.Click += new System.EventHandler(this.btnLvCopy_Click);
            // 
            // lvRecalculations
            // 
            this.lvRecalculations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvRecalculations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.RegisterDate,
            this.AccountId,
            this.FullNumber,
            this.Address,
            this.AbonentName,
            this.ServiceName,
            this.RegisterLevel,
            this.GeneralStartDate,
            this.GeneralEndDate,
            this.Amount,
            this.PeriodStartDate,
            this.PeriodEndDate,
            this.Square,
            this.GeneralSquare,
            this.IsActive,
            this.PeopleNumber,
            this.RateQuantity,
            this.QuotaQuantity,
            this.Volume,
            this.ManualFactor,
            this.CntDays,
            this.ServiceGroupName});
            this.lvRecalculations.FullRowSelect = true;
            this.lvRecalculations.HideSelection = false;
            this.lvRecalculations.Location = new System.Drawing.Point(6, 6);
            this.lvRecalculations.Name = "lvRecalculations";
            this.lvRecalculations.Size = new System.Drawing.Size(1017, 293);
            this.lvRecalculations.TabIndex = 12;
            this.lvRecalculations.UseCompatibleStateImageBehavior = false;
            this.lvRecalculations.View = System.Windows.Forms.View.Details;
            // 
            // RegisterDate
            // 
            this.RegisterDate.Text = "Месяц перерасчета";
            this.RegisterDate.Width = 107;
            // 
            // AccountId
            // 
            this.AccountId.Text = "Вн. номер";
            this.AccountId.Width = 40;
            // 
            // FullNumber
            // 
            this.FullNumber.Text = "Лицевой номер";
            this.FullNumber.Width = 100;
            // 
            // Address
            // 
            this.Address.Text = "Адрес";
            this.Address.Width = 150;
            // 
            // AbonentName
            // 
            this.AbonentName.Text = "Имя абонента";
            this.AbonentName.Width = 158;
            // 
            // ServiceName
            // 
            this.ServiceName.Text = "Услуга";
            this.ServiceName.Width = 119;
            // 
            // RegisterLevel
            // 
            this.RegisterLevel.Text = "Уровень приоритета";
            this.RegisterLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RegisterLevel.Width = 30;
            // 
            // GeneralStartDate
            // 
            this.GeneralStartDate.Text = "Общее начало периода";
            this.GeneralStartDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.GeneralStartDate.Width = 80;
            // 
            // GeneralEndDate
            // 
            this.GeneralEndDate.Text = "Общее окончание периода";
            this.GeneralEndDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.GeneralEndDate.Width = 80;
            // 
            // Amount
            // 
            this.Amount.Text = "Сумма";
            this.Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Amount.Width = 98;
            // 
            // PeriodStartDate
            // 
            this.PeriodStartDate.Text = "Начало периода";
            this.PeriodStartDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.PeriodStartDate.Width = 100;
            // 
            // PeriodEndDate
            // 
            this.PeriodEndDate.Text = "Окончание периода";
            this.PeriodEndDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.PeriodEndDate.Width = 100;
            // 
            // Square
            // 
            this.Square.Text = "Начисляемая площадь";
            this.Square.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GeneralSquare
            // 
            this.GeneralSquare.Text = "Общая площадь";
            this.GeneralSquare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // IsActive
            // 
            this.IsActive.Text = "Включена?";
            this.IsActive.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // PeopleNumber
            // 
            this.PeopleNumber.Text = "Кол-во проживающих";
            this.PeopleNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // RateQuantity
            // 
            this.RateQuantity.Text = "Тариф";
            this.RateQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // QuotaQuantity
            // 
            this.QuotaQuantity.Text = "Норматив";
            this.QuotaQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Volume
            // 
            this.Volume.Text = "Объем";
            this.Volume.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ManualFactor
            // 
            this.ManualFactor.Text = "Коэффициент";
            this.ManualFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // CntDays
            // 
            this.CntDays.Text = "Кол-во дней";
            this.CntDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ServiceGroupName
            // 
            this.ServiceGroupName.Text = "Квитанция";
            this.ServiceGroupName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ServiceGroupName.Width = 200;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.lbTitle.ForeColor = System.Drawing.Color.Navy;
            this.lbTitle.Location = new System.Drawing.Point(6, 4);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(273, 22);
            this.lbTitle.TabIndex = 17;
            this.lbTitle.Text = "Автоматические перерасчеты";
            // 
            // dtMonth
            // 
            this.dtMonth.CustomFormat = "MMMM yyyy";
            this.dtMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonth.Location = new System.Drawing.Point(129, 37);
            this.dtMonth.Name = "dtMonth";
            this.dtMonth.ShowUpDown = true;
            this.dtMonth.Size = new System.Drawing.Size(117, 20);
            this.dtMonth.TabIndex = 24;
            this.dtMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // btnDeleteRecalc
            // 
            this.btnDeleteRecalc.ForeColor = System.Drawing.Color.Maroon;
            this.btnDeleteRecalc.Location = new System.Drawing.Point(203, 63);
            this.btnDeleteRecalc.Name = "btnDeleteRecalc";
            this.btnDeleteRecalc.Size = new System.Drawing.Size(76, 23);
            this.btnDeleteRecalc.TabIndex = 22;
            this.btnDeleteRecalc.Text = "Удалить";
            this.btnDeleteRecalc.UseVisualStyleBackColor = true;
            this.btnDeleteRecalc.Click += new System.EventHandler(this.btnDeleteRecalc_Click);
            // 
            // btnGetRecalc
            // 
            this.btnGetRecalc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnGetRecalc.Location = new System.Drawing.Point(8, 63);
            this.btnGetRecalc.Name = "btnGetRecalc";
            this.btnGetRecalc.Size = new System.Drawing.Size(75, 23);
            this.btnGetRecalc.TabIndex = 20;
            this.btnGetRecalc.Text = "Расчет";
            this.btnGetRecalc.UseVisualStyleBackColor = true;
            this.btnGetRecalc.Click += new System.EventHandler(this.btnGetRecalc_Click);
            // 
            // labelMonth
            // 
            this.labelMonth.AutoSize = true;
            this.labelMonth.Location = new System.Drawing.Point(10, 40);
            this.labelMonth.Name = "labelMonth";
            this.labelMonth.Size = new System.Drawing.Size(113, 13);
            this.labelMonth.TabIndex = 19;
            this.labelMonth.Text = "Месяц перерасчетов";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(89, 63);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 17;
            this.btnRefresh.Text = "Обновить";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpRecalculation);
            this.tabControl1.Controls.Add(this.tpAncientYearDetail);
            this.tabControl1.Controls.Add(this.tpAncientYearDetailReport);
            this.tabControl1.Controls.Add(this.tpAncientYearAccountAndPeriodAgg);
            this.tabControl1.Controls.Add(this.tpAncientYearAgg);
            this.tabControl1.Location = new System.Drawing.Point(3, 101);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1037, 360);
            this.tabControl1.TabIndex = 25;
            // 
            // tpRecalculation
            // 
            this.tpRecalculation.Controls.Add(this.lvRecalculations);
            this.tpRecalculation.Controls.Add(this.btnLvCopy);
            this.tpRecalculation.Location = new System.Drawing.Point(4, 22);
            this.tpRecalculation.Name = "tpRecalculation";
            this.tpRecalculation.Padding = new System.Windows.Forms.Padding(3);
            this.tpRecalculation.Size = new System.Drawing.Size(1029, 334);
            this.tpRecalculation.TabIndex = 0;
            this.tpRecalculation.Text = "Детализация перерасчетов";
            this.tpRecalculation.UseVisualStyleBackColor = true;
            // 
            // tpAncientYearDetail
            // 
            this.tpAncientYearDetail.Controls.Add(this.btnChooseFolder);
            this.tpAncientYearDetail.Controls.Add(this.btnFileExport);
            this.tpAncientYearDetail.Controls.Add(this.tbFolderPath);
            this.tpAncientYearDetail.Controls.Add(this.labelFolderPath);
            this.tpAncientYearDetail.Controls.Add(this.lvAncientYearDetail);
            this.tpAncientYearDetail.Location = new System.Drawing.Point(4, 22);
            this.tpAncientYearDetail.Name = "tpAncientYearDetail";
            this.tpAncientYearDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tpAncientYearDetail.Size = new System.Drawing.Size(1029, 334);
            this.tpAncientYearDetail.TabIndex = 1;
            this.tpAncientYearDetail.Text = "Перерасчеты прошлых лет";
            this.tpAncientYearDetail.UseVisualStyleBackColor = true;
            // 
            // btnChooseFolder
            // 
            this.btnChooseFolder.Location = new System.Drawing.Point(430, 6);
            this.btnChooseFolder.Name = "btnChooseFolder";
            this.btnChooseFolder.Size = new System.Drawing.Size(24, 22);
            this.btnChooseFolder.TabIndex = 27;
            this.btnChooseFolder.Text = "...";
            this.btnChooseFolder.UseVisualStyleBackColor = true;
            this.btnChooseFolder.Click += new System.EventHandler(this.btnChooseFolder_Click);
            // 
            // btnFileExport
            // 
            this.btnFileExport.Location = new System.Drawing.Point(487, 6);
            this.btnFileExport.Name = "btnFileExport";
            this.btnFileExport.Size = new System.Drawing.Size(289, 22);
            this.btnFileExport.TabIndex = 26;
            this.btnFileExport.Text = "Выгрузить пакет документов по перерасчетам прошлых лет";
            this.btnFileExport.UseVisualStyleBackColor = true;
            this.btnFileExport.Click += new System.EventHandler(this.btnFileExport_Click);
            // 
            // tbFolderPath
            // 
            this.tbFolderPath.Location = new System.Drawing.Point(109, 8);
            this.tbFolderPath.Name = "tbFolderPath";
            this.tbFolderPath.Size = new System.Drawing.Size(315, 20);
            this.tbFolderPath.TabIndex = 25;
            // 
            // labelFolderPath
            // 
            this.labelFolderPath.AutoSize = true;
            this.labelFolderPath.Location = new System.Drawing.Point(7, 10);
            this.labelFolderPath.Name = "labelFolderPath";
            this.labelFolderPath.Size = new System.Drawing.Size(76, 13);
            this.labelFolderPath.TabIndex = 24;
            this.labelFolderPath.Text = "Путь к папке:";
            // 
            // lvAncientYearDetail
            // 
            this.lvAncientYearDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvAncientYearDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAddress,
            this.chAccountFullNumber,
            this.chFio,
            this.chMonth,
            this.chService,
            this.chAmount,
            this.chRecalculationReason,
            this.chComment,
            this.chDocument});
            this.lvAncientYearDetail.FullRowSelect = true;
            this.lvAncientYearDetail.HideSelection = false;
            this.lvAncientYearDetail.Location = new System.Drawing.Point(6, 38);
            this.lvAncientYearDetail.Name = "lvAncientYearDetail";
            this.lvAncientYearDetail.Size = new System.Drawing.Size(803, 290);
            this.lvAncientYearDetail.TabIndex = 23;
            this.lvAncientYearDetail.UseCompatibleStateImageBehavior = false;
            this.lvAncientYearDetail.View = System.Windows.Forms.View.Details;
            this.lvAncientYearDetail.DoubleClick += new System.EventHandler(this.lvAncientYearDetail_DoubleClick);
            // 
            // chAddress
            // 
            this.chAddress.Text = "Адрес";
            this.chAddress.Width = 150;
            // 
            // chAccountFullNumber
            // 
            this.chAccountFullNumber.Text = "Лицевой";
            this.chAccountFullNumber.Width = 100;
            // 
            // chFio
            // 
            this.chFio.Text = "Ф.И.О";
            this.chFio.Width = 210;
            // 
            // chMonth
            // 
            this.chMonth.Text = "Месяц";
            this.chMonth.Width = 80;
            // 
            // chService
            // 
            this.chService.Text = "Услуга";
            this.chService.Width = 160;
            // 
            // chAmount
            // 
            this.chAmount.Text = "Перерасчёт";
            this.chAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chAmount.Width = 73;
            // 
            // chRecalculationReason
            // 
            this.chRecalculationReason.Text = "Причина";
            this.chRecalculationReason.Width = 160;
            // 
            // chComment
            // 
            this.chComment.Text = "Комментарий";
            this.chComment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chComment.Width = 160;
            // 
            // chDocument
            // 
            this.chDocument.Text = "Документ";
            this.chDocument.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chDocument.Width = 130;
            // 
            // tpAncientYearDetailReport
            // 
            this.tpAncientYearDetailReport.Controls.Add(this.reportViewerDetail);
            this.tpAncientYearDetailReport.Location = new System.Drawing.Point(4, 22);
            this.tpAncientYearDetailReport.Name = "tpAncientYearDetailReport";
            this.tpAncientYearDetailReport.Padding = new System.Windows.Forms.Padding(3);
            this.tpAncientYearDetailReport.Size = new System.Drawing.Size(1029, 334);
            this.tpAncientYearDetailReport.TabIndex = 3;
            this.tpAncientYearDetailReport.Text = "Перерасчеты прошлых лет (Вид для печати )";
            this.tpAncientYearDetailReport.UseVisualStyleBackColor = true;
            // 
            // reportViewerDetail
            // 
            this.reportViewerDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewerDetail.Location = new System.Drawing.Point(3, 3);
            this.reportViewerDetail.Margin = new System.Windows.Forms.Padding(1);
            this.reportViewerDetail.Name = "reportViewerDetail";
            this.reportViewerDetail.Size = new System.Drawing.Size(1023, 328);
            this.reportViewerDetail.TabIndex = 4;
            // 
            // tpAncientYearAccountAndPeriodAgg
            // 
            this.tpAncientYearAccountAndPeriodAgg.Controls.Add(this.reportViewerAccountAndPeriodGroup);
            this.tpAncientYearAccountAndPeriodAgg.Location = new System.Drawing.Point(4, 22);
            this.tpAncientYearAccountAndPeriodAgg.Name = "tpAncientYearAccountAndPeriodAgg";
            this.tpAncientYearAccountAndPeriodAgg.Size = new System.Drawing.Size(1029, 334);
            this.tpAncientYearAccountAndPeriodAgg.TabIndex = 4;
            this.tpAncientYearAccountAndPeriodAgg.Text = "Перерасчеты прошлых лет (группировка по лицевым и периодам)";
            this.tpAncientYearAccountAndPeriodAgg.UseVisualStyleBackColor = true;
            // 
            // reportViewerAccountAndPeriodGroup
            // 
            this.reportViewerAccountAndPeriodGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewerAccountAndPeriodGroup.Location = new System.Drawing.Point(0, 0);
            this.reportViewerAccountAndPeriodGroup.Margin = new System.Windows.Forms.Padding(1);
            this.reportViewerAccountAndPeriodGroup.Name = "reportViewerAccountAndPeriodGroup";
            this.reportViewerAccountAndPeriodGroup.Size = new System.Drawing.Size(1029, 334);
            this.reportViewerAccountAndPeriodGroup.TabIndex = 0;
            // 
            // tpAncientYearAgg
            // 
            this.tpAncientYearAgg.Controls.Add(this.reportViewerGroup);
            this.tpAncientYearAgg.Location = new System.Drawing.Point(4, 22);
            this.tpAncientYearAgg.Name = "tpAncientYearAgg";
            this.tpAncientYearAgg.Size = new System.Drawing.Size(1029, 334);
            this.tpAncientYearAgg.TabIndex = 2;
            this.tpAncientYearAgg.Text = "Перерасчеты прошлых лет (сгруппирован)";
            this.tpAncientYearAgg.UseVisualStyleBackColor = true;
            // 
            // reportViewerGroup
            // 
            this.reportViewerGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewerGroup.Location = new System.Drawing.Point(0, 0);
            this.reportViewerGroup.Margin = new System.Windows.Forms.Padding(1);
            this.reportViewerGroup.Name = "reportViewerGroup";
            this.reportViewerGroup.Size = new System.Drawing.Size(1029, 334);
            this.reportViewerGroup.TabIndex = 5;
            // 
            // btnOpenUserManualAncientYear
            // 
            this.btnOpenUserManualAncientYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenUserManualAncientYear.Location = new System.Drawing.Point(702, 10);
            this.btnOpenUserManualAncientYear.Name = "btnOpenUserManualAncientYear";
            this.btnOpenUserManualAncientYear.Size = new System.Drawing.Size(260, 23);
            this.btnOpenUserManualAncientYear.TabIndex = 58;
            this.btnOpenUserManualAncientYear.Text = "Инструкция для перерасчетов прошлых лет";
            this.btnOpenUserManualAncientYear.UseVisualStyleBackColor = true;
            this.btnOpenUserManualAncientYear.Click += new System.EventHandler(this.btnOpenUserManualAncientYear_Click);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(966, 10);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(75, 23);
            this.btHide.TabIndex = 59;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(302, 65);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 80;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(410, 64);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(626, 23);
            this.addressGroupPanel1.TabIndex = 79;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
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
            this.accountPicker1.Location = new System.Drawing.Point(410, 37);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(626, 23);
            this.accountPicker1.TabIndex = 77;
            this.accountPicker1.AccountFullNumberSelected += new System.EventHandler(this.accountPicker1_AddressChanged);
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(302, 41);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 78;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // RecalculationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbAddressGroup);
            this.Controls.Add(this.addressGroupPanel1);
            this.Controls.Add(this.accountPicker1);
            this.Controls.Add(this.rbAddress);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.btnOpenUserManualAncientYear);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.dtMonth);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.btnDeleteRecalc);
            this.Controls.Add(this.labelMonth);
            this.Controls.Add(this.btnGetRecalc);
            this.Controls.Add(this.btnRefresh);
            this.Name = "RecalculationView";
            this.Size = new System.Drawing.Size(1045, 462);
            this.tabControl1.ResumeLayout(false);
            this.tpRecalculation.ResumeLayout(false);
            this.tpAncientYearDetail.ResumeLayout(false);
            this.tpAncientYearDetail.PerformLayout();
            this.tpAncientYearDetailReport.ResumeLayout(false);
            this.tpAncientYearAccountAndPeriodAgg.ResumeLayout(false);
            this.tpAncientYearAgg.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnLvCopy;
        private System.Windows.Forms.ListView lvRecalculations;
        private System.Windows.Forms.ColumnHeader RegisterDate;
        private System.Windows.Forms.ColumnHeader AccountId;
        private System.Windows.Forms.ColumnHeader FullNumber;
        private System.Windows.Forms.ColumnHeader Address;
        private System.Windows.Forms.ColumnHeader AbonentName;
        private System.Windows.Forms.ColumnHeader ServiceName;
        private System.Windows.Forms.ColumnHeader GeneralStartDate;
        private System.Windows.Forms.ColumnHeader GeneralEndDate;
        private System.Windows.Forms.ColumnHeader Amount;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Button btnGetRecalc;
        private System.Windows.Forms.Label labelMonth;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ColumnHeader RegisterLevel;
        private System.Windows.Forms.Button btnDeleteRecalc;
        private System.Windows.Forms.ColumnHeader PeriodStartDate;
        private System.Windows.Forms.ColumnHeader PeriodEndDate;
        private System.Windows.Forms.ColumnHeader Square;
        private System.Windows.Forms.ColumnHeader PeopleNumber;
        private System.Windows.Forms.ColumnHeader RateQuantity;
        private System.Windows.Forms.ColumnHeader QuotaQuantity;
        private System.Windows.Forms.ColumnHeader Volume;
        private System.Windows.Forms.ColumnHeader ManualFactor;
        private System.Windows.Forms.ColumnHeader CntDays;
        private System.Windows.Forms.ColumnHeader GeneralSquare;
        private System.Windows.Forms.ColumnHeader ServiceGroupName;
        private System.Windows.Forms.ColumnHeader IsActive;
        private System.Windows.Forms.DateTimePicker dtMonth;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpRecalculation;
        private System.Windows.Forms.TabPage tpAncientYearDetail;
        private System.Windows.Forms.TabPage tpAncientYearAgg;
        private System.Windows.Forms.ListView lvAncientYearDetail;
        private System.Windows.Forms.ColumnHeader chAddress;
        private System.Windows.Forms.ColumnHeader chAccountFullNumber;
        private System.Windows.Forms.ColumnHeader chMonth;
        private System.Windows.Forms.ColumnHeader chService;
        private System.Windows.Forms.ColumnHeader chAmount;
        private System.Windows.Forms.ColumnHeader chRecalculationReason;
        private System.Windows.Forms.ColumnHeader chComment;
        private System.Windows.Forms.ColumnHeader chDocument;
        private System.Windows.Forms.ColumnHeader chFio;
        private System.Windows.Forms.TabPage tpAncientYearDetailReport;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewerDetail;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewerGroup;
        private System.Windows.Forms.TextBox tbFolderPath;
        private System.Windows.Forms.Label labelFolderPath;
        private System.Windows.Forms.Button btnFileExport;
        private System.Windows.Forms.Button btnChooseFolder;
        private System.Windows.Forms.Button btnOpenUserManualAncientYear;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.TabPage tpAncientYearAccountAndPeriodAgg;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewerAccountAndPeriodGroup;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.RadioButton rbAddress;
    }
}
