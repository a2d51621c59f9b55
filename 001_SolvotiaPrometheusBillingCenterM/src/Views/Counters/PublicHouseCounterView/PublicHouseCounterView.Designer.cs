using System;
using System.Drawing;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Counters.PublicHouseCounterView
{
    partial class PublicHouseCounterView
    {
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.dateTimePickerNewInitialPeriod = new DateTimePicker();
            this.rbViewOpenCounters = new RadioButton();
            this.rbViewAllCounters = new RadioButton();
            this.btnFilter = new Button();
            this.cbService = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.addressPanel = new AddressPanel();
            this.panel2 = new Panel();
            this.btHide = new Button();
            this.labelHouseCounterCount = new Label();
            this.btnAdd = new Button();
            this.btnEdit = new Button();
            this.panelTitle = new Panel();
            this.labelTitle = new Label();
            this.lvHouseCounters = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.ServiceName = new ColumnHeader();
            this.counterName = new ColumnHeader();
            this.counterPeriodStart = new ColumnHeader();
            this.counterPeriodEnd = new ColumnHeader();
            this.chInstallationService = new ColumnHeader();
            this.Clarification = new ColumnHeader();
            this.Customers = new ColumnHeader();
            this.IsInteractive = new ColumnHeader();
            this.LastInitialPeriodValue = new ColumnHeader();
            this.CriCreationStatus = new ColumnHeader();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panelTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lvHouseCounters, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 91F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new Size(1079, 588);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dateTimePickerNewInitialPeriod);
            this.panel1.Controls.Add(this.rbViewOpenCounters);
            this.panel1.Controls.Add(this.rbViewAllCounters);
            this.panel1.Controls.Add(this.btnFilter);
            this.panel1.Controls.Add(this.cbService);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.addressPanel);
            this.panel1.Location = new Point(3, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1073, 85);
            this.panel1.TabIndex = 0;
            // 
            // dateTimePickerNewInitialPeriod
            // 
            this.dateTimePickerNewInitialPeriod.Checked = false;
            this.dateTimePickerNewInitialPeriod.CustomFormat = "   dd MMMM yyyy";
            this.dateTimePickerNewInitialPeriod.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerNewInitialPeriod.Location = new Point(55, 56);
            this.dateTimePickerNewInitialPeriod.Name = "dateTimePickerNewInitialPeriod";
            this.dateTimePickerNewInitialPeriod.Size = new Size(179, 20);
            this.dateTimePickerNewInitialPeriod.TabIndex = 7;
            this.dateTimePickerNewInitialPeriod.Value = new DateTime(2016, 2, 1, 10, 4, 0, 0);
            this.dateTimePickerNewInitialPeriod.ValueChanged += new EventHandler(this.dateTimePickerNewInitialPeriod_ValueChanged);
            // 
            // rbViewOpenCounters
            // 
            this.rbViewOpenCounters.AutoSize = true;
            this.rbViewOpenCounters.Location = new Point(355, 32);
            this.rbViewOpenCounters.Name = "rbViewOpenCounters";
            this.rbViewOpenCounters.Size = new Size(125, 17);
            this.rbViewOpenCounters.TabIndex = 5;
            this.rbViewOpenCounters.TabStop = true;
            this.rbViewOpenCounters.Text = "Открытые счетчики";
            this.rbViewOpenCounters.UseVisualStyleBackColor = true;
            // 
            // rbViewAllCounters
            // 
            this.rbViewAllCounters.AutoSize = true;
            this.rbViewAllCounters.Location = new Point(249, 32);
            this.rbViewAllCounters.Name = "rbViewAllCounters";
            this.rbViewAllCounters.Size = new Size(92, 17);
            this.rbViewAllCounters.TabIndex = 4;
            this.rbViewAllCounters.TabStop = true;
            this.rbViewAllCounters.Text = "Все счетчики";
            this.rbViewAllCounters.UseVisualStyleBackColor = true;
            this.rbViewAllCounters.CheckedChanged += new EventHandler(this.rbViewAllCounters_CheckedChanged);
            // 
            // btnFilter
            // 
            this.btnFilter.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFilter.Location = new Point(1003, 29);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new Size(67, 23);
            this.btnFilter.TabIndex = 3;
            this.btnFilter.Text = "Фильтр";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new EventHandler(this.btnChangeAddress_Click);
            // 
            // cbService
            // 
            this.cbService.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new Point(55, 29);
            this.cbService.Name = "cbService";
            this.cbService.Size = new Size(179, 21);
            this.cbService.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 34);
            this.label2.Name = "label2";
            this.label2.Size = new Size(46, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Услуга:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Адрес:";
            // 
            // addressPanel
            // 
            this.addressPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.addressPanel.CurrentAddressTop = null;
            this.addressPanel.CurrentHeatRegion = null;
            this.addressPanel.IsDisplayAllAddress = false;
            this.addressPanel.IsDisplayAllFlatAddress = false;
            this.addressPanel.Location = new Point(55, 4);
            this.addressPanel.Margin = new Padding(0);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.Size = new Size(1015, 22);
            this.addressPanel.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btHide);
            this.panel2.Controls.Add(this.labelHouseCounterCount);
            this.panel2.Controls.Add(this.btnAdd);
            this.panel2.Controls.Add(this.btnEdit);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(3, 556);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1073, 29);
            this.panel2.TabIndex = 3;
            // 
            // btHide
            // 
            this.btHide.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btHide.Location = new Point(994, 3);
            this.btHide.Name = "btHide";
            this.btHide.Size = new Size(75, 23);
            this.btHide.TabIndex = 2;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new EventHandler(this.btHide_Click);
            // 
            // labelHouseCounterCount
            // 
            this.labelHouseCounterCount.AutoSize = true;
            this.labelHouseCounterCount.Location = new Point(9, 8);
            this.labelHouseCounterCount.Name = "labelHouseCounterCount";
            this.labelHouseCounterCount.Size = new Size(125, 13);
            this.labelHouseCounterCount.TabIndex = 1;
            this.labelHouseCounterCount.Text = "labelHouseCounterCount";
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAdd.Location = new Point(832, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Добавить";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new Point(913, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(75, 23);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "Изменить";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.labelTitle);
            this.panelTitle.Dock = DockStyle.Fill;
            this.panelTitle.Location = new Point(3, 3);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new Size(1073, 30);
            this.panelTitle.TabIndex = 4;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = Color.Navy;
            this.labelTitle.Location = new Point(6, 4);
            this.labelTitle.Margin = new Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(295, 22);
            this.labelTitle.TabIndex = 11;
            this.labelTitle.Text = "Список общедомовых счетчиков";
            // 
            // lvHouseCounters
            // 
            this.lvHouseCounters.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.ServiceName,
                this.counterName,
                this.counterPeriodStart,
                this.counterPeriodEnd,
                this.chInstallationService,
                this.Clarification,
                this.Customers,
                this.IsInteractive,
                this.LastInitialPeriodValue,
                this.CriCreationStatus});
            this.lvHouseCounters.Dock = DockStyle.Fill;
            this.lvHouseCounters.FullRowSelect = true;
            this.lvHouseCounters.GridLines = true;
            this.lvHouseCounters.HideSelection = false;
            this.lvHouseCounters.Location = new Point(3, 130);
            this.lvHouseCounters.MultiSelect = false;
            this.lvHouseCounters.Name = "lvHouseCounters";
            this.lvHouseCounters.Size = new Size(1073, 420);
            this.lvHouseCounters.TabIndex = 1;
            this.lvHouseCounters.UseCompatibleStateImageBehavior = false;
            this.lvHouseCounters.View = View.Details;
            this.lvHouseCounters.ColumnClick += new ColumnClickEventHandler(this.lvHouseCounters_ColumnClick);
            this.lvHouseCounters.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.lvHouseCounters_ItemSelectionChanged);
            this.lvHouseCounters.SelectedIndexChanged += new EventHandler(this.lvHouseCounters_SelectedIndexChanged);
            this.lvHouseCounters.DoubleClick += new EventHandler(this.btnEdit_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Адрес ОПУ";
            this.columnHeader1.Width = 250;
            // 
            // ServiceName
            // 
            this.ServiceName.Text = "Услуга";
            this.ServiceName.Width = 152;
            // 
            // counterName
            // 
            this.counterName.Text = "Название счетчика";
            this.counterName.Width = 140;
            // 
            // counterPeriodStart
            // 
            this.counterPeriodStart.Text = "Дата установки";
            this.counterPeriodStart.Width = 95;
            // 
            // counterPeriodEnd
            // 
            this.counterPeriodEnd.Text = "Дата закрытия";
            this.counterPeriodEnd.Width = 95;
            // 
            // chInstallationService
            // 
            this.chInstallationService.Text = "услуга \"установка ОДПУ\"";
            // 
            // Clarification
            // 
            this.Clarification.Text = "Уточнение области действия";
            // 
            // Customers
            // 
            this.Customers.Text = "Потребители";
            // 
            // IsInteractive
            // 
            this.IsInteractive.Text = "Доступный для ввода показаний";
            this.IsInteractive.Width = 50;
            // 
            // LastInitialPeriodValue
            // 
            this.LastInitialPeriodValue.Text = "Последний период и статус";
            this.LastInitialPeriodValue.Width = 200;
            // 
            // CriCreationStatus
            // 
            this.CriCreationStatus.Text = "Статус создания периода";
            this.CriCreationStatus.Width = 1000;
            // 
            // PublicHouseCounterView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PublicHouseCounterView";
            this.Size = new Size(1079, 588);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Label label1;
        private AddressPanel addressPanel;
        private ComboBox cbService;
        private Label label2;
        private ListView lvHouseCounters;
        private ColumnHeader columnHeader1;
        private ColumnHeader ServiceName;
        private Panel panel2;
        private Button btnEdit;
        private Button btnAdd;
        private Label labelTitle;
        private Button btnFilter;
        private ColumnHeader counterName;
        private ColumnHeader counterPeriodStart;
        private ColumnHeader counterPeriodEnd;
        private Label labelHouseCounterCount;
        private Panel panelTitle;
        private RadioButton rbViewOpenCounters;
        private RadioButton rbViewAllCounters;
        private ColumnHeader chInstallationService;
        private ColumnHeader Clarification;
        private ColumnHeader Customers;
        private ColumnHeader IsInteractive;
        private ColumnHeader LastInitialPeriodValue;
        private DateTimePicker dateTimePickerNewInitialPeriod;
        private ColumnHeader CriCreationStatus;
        private Button btHide;
    }
}
