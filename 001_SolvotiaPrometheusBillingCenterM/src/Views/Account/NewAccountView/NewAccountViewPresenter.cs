/*
 * Drives the new-account view. It gets its services through dependency injection and offers the
 * services in force after the last charge for the configured heat region. It raises a
 * "ServicesAndUtilitiesOpen" broker event for an account only when the admin service allows
 * viewing the services-and-utilities editor view.
 */
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.NewAccountView
{
    /// <summary>
    /// Presenter for INewAccountView; the injected service properties must be set before any method
    /// that uses them is called.
    /// </summary>
    public class NewAccountViewPresenter : Presenter<INewAccountView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        [Dependency]
        public IDocumentService GetDocumentService { get; set; }

        [Dependency]
        public IRegisterService GetRegisterService { get; set; }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }
        [Dependency]
        public IServiceGroupService GetServiceGroupService { get; set; }
        [Dependency]
        public IAccountService GetAccountService { get; set; }
        [Dependency]
        public IServiceService GetServiceService { get; set; }
        [Dependency]
        public Infrastructure.Interface.Services.ISettingService GetSettingService { get; set; }
        [Dependency]
        public IQuotaService GetQuotaService { get; set; }
        [Dependency]
        public IPhysicalPersonService GetPhysicalPersonService { get; set; }
        [Dependency]
        public Infrastructure.Interface.Services.IAccountNumberService GetAccountNumberService { get; set; }
        /// <summary>
        /// Closing the view is delegated entirely to the base presenter's CloseView.
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }


        /// <summary>
        /// Services are looked up by the heat region's id, starting from the day after the last
        /// charge date, so a period that has already been charged is not offered again.
        /// </summary>
        public IEnumerable<Infrastructure.Interface.BusinessEntities.Common.Service> GetServices()
        {
            var heatRegion = GetSettingService.GetHeatRegion();
            return GetServiceService.GetServicesBySourceId(heatRegion.Id, GetSettingService.GetLastChargeDate.AddDays(1));
        }

        [Dependency]
        public IAdminService GetAdminService { get; set; }



        /// <summary>
        /// The CompositeUI event broker delivers this to every subscriber of the
        /// "ServicesAndUtilitiesOpen" topic.
        /// </summary>
        [EventPublication("ServicesAndUtilitiesOpen")]
        public event System.EventHandler<Solvotia.Prometheus.Infrastructure.Interface.EventArgs<AccountFullNumber>> ServicesAndUtilitiesOpen;

        /// <summary>
        /// Convenience overload that wraps the account so callers need not build the event args
        /// themselves.
        /// </summary>
        public void OnServicesAndUtilitiesOpen(AccountFullNumber account)
        {
            OnServicesAndUtilitiesOpen(new Solvotia.Prometheus.Infrastructure.Interface.EventArgs<AccountFullNumber>(account));
        }

        public void OnServicesAndUtilitiesOpen(Solvotia.Prometheus.Infrastructure.Interface.EventArgs<AccountFullNumber> e)
        {
            // Access is checked for View rights on the editor view that the event opens.
            var servicesAndUtilitiesEditorViewIsAllowedToAccess =
                GetAdminService.IsAllowedAccessToView(ViewNames.ViewId("ServicesAndUtilitiesEditorView|Услуги и Благоустройства"),
                    "", ERoleType.View);

            if (servicesAndUtilitiesEditorViewIsAllowedToAccess == false)
            {
                // Denied access ends quietly, with no event and no message.
                return;
            }

            // Copying the delegate first means a subscriber that unsubscribes between the null
            // check and the call cannot cause a null reference.
            System.EventHandler<Solvotia.Prometheus.Infrastructure.Interface.EventArgs<AccountFullNumber>> handler = ServicesAndUtilitiesOpen;
            if (handler != null) handler(this, e);
        }

    }
}
