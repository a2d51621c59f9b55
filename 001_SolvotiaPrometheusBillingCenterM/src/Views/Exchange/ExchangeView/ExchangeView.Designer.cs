using System.Drawing;
using System.Windows.Forms;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeView
{
    public partial class ExchangeView
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.pnOSZN = new Panel();
            this.labelExchangeSocialSubsidyViewView = new Label();
            this.labelExchangeSocialTeacherByAdditionalAgreement = new Label();
            this.labelSocialRecipientWith3YearDebt = new Label();
            this.labelExchangeSocialExportAccount = new Label();
            this.labelDebtServicedAccountsList = new Label();
            this.labelExportQuotaTypeChanges = new Label();
            this.labelExchangeSocialPayment = new Label();
            this.labelExchangeSocialAssign = new Label();
            this.labelOsznSubsidy = new Label();
            this.panel4 = new Panel();
            this.label2 = new Label();
            this.labelOsznExchange = new Label();
            this.pnBank = new Panel();
            this.labelImportAccountView = new Label();
            this.labelOutCompanyAccountDebit = new Label();
            this.panel2 = new Panel();
            this.lbRefresch = new Label();
            this.label3 = new Label();
            this.labelExportSb = new Label();
            this.labelSbImport = new Label();
            this.labelTitle = new Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnOSZN.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnBank.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.pnOSZN);
            this.flowLayoutPanel1.Controls.Add(this.pnBank);
            this.flowLayoutPanel1.Location = new Point(0, 40);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(760, 560);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // pnOSZN
            // 
            this.pnOSZN.BackColor = Color.FromArgb(193, 217, 245);
            this.pnOSZN.BorderStyle = BorderStyle.FixedSingle;
            this.pnOSZN.Controls.Add(this.labelExchangeSocialSubsidyViewView);
            this.pnOSZN.Controls.Add(this.labelExchangeSocialTeacherByAdditionalAgreement);
            this.pnOSZN.Controls.Add(this.labelSocialRecipientWith3YearDebt);
            this.pnOSZN.Controls.Add(this.labelExchangeSocialExportAccount);
            this.pnOSZN.Controls.Add(this.labelDebtServicedAccountsList);
            this.pnOSZN.Controls.Add(this.labelExportQuotaTypeChanges);
            this.pnOSZN.Controls.Add(this.labelExchangeSocialPayment);
            this.pnOSZN.Controls.Add(this.labelExchangeSocialAssign);
            this.pnOSZN.Controls.Add(this.labelOsznSubsidy);
            this.pnOSZN.Controls.Add(this.panel4);
            this.pnOSZN.Controls.Add(this.labelOsznExchange);
            this.pnOSZN.Location = new Point(3, 3);
            this.pnOSZN.Margin = new Padding(3, 3, 0, 0);
            this.pnOSZN.Name = "pnOSZN";
            this.pnOSZN.Size = new Size(398, 261);
            this.pnOSZN.TabIndex = 9;
            // 
            // labelExchangeSocialSubsidyViewView
            // 
            this.labelExchangeSocialSubsidyViewView.AutoSize = true;
            this.labelExchangeSocialSubsidyViewView.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.labelExchangeSocialSubsidyViewView.ForeColor = Color.FromArgb(55, 79, 139);
            this.labelExchangeSocialSubsidyViewView.Location = new Point(5, 49);
            this.labelExchangeSocialSubsidyViewView.Name = "labelExchangeSocialSubsidyViewView";
            this.labelExchangeSocialSubsidyViewView.Padding = new Padding(0, 4, 0, 4);
            this.labelExchangeSocialSubsidyViewView.Size = new Size(142, 21);
            this.labelExchangeSocialSubsidyViewView.TabIndex = 18;
            this.labelExchangeSocialSubsidyViewView.Text = "• Льготники с 10.2015";
            this.labelExchangeSocialSubsidyViewView.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelExchangeSocialSubsidyViewView.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelExchangeSocialTeacherByAdditionalAgreement
            // 
            this.labelExchangeSocialTeacherByAdditionalAgreement.AutoSize = true;
            this.labelExchangeSocialTeacherByAdditionalAgreement.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold);
            this.labelExchangeSocialTeacherByAdditionalAgreement.ForeColor = Color.FromArgb(55, 79, 139);
            this.labelExchangeSocialTeacherByAdditionalAgreement.Location = new Point(5, 191);
            this.labelExchangeSocialTeacherByAdditionalAgreement.Name = "labelExchangeSocialTeacherByAdditionalAgreement";
            this.labelExchangeSocialTeacherByAdditionalAgreement.Padding = new Padding(0, 4, 0, 4);
            this.labelExchangeSocialTeacherByAdditionalAgreement.Size = new Size(168, 21);
            this.labelExchangeSocialTeacherByAdditionalAgreement.TabIndex = 10;
            this.labelExchangeSocialTeacherByAdditionalAgreement.Text = "• Обмен с ОСЗН, педагоги";
            this.labelExchangeSocialTeacherByAdditionalAgreement.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelExchangeSocialTeacherByAdditionalAgreement.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelSocialRecipientWith3YearDebt
            // 
            this.labelSocialRecipientWith3YearDebt.AutoSize = true;
            this.labelSocialRecipientWith3YearDebt.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.labelSocialRecipientWith3YearDebt.ForeColor = Color.FromArgb(55, 79, 139);
            this.labelSocialRecipientWith3YearDebt.Location = new Point(5, 151);
            this.labelSocialRecipientWith3YearDebt.Name = "labelSocialRecipientWith3YearDebt";
            this.labelSocialRecipientWith3YearDebt.Padding = new Padding(0, 4, 0, 4);
            this.labelSocialRecipientWith3YearDebt.Size = new Size(386, 21);
            this.labelSocialRecipientWith3YearDebt.TabIndex = 16;
            this.labelSocialRecipientWith3YearDebt.Text = "• Приложение №5 (SZD задолженность получателей за 3 года)";
            this.labelSocialRecipientWith3YearDebt.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelSocialRecipientWith3YearDebt.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelExchangeSocialExportAccount
            // 
            this.labelExchangeSocialExportAccount.AutoSize = true;
            this.labelExchangeSocialExportAccount.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.labelExchangeSocialExportAccount.ForeColor = Color.FromArgb(55, 79, 139);
            this.labelExchangeSocialExportAccount.Location = new Point(5, 71);
            this.labelExchangeSocialExportAccount.Name = "labelExchangeSocialExportAccount";
            this.labelExchangeSocialExportAccount.Padding = new Padding(0, 4, 0, 4);
            this.labelExchangeSocialExportAccount.Size = new Size(273, 21);
            this.labelExchangeSocialExportAccount.TabIndex = 15;
            this.labelExchangeSocialExportAccount.Text = "• Выгрузка абонентов для соцзащиты (SZA)";
            this.labelExchangeSocialExportAccount.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelExchangeSocialExportAccount.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelDebtServicedAccountsList
            // 
            this.labelDebtServicedAccountsList.AutoSize = true;
            this.labelDebtServicedAccountsList.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.labelDebtServicedAccountsList.ForeColor = Color.FromArgb(55, 79, 139);
            this.labelDebtServicedAccountsList.Location = new Point(5, 132);
            this.labelDebtServicedAccountsList.Name = "labelDebtServicedAccountsList";
            this.labelDebtServicedAccountsList.Padding = new Padding(0, 4, 0, 4);
            this.labelDebtServicedAccountsList.Size = new Size(151, 21);
            this.labelDebtServicedAccountsList.TabIndex = 17;
            this.labelDebtServicedAccountsList.Text = "• Приложение №4 (SZT)";
            this.labelDebtServicedAccountsList.TextAlign = ContentAlignment.BottomLeft;
            this.labelDebtServicedAccountsList.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelDebtServicedAccountsList.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelExportQuotaTypeChanges
            // 
            this.labelExportQuotaTypeChanges.AutoSize = true;
            this.labelExportQuotaTypeChanges.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.labelExportQuotaTypeChanges.ForeColor = Color.FromArgb(55, 79, 139);
            this.labelExportQuotaTypeChanges.Location = new Point(5, 111);
            this.labelExportQuotaTypeChanges.Name = "labelExportQuotaTypeChanges";
            this.labelExportQuotaTypeChanges.Padding = new Padding(0, 4, 0, 4);
            this.labelExportQuotaTypeChanges.Size = new Size(368, 21);
            this.labelExportQuotaTypeChanges.TabIndex = 14;
            this.labelExportQuotaTypeChanges.Text = "• Приложение №3 (отчет изменений периодичности оплаты)";
            this.labelExportQuotaTypeChanges.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelExportQuotaTypeChanges.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelExchangeSocialPayment
            // 
            this.labelExchangeSocialPayment.AutoSize = true;
            this.labelExchangeSocialPayment.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.labelExchangeSocialPayment.ForeColor = Color.FromArgb(55, 79, 139);
            this.labelExchangeSocialPayment.Location = new Point(5, 231);
            this.labelExchangeSocialPayment.Name = "labelExchangeSocialPayment";
            this.labelExchangeSocialPayment.Padding = new Padding(0, 4, 0, 4);
            this.labelExchangeSocialPayment.Size = new Size(347, 21);
            this.labelExchangeSocialPayment.TabIndex = 12;
            this.labelExchangeSocialPayment.Text = "• Загрузка оплаченых соцвыплат (приложение №9, SZP)";
            this.labelExchangeSocialPayment.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelExchangeSocialPayment.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelExchangeSocialAssign
            // 
            this.labelExchangeSocialAssign.AutoSize = true;
            this.labelExchangeSocialAssign.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.labelExchangeSocialAssign.ForeColor = Color.FromArgb(55, 79, 139);
            this.labelExchangeSocialAssign.Location = new Point(5, 211);
            this.labelExchangeSocialAssign.Name = "labelExchangeSocialAssign";
            this.labelExchangeSocialAssign.Padding = new Padding(0, 4, 0, 4);
            this.labelExchangeSocialAssign.Size = new Size(259, 21);
            this.labelExchangeSocialAssign.TabIndex = 11;
            this.labelExchangeSocialAssign.Text = "• Загрузка назначенных соцвыплат (SZN)";
            this.labelExchangeSocialAssign.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelExchangeSocialAssign.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelOsznSubsidy
            // 
            this.labelOsznSubsidy.AutoSize = true;
            this.labelOsznSubsidy.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.labelOsznSubsidy.ForeColor = Color.FromArgb(55, 79, 139);
            this.labelOsznSubsidy.Location = new Point(5, 28);
            this.labelOsznSubsidy.Name = "labelOsznSubsidy";
            this.labelOsznSubsidy.Padding = new Padding(0, 4, 0, 4);
            this.labelOsznSubsidy.Size = new Size(151, 21);
            this.labelOsznSubsidy.TabIndex = 10;
            this.labelOsznSubsidy.Text = "• Социальные Субсидии";
            this.labelOsznSubsidy.Click += new System.EventHandler(this.labelOsznSubsidy_Click);
            this.labelOsznSubsidy.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelOsznSubsidy.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.FromArgb(161, 197, 238);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Location = new Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new Padding(2);
            this.panel4.Size = new Size(396, 25);
            this.panel4.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = Color.FromArgb(24, 37, 92);
            this.label2.Location = new Point(5, 4);
            this.label2.Name = "label2";
            this.label2.Padding = new Padding(2);
            this.label2.Size = new Size(45, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "ОСЗН";
            // 
            // labelOsznExchange
            // 
            this.labelOsznExchange.AutoSize = true;
            this.labelOsznExchange.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.labelOsznExchange.ForeColor = Color.FromArgb(55, 79, 139);
            this.labelOsznExchange.Location = new Point(5, 92);
            this.labelOsznExchange.Name = "labelOsznExchange";
            this.labelOsznExchange.Padding = new Padding(0, 4, 0, 4);
            this.labelOsznExchange.Size = new Size(151, 21);
            this.labelOsznExchange.TabIndex = 9;
            this.labelOsznExchange.Text = "• Приложение №2 (SZS)";
            this.labelOsznExchange.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelOsznExchange.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // pnBank
            // 
            this.pnBank.BackColor = Color.FromArgb(193, 217, 245);
            this.pnBank.BorderStyle = BorderStyle.FixedSingle;
            this.pnBank.Controls.Add(this.labelImportAccountView);
            this.pnBank.Controls.Add(this.labelOutCompanyAccountDebit);
            this.pnBank.Controls.Add(this.panel2);
            this.pnBank.Controls.Add(this.labelExportSb);
            this.pnBank.Controls.Add(this.labelSbImport);
            this.pnBank.Location = new Point(404, 3);
            this.pnBank.Margin = new Padding(3, 3, 0, 0);
            this.pnBank.Name = "pnBank";
            this.pnBank.Size = new Size(352, 261);
            this.pnBank.TabIndex = 9;
            // 
            // labelImportAccountView
            // 
            this.labelImportAccountView.AutoSize = true;
            this.labelImportAccountView.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold);
            this.labelImportAccountView.ForeColor = Color.FromArgb(55, 79, 139);
            this.labelImportAccountView.Location = new Point(5, 111);
            this.labelImportAccountView.Name = "labelImportAccountView";
            this.labelImportAccountView.Padding = new Padding(0, 4, 0, 4);
            this.labelImportAccountView.Size = new Size(207, 21);
            this.labelImportAccountView.TabIndex = 12;
            this.labelImportAccountView.Text = "Импорт лицевых с автоплатежом";
            this.labelImportAccountView.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelImportAccountView.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelOutCompanyAccountDebit
            // 
            this.labelOutCompanyAccountDebit.AutoSize = true;
            this.labelOutCompanyAccountDebit.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold);
            this.labelOutCompanyAccountDebit.ForeColor = Color.FromArgb(55, 79, 139);
            this.labelOutCompanyAccountDebit.Location = new Point(4, 71);
            this.labelOutCompanyAccountDebit.Name = "labelOutCompanyAccountDebit";
            this.labelOutCompanyAccountDebit.Padding = new Padding(0, 4, 0, 4);
            this.labelOutCompanyAccountDebit.Size = new Size(318, 21);
            this.labelOutCompanyAccountDebit.TabIndex = 10;
            this.labelOutCompanyAccountDebit.Text = "Загрузка долгов абонентов сторонних организаций";
            this.labelOutCompanyAccountDebit.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelOutCompanyAccountDebit.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(168, 202, 237);
            this.panel2.Controls.Add(this.lbRefresch);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(2);
            this.panel2.Size = new Size(350, 25);
            this.panel2.TabIndex = 9;
            // 
            // lbRefresch
            // 
            this.lbRefresch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbRefresch.AutoSize = true;
            this.lbRefresch.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lbRefresch.ForeColor = Color.FromArgb(24, 37, 92);
            this.lbRefresch.Location = new Point(263, 2);
            this.lbRefresch.Name = "lbRefresch";
            this.lbRefresch.Padding = new Padding(2);
            this.lbRefresch.Size = new Size(84, 21);
            this.lbRefresch.TabIndex = 2;
            this.lbRefresch.Text = "Обновить";
            this.lbRefresch.Click += new System.EventHandler(this.lbRefresch_Click);
            this.lbRefresch.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lbRefresch.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label3.ForeColor = Color.FromArgb(24, 37, 92);
            this.label3.Location = new Point(5, 2);
            this.label3.Name = "label3";
            this.label3.Padding = new Padding(2);
            this.label3.Size = new Size(48, 21);
            this.label3.TabIndex = 1;
            this.label3.Text = "Банк";
            // 
            // labelExportSb
            // 
            this.labelExportSb.AutoSize = true;
            this.labelExportSb.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.labelExportSb.ForeColor = Color.FromArgb(55, 79, 139);
            this.labelExportSb.Location = new Point(3, 49);
            this.labelExportSb.Name = "labelExportSb";
            this.labelExportSb.Padding = new Padding(0, 4, 0, 4);
            this.labelExportSb.Size = new Size(103, 21);
            this.labelExportSb.TabIndex = 9;
            this.labelExportSb.Text = "Экспорт данных";
            this.labelExportSb.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelExportSb.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelSbImport
            // 
            this.labelSbImport.AutoSize = true;
            this.labelSbImport.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.labelSbImport.ForeColor = Color.FromArgb(55, 79, 139);
            this.labelSbImport.Location = new Point(3, 28);
            this.labelSbImport.Name = "labelSbImport";
            this.labelSbImport.Padding = new Padding(0, 4, 0, 4);
            this.labelSbImport.Size = new Size(99, 21);
            this.labelSbImport.TabIndex = 9;
            this.labelSbImport.Text = "Импорт данных";
            this.labelSbImport.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelSbImport.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = Color.Navy;
            this.labelTitle.Location = new Point(10, 10);
            this.labelTitle.Margin = new Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(270, 22);
            this.labelTitle.TabIndex = 11;
            this.labelTitle.Text = "Электронный обмен данными";
            // 
            // ExchangeView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "ExchangeView";
            this.Size = new Size(760, 600);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnOSZN.ResumeLayout(false);
            this.pnOSZN.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnBank.ResumeLayout(false);
            this.pnBank.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private FlowLayoutPanel flowLayoutPanel1;
        private Panel pnBank;
        private Panel panel2;
        private Label label3;
        private Label labelSbImport;
        private Label labelExportSb;
        private Panel pnOSZN;
        private Panel panel4;
        private Label label2;
        private Label labelOsznExchange;
        private Label labelTitle;
        private Label labelOsznSubsidy;
        private Label labelExchangeSocialAssign;
        private Label labelExchangeSocialPayment;
        private Label labelExportQuotaTypeChanges;
        private Label labelExchangeSocialExportAccount;
        private Label labelSocialRecipientWith3YearDebt;
        private Label labelDebtServicedAccountsList;
        private Label labelExchangeSocialTeacherByAdditionalAgreement;
        private Label labelOutCompanyAccountDebit;
        private Label labelExchangeSocialSubsidyViewView;
        private Label lbRefresch;
        private Label labelImportAccountView;
    }
}
