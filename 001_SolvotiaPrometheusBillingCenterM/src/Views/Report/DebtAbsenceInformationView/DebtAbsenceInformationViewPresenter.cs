using System;
using System.Data;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtAbsenceInformationView
{
    /// <summary>
    /// Presenter of the debt absence certificate: receives the account to show, reads the
    /// certificate settings and hands the account back to the account editor.
    /// </summary>
    public class DebtAbsenceInformationViewPresenter : Presenter<IDebtAbsenceInformationView>
    {
        #region Зависимые сервисы

        [Dependency]
        public IReportService GetReportService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IDataAccessService GetDataAccessService { get; set; }

        #endregion

        /// <summary>
        /// The account editor and the module action open the certificate for an account through
        /// this topic.
        /// </summary>
        [EventSubscription("DebtAbsenceInformationViewSetAccount", ThreadOption.UserInterface)]
        public void DebtAbsenceInformationOpen(object sender, EventArgs<AccountFullNumber> args)
        {
            View.ShowDebtAbsenceInformationViewByAccount(args.Data);
        }

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// One-row title table of the certificate footer.
        /// </summary>
        public DataTable GetTableCommon(string reportTitle, DateTime date)
        {
            return ReportCommonTable.GetTitleDay(reportTitle, date);
        }

        /// <summary>
        /// A certificate setting of the heat region on the date; the value is in the first column
        /// of the first row. The settings are not bound to a service group.
        /// </summary>
        public DataTable GetParameter(long heatRegionId, string settingName, DateTime date)
        {
            return GetSettingService.SettingValueGet(heatRegionId, settingName, date, 0);
        }

        public void OnAccountEditorOpen(AccountFullNumber account)
        {
            EventTopic editAccount = WorkItem.EventTopics["AccountEditorOpen"];
            editAccount.Fire(this, new EventArgs<AccountFullNumber>(account), null, PublicationScope.Global);
        }
    }
}
