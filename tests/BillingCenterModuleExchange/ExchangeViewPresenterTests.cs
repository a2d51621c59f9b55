/*
 * Checks that ExchangeViewPresenter.SwitchContent puts a view into the content workspace only when
 * the admin service allows that view's name. The work item gets a DeckWorkspace under the name
 * ContentWorkspace, stub services, and two views registered under their own names. The admin stub
 * allows only OsznExchangeView.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.WinForms;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.OsznExchangeView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.OutCompanyAccountDebitView;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Tests.InfrastructureUI;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleExchange
{
    public class ExchangeViewPresenterTests
    {
        [Fact]
        public void TheExchangeScreenOpensATaskOnlyWhenTheAdminServiceAllowsItsView()
        {
            var workItem = new WorkItem();
            var workspace = new DeckWorkspace();
            workItem.Items.Add(workspace, "ContentWorkspace");
            // IsAllowedAccessToView receives the view name as its first argument and answers true
            // only for OsznExchangeView, so any other name is refused, including one that is not
            // registered.
            workItem.Services.Add(new Fake<IAdminService>().On("IsAllowedAccessToView", args => (string)args[0] == "OsznExchangeView").Object);
            workItem.Services.Add(new Fake<ISettingService>().Object);
            workItem.Services.Add(new Fake<IUiDataSourceService>().Object);
            workItem.Services.Add(new Fake<IReportService>().Object);
            workItem.Services.Add(new Fake<ISocialPaymentService>().Object);
            workItem.Services.Add(new Fake<ICompanyObjectService>().Object);
            workItem.Services.Add(new Fake<IDebitContractService>().Object);
            var allowed = workItem.Items.AddNew<OsznExchangeView>("OsznExchangeView");
            workItem.Items.AddNew<OutCompanyAccountDebitView>("OutCompanyAccountDebitView");
            var presenter = new ExchangeViewPresenter { WorkItem = workItem };

            // A refused view and an unknown name both leave the workspace with no active smart
            // part, and neither call may throw.
            presenter.SwitchContent("OutCompanyAccountDebitView");
            presenter.SwitchContent("NoSuchView");
            Assert.Null(workspace.ActiveSmartPart);

            presenter.SwitchContent("OsznExchangeView");
            Assert.Same(allowed, workspace.ActiveSmartPart);
        }
    }
}
