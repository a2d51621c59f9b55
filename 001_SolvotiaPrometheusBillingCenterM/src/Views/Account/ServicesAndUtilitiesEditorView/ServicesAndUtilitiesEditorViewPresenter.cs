/*
 * Connects a services-and-utilities view to the event broker. When a "ServicesAndUtilitiesOpen"
 * event arrives, the account in its payload is handed to the view. GoBack publishes
 * "AccountEditorOpen" with an account to return to the account editor. The service properties are
 * injected but not used here.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using System;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ServicesAndUtilitiesEditorView
{
  public class ServicesAndUtilitiesEditorViewPresenter : Presenter<IServicesAndUtilitiesEditorView>
  {
    /// <summary>
    /// The event broker delivers this on the user-interface thread, so the view can be updated
    /// directly.
    /// </summary>
    [EventSubscription("ServicesAndUtilitiesOpen", ThreadOption.UserInterface)]

    public void ShowServicesAndUtilitiesView(object sender, EventArgs<AccountFullNumber> args)
    {
      var account = args.Data;

      // A null account payload is ignored, so the view is never asked to show nothing.
      if (account != null)
        View.ShowServicesAndUtilities(account);
    }
    #region Dependency

    [Dependency]
    public IDocumentService GetDocumentService { get; set; }

    [Dependency]
    public IUiDataSourceService GetAcccounPickerService { get; set; }

    [Dependency]
    public IRegisterService GetRegisterService { get; set; }

    [Dependency]
    public IAccountService GetAccountService { get; set; }

    [Dependency]
    public ISettingService GetSettingService { get; set; }
    
    [Dependency]
    public IServiceService GetServiceService { get; set; }

    [Dependency]
    public IUtilityService GetUtilityService { get; set; }

    [Dependency]
    public IQuotaService GetQuotaService { get; set; }

    [Dependency]
    public ICompanyObjectService GetCompanyObjectService { get; set; }

    #endregion

    public override void OnViewReady()
    {
      base.OnViewReady();
    }

    public override void OnCloseView()
    {
      base.CloseView();
    }

    /// <summary>
    /// Closes the view through the presenter's own CloseView.
    /// </summary>
    public void Exit()
    {
      CloseView();
    }

    public void GoBack(AccountFullNumber account)
    {
      var topic = WorkItem.EventTopics["AccountEditorOpen"];
      // Global scope reaches subscribers in every work item, so the work item argument is left
      // null.
      topic.Fire(this, new EventArgs<AccountFullNumber>(account), null, PublicationScope.Global);
    }
	
  }
}
