namespace Solvotia.Prometheus.BillingCenterModule.Views.References.AddressHouseDetailView
{
    public partial class AddressHouseDetailView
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
                    _presenter.Dispose();

                if (components != null)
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
            this.components = new System.ComponentModel.Container();
            this.labelTitle = new System.Windows.Forms.Label();
            this.groupBoxPaymentWayEditor = new System.Windows.Forms.GroupBox();
            this.dtPeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.btnNewRec = new System.Windows.Forms.Button();
            this.gbServiceProviderInfo = new System.Windows.Forms.GroupBox();
            this.btnServiceProviderHelp = new System.Windows.Forms.Button();
            this.tlServiceProvider = new System.Windows.Forms.TableLayoutPanel();
            this.pnColdWaterContract = new System.Windows.Forms.Panel();
            this.lblServiceProviderColdWaterContract = new System.Windows.Forms.Label();
            this.tbServiceProviderColdWaterContract = new System.Windows.Forms.TextBox();
            this.pnHeatingContract = new System.Windows.Forms.Panel();
            this.tbServiceProviderHeatingContract = new System.Windows.Forms.TextBox();
            this.lblServiceProviderHeatingContract = new System.Windows.Forms.Label();
            this.lblServiceProviderName = new System.Windows.Forms.Label();
            this.tbServiceProviderName = new System.Windows.Forms.TextBox();
            this.helpIsOpenHeatWater = new System.Windows.Forms.Button();
            this.chbIsOpenHeatWater = new System.Windows.Forms.CheckBox();
            this.chbIsSingleComponentHotwater = new System.Windows.Forms.CheckBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.labelHouseAdministrationType = new System.Windows.Forms.Label();
            this.cbHouseAdministrationType = new System.Windows.Forms.ComboBox();
            this.chbHotWater = new System.Windows.Forms.CheckBox();
            this.chbSelfManagement = new System.Windows.Forms.CheckBox();
            this.chbMultiFlat = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chbIsProtocol1 = new System.Windows.Forms.CheckBox();
            this.chbIsProtocol307 = new System.Windows.Forms.CheckBox();
            this.chbIsProtocol3 = new System.Windows.Forms.CheckBox();
            this.chbIsProtocol8 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chbIsExistAbilityOdpu1 = new System.Windows.Forms.CheckBox();
            this.chbIsExistAbilityOdpu307 = new System.Windows.Forms.CheckBox();
            this.chbIsExistAbilityOdpu3 = new System.Windows.Forms.CheckBox();
            this.chbIsExistAbilityOdpu8 = new System.Windows.Forms.CheckBox();
            this.chbIsHeatLess200Kcalh = new System.Windows.Forms.CheckBox();
            this.chbIsElectricityLess5Kwt = new System.Windows.Forms.CheckBox();
            this.chbIsMultiflatWithBoiler = new System.Windows.Forms.CheckBox();
            this.chbIsDecrepitHouse = new System.Windows.Forms.CheckBox();
            this.chbIsCommunityHouse = new System.Windows.Forms.CheckBox();
            this.chbIsHousingEstate = new System.Windows.Forms.CheckBox();
            this.chbIsCommunalHouse = new System.Windows.Forms.CheckBox();
            this.rbCurrentYear = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.labelMaterialType = new System.Windows.Forms.Label();
            this.cbMaterialType = new System.Windows.Forms.ComboBox();
            this.labelSquareCommonEstateElectr = new System.Windows.Forms.Label();
            this.numSquareCommonEstateElectr = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.dtBuildDate = new System.Windows.Forms.DateTimePicker();
            this.dtPeriodStart = new System.Windows.Forms.DateTimePicker();
            this.addressPanelHouse = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.tbBaseDocument = new System.Windows.Forms.TextBox();
            this.labelBaseDocument = new System.Windows.Forms.Label();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelQuantityFloors = new System.Windows.Forms.Label();
            this.numQuantityFloors = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.numSquareCommonEstate = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.labelSquareCommonEstate = new System.Windows.Forms.Label();
            this.labelBuildDate = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.labelAddress = new System.Windows.Forms.Label();
            this.btnUpdateList = new System.Windows.Forms.Button();
            this.labelFilterAddress = new System.Windows.Forms.Label();
            this.labelMultiFlatFilter = new System.Windows.Forms.Label();
            this.labelSelfManagementFilter = new System.Windows.Forms.Label();
            this.labelHotWaterFilter = new System.Windows.Forms.Label();
            this.cbHotWaterFilter = new System.Windows.Forms.ComboBox();
            this.cbSelfManagementFilter = new System.Windows.Forms.ComboBox();
            this.cbMultiFlatFilter = new System.Windows.Forms.ComboBox();
            this.btHide = new System.Windows.Forms.Button();
            this.addressPanelFilter = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.lvAddressHouseDetail = new BrightIdeasSoftware.ObjectListView();
            this.olvAddress = new BrightIdeasSoftware.OLVColumn();
            this.olvStartDate = new BrightIdeasSoftware.OLVColumn();
            this.olvEndDate = new BrightIdeasSoftware.OLVColumn();
            this.olvTransactionRegisterId = new BrightIdeasSoftware.OLVColumn();
            this.olvSquareCommonEstate = new BrightIdeasSoftware.OLVColumn();
            this.olvSquareCommonEstateElectr = new BrightIdeasSoftware.OLVColumn();
            this.olvHotWater = new BrightIdeasSoftware.OLVColumn();
            this.olvtSelfManagement = new BrightIdeasSoftware.OLVColumn();
            this.olvIsMultiflat = new BrightIdeasSoftware.OLVColumn();
            this.chbIsChargeWithFactor = new System.Windows.Forms.CheckBox();
            this.groupBoxPaymentWayEditor.SuspendLayout();
            this.gbServiceProviderInfo.SuspendLayout();
            this.tlServiceProvider.SuspendLayout();
            this.pnColdWaterContract.SuspendLayout();
            this.pnHeatingContract.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSquareCommonEstateElectr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantityFloors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSquareCommonEstate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvAddressHouseDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(227, 22);
            this.labelTitle.TabIndex = 6;
            this.labelTitle.Text = "Редактор описания дома";
            // 
            // groupBoxPaymentWayEditor
            // 
            this.groupBoxPaymentWayEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPaymentWayEditor.Controls.Add(this.chbIsChargeWithFactor);
            this.groupBoxPaymentWayEditor.Controls.Add(this.dtPeriodEnd);
            this.groupBoxPaymentWayEditor.Controls.Add(this.btnNewRec);
            this.groupBoxPaymentWayEditor.Controls.Add(this.gbServiceProviderInfo);
            this.groupBoxPaymentWayEditor.Controls.Add(this.helpIsOpenHeatWater);
            this.groupBoxPaymentWayEditor.Controls.Add(this.chbIsOpenHeatWater);
            this.groupBoxPaymentWayEditor.Controls.Add(this.chbIsSingleComponentHotwater);
            this.groupBoxPaymentWayEditor.Controls.Add(this.btnHelp);
            this.groupBoxPaymentWayEditor.Controls.Add(this.labelHouseAdministrationType);
            this.groupBoxPaymentWayEditor.Controls.Add(this.cbHouseAdministrationType);
            this.groupBoxPaymentWayEditor.Controls.Add(this.chbHotWater);
            this.groupBoxPaymentWayEditor.Controls.Add(this.chbSelfManagement);
            this.groupBoxPaymentWayEditor.Controls.Add(this.chbMultiFlat);
            this.groupBoxPaymentWayEditor.Controls.Add(this.groupBox2);
            this.groupBoxPaymentWayEditor.Controls.Add(this.groupBox1);
            this.groupBoxPaymentWayEditor.Controls.Add(this.chbIsHeatLess200Kcalh);
            this.groupBoxPaymentWayEditor.Controls.Add(this.chbIsElectricityLess5Kwt);
            this.groupBoxPaymentWayEditor.Controls.Add(this.chbIsMultiflatWithBoiler);
            this.groupBoxPaymentWayEditor.Controls.Add(this.chbIsDecrepitHouse);
            this.groupBoxPaymentWayEditor.Controls.Add(this.chbIsCommunityHouse);
            this.groupBoxPaymentWayEditor.Controls.Add(this.chbIsHousingEstate);
            this.groupBoxPaymentWayEditor.Controls.Add(this.chbIsCommunalHouse);
            this.groupBoxPaymentWayEditor.Controls.Add(this.rbCurrentYear);
            this.groupBoxPaymentWayEditor.Controls.Add(this.rbAll);
            this.groupBoxPaymentWayEditor.Controls.Add(this.labelMaterialType);
            this.groupBoxPaymentWayEditor.Controls.Add(this.cbMaterialType);
            this.groupBoxPaymentWayEditor.Controls.Add(this.labelSquareCommonEstateElectr);
            this.groupBoxPaymentWayEditor.Controls.Add(this.numSquareCommonEstateElectr);
            this.groupBoxPaymentWayEditor.Controls.Add(this.dtBuildDate);
            this.groupBoxPaymentWayEditor.Controls.Add(this.dtPeriodStart);
            this.groupBoxPaymentWayEditor.Controls.Add(this.addressPanelHouse);
            this.groupBoxPaymentWayEditor.Controls.Add(this.tbBaseDocument);
            this.groupBoxPaymentWayEditor.Controls.Add(this.labelBaseDocument);
            this.groupBoxPaymentWayEditor.Controls.Add(this.labelPeriod);
            this.groupBoxPaymentWayEditor.Controls.Add(this.tbDescription);
            this.groupBoxPaymentWayEditor.Controls.Add(this.labelDescription);
            this.groupBoxPaymentWayEditor.Controls.Add(this.labelQuantityFloors);
            this.groupBoxPaymentWayEditor.Controls.Add(this.numQuantityFloors);
            this.groupBoxPaymentWayEditor.Controls.Add(this.numSquareCommonEstate);
            this.groupBoxPaymentWayEditor.Controls.Add(this.labelSquareCommonEstate);
            this.groupBoxPaymentWayEditor.Controls.Add(this.labelBuildDate);
            this.groupBoxPaymentWayEditor.Controls.Add(this.btnNew);
            this.groupBoxPaymentWayEditor.Controls.Add(this.btnDelete);
            this.groupBoxPaymentWayEditor.Controls.Add(this.btnSave);
            this.groupBoxPaymentWayEditor.Controls.Add(this.labelAddress);
            this.groupBoxPaymentWayEditor.Location = new System.Drawing.Point(9, 218);
            this.groupBoxPaymentWayEditor.Name = "groupBoxPaymentWayEditor";
            this.groupBoxPaymentWayEditor.Size = new System.Drawing.Size(1025, 386);
            this.groupBoxPaymentWayEditor.TabIndex = 5;
            this.groupBoxPaymentWayEditor.TabStop = false;
            this.groupBoxPaymentWayEditor.Text = "Редактор";
            // 
            // dtPeriodEnd
            // 
            this.dtPeriodEnd.CustomFormat = "MMMM yyyy";
            this.dtPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodEnd.Location = new System.Drawing.Point(168, 169);
            this.dtPeriodEnd.Name = "dtPeriodEnd";
            this.dtPeriodEnd.ShowUpDown = true;
            this.dtPeriodEnd.Size = new System.Drawing.Size(104, 20);
            this.dtPeriodEnd.TabIndex = 103;
            this.dtPeriodEnd.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // btnNewRec
            // 
            this.btnNewRec.Location = new System.Drawing.Point(365, 13);
            this.btnNewRec.Name = "btnNewRec";
            this.btnNewRec.Size = new System.Drawing.Size(146, 23);
            this.btnNewRec.TabIndex = 59;
            this.btnNewRec.Text = "Добавить перерасчет";
            this.btnNewRec.UseVisualStyleBackColor = true;
            this.btnNewRec.Click += new System.EventHandler(this.btnNewRec_Click);
            // 
            // gbServiceProviderInfo
            // 
            this.gbServiceProviderInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbServiceProviderInfo.Controls.Add(this.btnServiceProviderHelp);
            this.gbServiceProviderInfo.Controls.Add(this.tlServiceProvider);
            this.gbServiceProviderInfo.Controls.Add(this.lblServiceProviderName);
            this.gbServiceProviderInfo.Controls.Add(this.tbServiceProviderName);
            this.gbServiceProviderInfo.Location = new System.Drawing.Point(439, 309);
            this.gbServiceProviderInfo.Name = "gbServiceProviderInfo";
            this.gbServiceProviderInfo.Size = new System.Drawing.Size(582, 72);
            this.gbServiceProviderInfo.TabIndex = 102;
            this.gbServiceProviderInfo.TabStop = false;
            this.gbServiceProviderInfo.Text = "Исполнитель услуг: (УК или ТСЖ)";
            // 
            // btnServiceProviderHelp
            // 
            this.btnServiceProviderHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnServiceProviderHelp.Location = new System.Drawing.Point(557, 19);
            this.btnServiceProviderHelp.Name = "btnServiceProviderHelp";
            this.btnServiceProviderHelp.Size = new System.Drawing.Size(20, 20);
            this.btnServiceProviderHelp.TabIndex = 7;
            this.btnServiceProviderHelp.Text = "?";
            this.btnServiceProviderHelp.UseVisualStyleBackColor = true;
            this.btnServiceProviderHelp.Click += new System.EventHandler(this.btnServiceProviderHelp_Click);
            // 
            // tlServiceProvider
            // 
            this.tlServiceProvider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlServiceProvider.ColumnCount = 2;
            this.tlServiceProvider.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlServiceProvider.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlServiceProvider.Controls.Add(this.pnColdWaterContract, 1, 0);
            this.tlServiceProvider.Controls.Add(this.pnHeatingContract, 0, 0);
            this.tlServiceProvider.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tlServiceProvider.Location = new System.Drawing.Point(1, 42);
            this.tlServiceProvider.Name = "tlServiceProvider";
            this.tlServiceProvider.RowCount = 1;
            this.tlServiceProvider.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlServiceProvider.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlServiceProvider.Size = new System.Drawing.Size(579, 27);
            this.tlServiceProvider.TabIndex = 6;
            // 
            // pnColdWaterContract
            // 
            this.pnColdWaterContract.Controls.Add(this.lblServiceProviderColdWaterContract);
            this.pnColdWaterContract.Controls.Add(this.tbServiceProviderColdWaterContract);
            this.pnColdWaterContract.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnColdWaterContract.Location = new System.Drawing.Point(292, 3);
            this.pnColdWaterContract.Name = "pnColdWaterContract";
            this.pnColdWaterContract.Size = new System.Drawing.Size(284, 21);
            this.pnColdWaterContract.TabIndex = 8;
            // 
            // lblServiceProviderColdWaterContract
            // 
            this.lblServiceProviderColdWaterContract.AutoSize = true;
            this.lblServiceProviderColdWaterContract.Location = new System.Drawing.Point(0, 2);
            this.lblServiceProviderColdWaterContract.Name = "lblServiceProviderColdWaterContract";
            this.lblServiceProviderColdWaterContract.Size = new System.Drawing.Size(154, 13);
            this.lblServiceProviderColdWaterContract.TabIndex = 3;
            this.lblServiceProviderColdWaterContract.Text = "Договор по водоснабжению:";
            // 
            // tbServiceProviderColdWaterContract
            // 
            this.tbServiceProviderColdWaterContract.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbServiceProviderColdWaterContract.Location = new System.Drawing.Point(154, 0);
            this.tbServiceProviderColdWaterContract.Name = "tbServiceProviderColdWaterContract";
            this.tbServiceProviderColdWaterContract.Size = new System.Drawing.Size(130, 20);
            this.tbServiceProviderColdWaterContract.TabIndex = 5;
            // 
            // pnHeatingContract
            // 
            this.pnHeatingContract.Controls.Add(this.tbServiceProviderHeatingContract);
            this.pnHeatingContract.Controls.Add(this.lblServiceProviderHeatingContract);
            this.pnHeatingContract.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnHeatingContract.Location = new System.Drawing.Point(3, 3);
            this.pnHeatingContract.Name = "pnHeatingContract";
            this.pnHeatingContract.Size = new System.Drawing.Size(283, 21);
            this.pnHeatingContract.TabIndex = 7;
            // 
            // tbServiceProviderHeatingContract
            // 
            this.tbServiceProviderHeatingContract.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbServiceProviderHeatingContract.Location = new System.Drawing.Point(156, 0);
            this.tbServiceProviderHeatingContract.Name = "tbServiceProviderHeatingContract";
            this.tbServiceProviderHeatingContract.Size = new System.Drawing.Size(124, 20);
            this.tbServiceProviderHeatingContract.TabIndex = 4;
            // 
            // lblServiceProviderHeatingContract
            // 
            this.lblServiceProviderHeatingContract.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblServiceProviderHeatingContract.AutoSize = true;
            this.lblServiceProviderHeatingContract.Location = new System.Drawing.Point(-3, 2);
            this.lblServiceProviderHeatingContract.Name = "lblServiceProviderHeatingContract";
            this.lblServiceProviderHeatingContract.Size = new System.Drawing.Size(159, 13);
            this.lblServiceProviderHeatingContract.TabIndex = 2;
            this.lblServiceProviderHeatingContract.Text = "Договор по теплоснабжению:";
            // 
            // lblServiceProviderName
            // 
            this.lblServiceProviderName.AutoSize = true;
            this.lblServiceProviderName.Location = new System.Drawing.Point(1, 21);
            this.lblServiceProviderName.Name = "lblServiceProviderName";
            this.lblServiceProviderName.Size = new System.Drawing.Size(86, 13);
            this.lblServiceProviderName.TabIndex = 1;
            this.lblServiceProviderName.Text = "Наименование:";
            // 
            // tbServiceProviderName
            // 
            this.tbServiceProviderName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbServiceProviderName.Location = new System.Drawing.Point(87, 19);
            this.tbServiceProviderName.Name = "tbServiceProviderName";
            this.tbServiceProviderName.Size = new System.Drawing.Size(466, 20);
            this.tbServiceProviderName.TabIndex = 0;
            // 
            // helpIsOpenHeatWater
            // 
            this.helpIsOpenHeatWater.Location = new System.Drawing.Point(491, 158);
            this.helpIsOpenHeatWater.Name = "helpIsOpenHeatWater";
            this.helpIsOpenHeatWater.Size = new System.Drawing.Size(20, 20);
            this.helpIsOpenHeatWater.TabIndex = 101;
            this.helpIsOpenHeatWater.Text = "?";
            this.helpIsOpenHeatWater.UseVisualStyleBackColor = true;
            this.helpIsOpenHeatWater.Click += new System.EventHandler(this.helpIsOpenHeatWater_Click);
            // 
            // chbIsOpenHeatWater
            // 
            this.chbIsOpenHeatWater.AutoSize = true;
            this.chbIsOpenHeatWater.Location = new System.Drawing.Point(284, 158);
            this.chbIsOpenHeatWater.Name = "chbIsOpenHeatWater";
            this.chbIsOpenHeatWater.Size = new System.Drawing.Size(205, 17);
            this.chbIsOpenHeatWater.TabIndex = 100;
            this.chbIsOpenHeatWater.Text = "Открытая система водоснабжения";
            this.chbIsOpenHeatWater.UseVisualStyleBackColor = true;
            // 
            // chbIsSingleComponentHotwater
            // 
            this.chbIsSingleComponentHotwater.AutoSize = true;
            this.chbIsSingleComponentHotwater.Location = new System.Drawing.Point(284, 140);
            this.chbIsSingleComponentHotwater.Name = "chbIsSingleComponentHotwater";
            this.chbIsSingleComponentHotwater.Size = new System.Drawing.Size(149, 17);
            this.chbIsSingleComponentHotwater.TabIndex = 99;
            this.chbIsSingleComponentHotwater.Text = "ГВС однокомпонентная ";
            this.chbIsSingleComponentHotwater.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(854, 67);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(167, 40);
            this.btnHelp.TabIndex = 98;
            this.btnHelp.Text = "? Выдержка из № 354 (Повышающий коэффициент)";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // labelHouseAdministrationType
            // 
            this.labelHouseAdministrationType.AutoSize = true;
            this.labelHouseAdministrationType.Location = new System.Drawing.Point(19, 205);
            this.labelHouseAdministrationType.Name = "labelHouseAdministrationType";
            this.labelHouseAdministrationType.Size = new System.Drawing.Size(146, 13);
            this.labelHouseAdministrationType.TabIndex = 97;
            this.labelHouseAdministrationType.Text = "Способ управления домом:";
            // 
            // cbHouseAdministrationType
            // 
            this.cbHouseAdministrationType.FormattingEnabled = true;
            this.cbHouseAdministrationType.Location = new System.Drawing.Point(168, 202);
            this.cbHouseAdministrationType.Name = "cbHouseAdministrationType";
            this.cbHouseAdministrationType.Size = new System.Drawing.Size(267, 21);
            this.cbHouseAdministrationType.TabIndex = 96;
            // 
            // chbHotWater
            // 
            this.chbHotWater.AutoSize = true;
            this.chbHotWater.Location = new System.Drawing.Point(284, 104);
            this.chbHotWater.Name = "chbHotWater";
            this.chbHotWater.Size = new System.Drawing.Size(127, 17);
            this.chbHotWater.TabIndex = 95;
            this.chbHotWater.Text = "Наличие центр. ГВС";
            this.chbHotWater.UseVisualStyleBackColor = true;
            // 
            // chbSelfManagement
            // 
            this.chbSelfManagement.AutoSize = true;
            this.chbSelfManagement.Location = new System.Drawing.Point(284, 122);
            this.chbSelfManagement.Name = "chbSelfManagement";
            this.chbSelfManagement.Size = new System.Drawing.Size(112, 17);
            this.chbSelfManagement.TabIndex = 94;
            this.chbSelfManagement.Text = "Самоуправление";
            this.chbSelfManagement.UseVisualStyleBackColor = true;
            // 
            // chbMultiFlat
            // 
            this.chbMultiFlat.AutoSize = true;
            this.chbMultiFlat.Location = new System.Drawing.Point(284, 68);
            this.chbMultiFlat.Name = "chbMultiFlat";
            this.chbMultiFlat.Size = new System.Drawing.Size(119, 17);
            this.chbMultiFlat.TabIndex = 93;
            this.chbMultiFlat.Text = "Многоквартирный";
            this.chbMultiFlat.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chbIsProtocol1);
            this.groupBox2.Controls.Add(this.chbIsProtocol307);
            this.groupBox2.Controls.Add(this.chbIsProtocol3);
            this.groupBox2.Controls.Add(this.chbIsProtocol8);
            this.groupBox2.Location = new System.Drawing.Point(691, 205);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(330, 101);
            this.groupBox2.TabIndex = 92;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Есть протокол собрания собственников для распред. ОДН ";
            // 
            // chbIsProtocol1
            // 
            this.chbIsProtocol1.AutoSize = true;
            this.chbIsProtocol1.Location = new System.Drawing.Point(16, 20);
            this.chbIsProtocol1.Name = "chbIsProtocol1";
            this.chbIsProtocol1.Size = new System.Drawing.Size(102, 17);
            this.chbIsProtocol1.TabIndex = 91;
            this.chbIsProtocol1.Text = "для Отопления";
            this.chbIsProtocol1.UseVisualStyleBackColor = true;
            // 
            // chbIsProtocol307
            // 
            this.chbIsProtocol307.AutoSize = true;
            this.chbIsProtocol307.Location = new System.Drawing.Point(16, 80);
            this.chbIsProtocol307.Name = "chbIsProtocol307";
            this.chbIsProtocol307.Size = new System.Drawing.Size(167, 17);
            this.chbIsProtocol307.TabIndex = 94;
            this.chbIsProtocol307.Text = "для электрической энергии";
            this.chbIsProtocol307.UseVisualStyleBackColor = true;
            // 
            // chbIsProtocol3
            // 
            this.chbIsProtocol3.AutoSize = true;
            this.chbIsProtocol3.Location = new System.Drawing.Point(16, 40);
            this.chbIsProtocol3.Name = "chbIsProtocol3";
            this.chbIsProtocol3.Size = new System.Drawing.Size(68, 17);
            this.chbIsProtocol3.TabIndex = 92;
            this.chbIsProtocol3.Text = "для ХВС";
            this.chbIsProtocol3.UseVisualStyleBackColor = true;
            // 
            // chbIsProtocol8
            // 
            this.chbIsProtocol8.AutoSize = true;
            this.chbIsProtocol8.Location = new System.Drawing.Point(16, 60);
            this.chbIsProtocol8.Name = "chbIsProtocol8";
            this.chbIsProtocol8.Size = new System.Drawing.Size(225, 17);
            this.chbIsProtocol8.TabIndex = 93;
            this.chbIsProtocol8.Text = "для ХВС на нужды ГВС (холодная вода)";
            this.chbIsProtocol8.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chbIsExistAbilityOdpu1);
            this.groupBox1.Controls.Add(this.chbIsExistAbilityOdpu307);
            this.groupBox1.Controls.Add(this.chbIsExistAbilityOdpu3);
            this.groupBox1.Controls.Add(this.chbIsExistAbilityOdpu8);
            this.groupBox1.Location = new System.Drawing.Point(439, 205);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(243, 101);
            this.groupBox1.TabIndex = 91;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Есть возможность установки ОДПУ";
            // 
            // chbIsExistAbilityOdpu1
            // 
            this.chbIsExistAbilityOdpu1.AutoSize = true;
            this.chbIsExistAbilityOdpu1.Location = new System.Drawing.Point(4, 20);
            this.chbIsExistAbilityOdpu1.Name = "chbIsExistAbilityOdpu1";
            this.chbIsExistAbilityOdpu1.Size = new System.Drawing.Size(102, 17);
            this.chbIsExistAbilityOdpu1.TabIndex = 74;
            this.chbIsExistAbilityOdpu1.Text = "для Отопления";
            this.chbIsExistAbilityOdpu1.UseVisualStyleBackColor = true;
            // 
            // chbIsExistAbilityOdpu307
            // 
            this.chbIsExistAbilityOdpu307.AutoSize = true;
            this.chbIsExistAbilityOdpu307.Location = new System.Drawing.Point(4, 80);
            this.chbIsExistAbilityOdpu307.Name = "chbIsExistAbilityOdpu307";
            this.chbIsExistAbilityOdpu307.Size = new System.Drawing.Size(167, 17);
            this.chbIsExistAbilityOdpu307.TabIndex = 90;
            this.chbIsExistAbilityOdpu307.Text = "для электрической энергии";
            this.chbIsExistAbilityOdpu307.UseVisualStyleBackColor = true;
            // 
            // chbIsExistAbilityOdpu3
            // 
            this.chbIsExistAbilityOdpu3.AutoSize = true;
            this.chbIsExistAbilityOdpu3.Location = new System.Drawing.Point(4, 40);
            this.chbIsExistAbilityOdpu3.Name = "chbIsExistAbilityOdpu3";
            this.chbIsExistAbilityOdpu3.Size = new System.Drawing.Size(68, 17);
            this.chbIsExistAbilityOdpu3.TabIndex = 88;
            this.chbIsExistAbilityOdpu3.Text = "для ХВС";
            this.chbIsExistAbilityOdpu3.UseVisualStyleBackColor = true;
            // 
            // chbIsExistAbilityOdpu8
            // 
            this.chbIsExistAbilityOdpu8.AutoSize = true;
            this.chbIsExistAbilityOdpu8.Location = new System.Drawing.Point(4, 60);
            this.chbIsExistAbilityOdpu8.Name = "chbIsExistAbilityOdpu8";
            this.chbIsExistAbilityOdpu8.Size = new System.Drawing.Size(225, 17);
            this.chbIsExistAbilityOdpu8.TabIndex = 89;
            this.chbIsExistAbilityOdpu8.Text = "для ХВС на нужды ГВС (холодная вода)";
            this.chbIsExistAbilityOdpu8.UseVisualStyleBackColor = true;
            // 
            // chbIsHeatLess200Kcalh
            // 
            this.chbIsHeatLess200Kcalh.AutoSize = true;
            this.chbIsHeatLess200Kcalh.Location = new System.Drawing.Point(521, 158);
            this.chbIsHeatLess200Kcalh.Name = "chbIsHeatLess200Kcalh";
            this.chbIsHeatLess200Kcalh.Size = new System.Drawing.Size(489, 17);
            this.chbIsHeatLess200Kcalh.TabIndex = 83;
            this.chbIsHeatLess200Kcalh.Text = "Дом, где максимальный объём потребления тепловой энергии < 0,2 Гкал/час (отопление)";
            this.chbIsHeatLess200Kcalh.UseVisualStyleBackColor = true;
            // 
            // chbIsElectricityLess5Kwt
            // 
            this.chbIsElectricityLess5Kwt.AutoSize = true;
            this.chbIsElectricityLess5Kwt.Location = new System.Drawing.Point(521, 140);
            this.chbIsElectricityLess5Kwt.Name = "chbIsElectricityLess5Kwt";
            this.chbIsElectricityLess5Kwt.Size = new System.Drawing.Size(357, 17);
            this.chbIsElectricityLess5Kwt.TabIndex = 82;
            this.chbIsElectricityLess5Kwt.Text = "Дом, где мощность потребления электрической энергии < 5 кВт";
            this.chbIsElectricityLess5Kwt.UseVisualStyleBackColor = true;
            // 
            // chbIsMultiflatWithBoiler
            // 
            this.chbIsMultiflatWithBoiler.AutoSize = true;
            this.chbIsMultiflatWithBoiler.Location = new System.Drawing.Point(284, 86);
            this.chbIsMultiflatWithBoiler.Name = "chbIsMultiflatWithBoiler";
            this.chbIsMultiflatWithBoiler.Size = new System.Drawing.Size(181, 17);
            this.chbIsMultiflatWithBoiler.TabIndex = 81;
            this.chbIsMultiflatWithBoiler.Text = "Многоквартирный с бойлером";
            this.chbIsMultiflatWithBoiler.UseVisualStyleBackColor = true;
            // 
            // chbIsDecrepitHouse
            // 
            this.chbIsDecrepitHouse.AutoSize = true;
            this.chbIsDecrepitHouse.Location = new System.Drawing.Point(521, 122);
            this.chbIsDecrepitHouse.Name = "chbIsDecrepitHouse";
            this.chbIsDecrepitHouse.Size = new System.Drawing.Size(463, 17);
            this.chbIsDecrepitHouse.TabIndex = 80;
            this.chbIsDecrepitHouse.Text = "Дом ветхий, аварийный, подлежащих сносу или капитальному ремонту до 01.01.2013";
            this.chbIsDecrepitHouse.UseVisualStyleBackColor = true;
            // 
            // chbIsCommunityHouse
            // 
            this.chbIsCommunityHouse.AutoSize = true;
            this.chbIsCommunityHouse.Location = new System.Drawing.Point(521, 104);
            this.chbIsCommunityHouse.Name = "chbIsCommunityHouse";
            this.chbIsCommunityHouse.Size = new System.Drawing.Size(324, 17);
            this.chbIsCommunityHouse.TabIndex = 79;
            this.chbIsCommunityHouse.Text = "Общежитие квартирного, гостиничного, секционного типа";
            this.chbIsCommunityHouse.UseVisualStyleBackColor = true;
            // 
            // chbIsHousingEstate
            // 
            this.chbIsHousingEstate.AutoSize = true;
            this.chbIsHousingEstate.Location = new System.Drawing.Point(521, 68);
            this.chbIsHousingEstate.Name = "chbIsHousingEstate";
            this.chbIsHousingEstate.Size = new System.Drawing.Size(280, 17);
            this.chbIsHousingEstate.TabIndex = 78;
            this.chbIsHousingEstate.Text = "Домовладение, постройка на земельном участке";
            this.chbIsHousingEstate.UseVisualStyleBackColor = true;
            // 
            // chbIsCommunalHouse
            // 
            this.chbIsCommunalHouse.AutoSize = true;
            this.chbIsCommunalHouse.Location = new System.Drawing.Point(521, 86);
            this.chbIsCommunalHouse.Name = "chbIsCommunalHouse";
            this.chbIsCommunalHouse.Size = new System.Drawing.Size(210, 17);
            this.chbIsCommunalHouse.TabIndex = 77;
            this.chbIsCommunalHouse.Text = "Дом с коммунальными квартирами";
            this.chbIsCommunalHouse.UseVisualStyleBackColor = true;
            // 
            // rbCurrentYear
            // 
            this.rbCurrentYear.AutoSize = true;
            this.rbCurrentYear.Checked = true;
            this.rbCurrentYear.Location = new System.Drawing.Point(106, 16);
            this.rbCurrentYear.Name = "rbCurrentYear";
            this.rbCurrentYear.Size = new System.Drawing.Size(150, 17);
            this.rbCurrentYear.TabIndex = 71;
            this.rbCurrentYear.TabStop = true;
            this.rbCurrentYear.Text = "Скрыть старые периоды";
            this.rbCurrentYear.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(9, 16);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(91, 17);
            this.rbAll.TabIndex = 70;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "Все периоды";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // labelMaterialType
            // 
            this.labelMaterialType.AutoSize = true;
            this.labelMaterialType.Location = new System.Drawing.Point(50, 231);
            this.labelMaterialType.Name = "labelMaterialType";
            this.labelMaterialType.Size = new System.Drawing.Size(115, 13);
            this.labelMaterialType.TabIndex = 69;
            this.labelMaterialType.Text = "Материал стен дома:";
            // 
            // cbMaterialType
            // 
            this.cbMaterialType.FormattingEnabled = true;
            this.cbMaterialType.Location = new System.Drawing.Point(168, 227);
            this.cbMaterialType.Name = "cbMaterialType";
            this.cbMaterialType.Size = new System.Drawing.Size(267, 21);
            this.cbMaterialType.TabIndex = 68;
            // 
            // labelSquareCommonEstateElectr
            // 
            this.labelSquareCommonEstateElectr.Location = new System.Drawing.Point(6, 136);
            this.labelSquareCommonEstateElectr.Name = "labelSquareCommonEstateElectr";
            this.labelSquareCommonEstateElectr.Size = new System.Drawing.Size(161, 30);
            this.labelSquareCommonEstateElectr.TabIndex = 67;
            this.labelSquareCommonEstateElectr.Text = "Площадь общего имущества с учетом чердаков и подвалов ";
            // 
            // numSquareCommonEstateElectr
            // 
            this.numSquareCommonEstateElectr.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numSquareCommonEstateElectr.DecimalPlaces = 2;
            this.numSquareCommonEstateElectr.ForeColor = System.Drawing.Color.Black;
            this.numSquareCommonEstateElectr.Location = new System.Drawing.Point(168, 137);
            this.numSquareCommonEstateElectr.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numSquareCommonEstateElectr.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numSquareCommonEstateElectr.Name = "numSquareCommonEstateElectr";
            this.numSquareCommonEstateElectr.Size = new System.Drawing.Size(104, 20);
            this.numSquareCommonEstateElectr.TabIndex = 66;
            this.numSquareCommonEstateElectr.Tag = "";
            this.numSquareCommonEstateElectr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSquareCommonEstateElectr.Value = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            // 
            // dtBuildDate
            // 
            this.dtBuildDate.CustomFormat = "MMMM yyyy";
            this.dtBuildDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtBuildDate.Location = new System.Drawing.Point(168, 67);
            this.dtBuildDate.Name = "dtBuildDate";
            this.dtBuildDate.ShowUpDown = true;
            this.dtBuildDate.Size = new System.Drawing.Size(104, 20);
            this.dtBuildDate.TabIndex = 59;
            this.dtBuildDate.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // dtPeriodStart
            // 
            this.dtPeriodStart.CustomFormat = "MMMM yyyy";
            this.dtPeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPeriodStart.Location = new System.Drawing.Point(64, 169);
            this.dtPeriodStart.Name = "dtPeriodStart";
            this.dtPeriodStart.ShowUpDown = true;
            this.dtPeriodStart.Size = new System.Drawing.Size(104, 20);
            this.dtPeriodStart.TabIndex = 24;
            this.dtPeriodStart.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // addressPanelHouse
            // 
            this.addressPanelHouse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanelHouse.CurrentAddressTop = null;
            this.addressPanelHouse.CurrentHeatRegion = null;
            this.addressPanelHouse.IsDisplayAllAddress = false;
            this.addressPanelHouse.IsDisplayAllFlatAddress = false;
            this.addressPanelHouse.Location = new System.Drawing.Point(90, 42);
            this.addressPanelHouse.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanelHouse.Name = "addressPanelHouse";
            this.addressPanelHouse.Size = new System.Drawing.Size(931, 22);
            this.addressPanelHouse.TabIndex = 8;
            // 
            // tbBaseDocument
            // 
            this.tbBaseDocument.Location = new System.Drawing.Point(168, 251);
            this.tbBaseDocument.Multiline = true;
            this.tbBaseDocument.Name = "tbBaseDocument";
            this.tbBaseDocument.Size = new System.Drawing.Size(267, 43);
            this.tbBaseDocument.TabIndex = 25;
            // 
            // labelBaseDocument
            // 
            this.labelBaseDocument.AutoSize = true;
            this.labelBaseDocument.Location = new System.Drawing.Point(35, 254);
            this.labelBaseDocument.Name = "labelBaseDocument";
            this.labelBaseDocument.Size = new System.Drawing.Size(130, 13);
            this.labelBaseDocument.TabIndex = 55;
            this.labelBaseDocument.Text = "Документ-обоснование:";
            // 
            // labelPeriod
            // 
            this.labelPeriod.AutoSize = true;
            this.labelPeriod.Location = new System.Drawing.Point(13, 172);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Size = new System.Drawing.Size(45, 13);
            this.labelPeriod.TabIndex = 53;
            this.labelPeriod.Text = "Период";
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(168, 298);
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(267, 80);
            this.tbDescription.TabIndex = 26;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(85, 298);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(80, 13);
            this.labelDescription.TabIndex = 50;
            this.labelDescription.Text = "Комментарий:";
            // 
            // labelQuantityFloors
            // 
            this.labelQuantityFloors.AutoSize = true;
            this.labelQuantityFloors.Location = new System.Drawing.Point(60, 95);
            this.labelQuantityFloors.Name = "labelQuantityFloors";
            this.labelQuantityFloors.Size = new System.Drawing.Size(106, 13);
            this.labelQuantityFloors.TabIndex = 49;
            this.labelQuantityFloors.Text = "Количество этажей";
            // 
            // numQuantityFloors
            // 
            this.numQuantityFloors.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numQuantityFloors.ForeColor = System.Drawing.Color.Black;
            this.numQuantityFloors.Location = new System.Drawing.Point(168, 91);
            this.numQuantityFloors.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numQuantityFloors.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numQuantityFloors.Name = "numQuantityFloors";
            this.numQuantityFloors.Size = new System.Drawing.Size(104, 20);
            this.numQuantityFloors.TabIndex = 11;
            this.numQuantityFloors.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numQuantityFloors.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numSquareCommonEstate
            // 
            this.numSquareCommonEstate.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numSquareCommonEstate.DecimalPlaces = 2;
            this.numSquareCommonEstate.ForeColor = System.Drawing.Color.Black;
            this.numSquareCommonEstate.Location = new System.Drawing.Point(168, 114);
            this.numSquareCommonEstate.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numSquareCommonEstate.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numSquareCommonEstate.Name = "numSquareCommonEstate";
            this.numSquareCommonEstate.Size = new System.Drawing.Size(104, 20);
            this.numSquareCommonEstate.TabIndex = 12;
            this.numSquareCommonEstate.Tag = "";
            this.numSquareCommonEstate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSquareCommonEstate.Value = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            // 
            // labelSquareCommonEstate
            // 
            this.labelSquareCommonEstate.AutoSize = true;
            this.labelSquareCommonEstate.Location = new System.Drawing.Point(11, 118);
            this.labelSquareCommonEstate.Name = "labelSquareCommonEstate";
            this.labelSquareCommonEstate.Size = new System.Drawing.Size(155, 13);
            this.labelSquareCommonEstate.TabIndex = 47;
            this.labelSquareCommonEstate.Text = "Площадь общего имущества";
            // 
            // labelBuildDate
            // 
            this.labelBuildDate.AutoSize = true;
            this.labelBuildDate.Location = new System.Drawing.Point(74, 71);
            this.labelBuildDate.Name = "labelBuildDate";
            this.labelBuildDate.Size = new System.Drawing.Size(92, 13);
            this.labelBuildDate.TabIndex = 43;
            this.labelBuildDate.Text = "Дата постройки:";
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(284, 13);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 17;
            this.btnNew.Text = "Новый";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(619, 13);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Удалить";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(6, 357);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(11, 46);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(70, 13);
            this.labelAddress.TabIndex = 2;
            this.labelAddress.Text = "Адрес дома:";
            // 
            // btnUpdateList
            // 
            this.btnUpdateList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdateList.Location = new System.Drawing.Point(880, 4);
            this.btnUpdateList.Name = "btnUpdateList";
            this.btnUpdateList.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateList.TabIndex = 4;
            this.btnUpdateList.Text = "Обновить";
            this.btnUpdateList.UseVisualStyleBackColor = true;
            this.btnUpdateList.Click += new System.EventHandler(this.btnUpdateList_Click);
            // 
            // labelFilterAddress
            // 
            this.labelFilterAddress.AutoSize = true;
            this.labelFilterAddress.BackColor = System.Drawing.Color.Transparent;
            this.labelFilterAddress.Location = new System.Drawing.Point(12, 38);
            this.labelFilterAddress.Name = "labelFilterAddress";
            this.labelFilterAddress.Size = new System.Drawing.Size(41, 13);
            this.labelFilterAddress.TabIndex = 7;
            this.labelFilterAddress.Text = "Адрес:";
            // 
            // labelMultiFlatFilter
            // 
            this.labelMultiFlatFilter.AutoSize = true;
            this.labelMultiFlatFilter.Location = new System.Drawing.Point(363, 63);
            this.labelMultiFlatFilter.Name = "labelMultiFlatFilter";
            this.labelMultiFlatFilter.Size = new System.Drawing.Size(100, 13);
            this.labelMultiFlatFilter.TabIndex = 81;
            this.labelMultiFlatFilter.Text = "Многоквартирный";
            // 
            // labelSelfManagementFilter
            // 
            this.labelSelfManagementFilter.AutoSize = true;
            this.labelSelfManagementFilter.Location = new System.Drawing.Point(194, 63);
            this.labelSelfManagementFilter.Name = "labelSelfManagementFilter";
            this.labelSelfManagementFilter.Size = new System.Drawing.Size(93, 13);
            this.labelSelfManagementFilter.TabIndex = 79;
            this.labelSelfManagementFilter.Text = "Самоуправление";
            // 
            // labelHotWaterFilter
            // 
            this.labelHotWaterFilter.AutoSize = true;
            this.labelHotWaterFilter.Location = new System.Drawing.Point(10, 63);
            this.labelHotWaterFilter.Name = "labelHotWaterFilter";
            this.labelHotWaterFilter.Size = new System.Drawing.Size(108, 13);
            this.labelHotWaterFilter.TabIndex = 78;
            this.labelHotWaterFilter.Text = "Наличие центр. ГВС";
            this.labelHotWaterFilter.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbHotWaterFilter
            // 
            this.cbHotWaterFilter.FormattingEnabled = true;
            this.cbHotWaterFilter.Location = new System.Drawing.Point(124, 60);
            this.cbHotWaterFilter.Name = "cbHotWaterFilter";
            this.cbHotWaterFilter.Size = new System.Drawing.Size(64, 21);
            this.cbHotWaterFilter.TabIndex = 77;
            // 
            // cbSelfManagementFilter
            // 
            this.cbSelfManagementFilter.FormattingEnabled = true;
            this.cbSelfManagementFilter.Location = new System.Drawing.Point(293, 60);
            this.cbSelfManagementFilter.Name = "cbSelfManagementFilter";
            this.cbSelfManagementFilter.Size = new System.Drawing.Size(64, 21);
            this.cbSelfManagementFilter.TabIndex = 78;
            // 
            // cbMultiFlatFilter
            // 
            this.cbMultiFlatFilter.FormattingEnabled = true;
            this.cbMultiFlatFilter.Location = new System.Drawing.Point(469, 60);
            this.cbMultiFlatFilter.Name = "cbMultiFlatFilter";
            this.cbMultiFlatFilter.Size = new System.Drawing.Size(64, 21);
            this.cbMultiFlatFilter.TabIndex = 79;
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(959, 4);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(75, 23);
            this.btHide.TabIndex = 82;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // addressPanelFilter
            // 
            this.addressPanelFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanelFilter.CurrentAddressTop = null;
            this.addressPanelFilter.CurrentHeatRegion = null;
            this.addressPanelFilter.IsDisplayAllAddress = false;
            this.addressPanelFilter.IsDisplayAllFlatAddress = false;
            this.addressPanelFilter.Location = new System.Drawing.Point(56, 32);
            this.addressPanelFilter.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanelFilter.Name = "addressPanelFilter";
            this.addressPanelFilter.Size = new System.Drawing.Size(978, 22);
            this.addressPanelFilter.TabIndex = 5;
            // 
            // lvAddressHouseDetail
            // 
            this.lvAddressHouseDetail.AllColumns.Add(this.olvAddress);
            this.lvAddressHouseDetail.AllColumns.Add(this.olvStartDate);
            this.lvAddressHouseDetail.AllColumns.Add(this.olvEndDate);
            this.lvAddressHouseDetail.AllColumns.Add(this.olvTransactionRegisterId);
            this.lvAddressHouseDetail.AllColumns.Add(this.olvSquareCommonEstate);
            this.lvAddressHouseDetail.AllColumns.Add(this.olvSquareCommonEstateElectr);
            this.lvAddressHouseDetail.AllColumns.Add(this.olvHotWater);
            this.lvAddressHouseDetail.AllColumns.Add(this.olvtSelfManagement);
            this.lvAddressHouseDetail.AllColumns.Add(this.olvIsMultiflat);
            this.lvAddressHouseDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvAddressHouseDetail.CellEditUseWholeCell = false;
            this.lvAddressHouseDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvAddress,
            this.olvStartDate,
            this.olvEndDate,
            this.olvTransactionRegisterId,
            this.olvSquareCommonEstate,
            this.olvSquareCommonEstateElectr,
            this.olvHotWater,
            this.olvtSelfManagement,
            this.olvIsMultiflat});
            this.lvAddressHouseDetail.Cursor = System.Windows.Forms.Cursors.Default;
            this.lvAddressHouseDetail.EmptyListMsg = "Список пуст";
            this.lvAddressHouseDetail.EmptyListMsgFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lvAddressHouseDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lvAddressHouseDetail.FullRowSelect = true;
            this.lvAddressHouseDetail.GridLines = true;
            this.lvAddressHouseDetail.HideSelection = false;
            this.lvAddressHouseDetail.Location = new System.Drawing.Point(9, 89);
            this.lvAddressHouseDetail.MultiSelect = false;
            this.lvAddressHouseDetail.Name = "lvAddressHouseDetail";
            this.lvAddressHouseDetail.SelectAllOnControlA = false;
            this.lvAddressHouseDetail.SelectedColumnTint = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lvAddressHouseDetail.ShowCommandMenuOnRightClick = true;
            this.lvAddressHouseDetail.ShowGroups = false;
            this.lvAddressHouseDetail.ShowImagesOnSubItems = true;
            this.lvAddressHouseDetail.ShowItemCountOnGroups = true;
            this.lvAddressHouseDetail.Size = new System.Drawing.Size(1025, 123);
            this.lvAddressHouseDetail.TabIndex = 83;
            this.lvAddressHouseDetail.TintSortColumn = true;
            this.lvAddressHouseDetail.UseCompatibleStateImageBehavior = false;
            this.lvAddressHouseDetail.UseFiltering = true;
            this.lvAddressHouseDetail.UseOverlays = false;
            this.lvAddressHouseDetail.View = System.Windows.Forms.View.Details;
            this.lvAddressHouseDetail.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.lvAddressHouseDetail_FormatRow);
            this.lvAddressHouseDetail.SelectedIndexChanged += new System.EventHandler(this.lvAddressHouseDetail_SelectedIndexChanged);
            this.lvAddressHouseDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvAddressHouseDetail_KeyDown);
            this.lvAddressHouseDetail.Resize += new System.EventHandler(this.lvAddressHouseDetail_Resize);
            // 
            // olvAddress
            // 
            this.olvAddress.AspectName = "Address";
            this.olvAddress.AspectToStringFormat = "";
            this.olvAddress.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvAddress.Text = "Адрес дома";
            this.olvAddress.Width = 262;
            // 
            // olvStartDate
            // 
            this.olvStartDate.AspectName = "PeriodStartDate";
            this.olvStartDate.AspectToStringFormat = "{0:d}";
            this.olvStartDate.Text = "Начат";
            this.olvStartDate.Width = 75;
            // 
            // olvEndDate
            // 
            this.olvEndDate.AspectName = "PeriodEndDateToText";
            this.olvEndDate.AspectToStringFormat = "";
            this.olvEndDate.Text = "Окончен";
            this.olvEndDate.Width = 75;
            // 
            // olvTransactionRegisterId
            // 
            this.olvTransactionRegisterId.AspectName = "GetTransactionRegisterIdToString";
            this.olvTransactionRegisterId.Text = "Перерасчет";
            this.olvTransactionRegisterId.Width = 119;
            // 
            // olvSquareCommonEstate
            // 
            this.olvSquareCommonEstate.AspectName = "SquareCommonEstate";
            this.olvSquareCommonEstate.AspectToStringFormat = "{0:f}";
            this.olvSquareCommonEstate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvSquareCommonEstate.Text = "S общ. им.";
            this.olvSquareCommonEstate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvSquareCommonEstate.Width = 70;
            // 
            // olvSquareCommonEstateElectr
            // 
            this.olvSquareCommonEstateElectr.AspectName = "SquareCommonEstateElectr";
            this.olvSquareCommonEstateElectr.AspectToStringFormat = "{0:f}";
            this.olvSquareCommonEstateElectr.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvSquareCommonEstateElectr.Text = "S общ.им. с черд. и подв.";
            this.olvSquareCommonEstateElectr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvSquareCommonEstateElectr.Width = 103;
            // 
            // olvHotWater
            // 
            this.olvHotWater.AspectName = "GetHotWaterToString";
            this.olvHotWater.Text = "Центр. ГВС";
            this.olvHotWater.Width = 78;
            // 
            // olvtSelfManagement
            // 
            this.olvtSelfManagement.AspectName = "GetSelfManagementToString";
            this.olvtSelfManagement.Text = "Самоупр.";
            this.olvtSelfManagement.Width = 73;
            // 
            // olvIsMultiflat
            // 
            this.olvIsMultiflat.AspectName = "GetIsMultiflatToString";
            this.olvIsMultiflat.Text = "Мн.кв.";
            // 
            // chbIsChargeWithFactor
            // 
            this.chbIsChargeWithFactor.AutoSize = true;
            this.chbIsChargeWithFactor.Location = new System.Drawing.Point(521, 179);
            this.chbIsChargeWithFactor.Name = "chbIsChargeWithFactor";
            this.chbIsChargeWithFactor.Size = new System.Drawing.Size(325, 17);
            this.chbIsChargeWithFactor.TabIndex = 104;
            this.chbIsChargeWithFactor.Text = "Дом, где выполняется начисление коэффициентных услуг";
            this.chbIsChargeWithFactor.UseVisualStyleBackColor = true;
            // 
            // AddressHouseDetailView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvAddressHouseDetail);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.cbMultiFlatFilter);
            this.Controls.Add(this.cbSelfManagementFilter);
            this.Controls.Add(this.cbHotWaterFilter);
            this.Controls.Add(this.labelMultiFlatFilter);
            this.Controls.Add(this.labelSelfManagementFilter);
            this.Controls.Add(this.labelHotWaterFilter);
            this.Controls.Add(this.labelFilterAddress);
            this.Controls.Add(this.btnUpdateList);
            this.Controls.Add(this.addressPanelFilter);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBoxPaymentWayEditor);
            this.Name = "AddressHouseDetailView";
            this.Size = new System.Drawing.Size(1043, 609);
            this.groupBoxPaymentWayEditor.ResumeLayout(false);
            this.groupBoxPaymentWayEditor.PerformLayout();
            this.gbServiceProviderInfo.ResumeLayout(false);
            this.gbServiceProviderInfo.PerformLayout();
            this.tlServiceProvider.ResumeLayout(false);
            this.pnColdWaterContract.ResumeLayout(false);
            this.pnColdWaterContract.PerformLayout();
            this.pnHeatingContract.ResumeLayout(false);
            this.pnHeatingContract.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSquareCommonEstateElectr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantityFloors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSquareCommonEstate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvAddressHouseDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.GroupBox groupBoxPaymentWayEditor;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.Button btnUpdateList;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanelFilter;
        private System.Windows.Forms.Label labelQuantityFloors;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numQuantityFloors;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numSquareCommonEstate;
        private System.Windows.Forms.Label labelSquareCommonEstate;
        private System.Windows.Forms.Label labelBuildDate;
        private System.Windows.Forms.TextBox tbBaseDocument;
        private System.Windows.Forms.Label labelBaseDocument;
        private System.Windows.Forms.Label labelPeriod;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label labelDescription;
        private Solvotia.Prometheus.Infrastructure.UI.AddressPanel addressPanelHouse;
        private System.Windows.Forms.Label labelFilterAddress;
        private System.Windows.Forms.DateTimePicker dtBuildDate;
        private System.Windows.Forms.DateTimePicker dtPeriodStart;
        private System.Windows.Forms.Label labelSquareCommonEstateElectr;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numSquareCommonEstateElectr;
        private System.Windows.Forms.Label labelMaterialType;
        private System.Windows.Forms.ComboBox cbMaterialType;
        private System.Windows.Forms.RadioButton rbCurrentYear;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.CheckBox chbIsExistAbilityOdpu1;
        private System.Windows.Forms.ComboBox cbHotWaterFilter;
        private System.Windows.Forms.Label labelMultiFlatFilter;
        private System.Windows.Forms.Label labelSelfManagementFilter;
        private System.Windows.Forms.Label labelHotWaterFilter;
        private System.Windows.Forms.ComboBox cbSelfManagementFilter;
        private System.Windows.Forms.ComboBox cbMultiFlatFilter;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.CheckBox chbIsExistAbilityOdpu307;
        private System.Windows.Forms.CheckBox chbIsExistAbilityOdpu8;
        private System.Windows.Forms.CheckBox chbIsExistAbilityOdpu3;
        private System.Windows.Forms.CheckBox chbIsHeatLess200Kcalh;
        private System.Windows.Forms.CheckBox chbIsElectricityLess5Kwt;
        private System.Windows.Forms.CheckBox chbIsMultiflatWithBoiler;
        private System.Windows.Forms.CheckBox chbIsDecrepitHouse;
        private System.Windows.Forms.CheckBox chbIsCommunityHouse;
        private System.Windows.Forms.CheckBox chbIsHousingEstate;
        private System.Windows.Forms.CheckBox chbIsCommunalHouse;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chbIsProtocol1;
        private System.Windows.Forms.CheckBox chbIsProtocol307;
        private System.Windows.Forms.CheckBox chbIsProtocol3;
        private System.Windows.Forms.CheckBox chbIsProtocol8;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chbHotWater;
        private System.Windows.Forms.CheckBox chbSelfManagement;
        private System.Windows.Forms.CheckBox chbMultiFlat;
        private System.Windows.Forms.Label labelHouseAdministrationType;
        private System.Windows.Forms.ComboBox cbHouseAdministrationType;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.CheckBox chbIsSingleComponentHotwater;
        private System.Windows.Forms.CheckBox chbIsOpenHeatWater;
        private System.Windows.Forms.Button helpIsOpenHeatWater;
        private System.Windows.Forms.GroupBox gbServiceProviderInfo;
        private System.Windows.Forms.Label lblServiceProviderName;
        private System.Windows.Forms.TextBox tbServiceProviderName;
        private System.Windows.Forms.TextBox tbServiceProviderColdWaterContract;
        private System.Windows.Forms.TextBox tbServiceProviderHeatingContract;
        private System.Windows.Forms.Label lblServiceProviderColdWaterContract;
        private System.Windows.Forms.Label lblServiceProviderHeatingContract;
        private System.Windows.Forms.TableLayoutPanel tlServiceProvider;
        private System.Windows.Forms.Panel pnColdWaterContract;
        private System.Windows.Forms.Panel pnHeatingContract;
        private System.Windows.Forms.Button btnServiceProviderHelp;
        private BrightIdeasSoftware.ObjectListView lvAddressHouseDetail;
        private BrightIdeasSoftware.OLVColumn olvAddress;
        private BrightIdeasSoftware.OLVColumn olvSquareCommonEstate;
        private BrightIdeasSoftware.OLVColumn olvSquareCommonEstateElectr;
        private BrightIdeasSoftware.OLVColumn olvTransactionRegisterId;
        private BrightIdeasSoftware.OLVColumn olvHotWater;
        private BrightIdeasSoftware.OLVColumn olvStartDate;
        private BrightIdeasSoftware.OLVColumn olvtSelfManagement;
        private BrightIdeasSoftware.OLVColumn olvIsMultiflat;
        private System.Windows.Forms.Button btnNewRec;
        private System.Windows.Forms.DateTimePicker dtPeriodEnd;
        private BrightIdeasSoftware.OLVColumn olvEndDate;
        private System.Windows.Forms.CheckBox chbIsChargeWithFactor;
    }
}
