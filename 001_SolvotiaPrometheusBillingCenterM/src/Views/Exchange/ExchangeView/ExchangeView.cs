/*
 * Builds a menu of links for the data-exchange screen, grouped into the social-protection panel
 * (pnOSZN) and the bank panel (pnBank). On load, FillView gives each link label a Tag string of
 * the form "ViewName|Title" and then runs the refresh. The refresh turns each Tag into a view id
 * through ViewNames.ViewId and disables every label that yields one. It then asks the presenter
 * which of those ids the user may open. Allowed labels are re-enabled and wired to
 * reportMenuLabelClick, which asks the presenter to switch content to that label's view. The
 * presenter must be injected through the Presenter setter before OnLoad runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeView
{
    [SmartPart]
    public partial class ExchangeView : PrometheusView, IExchangeView
    {
        /// <summary>
        /// Set only through the Presenter property and used by OnLoad, FillMenu,
        /// reportMenuLabelClick and Dispose, so a null value here would make OnLoad throw.
        /// </summary>
        ExchangeViewPresenter _presenter;

        public ExchangeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// [CreateNew] tells the ObjectBuilder to create a fresh presenter and inject it here; the
        /// setter also points the presenter back at this view so it can call into it.
        /// </summary>
        [CreateNew]
        public ExchangeViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// The presenter is told the view is ready before the base load runs; the menu is filled
        /// only after the title and service flag are set.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();

            base.OnLoad(e);

            ViewTitle = labelTitle.Text;
            IsServiceView = true;

            FillView();
        }

        #region Обработка событий

        /// <summary>
        /// Each hover builds a new Font from the label's current font and adds an underline to show
        /// the label as a link.
        /// </summary>
        private void labelList_MouseEnter(object sender, EventArgs e)
        {
            Label Lab = (Label)sender;
            Lab.Font = new Font(Lab.Font, FontStyle.Bold | FontStyle.Underline);
        }
        /// <summary>
        /// Sets the style to Bold only, which drops the underline; every hover-wired label starts
        /// bold in the designer, so this restores its look.
        /// </summary>
        private void labelList_MouseLeave(object sender, EventArgs e)
        {
            Label Lab = (Label)sender;
            Lab.Font = new Font(Lab.Font, FontStyle.Bold);
        }

        /// <summary>
        /// Наполняем объекты на форме теми, которые нужно показывать текущему пользователю:
        /// </summary>
        private void FillView()
        {
            // Tags must be set before the refresh call below, because GetViewsNames, FillMenu and
            // reportMenuLabelClick all read them. Header labels (label2, label3, lbRefresch,
            // labelTitle) get no Tag and are skipped.
            labelDebtServicedAccountsList.Tag = "AccountsWithoutDebtView|Приложение №4. Список абонентов, оплативших дебиторскую задолженность, либо заключивших соглашение о рассрочке платежа для восстановления социальной выплаты";
            labelExchangeSocialAssign.Tag = "ExchangeSocialAssignView|Загрузка назначенных соцвыплат (SZN)";
            labelExchangeSocialExportAccount.Tag = "ExchangeSocialExportAccountView|Выгрузка абонентов для соцзащиты (SZA)";
            labelExchangeSocialPayment.Tag = "ExchangeSocialPaymentView|Загрузка оплаченых соцвыплат (SZP, приложение №9)";
            labelExchangeSocialSubsidyViewView.Tag = "ExchangeSocialSubsidyView|Льготники с 10.2015";
            labelExchangeSocialTeacherByAdditionalAgreement.Tag = "ExchangeSocTeacherByAddAgreementView|Обмен с ОСЗН, педагоги. В соответствии с дополнительным соглашением №1 от 31.12.2013";
            labelExportQuotaTypeChanges.Tag = "ExportQuotaTypeChangesView|Приложение  № 3. Список граждан у которых изменилась периодичность оплаты для услуги";
            labelExportSb.Tag = "SbExportView|Банк. Экспорт данных";
            labelImportAccountView.Tag = "ImportAccountView|Импорт лицевых с автоплатежом";
            labelOsznExchange.Tag = "OsznExchangeView|Приложение №2 (SZS)";
            labelOsznSubsidy.Tag = "ObtainSubsidyView|Социальные субсидии";
            labelOutCompanyAccountDebit.Tag = "OutCompanyAccountDebitView|Загрузка долгов абонентов сторонних организаций";
            labelSbImport.Tag = "SbImportView|Банк. Импорт данных";
            labelSocialRecipientWith3YearDebt.Tag = "SocialRecipientWith3YearDebtView|Приложение № 5 (SZD). Список получателей соцвыплаты, имеющих задолженность за услуги отопления и горячего водоснабжения";

            // Reuses the "Обновить" click handler to set the first enabled state of every link.
            lbRefresch_Click(this, new EventArgs());
        }

        /// <summary>
        /// The wait cursor is restored in finally even if the presenter throws. If no label yields
        /// a view id, FillMenu is skipped and the labels keep their current state.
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

        /// <summary>
        /// Only direct children of the two panels are scanned. Each matched label is disabled as a
        /// side effect, so it stays disabled unless FillMenu finds a true right for its id. Two
        /// labels with the same id would add that id twice.
        /// </summary>
        private List<string> GetViewsNames()
        {
            List<string> viewNames = new List<string>();

            foreach (Control ctrl in pnOSZN.Controls)
            {
                if (ctrl is Label && ctrl.Tag != null)
                {
                    string viewId = ViewNames.ViewId((string)ctrl.Tag);
                    if (!string.IsNullOrEmpty(viewId))
                    {
                        // Временно отключаем
                        ((Label)ctrl).Enabled = false;
                        viewNames.Add(viewId);
                    }
                }
            }

            foreach (Control ctrl in pnBank.Controls)
            {
                if (ctrl is Label && ctrl.Tag != null)
                {
                    string viewId = ViewNames.ViewId((string)ctrl.Tag);
                    if (!string.IsNullOrEmpty(viewId))
                    {
                        // Временно отключаем
                        ((Label)ctrl).Enabled = false;
                        viewNames.Add(viewId);
                    }
                }
            }

            return viewNames;
        }

        private void FillMenu(List<string> viewNames)
        {
            // The result is read through Keys and TryGetValue, as a map from view id to a rights
            // flag. A null map, or a map without an id, leaves the matching label disabled from
            // GetViewsNames.
            var allowedAccess = _presenter.IsAllovedAccess(viewNames);

            foreach (Control ctrl in pnOSZN.Controls)
            {
                if (ctrl is Label && ctrl.Tag != null)
                {
                    string viewId = ViewNames.ViewId((string)ctrl.Tag);
                    if (!string.IsNullOrEmpty(viewId))
                    {
                        if (allowedAccess != null)
                        {
                            var KeyMenu = allowedAccess.Keys;
                            if (KeyMenu.Contains(viewId))
                            {
                                bool rights = false;
                                if (allowedAccess.TryGetValue(viewId, out rights))
                                {
                                    ((Label)ctrl).Enabled = rights;
                                    // Removing the handler before adding it keeps exactly one
                                    // subscription. For example, after two refreshes with rights
                                    // true, a click still calls SwitchContent once. A label whose
                                    // right turns false is disabled, so it can no longer be
                                    // clicked.
                                    if (rights)
                                    {
                                        ((Label)ctrl).Click -= reportMenuLabelClick;
                                        ((Label)ctrl).Click += reportMenuLabelClick;
                                    }
                                }
                            }
                        }

                    }
                }
            }

            foreach (Control ctrl in pnBank.Controls)
            {
                if (ctrl is Label && ctrl.Tag != null)
                {
                    string viewId = ViewNames.ViewId((string)ctrl.Tag);
                    if (!string.IsNullOrEmpty(viewId))
                    {
                        if (allowedAccess != null)
                        {
                            var KeyMenu = allowedAccess.Keys;
                            if (KeyMenu.Contains(viewId))
                            {
                                bool rights = false;
                                if (allowedAccess.TryGetValue(viewId, out rights))
                                {
                                    ((Label)ctrl).Enabled = rights;
                                    if (rights)
                                    {
                                        ((Label)ctrl).Click -= reportMenuLabelClick;
                                        ((Label)ctrl).Click += reportMenuLabelClick;
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Works for any sender: a null sender, a non-Label sender or a label without a Tag is
        /// ignored. The view id is resolved again from the Tag, not cached.
        /// </summary>
        private void reportMenuLabelClick(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (!(sender is Label))
            {
                return;
            }
            if (((Label)sender).Tag == null)
            {
                return;
            }
            string viewId = ViewNames.ViewId((string)((Label)sender).Tag);
            if (!string.IsNullOrEmpty(viewId))
            {
                _presenter.SwitchContent(viewId);
            }
        }

        /// <summary>
        /// The designer wires this handler to labelOsznSubsidy as well as the hover handlers. That
        /// label's navigation comes from reportMenuLabelClick, which FillMenu attaches when access
        /// is granted.
        /// </summary>
        private void labelOsznSubsidy_Click(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// При выгрузке очищаем ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The presenter and the designer components are released only on explicit disposal,
            // not during finalization; the base class is called in both cases.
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
    }
}
