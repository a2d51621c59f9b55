/*
 * Presenter for the debtors list view in a CompositeUI shell. When the view is ready it looks up
 * the suit, data-source, company-object, debit-type and Excel services; most of its methods then
 * pass the view's requests on to the suit service. Navigation methods fetch other views from the
 * work item's items by id and show them in the content workspace, filling them with the chosen
 * debtor or suit. A per-user registry key records whether the view's guide was read. Two event
 * subscriptions send shell activation and a debtor-update topic back into the view on the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Collections;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

using Solvotia.Prometheus.JuristModule.Views.SuitRegistryView;
using Solvotia.Prometheus.JuristModule.Views.DebtorDetailsView;

namespace Solvotia.Prometheus.JuristModule.Views.DebtorsView
{
    public class DebtorsViewPresenter : Presenter<IDebtorsView>
    {
        /// <summary>
        /// Used as the registry value name under the guide key. Changing it means each user's
        /// stored flag is no longer read: GuideIsReaded finds no value under the new name and
        /// reports the guide as unread until SetGuideIsRead writes true under that name.
        /// </summary>
        private const string GuideVersion = "5";

        #region Свойства
        /// <summary>
        /// Assigned in OnViewReady; the delegating methods below read SuitService, so they need
        /// OnViewReady to have run first.
        /// </summary>
        public ISuitService SuitService;
        public IUiDataSourceService DataSourceService;
        public ICompanyObjectService CompanyObjectService;

        public IDebitTypeService DebitTypeService;
        public IExcelService _excelService;

        /// <summary>
        /// Taken from the suit service's current user in OnViewReady and built into both registry
        /// key paths, which makes the guide flag per user.
        /// </summary>
        private string UserName { get; set; }
        #endregion

        public override void OnViewReady()
        {
            string ModuleName = "Solvotia.Prometheus.BillingCenterModule";

            // The steps below must keep their order: SuitService must be fetched before UserName
            // is read from it, and the debit-type service is registered in the module work item
            // before it is read back.
            base.OnViewReady();
            // The data-source, company-object and debit-type services come from the work item with
            // the id ModuleName, not from this presenter's own work item.
            DataSourceService = base.WorkItem.RootWorkItem.WorkItems.Get(ModuleName).Services.Get<IUiDataSourceService>();

            //Сервис иска
            SuitService = WorkItem.Services.Get<ISuitService>();

            CompanyObjectService = base.WorkItem.RootWorkItem.WorkItems.Get(ModuleName).Services.Get<ICompanyObjectService>();

            _excelService = WorkItem.Services.Get<IExcelService>();

            //Имя текущего пользователя
            UserName = this.SuitService.CurrentUser.user_name;

            // Registers the concrete debit-type service under IDebitTypeService only when none is
            // found, so later runs reuse the existing instance in that work item.
            if (base.WorkItem.RootWorkItem.WorkItems.Get(ModuleName).Services.Get<IDebitTypeService>() == null)
            {
                base.WorkItem.RootWorkItem.WorkItems.Get(ModuleName).Services.AddNew
                        <Solvotia.Prometheus.BillingCenterModule.Services.DebitTypeService,
                        IDebitTypeService>();
            }


            DebitTypeService = base.WorkItem.RootWorkItem.WorkItems.Get(ModuleName).Services.Get<IDebitTypeService>();
        }

        public override void OnCloseView()
        {

        }

        #region Методы
        /// <summary>
        /// Переключение компонентов приложения
        /// </summary>
        public void SwitchContent(string view)
        {
            // The cast on the next line throws InvalidCastException if the stored item is not a
            // PrometheusView.
            var debtorsView = base.WorkItem.Items.Get(view);
            // Shows the view only when it exists and allows access; otherwise the call does
            // nothing and gives no feedback.
            if (debtorsView != null && ((PrometheusView)debtorsView).IsAllowedAccess)
            {
                //Показываем выбранное представление в рабочей области
                base.WorkItem.Workspaces[WorkspaceNames.ContentWorkspace].Show(debtorsView);
            }
        }

        /// <summary>
        /// Переключение компонентов приложения. Отображение данных должника
        /// </summary>
        public void SwitchContent(string view, Debtor debtor)
        {
            // The cast throws InvalidCastException if the id names a view of another type; unlike
            // the one-argument overload, this path checks no access flag.
            var view4Switch = (DebtorDetailsView.DebtorDetailsView)base.WorkItem.Items.Get(view);
            if (view4Switch != null)
            {
                //Показываем выбранное представление в рабочей области
                base.WorkItem.Workspaces[WorkspaceNames.ContentWorkspace].Show(view4Switch);
                // Filled after Show, so the details view is already in the workspace when its
                // controls receive the debtor.
                view4Switch.FillFormControls(debtor);
            }
        }

        public void ShowSuit(Suit suit)
        {
            var suitView = (SuitView.SuitView)base.WorkItem.Items.Get(ViewNames.ViewId("SuitView|Информация о исковом документе"));
            // If no suit view is stored under the id, the call ends without showing anything.
            if (suitView == null)
            {
                return;
            }
            //Показываем иск
            base.WorkItem.Workspaces[WorkspaceNames.ContentWorkspace].Show(suitView);
            suitView.FillFormControls(suit);
            // Stores the debtors list view id in the suit view's Tag, replacing any earlier Tag
            // value.
            suitView.Tag = ViewNames.ViewId("DebtorsView|Список должников");
        }

        /// <summary>
        /// Обновление реестра исков
        /// </summary>
        internal void ReloadSuitsList()
        {
            //Обновляем реестр
            var avdList = base.WorkItem.Items.Get(ViewNames.ViewId("SuitRegistryView|Реестр исков")) as ISuitRegistryView;
            // The as-cast gives null for a missing item or one that does not implement
            // ISuitRegistryView, and either case skips the reload.
            if (avdList != null)
            {
                base.WorkItem.Workspaces[WorkspaceNames.ContentWorkspace].Show(avdList);
                // Both date bounds are today, so the registry is shown for a one-day range.
                avdList.ShowSuitsList(DateTime.Today, DateTime.Today, 0);
            }
        }

        public void Export2Excel(string fileName, DataSet ds, bool showColumnNames)
        {
            _excelService.Ds2Excel(fileName, ds, showColumnNames);
            // Runs straight after the export, so the service releases its Excel resources each
            // time.
            _excelService.FreeExcel();
        }

        public IEnumerable<WSuit> GetWorkingSuitsByAccountId(long accountId, long heatRegionId, bool deleted)
        {
            return this.SuitService.GetWorkingSuitsByAccountId(accountId, heatRegionId, deleted);
        }

        public IEnumerable<NoWastedDebtPeriod> GetNoWastedPeriods(long accountId, long heatRegionId)
        {
            return this.SuitService.GetNoWastedDebtPeriod(accountId, heatRegionId);
        }

        public Color SetValueColor(decimal value)
        {
            return this.SuitService.GetForeColor(value);
        }

        public Color SetBackgroundColor(bool value)
        {
            return this.SuitService.GetBackgroundColor(value);
        }

        /// <summary>
        /// Создание списка должников
        /// </summary>
        public bool UpdateDebtorsSet(long[] accountId, long sourceId)
        {
            return this.SuitService.UpdateDebtorsList(accountId, sourceId);
        }

        /// <summary>
        /// Периоды задолженности должника
        /// </summary>
        internal IEnumerable<DebtPeriod> GetDebtPeriods(Debtor debtor)
        {
            // Always passes false as the second argument.
            return this.SuitService.GetDebtPeriods(debtor, false);
        }

        /// <summary>
        /// Получить должника для указанного лицевого счета
        /// </summary>
        public Debtor GetDebtor(long accountId, long sourceId)
        {
            return this.SuitService.GetDebtor(accountId, sourceId);
        }

        /// <summary>
        /// Проверка, читал ли пользователь руководство
        /// </summary>
        public bool GuideIsReaded(out bool isReaded)
        {
            // Set first so that every exit, an exception included, leaves the out value false
            // unless an existing key holds a true value.
            isReaded = false;
            bool retValue;
            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser;
            try
            {
                string sr = String.Format("Software\\\\Solvotia\\\\Prometheus\\\\Users\\\\{0}\\\\DebtViewGuideReaded", UserName);
                // Opened read-only; a null result means this user has no key yet.
                Microsoft.Win32.RegistryKey skey = rk.OpenSubKey(sr, false);
                if (skey == null)
                {
                    // First visit: the key is created and the flag stored as false, so the method
                    // returns true with isReaded false.
                    skey = rk.CreateSubKey(sr);
                    if (skey != null)
                    {
                        skey.SetValue(GuideVersion, false);
                    }
                }
                else
                {
                    var s_value = skey.GetValue(GuideVersion);
                    // Convert.ToBoolean turns a missing value (null) into false and the string
                    // "True" into true; a value it cannot convert throws, and the catch below then
                    // makes the method return false.
                    isReaded = Convert.ToBoolean(s_value);
                }
                // The return value says only whether the registry was reached without error; the
                // read status comes back in isReaded.
                retValue = true;
            }
            catch
            {
                retValue = false;
            }
            finally
            {
                // Closes the HKEY_CURRENT_USER handle on success and on failure.
                rk.Close();
            }
            return retValue;

        }

        /// <summary>
        /// Пометить руководство как прочитанное
        /// </summary>
        public void SetGuideIsRead()
        {
            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser;
            try
            {
                string sr = String.Format("Software\\\\Solvotia\\\\Prometheus\\\\Users\\\\{0}\\\\DebtViewGuideReaded", UserName);
                // Opened writable; if the key does not exist nothing is written, so the flag can
                // only be set after GuideIsReaded has created the key.
                Microsoft.Win32.RegistryKey skey = rk.OpenSubKey(sr, true);
                if (skey != null)
                {
                    // Writes true under the GuideVersion name, which GuideIsReaded reads back
                    // through Convert.ToBoolean.
                    skey.SetValue(GuideVersion, true);
                }
                rk.Close();
            }
            catch (Exception)
            {
                // Registry errors are swallowed, so the caller cannot tell whether the flag was
                // stored.
                rk.Close();
            }
        }

        /// <summary>
        /// Перевод Ненайденного на ручной режим
        /// </summary>
        public void OpenCreateSuitManualView(NoWastedDebtPeriod period)
        {
            if (period == null) return;
            // Fires on the root work item with global scope, so subscribers in any module receive
            // the period together with the "DebtorsViewOpen" string.
            this.WorkItem.RootWorkItem.EventTopics["CreateSuitManualViewOpen"].Fire(this, new EventArgs<NoWastedDebtPeriod>(period, "DebtorsViewOpen"), null, PublicationScope.Global);
        }
        #endregion

        #region Обработчики событий
        [EventSubscription(EventTopicNames.SmartPartActivated, ThreadOption.UserInterface)]
        public void OnViewActivated(object sender, EventArgs<WorkspaceEventArgs> e)
        {
            // Compares runtime types, not instances, so activating any smart part of the same type
            // as this presenter's view calls onActivate.
            if ((e.Data.SmartPart).GetType() == base.View.GetType())
            {
                base.View.onActivate();
            }
        }

        [EventSubscription("UpdateCurrentDebtor", ThreadOption.UserInterface)]
        public void OnUpdateCurrentDebtor(object sender, EventArgs e)
        {
            // The subscription runs this on the UI thread, so the view can update its controls
            // directly.
            base.View.UpdateDebtor();
        }
        #endregion

    }
}
