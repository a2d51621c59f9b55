/*
 * Shows a panel of report labels and lets the presenter decide which of them the current user may
 * open. On load the presenter is told the view is ready, the title is copied from the header
 * label, and FillView gives each report label a tag before running the same refresh that the
 * header's refresh label runs. The refresh disables every tagged label in the report panel and
 * collects their view ids. It then asks the presenter for an access map and re-enables only the
 * labels that map allows, hooking a click that asks the presenter to switch to that report. The
 * presenter is injected through a set-only property that also points it back at this view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ReportList
{
    /// <summary>
    /// Marks the control as a CompositeUI smart part so it can be shown in a workspace.
    /// </summary>
    [SmartPart]
    public class ReportListView : PrometheusView, IReportListView
    {
        /// <summary>
        /// Assigned only by the Presenter setter. OnLoad, FillMenu and reportMenuLabelClick use it
        /// without a null check, so injection has to happen before the control loads.
        /// </summary>
        private ReportListViewPresenter _presenter;

        private IContainer components;
        private Panel panel7;
        private Panel panel6;
        private Label labelTitle;
        /// <summary>
        /// GetViewsNames and FillMenu scan only the direct children of this panel. A report label
        /// placed anywhere else is never disabled or enabled by the access logic.
        /// </summary>
        private Panel panel5;
        private Label labelTrialBalanceReport;
        private Label labelSquereReport;
        private Label labelTransactionRegister;
        private Label labelBoilerRoom;
        private Label labelSocialChargePayment;
        private Label labelAccountExtraction;
        private Label labelRegisterRecalculation;
        private Label labelFlatCounter;
        private Label labelPayment;
        private Label labelInquiryChargePayment;
        private Label labelHouseCounter;
        private Label labelAccountSocialNotInPeriodView;
        private Label labelSelectorMeetingProtocol;
        private Label labelHouseCounterFactor;
        private Label labelQuota;
        private Label labelServiceNoChargeView;
        private Label labelPaymentAgg;
        private Label lblSewageQuantity;
        private Label lblHouseCommonEstateSquareView;
        private Label lblHousePassport;
        private Label lblDebitContractPaymentView;
        private Label labelCurrentYearRecalcMonthDetalization;
        private Label labelFlatEmpty;
        private Label labelPaymentAccumulationView;
        private Label labelChargePaymentView;
        private Label lbHide;
        private Label lblHigherQuotaCalculationView;
        private Label lbRefresch;
        private Label labelFundsObtainPlan;
        private Label labelChargePaymentByMonthView;
        private Label labelDebtAbsenceInformation;
        private Label labelNormToSetInNewMonth;
        private Label lbManageCompanyRerportView;


        #region Конструкторы

        public ReportListView()
        {
            // Needed for Windows Form Designer support
            InitializeComponent();
        }
        private Label lblPhysicalPersonAndPersonalData;
        #endregion

        #region Методы

        /// <summary>
        /// The presenter is notified before base.OnLoad raises the Load event. FillView comes last
        /// because the refresh at its end reads the tags it assigns.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();

            base.OnLoad(e);

            ViewTitle = labelTitle.Text;

            FillView();
        }

        private void labelList_MouseEnter(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            // Builds a new Font from the current one with bold and underline as hover feedback.
            // MouseLeave goes back to plain regular, which assumes every label that uses these
            // handlers rests in the regular style.
            label.Font = new Font(label.Font, FontStyle.Bold | FontStyle.Underline);
        }

        private void labelList_MouseLeave(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            label.Font = new Font(label.Font, FontStyle.Regular);
        }

        private Label labelSharePenaltyReport;
        private void FillView()
        {
            // Each tag pairs a view name with a caption around a '|'. ViewNames.ViewId derives
            // from it the view id used both for the access check and for navigation. A label left
            // without a tag is ignored by the menu logic.
            labelSquereReport.Tag = "HeatingView|Отчеты по отоплению";
            lblHouseCommonEstateSquareView.Tag = "HouseCommonEstateSquareView|Отчет о площади мест общего пользования";
            labelBoilerRoom.Tag = "BoilerRoomView|Отчет по котельным";
            labelSocialChargePayment.Tag = "SocialChargePaymentView|Отчет по соцвыплатам (факсограммы 28, 36)";
            labelFundsObtainPlan.Tag = "FundsObtainPlanView|План сбора денежных средств";
            labelTrialBalanceReport.Tag = "TrialBalanceView|Оборотно-сальдовая ведомость";
            labelInquiryChargePayment.Tag = "InquiryChargePaymentView|Справка о начислении и оплатах";
            labelAccountExtraction.Tag = "AccountExtractionView|Выписка из лицевого счета";
            labelAccountSocialNotInPeriodView.Tag = "AccountSocialNotInPeriodView|Отчет об абонентах не получавших соцвыплату за период";
            labelSelectorMeetingProtocol.Tag = "SelectorMeetingProtocolView|Отчет к протоколу селекторного совещания";
            lblDebitContractPaymentView.Tag = "DebitContractPaymentView|Отчет по соглашениям о рассрочке";
            labelRegisterRecalculation.Tag = "RegisterRecalculationView|Реестр перерасчетов";
            labelCurrentYearRecalcMonthDetalization.Tag = "CurrentYearRecalcMonthDetalizationView|Перерасчеты текущего периода: расшифровка по месяцам";
            lblPhysicalPersonAndPersonalData.Tag = "PhysicalPersonAndPersonalDataView|Отчет о физ. лицах и персональных данных";
            labelTransactionRegister.Tag = "TransactionRegisterView|Журнал документов";
            labelQuota.Tag = "QuotaView|Отчет о начислении по нормативам";
            labelChargePaymentView.Tag = "ChargePaymentView|Отчет о начислении и оплатам";
            lblHigherQuotaCalculationView.Tag = "HigherQuotaCalculationView|Отчет о применении повышающих коэффициентов к нормативам потребления услуг по МО";
            labelFlatCounter.Tag = "FlatCounterView|Отчеты по ИПУ";
            labelHouseCounter.Tag = "HouseCounterView|Отчеты по ОПУ";
            labelHouseCounterFactor.Tag = "HouseCounterFactorView|Отчёты по ОПУ (расчет коэффициента)";
            labelPayment.Tag = "PaymentView|Отчет об оплатах";
            labelPaymentAgg.Tag = "PaymentAggView|Сводный отчет по оплатам";
            labelPaymentAccumulationView.Tag = "PaymentAccumulationView|Отчёты об уровне сборов платежей";
            labelServiceNoChargeView.Tag = "ServiceNoChargeView|Отчет по лс, для которых не производятся начисления";
            labelFlatEmpty.Tag = "FlatEmptyView|Отчет по незаселенному жилому фонду";
            lblSewageQuantity.Tag = "SewageQuantityView|Водоотведение (Количество. ХВС + ГВС)";
            lblHousePassport.Tag = "HousePassportView|Электронный паспорт дома";
            lbManageCompanyRerportView.Tag = "ManageCompanyRerportView|Отчеты по наличию услуг и Управляющим компаниям";
            labelChargePaymentByMonthView.Tag = "ChargePaymentByMonthView|Отчет по форме Администрации ЗАТО г. Примерово";
            labelNormToSetInNewMonth.Tag = "NormToSetInNewMonthView|Нормативы для установки в новом месяце";
            labelDebtAbsenceInformation.Tag = "DebtAbsenceInformationView|Справка о незадолженности";
            labelSharePenaltyReport.Tag = "SharePenaltyReportView|Информация о списании пени по акции";

            // Runs the access refresh directly, with this control as sender, so the report labels
            // are set up on load without a user click.
            lbRefresch_Click(this, new System.EventArgs());
        }

        /// <summary>
        /// Disables each tagged panel5 label whose tag yields a non-empty view id and returns those
        /// ids in the panel's control order. The labels stay disabled until FillMenu re-enables the
        /// allowed ones. A label whose tag yields an empty id keeps its enabled state and is left
        /// out of the list.
        /// </summary>
        private List<string> GetViewsNames()
        {
            List<string> viewNames = new List<string>();

            foreach (Control control in panel5.Controls)
            {
                if (control is Label && control.Tag != null)
                {
                    string viewName = ViewNames.ViewId((string)control.Tag);

                    if (!string.IsNullOrEmpty(viewName))
                    {
                        control.Enabled = false;
                        viewNames.Add(viewName);
                    }
                }
            }

            return viewNames;
        }

        private void FillMenu(List<string> viewNames)
        {
            // Maps each view id to whether access is allowed. If the map is null, no label
            // changes, so every label disabled by GetViewsNames stays disabled. An id missing from
            // the map likewise leaves its label disabled.
            Dictionary<string, bool> accesslist = _presenter.IsAllovedAccess(viewNames);

            foreach (Control control in panel5.Controls)
            {
                if (control is Label && control.Tag != null)
                {
                    string viewName = ViewNames.ViewId((string)control.Tag);

                    if (!string.IsNullOrEmpty(viewName) && accesslist != null)
                    {
                        ICollection<string> keys = accesslist.Keys;

                        if (keys.Contains(viewName))
                        {
                            bool value = false;

                            if (accesslist.TryGetValue(viewName, out value))
                            {
                                // A false entry keeps the label disabled. A true entry enables it
                                // and attaches reportMenuLabelClick, the only click handler the
                                // report labels receive.
                                control.Enabled = value;

                                if (value)
                                {
                                    ((Label)control).Click += new EventHandler(reportMenuLabelClick);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Derives the view id again from the clicked label's tag and asks the presenter to switch
        /// to that view. Any sender that is not a label with a tag, or whose tag yields an empty
        /// id, is ignored.
        /// </summary>
        private void reportMenuLabelClick(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (!(sender is Label)) return;
            if (((Label)sender).Tag == null) return;

            string viewName = ViewNames.ViewId((string)((Label)sender).Tag);

            if (!string.IsNullOrEmpty(viewName))
                _presenter.SwitchContent(viewName);
        }

        /// <summary>
        /// Closes the list through the base view's HideView.
        /// </summary>
        private void lbHide_Click(object sender, System.EventArgs e)
        {
            HideView();
        }

        /// <summary>
        /// Shows the wait cursor while access is resolved, and the finally block restores it even
        /// if the presenter call throws. When no label yields a view id, FillMenu is skipped and
        /// nothing is enabled.
        /// </summary>
        private void lbRefresch_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                List<string> viewNames = GetViewsNames();

                if (viewNames.Count > 0)
                {
                    FillMenu(viewNames);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        #endregion

        #region Реализация IDisposable

        /// <summary>
        /// The view disposes its injected presenter together with itself, so the presenter's
        /// lifetime ends with the view. Both the presenter and the components container are
        /// released only on explicit disposal, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Реализация IReportListView

        #endregion

        #region Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lbRefresch = new System.Windows.Forms.Label();
            this.lbHide = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblPhysicalPersonAndPersonalData = new System.Windows.Forms.Label();
            this.labelFundsObtainPlan = new System.Windows.Forms.Label();
            this.lblHigherQuotaCalculationView = new System.Windows.Forms.Label();
            this.labelChargePaymentView = new System.Windows.Forms.Label();
            this.labelPaymentAccumulationView = new System.Windows.Forms.Label();
            this.labelFlatEmpty = new System.Windows.Forms.Label();
            this.labelCurrentYearRecalcMonthDetalization = new System.Windows.Forms.Label();
            this.labelChargePaymentByMonthView = new System.Windows.Forms.Label();
            this.lblDebitContractPaymentView = new System.Windows.Forms.Label();
            this.lblHousePassport = new System.Windows.Forms.Label();
            this.lblHouseCommonEstateSquareView = new System.Windows.Forms.Label();
            this.lblSewageQuantity = new System.Windows.Forms.Label();
            this.labelDebtAbsenceInformation = new System.Windows.Forms.Label();
            this.labelNormToSetInNewMonth = new System.Windows.Forms.Label();
            this.labelPaymentAgg = new System.Windows.Forms.Label();
            this.lbManageCompanyRerportView = new System.Windows.Forms.Label();
            this.labelServiceNoChargeView = new System.Windows.Forms.Label();
            this.labelQuota = new System.Windows.Forms.Label();
            this.labelHouseCounterFactor = new System.Windows.Forms.Label();
            this.labelSelectorMeetingProtocol = new System.Windows.Forms.Label();
            this.labelAccountSocialNotInPeriodView = new System.Windows.Forms.Label();
            this.labelHouseCounter = new System.Windows.Forms.Label();
            this.labelInquiryChargePayment = new System.Windows.Forms.Label();
            this.labelPayment = new System.Windows.Forms.Label();
            this.labelFlatCounter = new System.Windows.Forms.Label();
            this.labelRegisterRecalculation = new System.Windows.Forms.Label();
            this.labelAccountExtraction = new System.Windows.Forms.Label();
            this.labelSocialChargePayment = new System.Windows.Forms.Label();
            this.labelBoilerRoom = new System.Windows.Forms.Label();
            this.labelTransactionRegister = new System.Windows.Forms.Label();
            this.labelSquereReport = new System.Windows.Forms.Label();
            this.labelTrialBalanceReport = new System.Windows.Forms.Label();
            this.labelSharePenaltyReport = new System.Windows.Forms.Label();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.panel6);
            this.panel7.Controls.Add(this.panel5);
            this.panel7.Location = new System.Drawing.Point(3, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(731, 546);
            this.panel7.TabIndex = 12;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(202)))), ((int)(((byte)(237)))));
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.lbRefresch);
            this.panel6.Controls.Add(this.lbHide);
            this.panel6.Controls.Add(this.labelTitle);
            this.panel6.Location = new System.Drawing.Point(3, 4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(725, 27);
            this.panel6.TabIndex = 9;
            // 
            // lbRefresch
            // 
            this.lbRefresch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbRefresch.AutoSize = true;
            this.lbRefresch.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbRefresch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(37)))), ((int)(((byte)(92)))));
            this.lbRefresch.Location = new System.Drawing.Point(569, 2);
            this.lbRefresch.Name = "lbRefresch";
            this.lbRefresch.Padding = new System.Windows.Forms.Padding(2);
            this.lbRefresch.Size = new System.Drawing.Size(76, 21);
            this.lbRefresch.TabIndex = 4;
            this.lbRefresch.Text = "Обновить";
            this.lbRefresch.Click += new System.EventHandler(this.lbRefresch_Click);
            this.lbRefresch.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lbRefresch.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lbHide
            // 
            this.lbHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbHide.AutoSize = true;
            this.lbHide.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbHide.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(37)))), ((int)(((byte)(92)))));
            this.lbHide.Location = new System.Drawing.Point(651, 2);
            this.lbHide.Name = "lbHide";
            this.lbHide.Padding = new System.Windows.Forms.Padding(2);
            this.lbHide.Size = new System.Drawing.Size(68, 21);
            this.lbHide.TabIndex = 3;
            this.lbHide.Text = "Закрыть";
            this.lbHide.Click += new System.EventHandler(this.lbHide_Click);
            this.lbHide.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lbHide.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Padding = new System.Windows.Forms.Padding(2);
            this.labelTitle.Size = new System.Drawing.Size(174, 26);
            this.labelTitle.TabIndex = 2;
            this.labelTitle.Text = "Перечень отчетов";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.labelSharePenaltyReport);
            this.panel5.Controls.Add(this.lblPhysicalPersonAndPersonalData);
            this.panel5.Controls.Add(this.labelFundsObtainPlan);
            this.panel5.Controls.Add(this.lblHigherQuotaCalculationView);
            this.panel5.Controls.Add(this.labelChargePaymentView);
            this.panel5.Controls.Add(this.labelPaymentAccumulationView);
            this.panel5.Controls.Add(this.labelFlatEmpty);
            this.panel5.Controls.Add(this.labelCurrentYearRecalcMonthDetalization);
            this.panel5.Controls.Add(this.labelChargePaymentByMonthView);
            this.panel5.Controls.Add(this.lblDebitContractPaymentView);
            this.panel5.Controls.Add(this.lblHousePassport);
            this.panel5.Controls.Add(this.lblHouseCommonEstateSquareView);
            this.panel5.Controls.Add(this.lblSewageQuantity);
            this.panel5.Controls.Add(this.labelDebtAbsenceInformation);
            this.panel5.Controls.Add(this.labelNormToSetInNewMonth);
            this.panel5.Controls.Add(this.labelPaymentAgg);
            this.panel5.Controls.Add(this.lbManageCompanyRerportView);
            this.panel5.Controls.Add(this.labelServiceNoChargeView);
            this.panel5.Controls.Add(this.labelQuota);
            this.panel5.Controls.Add(this.labelHouseCounterFactor);
            this.panel5.Controls.Add(this.labelSelectorMeetingProtocol);
            this.panel5.Controls.Add(this.labelAccountSocialNotInPeriodView);
            this.panel5.Controls.Add(this.labelHouseCounter);
            this.panel5.Controls.Add(this.labelInquiryChargePayment);
            this.panel5.Controls.Add(this.labelPayment);
            this.panel5.Controls.Add(this.labelFlatCounter);
            this.panel5.Controls.Add(this.labelRegisterRecalculation);
            this.panel5.Controls.Add(this.labelAccountExtraction);
            this.panel5.Controls.Add(this.labelSocialChargePayment);
            this.panel5.Controls.Add(this.labelBoilerRoom);
            this.panel5.Controls.Add(this.labelTransactionRegister);
            this.panel5.Controls.Add(this.labelSquereReport);
            this.panel5.Controls.Add(this.labelTrialBalanceReport);
            this.panel5.Location = new System.Drawing.Point(3, 25);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(725, 518);
            this.panel5.TabIndex = 8;
            // 
            // lblPhysicalPersonAndPersonalData
            // 
            this.lblPhysicalPersonAndPersonalData.AutoSize = true;
            this.lblPhysicalPersonAndPersonalData.Font = new System.Drawing.Font("Arial", 10F);
            this.lblPhysicalPersonAndPersonalData.ForeColor = System.Drawing.Color.Black;
            this.lblPhysicalPersonAndPersonalData.Location = new System.Drawing.Point(344, 315);
            this.lblPhysicalPersonAndPersonalData.Name = "lblPhysicalPersonAndPersonalData";
            this.lblPhysicalPersonAndPersonalData.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.lblPhysicalPersonAndPersonalData.Size = new System.Drawing.Size(299, 24);
            this.lblPhysicalPersonAndPersonalData.TabIndex = 53;
            this.lblPhysicalPersonAndPersonalData.Text = "Отчет о физ. лицах и персональных данных";
            this.lblPhysicalPersonAndPersonalData.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblPhysicalPersonAndPersonalData.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelFundsObtainPlan
            // 
            this.labelFundsObtainPlan.AutoSize = true;
            this.labelFundsObtainPlan.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFundsObtainPlan.Location = new System.Drawing.Point(344, 220);
            this.labelFundsObtainPlan.Name = "labelFundsObtainPlan";
            this.labelFundsObtainPlan.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelFundsObtainPlan.Size = new System.Drawing.Size(209, 24);
            this.labelFundsObtainPlan.TabIndex = 52;
            this.labelFundsObtainPlan.Text = "План сбора денежных средств";
            this.labelFundsObtainPlan.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelFundsObtainPlan.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lblHigherQuotaCalculationView
            // 
            this.lblHigherQuotaCalculationView.AutoSize = true;
            this.lblHigherQuotaCalculationView.Font = new System.Drawing.Font("Arial", 10F);
            this.lblHigherQuotaCalculationView.ForeColor = System.Drawing.Color.Black;
            this.lblHigherQuotaCalculationView.Location = new System.Drawing.Point(344, 50);
            this.lblHigherQuotaCalculationView.Name = "lblHigherQuotaCalculationView";
            this.lblHigherQuotaCalculationView.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.lblHigherQuotaCalculationView.Size = new System.Drawing.Size(345, 24);
            this.lblHigherQuotaCalculationView.TabIndex = 50;
            this.lblHigherQuotaCalculationView.Text = "Отчет о применении повыш. коэфф. к нормативам";
            this.lblHigherQuotaCalculationView.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblHigherQuotaCalculationView.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelChargePaymentView
            // 
            this.labelChargePaymentView.AutoSize = true;
            this.labelChargePaymentView.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelChargePaymentView.ForeColor = System.Drawing.Color.Black;
            this.labelChargePaymentView.Location = new System.Drawing.Point(344, 29);
            this.labelChargePaymentView.Name = "labelChargePaymentView";
            this.labelChargePaymentView.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelChargePaymentView.Size = new System.Drawing.Size(211, 24);
            this.labelChargePaymentView.TabIndex = 49;
            this.labelChargePaymentView.Text = "Отчет о начислении и оплатах";
            this.labelChargePaymentView.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelChargePaymentView.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelPaymentAccumulationView
            // 
            this.labelPaymentAccumulationView.AutoSize = true;
            this.labelPaymentAccumulationView.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelPaymentAccumulationView.ForeColor = System.Drawing.Color.Black;
            this.labelPaymentAccumulationView.Location = new System.Drawing.Point(344, 196);
            this.labelPaymentAccumulationView.Name = "labelPaymentAccumulationView";
            this.labelPaymentAccumulationView.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelPaymentAccumulationView.Size = new System.Drawing.Size(246, 24);
            this.labelPaymentAccumulationView.TabIndex = 48;
            this.labelPaymentAccumulationView.Text = "Отчёты об уровне сборов платежей";
            this.labelPaymentAccumulationView.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelPaymentAccumulationView.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelFlatEmpty
            // 
            this.labelFlatEmpty.AutoSize = true;
            this.labelFlatEmpty.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFlatEmpty.ForeColor = System.Drawing.Color.Black;
            this.labelFlatEmpty.Location = new System.Drawing.Point(6, 363);
            this.labelFlatEmpty.Name = "labelFlatEmpty";
            this.labelFlatEmpty.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelFlatEmpty.Size = new System.Drawing.Size(274, 24);
            this.labelFlatEmpty.TabIndex = 47;
            this.labelFlatEmpty.Text = "Отчет по незаселенному жилому фонду";
            this.labelFlatEmpty.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelFlatEmpty.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelCurrentYearRecalcMonthDetalization
            // 
            this.labelCurrentYearRecalcMonthDetalization.AutoSize = true;
            this.labelCurrentYearRecalcMonthDetalization.Font = new System.Drawing.Font("Arial", 10F);
            this.labelCurrentYearRecalcMonthDetalization.ForeColor = System.Drawing.Color.Black;
            this.labelCurrentYearRecalcMonthDetalization.Location = new System.Drawing.Point(345, 268);
            this.labelCurrentYearRecalcMonthDetalization.Name = "labelCurrentYearRecalcMonthDetalization";
            this.labelCurrentYearRecalcMonthDetalization.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelCurrentYearRecalcMonthDetalization.Size = new System.Drawing.Size(337, 24);
            this.labelCurrentYearRecalcMonthDetalization.TabIndex = 46;
            this.labelCurrentYearRecalcMonthDetalization.Text = "Текущие перерасчеты: расшифровка по месяцам";
            this.labelCurrentYearRecalcMonthDetalization.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelCurrentYearRecalcMonthDetalization.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelChargePaymentByMonthView
            // 
            this.labelChargePaymentByMonthView.AutoSize = true;
            this.labelChargePaymentByMonthView.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelChargePaymentByMonthView.ForeColor = System.Drawing.Color.Black;
            this.labelChargePaymentByMonthView.Location = new System.Drawing.Point(344, 387);
            this.labelChargePaymentByMonthView.Name = "labelChargePaymentByMonthView";
            this.labelChargePaymentByMonthView.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelChargePaymentByMonthView.Size = new System.Drawing.Size(330, 24);
            this.labelChargePaymentByMonthView.TabIndex = 45;
            this.labelChargePaymentByMonthView.Text = "Отчет по форме Администрации ЗАТО г. Примерово";
            this.labelChargePaymentByMonthView.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelChargePaymentByMonthView.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lblDebitContractPaymentView
            // 
            this.lblDebitContractPaymentView.AutoSize = true;
            this.lblDebitContractPaymentView.Font = new System.Drawing.Font("Arial", 10F);
            this.lblDebitContractPaymentView.ForeColor = System.Drawing.Color.Black;
            this.lblDebitContractPaymentView.Location = new System.Drawing.Point(6, 339);
            this.lblDebitContractPaymentView.Name = "lblDebitContractPaymentView";
            this.lblDebitContractPaymentView.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.lblDebitContractPaymentView.Size = new System.Drawing.Size(244, 24);
            this.lblDebitContractPaymentView.TabIndex = 30;
            this.lblDebitContractPaymentView.Text = "Отчет по соглашениям о рассрочке";
            this.lblDebitContractPaymentView.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblDebitContractPaymentView.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lblHousePassport
            // 
            this.lblHousePassport.AutoSize = true;
            this.lblHousePassport.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHousePassport.ForeColor = System.Drawing.Color.Black;
            this.lblHousePassport.Location = new System.Drawing.Point(6, 392);
            this.lblHousePassport.Name = "lblHousePassport";
            this.lblHousePassport.Size = new System.Drawing.Size(193, 16);
            this.lblHousePassport.TabIndex = 43;
            this.lblHousePassport.Text = "Электронный паспорт дома";
            this.lblHousePassport.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblHousePassport.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lblHouseCommonEstateSquareView
            // 
            this.lblHouseCommonEstateSquareView.AutoSize = true;
            this.lblHouseCommonEstateSquareView.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHouseCommonEstateSquareView.ForeColor = System.Drawing.Color.Black;
            this.lblHouseCommonEstateSquareView.Location = new System.Drawing.Point(3, 32);
            this.lblHouseCommonEstateSquareView.Name = "lblHouseCommonEstateSquareView";
            this.lblHouseCommonEstateSquareView.Size = new System.Drawing.Size(264, 16);
            this.lblHouseCommonEstateSquareView.TabIndex = 42;
            this.lblHouseCommonEstateSquareView.Text = "Отчет о площади общего пользования";
            this.lblHouseCommonEstateSquareView.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblHouseCommonEstateSquareView.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lblSewageQuantity
            // 
            this.lblSewageQuantity.AutoSize = true;
            this.lblSewageQuantity.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSewageQuantity.ForeColor = System.Drawing.Color.Black;
            this.lblSewageQuantity.Location = new System.Drawing.Point(3, 72);
            this.lblSewageQuantity.Name = "lblSewageQuantity";
            this.lblSewageQuantity.Size = new System.Drawing.Size(279, 16);
            this.lblSewageQuantity.TabIndex = 41;
            this.lblSewageQuantity.Text = "Водоотведение (Количество. ХВС + ГВС)";
            this.lblSewageQuantity.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lblSewageQuantity.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelDebtAbsenceInformation
            // 
            this.labelDebtAbsenceInformation.AutoSize = true;
            this.labelDebtAbsenceInformation.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelDebtAbsenceInformation.ForeColor = System.Drawing.Color.Black;
            this.labelDebtAbsenceInformation.Location = new System.Drawing.Point(3, 247);
            this.labelDebtAbsenceInformation.Name = "labelDebtAbsenceInformation";
            this.labelDebtAbsenceInformation.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelDebtAbsenceInformation.Size = new System.Drawing.Size(196, 24);
            this.labelDebtAbsenceInformation.TabIndex = 40;
            this.labelDebtAbsenceInformation.Text = "Справка о незадолженности";
            this.labelDebtAbsenceInformation.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelDebtAbsenceInformation.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelNormToSetInNewMonth
            // 
            this.labelNormToSetInNewMonth.AutoSize = true;
            this.labelNormToSetInNewMonth.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelNormToSetInNewMonth.ForeColor = System.Drawing.Color.Black;
            this.labelNormToSetInNewMonth.Location = new System.Drawing.Point(345, 411);
            this.labelNormToSetInNewMonth.Name = "labelNormToSetInNewMonth";
            this.labelNormToSetInNewMonth.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelNormToSetInNewMonth.Size = new System.Drawing.Size(291, 24);
            this.labelNormToSetInNewMonth.TabIndex = 38;
            this.labelNormToSetInNewMonth.Text = "Нормативы для установки в новом месяце";
            this.labelNormToSetInNewMonth.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelNormToSetInNewMonth.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelPaymentAgg
            // 
            this.labelPaymentAgg.AutoSize = true;
            this.labelPaymentAgg.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelPaymentAgg.ForeColor = System.Drawing.Color.Black;
            this.labelPaymentAgg.Location = new System.Drawing.Point(344, 172);
            this.labelPaymentAgg.Name = "labelPaymentAgg";
            this.labelPaymentAgg.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelPaymentAgg.Size = new System.Drawing.Size(193, 24);
            this.labelPaymentAgg.TabIndex = 37;
            this.labelPaymentAgg.Text = "Сводный отчёт по оплатам ";
            this.labelPaymentAgg.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelPaymentAgg.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // lbManageCompanyRerportView
            // 
            this.lbManageCompanyRerportView.AutoSize = true;
            this.lbManageCompanyRerportView.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbManageCompanyRerportView.ForeColor = System.Drawing.Color.Black;
            this.lbManageCompanyRerportView.Location = new System.Drawing.Point(345, 363);
            this.lbManageCompanyRerportView.Name = "lbManageCompanyRerportView";
            this.lbManageCompanyRerportView.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.lbManageCompanyRerportView.Size = new System.Drawing.Size(367, 24);
            this.lbManageCompanyRerportView.TabIndex = 36;
            this.lbManageCompanyRerportView.Text = "Отчеты по наличию услуг и Управляющим компаниям";
            this.lbManageCompanyRerportView.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.lbManageCompanyRerportView.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelServiceNoChargeView
            // 
            this.labelServiceNoChargeView.AutoSize = true;
            this.labelServiceNoChargeView.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelServiceNoChargeView.ForeColor = System.Drawing.Color.Black;
            this.labelServiceNoChargeView.Location = new System.Drawing.Point(345, 339);
            this.labelServiceNoChargeView.Name = "labelServiceNoChargeView";
            this.labelServiceNoChargeView.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelServiceNoChargeView.Size = new System.Drawing.Size(373, 24);
            this.labelServiceNoChargeView.TabIndex = 33;
            this.labelServiceNoChargeView.Text = "Отчет по лс, для которых не производятся начисления";
            this.labelServiceNoChargeView.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelServiceNoChargeView.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelQuota
            // 
            this.labelQuota.AutoSize = true;
            this.labelQuota.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelQuota.ForeColor = System.Drawing.Color.Black;
            this.labelQuota.Location = new System.Drawing.Point(344, 8);
            this.labelQuota.Name = "labelQuota";
            this.labelQuota.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelQuota.Size = new System.Drawing.Size(248, 24);
            this.labelQuota.TabIndex = 31;
            this.labelQuota.Text = "Отчет о начислении по нормативам";
            this.labelQuota.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelQuota.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelHouseCounterFactor
            // 
            this.labelHouseCounterFactor.AutoSize = true;
            this.labelHouseCounterFactor.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelHouseCounterFactor.ForeColor = System.Drawing.Color.Black;
            this.labelHouseCounterFactor.Location = new System.Drawing.Point(344, 113);
            this.labelHouseCounterFactor.Name = "labelHouseCounterFactor";
            this.labelHouseCounterFactor.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelHouseCounterFactor.Size = new System.Drawing.Size(273, 24);
            this.labelHouseCounterFactor.TabIndex = 30;
            this.labelHouseCounterFactor.Text = "Отчёты по ОПУ (расчет коэффициента)";
            this.labelHouseCounterFactor.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelHouseCounterFactor.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelSelectorMeetingProtocol
            // 
            this.labelSelectorMeetingProtocol.AutoSize = true;
            this.labelSelectorMeetingProtocol.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSelectorMeetingProtocol.ForeColor = System.Drawing.Color.Black;
            this.labelSelectorMeetingProtocol.Location = new System.Drawing.Point(5, 315);
            this.labelSelectorMeetingProtocol.Name = "labelSelectorMeetingProtocol";
            this.labelSelectorMeetingProtocol.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelSelectorMeetingProtocol.Size = new System.Drawing.Size(300, 24);
            this.labelSelectorMeetingProtocol.TabIndex = 29;
            this.labelSelectorMeetingProtocol.Text = "Отчет к протоколу селекторного совещания";
            this.labelSelectorMeetingProtocol.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelSelectorMeetingProtocol.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelAccountSocialNotInPeriodView
            // 
            this.labelAccountSocialNotInPeriodView.AutoSize = true;
            this.labelAccountSocialNotInPeriodView.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelAccountSocialNotInPeriodView.ForeColor = System.Drawing.Color.Black;
            this.labelAccountSocialNotInPeriodView.Location = new System.Drawing.Point(3, 113);
            this.labelAccountSocialNotInPeriodView.Name = "labelAccountSocialNotInPeriodView";
            this.labelAccountSocialNotInPeriodView.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelAccountSocialNotInPeriodView.Size = new System.Drawing.Size(326, 24);
            this.labelAccountSocialNotInPeriodView.TabIndex = 28;
            this.labelAccountSocialNotInPeriodView.Text = "Отчет об абонентах не получавших соцвыплату";
            this.labelAccountSocialNotInPeriodView.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelAccountSocialNotInPeriodView.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelHouseCounter
            // 
            this.labelHouseCounter.AutoSize = true;
            this.labelHouseCounter.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelHouseCounter.ForeColor = System.Drawing.Color.Black;
            this.labelHouseCounter.Location = new System.Drawing.Point(344, 92);
            this.labelHouseCounter.Name = "labelHouseCounter";
            this.labelHouseCounter.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelHouseCounter.Size = new System.Drawing.Size(111, 24);
            this.labelHouseCounter.TabIndex = 27;
            this.labelHouseCounter.Text = "Отчёты по ОПУ";
            this.labelHouseCounter.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelHouseCounter.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelInquiryChargePayment
            // 
            this.labelInquiryChargePayment.AutoSize = true;
            this.labelInquiryChargePayment.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelInquiryChargePayment.ForeColor = System.Drawing.Color.Black;
            this.labelInquiryChargePayment.Location = new System.Drawing.Point(3, 199);
            this.labelInquiryChargePayment.Name = "labelInquiryChargePayment";
            this.labelInquiryChargePayment.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelInquiryChargePayment.Size = new System.Drawing.Size(226, 24);
            this.labelInquiryChargePayment.TabIndex = 26;
            this.labelInquiryChargePayment.Text = "Справка о начислении и оплатах";
            this.labelInquiryChargePayment.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelInquiryChargePayment.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelPayment
            // 
            this.labelPayment.AutoSize = true;
            this.labelPayment.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelPayment.ForeColor = System.Drawing.Color.Black;
            this.labelPayment.Location = new System.Drawing.Point(344, 151);
            this.labelPayment.Name = "labelPayment";
            this.labelPayment.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelPayment.Size = new System.Drawing.Size(143, 24);
            this.labelPayment.TabIndex = 25;
            this.labelPayment.Text = "Отчёты по оплатам ";
            this.labelPayment.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelPayment.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelFlatCounter
            // 
            this.labelFlatCounter.AutoSize = true;
            this.labelFlatCounter.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFlatCounter.ForeColor = System.Drawing.Color.Black;
            this.labelFlatCounter.Location = new System.Drawing.Point(344, 71);
            this.labelFlatCounter.Name = "labelFlatCounter";
            this.labelFlatCounter.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelFlatCounter.Size = new System.Drawing.Size(110, 24);
            this.labelFlatCounter.TabIndex = 24;
            this.labelFlatCounter.Text = "Отчёты по ИПУ";
            this.labelFlatCounter.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelFlatCounter.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelRegisterRecalculation
            // 
            this.labelRegisterRecalculation.AutoSize = true;
            this.labelRegisterRecalculation.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelRegisterRecalculation.ForeColor = System.Drawing.Color.Black;
            this.labelRegisterRecalculation.Location = new System.Drawing.Point(345, 244);
            this.labelRegisterRecalculation.Name = "labelRegisterRecalculation";
            this.labelRegisterRecalculation.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelRegisterRecalculation.Size = new System.Drawing.Size(150, 24);
            this.labelRegisterRecalculation.TabIndex = 18;
            this.labelRegisterRecalculation.Text = "Реестр перерасчетов";
            this.labelRegisterRecalculation.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelRegisterRecalculation.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelAccountExtraction
            // 
            this.labelAccountExtraction.AutoSize = true;
            this.labelAccountExtraction.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelAccountExtraction.ForeColor = System.Drawing.Color.Black;
            this.labelAccountExtraction.Location = new System.Drawing.Point(3, 223);
            this.labelAccountExtraction.Name = "labelAccountExtraction";
            this.labelAccountExtraction.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelAccountExtraction.Size = new System.Drawing.Size(188, 24);
            this.labelAccountExtraction.TabIndex = 15;
            this.labelAccountExtraction.Text = "Выписка из лицевого счета";
            this.labelAccountExtraction.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelAccountExtraction.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelSocialChargePayment
            // 
            this.labelSocialChargePayment.AutoSize = true;
            this.labelSocialChargePayment.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSocialChargePayment.ForeColor = System.Drawing.Color.Black;
            this.labelSocialChargePayment.Location = new System.Drawing.Point(3, 89);
            this.labelSocialChargePayment.Name = "labelSocialChargePayment";
            this.labelSocialChargePayment.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelSocialChargePayment.Size = new System.Drawing.Size(311, 24);
            this.labelSocialChargePayment.TabIndex = 14;
            this.labelSocialChargePayment.Text = "Отчет по соцвыплатам (факсограммы 28, 36)";
            this.labelSocialChargePayment.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelSocialChargePayment.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelBoilerRoom
            // 
            this.labelBoilerRoom.AutoSize = true;
            this.labelBoilerRoom.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelBoilerRoom.ForeColor = System.Drawing.Color.Black;
            this.labelBoilerRoom.Location = new System.Drawing.Point(3, 48);
            this.labelBoilerRoom.Name = "labelBoilerRoom";
            this.labelBoilerRoom.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelBoilerRoom.Size = new System.Drawing.Size(145, 24);
            this.labelBoilerRoom.TabIndex = 13;
            this.labelBoilerRoom.Text = "Отчет по котельным";
            this.labelBoilerRoom.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelBoilerRoom.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelTransactionRegister
            // 
            this.labelTransactionRegister.AutoSize = true;
            this.labelTransactionRegister.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTransactionRegister.ForeColor = System.Drawing.Color.Black;
            this.labelTransactionRegister.Location = new System.Drawing.Point(5, 151);
            this.labelTransactionRegister.Name = "labelTransactionRegister";
            this.labelTransactionRegister.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelTransactionRegister.Size = new System.Drawing.Size(141, 24);
            this.labelTransactionRegister.TabIndex = 12;
            this.labelTransactionRegister.Text = "Журнал документов";
            this.labelTransactionRegister.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelTransactionRegister.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelSquereReport
            // 
            this.labelSquereReport.AutoSize = true;
            this.labelSquereReport.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSquereReport.ForeColor = System.Drawing.Color.Black;
            this.labelSquereReport.Location = new System.Drawing.Point(3, 8);
            this.labelSquereReport.Name = "labelSquereReport";
            this.labelSquereReport.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelSquereReport.Size = new System.Drawing.Size(156, 24);
            this.labelSquereReport.TabIndex = 11;
            this.labelSquereReport.Text = "Отчеты по отоплению";
            this.labelSquereReport.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelSquereReport.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelTrialBalanceReport
            // 
            this.labelTrialBalanceReport.AutoSize = true;
            this.labelTrialBalanceReport.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTrialBalanceReport.ForeColor = System.Drawing.Color.Black;
            this.labelTrialBalanceReport.Location = new System.Drawing.Point(3, 175);
            this.labelTrialBalanceReport.Name = "labelTrialBalanceReport";
            this.labelTrialBalanceReport.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelTrialBalanceReport.Size = new System.Drawing.Size(224, 24);
            this.labelTrialBalanceReport.TabIndex = 10;
            this.labelTrialBalanceReport.Text = "Оборотно-сальдовая ведомость";
            this.labelTrialBalanceReport.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelTrialBalanceReport.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // labelSharePenaltyReport
            // 
            this.labelSharePenaltyReport.AutoSize = true;
            this.labelSharePenaltyReport.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSharePenaltyReport.ForeColor = System.Drawing.Color.Black;
            this.labelSharePenaltyReport.Location = new System.Drawing.Point(6, 411);
            this.labelSharePenaltyReport.Name = "labelSharePenaltyReport";
            this.labelSharePenaltyReport.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.labelSharePenaltyReport.Size = new System.Drawing.Size(273, 24);
            this.labelSharePenaltyReport.TabIndex = 54;
            this.labelSharePenaltyReport.Text = "Информация о списании пени по акции";
            this.labelSharePenaltyReport.MouseEnter += new System.EventHandler(this.labelList_MouseEnter);
            this.labelSharePenaltyReport.MouseLeave += new System.EventHandler(this.labelList_MouseLeave);
            // 
            // ReportListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel7);
            this.Name = "ReportListView";
            this.Size = new System.Drawing.Size(739, 552);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Свойства

        /// <summary>
        /// ObjectBuilder creates a new presenter for this view and assigns it here. The setter then
        /// sets the presenter's View to this instance, which has to happen before OnLoad calls
        /// OnViewReady. There is no getter.
        /// </summary>
        [CreateNew]
        public ReportListViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion
    }
}
