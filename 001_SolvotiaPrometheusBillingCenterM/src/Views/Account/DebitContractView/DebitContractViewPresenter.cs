/*
 * Presenter for the debit contract view, built on the Composite UI Application Block. It opens the
 * view when the "DebitContractViewOpen" event topic is published with an account. It leaves the
 * view by publishing other global topics that carry the same account. Its services are injected as
 * properties through ObjectBuilder `[Dependency]` attributes.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.JuristModule.Interface.Services;
using System;
using Microsoft.Practices.CompositeUI.EventBroker;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.DebitContractView
{
    public class DebitContractViewPresenter : Presenter<IDebitContractView>
    {
        #region События
        /// <summary>
        /// The handler runs on the UI thread because it calls into the view. A null account is
        /// ignored, so the view is not shown without one.
        /// </summary>
        [EventSubscription("DebitContractViewOpen", ThreadOption.UserInterface)]
        public void OpenDebitContractOpenForm(object sender, EventArgs<AccountFullNumber> args)
        {
            AccountFullNumber account = args.Data;

            if (account != null)
            {
                View.ShowDebitContractView(account);
            }
        }
        
        #endregion
        // ------------------------------------------------------------------------
        #region Атрибуты-зависимости
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IDebitContractService GetDebitContractService { get; set; }
        
        [Dependency]
        public Solvotia.Prometheus.Infrastructure.Interface.Services.Common.IReportService GetReportService { get; set; }
        #endregion
       
        // ------------------------------------------------------------------------
        #region Методы       

        public override void OnCloseView()
        {
            CloseView();
        }

        public void GoBack(AccountFullNumber account)
        {
            EventTopic pd = WorkItem.EventTopics["AccountEditorOpen"];
            // Global scope lets subscribers in any work item receive the topic, not only
            // subscribers in this one.
            pd.Fire(this, new EventArgs<AccountFullNumber>(account), null, PublicationScope.Global);
           
        }

      

        public void OpenPhysicalPersonView(AccountFullNumber account)
        {
            EventTopic pd = WorkItem.EventTopics["PhysicalPersonViewOpen"];
            // The second argument is the name of the topic that opens this view, the same topic
            // this presenter subscribes to above.
            pd.Fire(this, new EventArgs<AccountFullNumber>(account, "DebitContractViewOpen"), null, PublicationScope.Global);

        }

        /// <summary>
        /// Exit and OnCloseView both call CloseView, so either route closes the view the same way.
        /// </summary>
        public void Exit()
        {
            CloseView();
        }
        #endregion
    }
}
