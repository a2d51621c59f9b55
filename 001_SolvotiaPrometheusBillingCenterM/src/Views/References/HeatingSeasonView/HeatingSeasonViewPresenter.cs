/*
 * Presents the heating season view. The view is attached through the Presenter base class, and the
 * data and settings services arrive by ObjectBuilder property injection. Readiness and closing are
 * both passed to the base class.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.References.HeatingSeasonView
{
  using System.Windows.Forms;

  using Microsoft.Practices.ObjectBuilder;

  using Solvotia.Prometheus.Infrastructure.Interface;
  using Solvotia.Prometheus.Infrastructure.Interface.Services;
  using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

  public class HeatingSeasonViewPresenter : Presenter<IHeatingSeasonView>
  {
    #region Overrides of Presenter

    /// <summary>
    /// Called by the framework when the View is set for this Presenter
    /// </summary>
    public override void OnViewReady()
    {
      // Nothing is loaded when the view becomes ready, and none of the injected services are used
      // here.
      base.OnViewReady();
    }

    #endregion

    #region Properties

    /// <summary>
    /// ObjectBuilder fills each [Dependency] property when it builds up the presenter, and the
    /// property stays null until then.
    /// </summary>
    [Dependency]
    public IUiDataSourceService GetAcccounPickerService { get; set; }

    [Dependency]
    public ISettingService GetSettingService { get; set; }

    [Dependency]
    public IRegisterService GetRegisterService { get; set; }

    [Dependency]
    public IServiceGroupService GetServiceGroupService { get; set; }

    [Dependency]
    public IServiceService GetServiceService { get; set; }

    [Dependency]
    public IQuotaService GetQuotaService { get; set; }

    [Dependency]
    public IUtilityService GetIUtilityService { get; set; }

    [Dependency]
    public IAddressObjectService GetAddressObjectService { get; set; }
    #endregion
    /// <summary>
    /// Closing is passed straight to the base class's CloseView, and this presenter releases no
    /// state of its own.
    /// </summary>
    public override void OnCloseView()
    {
      base.CloseView();
    }
  }
}
