namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterView
{
    partial class SearchSuitForm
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchSuitForm));
            this.dlvSearchSuits = new BrightIdeasSoftware.DataListView();
            this.writ_number = new BrightIdeasSoftware.OLVColumn();
            this.suit_fio = new BrightIdeasSoftware.OLVColumn();
            this.suit_address = new BrightIdeasSoftware.OLVColumn();
            this.suit_state = new BrightIdeasSoftware.OLVColumn();
            this.suit_type = new BrightIdeasSoftware.OLVColumn();
            this.suit_id = new BrightIdeasSoftware.OLVColumn();
            this.account_id = new BrightIdeasSoftware.OLVColumn();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.gbSuitInfo = new System.Windows.Forms.GroupBox();
            this.lbDataCourtNumber = new System.Windows.Forms.Label();
            this.lbCourtNumber = new System.Windows.Forms.Label();
            this.lbDataSuitStatus = new System.Windows.Forms.Label();
            this.lbSuitStatus = new System.Windows.Forms.Label();
            this.lbDataSuitTehnology = new System.Windows.Forms.Label();
            this.lbDataSuitPenalty = new System.Windows.Forms.Label();
            this.lbDataSuitDuty = new System.Windows.Forms.Label();
            this.lbDataSuitDebt = new System.Windows.Forms.Label();
            this.lbDataSuitAllSumm = new System.Windows.Forms.Label();
            this.lbDataSuitEnd = new System.Windows.Forms.Label();
            this.lbDataSuitBegin = new System.Windows.Forms.Label();
            this.lbDataSuitType = new System.Windows.Forms.Label();
            this.lbDataSuitId = new System.Windows.Forms.Label();
            this.lbSuitTehnology = new System.Windows.Forms.Label();
            this.lbSuitPenalty = new System.Windows.Forms.Label();
            this.lbSuitDuty = new System.Windows.Forms.Label();
            this.lbSuitDebt = new System.Windows.Forms.Label();
            this.lbSuitAllSumm = new System.Windows.Forms.Label();
            this.lbSuitEnd = new System.Windows.Forms.Label();
            this.lbSuitBegin = new System.Windows.Forms.Label();
            this.lbSuitType = new System.Windows.Forms.Label();
            this.lbSuitId = new System.Windows.Forms.Label();
            this.gbSearchParameter = new System.Windows.Forms.GroupBox();
            this.btUpdateResult = new System.Windows.Forms.Button();
            this.tbSearchParameter = new System.Windows.Forms.TextBox();
            this.court_number = new BrightIdeasSoftware.OLVColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dlvSearchSuits)).BeginInit();
            this.gbSuitInfo.SuspendLayout();
            this.gbSearchParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // dlvSearchSuits
            // 
            this.dlvSearchSuits.AllColumns.Add(this.court_number);
            this.dlvSearchSuits.AllColumns.Add(this.writ_number);
            this.dlvSearchSuits.AllColumns.Add(this.suit_fio);
            this.dlvSearchSuits.AllColumns.Add(this.suit_address);
            this.dlvSearchSuits.AllColumns.Add(this.suit_state);
            this.dlvSearchSuits.AllColumns.Add(this.suit_type);
            this.dlvSearchSuits.AllColumns.Add(this.suit_id);
            this.dlvSearchSuits.AllColumns.Add(this.account_id);
            this.dlvSearchSuits.AlternateRowBackColor = System.Drawing.Color.Azure;
            this.dlvSearchSuits.AutoArrange = false;
            this.dlvSearchSuits.CellEditUseWholeCell = false;
            this.dlvSearchSuits.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.court_number,
            this.writ_number,
            this.suit_fio,
            this.suit_address});
            this.dlvSearchSuits.DataSource = null;
            this.dlvSearchSuits.EmptyListMsg = "Решения суда не найдены";
            this.dlvSearchSuits.FullRowSelect = true;
            this.dlvSearchSuits.GridLines = true;
            this.dlvSearchSuits.Location = new System.Drawing.Point(4, 6);
            this.dlvSearchSuits.MenuLabelColumns = "Колонки";
            this.dlvSearchSuits.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvSearchSuits.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvSearchSuits.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvSearchSuits.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvSearchSuits.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvSearchSuits.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvSearchSuits.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvSearchSuits.MenuLabelUnsort = "Убрать сортировку";
            this.dlvSearchSuits.MultiSelect = false;
            this.dlvSearchSuits.Name = "dlvSearchSuits";
            this.dlvSearchSuits.OverlayText.Text = "";
            this.dlvSearchSuits.SelectAllOnControlA = false;
            this.dlvSearchSuits.ShowCommandMenuOnRightClick = true;
            this.dlvSearchSuits.ShowGroups = false;
            this.dlvSearchSuits.ShowItemCountOnGroups = true;
            this.dlvSearchSuits.Size = new System.Drawing.Size(727, 273);
            this.dlvSearchSuits.SortGroupItemsByPrimaryColumn = false;
            this.dlvSearchSuits.TabIndex = 0;
            this.dlvSearchSuits.TintSortColumn = true;
            this.dlvSearchSuits.UseCompatibleStateImageBehavior = false;
            this.dlvSearchSuits.UseFiltering = true;
            this.dlvSearchSuits.UseOverlays = false;
            this.dlvSearchSuits.View = System.Windows.Forms.View.Details;
            this.dlvSearchSuits.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvSearchSuits_FormatRow);
            this.dlvSearchSuits.SelectedIndexChanged += new System.EventHandler(this.dlvSearchSuits_SelectedIndexChanged);
            this.dlvSearchSuits.DoubleClick += new System.EventHandler(this.dlvSearchSuits_DoubleClick);
            this.dlvSearchSuits.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlvSearchSuits_KeyDown);
            // 
            // writ_number
            // 
            this.writ_number.AspectName = "writ_number";
            this.writ_number.Groupable = false;
            this.writ_number.IsEditable = false;
            this.writ_number.Text = "Номер исп. листа";
            this.writ_number.Width = 100;
            // 
            // suit_fio
            // 
            this.suit_fio.AspectName = "suit_fio";
            this.suit_fio.IsEditable = false;
            this.suit_fio.Text = "ФИО";
            this.suit_fio.Width = 214;
            // 
            // suit_address
            // 
            this.suit_address.AspectName = "suit_address";
            this.suit_address.IsEditable = false;
            this.suit_address.Text = "Адрес";
            this.suit_address.Width = 325;
            // 
            // suit_state
            // 
            this.suit_state.AspectName = "suit_state";
            this.suit_state.DisplayIndex = 3;
            this.suit_state.IsEditable = false;
            this.suit_state.IsVisible = false;
            this.suit_state.Text = "Текущее состояние";
            this.suit_state.Width = 200;
            // 
            // suit_type
            // 
            this.suit_type.AspectName = "suit_type";
            this.suit_type.DisplayIndex = 4;
            this.suit_type.IsEditable = false;
            this.suit_type.IsVisible = false;
            this.suit_type.Text = "Тип иска";
            this.suit_type.Width = 120;
            // 
            // suit_id
            // 
            this.suit_id.AspectName = "suit_id";
            this.suit_id.DisplayIndex = 0;
            this.suit_id.Groupable = false;
            this.suit_id.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.suit_id.IsEditable = false;
            this.suit_id.IsVisible = false;
            this.suit_id.Text = "ИД иска";
            this.suit_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.suit_id.Width = 70;
            // 
            // account_id
            // 
            this.account_id.AspectName = "account_id";
            this.account_id.AspectToStringFormat = "";
            this.account_id.DisplayIndex = 5;
            this.account_id.Groupable = false;
            this.account_id.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.account_id.IsEditable = false;
            this.account_id.IsVisible = false;
            this.account_id.Text = "ИД лицевого";
            this.account_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.account_id.Width = 94;
            // 
            // btCancel
            // 
            this.btCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btCancel.Location = new System.Drawing.Point(931, 285);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(70, 23);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "О&тмена";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(855, 285);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(70, 23);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "Выб&рать";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // gbSuitInfo
            // 
            this.gbSuitInfo.BackColor = System.Drawing.SystemColors.Info;
            this.gbSuitInfo.Controls.Add(this.lbDataCourtNumber);
            this.gbSuitInfo.Controls.Add(this.lbCourtNumber);
            this.gbSuitInfo.Controls.Add(this.lbDataSuitStatus);
            this.gbSuitInfo.Controls.Add(this.lbSuitStatus);
            this.gbSuitInfo.Controls.Add(this.lbDataSuitTehnology);
            this.gbSuitInfo.Controls.Add(this.lbDataSuitPenalty);
            this.gbSuitInfo.Controls.Add(this.lbDataSuitDuty);
            this.gbSuitInfo.Controls.Add(this.lbDataSuitDebt);
            this.gbSuitInfo.Controls.Add(this.lbDataSuitAllSumm);
            this.gbSuitInfo.Controls.Add(this.lbDataSuitEnd);
            this.gbSuitInfo.Controls.Add(this.lbDataSuitBegin);
            this.gbSuitInfo.Controls.Add(this.lbDataSuitType);
            this.gbSuitInfo.Controls.Add(this.lbDataSuitId);
            this.gbSuitInfo.Controls.Add(this.lbSuitTehnology);
            this.gbSuitInfo.Controls.Add(this.lbSuitPenalty);
            this.gbSuitInfo.Controls.Add(this.lbSuitDuty);
            this.gbSuitInfo.Controls.Add(this.lbSuitDebt);
            this.gbSuitInfo.Controls.Add(this.lbSuitAllSumm);
            this.gbSuitInfo.Controls.Add(this.lbSuitEnd);
            this.gbSuitInfo.Controls.Add(this.lbSuitBegin);
            this.gbSuitInfo.Controls.Add(this.lbSuitType);
            this.gbSuitInfo.Controls.Add(this.lbSuitId);
            this.gbSuitInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbSuitInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbSuitInfo.Location = new System.Drawing.Point(737, 4);
            this.gbSuitInfo.Name = "gbSuitInfo";
            this.gbSuitInfo.Size = new System.Drawing.Size(265, 226);
            this.gbSuitInfo.TabIndex = 1;
            this.gbSuitInfo.TabStop = false;
            this.gbSuitInfo.Text = " Информация о текущей записи: ";
            // 
            // lbDataCourtNumber
            // 
            this.lbDataCourtNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDataCourtNumber.ForeColor = System.Drawing.Color.Maroon;
            this.lbDataCourtNumber.Location = new System.Drawing.Point(169, 34);
            this.lbDataCourtNumber.Name = "lbDataCourtNumber";
            this.lbDataCourtNumber.Size = new System.Drawing.Size(91, 15);
            this.lbDataCourtNumber.TabIndex = 21;
            this.lbDataCourtNumber.Text = "Номер дела";
            this.lbDataCourtNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCourtNumber
            // 
            this.lbCourtNumber.AutoSize = true;
            this.lbCourtNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbCourtNumber.Location = new System.Drawing.Point(5, 34);
            this.lbCourtNumber.Name = "lbCourtNumber";
            this.lbCourtNumber.Size = new System.Drawing.Size(80, 15);
            this.lbCourtNumber.TabIndex = 20;
            this.lbCourtNumber.Text = "Номер дела:";
            // 
            // lbDataSuitStatus
            // 
            this.lbDataSuitStatus.AutoEllipsis = true;
            this.lbDataSuitStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDataSuitStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lbDataSuitStatus.Location = new System.Drawing.Point(61, 91);
            this.lbDataSuitStatus.Name = "lbDataSuitStatus";
            this.lbDataSuitStatus.Size = new System.Drawing.Size(199, 14);
            this.lbDataSuitStatus.TabIndex = 19;
            this.lbDataSuitStatus.Text = "Статус";
            this.lbDataSuitStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSuitStatus
            // 
            this.lbSuitStatus.AutoSize = true;
            this.lbSuitStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbSuitStatus.Location = new System.Drawing.Point(5, 90);
            this.lbSuitStatus.Name = "lbSuitStatus";
            this.lbSuitStatus.Size = new System.Drawing.Size(50, 15);
            this.lbSuitStatus.TabIndex = 18;
            this.lbSuitStatus.Text = "Статус:";
            // 
            // lbDataSuitTehnology
            // 
            this.lbDataSuitTehnology.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDataSuitTehnology.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lbDataSuitTehnology.Location = new System.Drawing.Point(72, 71);
            this.lbDataSuitTehnology.Name = "lbDataSuitTehnology";
            this.lbDataSuitTehnology.Size = new System.Drawing.Size(188, 15);
            this.lbDataSuitTehnology.TabIndex = 17;
            this.lbDataSuitTehnology.Text = "Вид иска";
            this.lbDataSuitTehnology.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDataSuitPenalty
            // 
            this.lbDataSuitPenalty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDataSuitPenalty.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbDataSuitPenalty.Location = new System.Drawing.Point(150, 201);
            this.lbDataSuitPenalty.Name = "lbDataSuitPenalty";
            this.lbDataSuitPenalty.Size = new System.Drawing.Size(110, 15);
            this.lbDataSuitPenalty.TabIndex = 16;
            this.lbDataSuitPenalty.Text = "Пеня";
            this.lbDataSuitPenalty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDataSuitDuty
            // 
            this.lbDataSuitDuty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDataSuitDuty.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbDataSuitDuty.Location = new System.Drawing.Point(150, 185);
            this.lbDataSuitDuty.Name = "lbDataSuitDuty";
            this.lbDataSuitDuty.Size = new System.Drawing.Size(110, 15);
            this.lbDataSuitDuty.TabIndex = 15;
            this.lbDataSuitDuty.Text = "Судебные расходы";
            this.lbDataSuitDuty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDataSuitDebt
            // 
            this.lbDataSuitDebt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDataSuitDebt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbDataSuitDebt.Location = new System.Drawing.Point(150, 166);
            this.lbDataSuitDebt.Name = "lbDataSuitDebt";
            this.lbDataSuitDebt.Size = new System.Drawing.Size(110, 15);
            this.lbDataSuitDebt.TabIndex = 14;
            this.lbDataSuitDebt.Text = "Основной долг";
            this.lbDataSuitDebt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDataSuitAllSumm
            // 
            this.lbDataSuitAllSumm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDataSuitAllSumm.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lbDataSuitAllSumm.Location = new System.Drawing.Point(150, 147);
            this.lbDataSuitAllSumm.Name = "lbDataSuitAllSumm";
            this.lbDataSuitAllSumm.Size = new System.Drawing.Size(110, 15);
            this.lbDataSuitAllSumm.TabIndex = 13;
            this.lbDataSuitAllSumm.Text = "Сумма претензии";
            this.lbDataSuitAllSumm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDataSuitEnd
            // 
            this.lbDataSuitEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDataSuitEnd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbDataSuitEnd.Location = new System.Drawing.Point(150, 128);
            this.lbDataSuitEnd.Name = "lbDataSuitEnd";
            this.lbDataSuitEnd.Size = new System.Drawing.Size(110, 15);
            this.lbDataSuitEnd.TabIndex = 12;
            this.lbDataSuitEnd.Text = "Конец периода";
            this.lbDataSuitEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDataSuitBegin
            // 
            this.lbDataSuitBegin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDataSuitBegin.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbDataSuitBegin.Location = new System.Drawing.Point(150, 109);
            this.lbDataSuitBegin.Name = "lbDataSuitBegin";
            this.lbDataSuitBegin.Size = new System.Drawing.Size(110, 15);
            this.lbDataSuitBegin.TabIndex = 11;
            this.lbDataSuitBegin.Text = "Начало периода";
            this.lbDataSuitBegin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDataSuitType
            // 
            this.lbDataSuitType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDataSuitType.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lbDataSuitType.Location = new System.Drawing.Point(42, 52);
            this.lbDataSuitType.Name = "lbDataSuitType";
            this.lbDataSuitType.Size = new System.Drawing.Size(218, 15);
            this.lbDataSuitType.TabIndex = 10;
            this.lbDataSuitType.Text = "Тип";
            this.lbDataSuitType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDataSuitId
            // 
            this.lbDataSuitId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDataSuitId.ForeColor = System.Drawing.Color.Maroon;
            this.lbDataSuitId.Location = new System.Drawing.Point(169, 15);
            this.lbDataSuitId.Name = "lbDataSuitId";
            this.lbDataSuitId.Size = new System.Drawing.Size(91, 15);
            this.lbDataSuitId.TabIndex = 9;
            this.lbDataSuitId.Text = "ID иска";
            this.lbDataSuitId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSuitTehnology
            // 
            this.lbSuitTehnology.AutoSize = true;
            this.lbSuitTehnology.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbSuitTehnology.Location = new System.Drawing.Point(5, 71);
            this.lbSuitTehnology.Name = "lbSuitTehnology";
            this.lbSuitTehnology.Size = new System.Drawing.Size(61, 15);
            this.lbSuitTehnology.TabIndex = 8;
            this.lbSuitTehnology.Text = "Вид иска:";
            // 
            // lbSuitPenalty
            // 
            this.lbSuitPenalty.AutoSize = true;
            this.lbSuitPenalty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbSuitPenalty.Location = new System.Drawing.Point(5, 201);
            this.lbSuitPenalty.Name = "lbSuitPenalty";
            this.lbSuitPenalty.Size = new System.Drawing.Size(40, 15);
            this.lbSuitPenalty.TabIndex = 7;
            this.lbSuitPenalty.Text = "Пеня:";
            // 
            // lbSuitDuty
            // 
            this.lbSuitDuty.AutoSize = true;
            this.lbSuitDuty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbSuitDuty.Location = new System.Drawing.Point(5, 185);
            this.lbSuitDuty.Name = "lbSuitDuty";
            this.lbSuitDuty.Size = new System.Drawing.Size(119, 15);
            this.lbSuitDuty.TabIndex = 6;
            this.lbSuitDuty.Text = "Судебные расходы:";
            // 
            // lbSuitDebt
            // 
            this.lbSuitDebt.AutoSize = true;
            this.lbSuitDebt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbSuitDebt.Location = new System.Drawing.Point(5, 166);
            this.lbSuitDebt.Name = "lbSuitDebt";
            this.lbSuitDebt.Size = new System.Drawing.Size(96, 15);
            this.lbSuitDebt.TabIndex = 5;
            this.lbSuitDebt.Text = "Основной долг:";
            // 
            // lbSuitAllSumm
            // 
            this.lbSuitAllSumm.AutoSize = true;
            this.lbSuitAllSumm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbSuitAllSumm.Location = new System.Drawing.Point(5, 147);
            this.lbSuitAllSumm.Name = "lbSuitAllSumm";
            this.lbSuitAllSumm.Size = new System.Drawing.Size(113, 15);
            this.lbSuitAllSumm.TabIndex = 4;
            this.lbSuitAllSumm.Text = "Сумма претензии:";
            // 
            // lbSuitEnd
            // 
            this.lbSuitEnd.AutoSize = true;
            this.lbSuitEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbSuitEnd.Location = new System.Drawing.Point(5, 128);
            this.lbSuitEnd.Name = "lbSuitEnd";
            this.lbSuitEnd.Size = new System.Drawing.Size(98, 15);
            this.lbSuitEnd.TabIndex = 3;
            this.lbSuitEnd.Text = "Конец периода:";
            // 
            // lbSuitBegin
            // 
            this.lbSuitBegin.AutoSize = true;
            this.lbSuitBegin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbSuitBegin.Location = new System.Drawing.Point(5, 109);
            this.lbSuitBegin.Name = "lbSuitBegin";
            this.lbSuitBegin.Size = new System.Drawing.Size(105, 15);
            this.lbSuitBegin.TabIndex = 2;
            this.lbSuitBegin.Text = "Начало периода:";
            // 
            // lbSuitType
            // 
            this.lbSuitType.AutoSize = true;
            this.lbSuitType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbSuitType.Location = new System.Drawing.Point(5, 52);
            this.lbSuitType.Name = "lbSuitType";
            this.lbSuitType.Size = new System.Drawing.Size(31, 15);
            this.lbSuitType.TabIndex = 1;
            this.lbSuitType.Text = "Тип:";
            // 
            // lbSuitId
            // 
            this.lbSuitId.AutoSize = true;
            this.lbSuitId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbSuitId.Location = new System.Drawing.Point(5, 15);
            this.lbSuitId.Name = "lbSuitId";
            this.lbSuitId.Size = new System.Drawing.Size(51, 15);
            this.lbSuitId.TabIndex = 0;
            this.lbSuitId.Text = "ID иска:";
            // 
            // gbSearchParameter
            // 
            this.gbSearchParameter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbSearchParameter.Controls.Add(this.btUpdateResult);
            this.gbSearchParameter.Controls.Add(this.tbSearchParameter);
            this.gbSearchParameter.Location = new System.Drawing.Point(737, 230);
            this.gbSearchParameter.Name = "gbSearchParameter";
            this.gbSearchParameter.Size = new System.Drawing.Size(265, 49);
            this.gbSearchParameter.TabIndex = 2;
            this.gbSearchParameter.TabStop = false;
            this.gbSearchParameter.Text = " Услови&е поиска: ";
            // 
            // btUpdateResult
            // 
            this.btUpdateResult.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btUpdateResult.Image = global::Solvotia.Prometheus.BillingCenterModule.Properties.Resources.gnome_search_tool;
            this.btUpdateResult.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btUpdateResult.Location = new System.Drawing.Point(189, 16);
            this.btUpdateResult.Name = "btUpdateResult";
            this.btUpdateResult.Size = new System.Drawing.Size(70, 23);
            this.btUpdateResult.TabIndex = 1;
            this.btUpdateResult.Text = "По&иск";
            this.btUpdateResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btUpdateResult.UseVisualStyleBackColor = true;
            this.btUpdateResult.Click += new System.EventHandler(this.btUpdateResult_Click);
            // 
            // tbSearchParameter
            // 
            this.tbSearchParameter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbSearchParameter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbSearchParameter.Location = new System.Drawing.Point(6, 18);
            this.tbSearchParameter.Name = "tbSearchParameter";
            this.tbSearchParameter.Size = new System.Drawing.Size(180, 20);
            this.tbSearchParameter.TabIndex = 0;
            this.tbSearchParameter.WordWrap = false;
            this.tbSearchParameter.TextChanged += new System.EventHandler(this.tbSearchParameter_TextChanged);
            this.tbSearchParameter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchParameter_KeyDown);
            // 
            // court_number
            // 
            this.court_number.AspectName = "court_number";
            this.court_number.Groupable = false;
            this.court_number.IsEditable = false;
            this.court_number.Text = "Номер дела";
            this.court_number.Width = 80;
            // 
            // SearchSuitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1006, 311);
            this.Controls.Add(this.gbSearchParameter);
            this.Controls.Add(this.gbSuitInfo);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.dlvSearchSuits);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchSuitForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Результат поиска решений суда";
            this.Load += new System.EventHandler(this.SearchSuitForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchSuitForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dlvSearchSuits)).EndInit();
            this.gbSuitInfo.ResumeLayout(false);
            this.gbSuitInfo.PerformLayout();
            this.gbSearchParameter.ResumeLayout(false);
            this.gbSearchParameter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BrightIdeasSoftware.DataListView dlvSearchSuits;
        private BrightIdeasSoftware.OLVColumn writ_number;
        private BrightIdeasSoftware.OLVColumn suit_fio;
        private BrightIdeasSoftware.OLVColumn suit_address;
        private BrightIdeasSoftware.OLVColumn suit_state;
        private BrightIdeasSoftware.OLVColumn suit_type;
        private BrightIdeasSoftware.OLVColumn suit_id;
        private BrightIdeasSoftware.OLVColumn account_id;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.GroupBox gbSuitInfo;
        private System.Windows.Forms.Label lbSuitPenalty;
        private System.Windows.Forms.Label lbSuitDuty;
        private System.Windows.Forms.Label lbSuitDebt;
        private System.Windows.Forms.Label lbSuitAllSumm;
        private System.Windows.Forms.Label lbSuitEnd;
        private System.Windows.Forms.Label lbSuitBegin;
        private System.Windows.Forms.Label lbSuitType;
        private System.Windows.Forms.Label lbSuitId;
        private System.Windows.Forms.Label lbSuitTehnology;
        private System.Windows.Forms.GroupBox gbSearchParameter;
        private System.Windows.Forms.Button btUpdateResult;
        private System.Windows.Forms.TextBox tbSearchParameter;
        private System.Windows.Forms.Label lbDataSuitTehnology;
        private System.Windows.Forms.Label lbDataSuitPenalty;
        private System.Windows.Forms.Label lbDataSuitDuty;
        private System.Windows.Forms.Label lbDataSuitDebt;
        private System.Windows.Forms.Label lbDataSuitAllSumm;
        private System.Windows.Forms.Label lbDataSuitEnd;
        private System.Windows.Forms.Label lbDataSuitBegin;
        private System.Windows.Forms.Label lbDataSuitType;
        private System.Windows.Forms.Label lbDataSuitId;
        private System.Windows.Forms.Label lbDataSuitStatus;
        private System.Windows.Forms.Label lbSuitStatus;
        private System.Windows.Forms.Label lbDataCourtNumber;
        private System.Windows.Forms.Label lbCourtNumber;
        private BrightIdeasSoftware.OLVColumn court_number;
    }
}
