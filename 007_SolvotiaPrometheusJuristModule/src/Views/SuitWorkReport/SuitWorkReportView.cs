/*
 * Runs the suit-work report screen. On load it connects the presenter, data services and pickers
 * to the child report manager. On generate it rebuilds one shared filter object from the radio
 * buttons and asks the manager to build the report for the chosen month. That filter object is
 * handed to the manager once in OnLoad and afterwards only changed in place, never replaced.
 * Closing the view saves the manager's info panel.
 */
using System;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

namespace Solvotia.Prometheus.JuristModule.Views.SuitWorkReport
{
    [Microsoft.Practices.CompositeUI.SmartParts.SmartPart]
    public partial class SuitWorkReportView : PrometheusView
    {
       private SuitWorkReportPresenter _presenter;
       [Microsoft.Practices.ObjectBuilder.CreateNew]
       public SuitWorkReportPresenter Presenter
       {
           // The setter also links the presenter back to this view, and OnLoad uses _presenter
           // without a null check, so it must be injected before the control loads.
           set
           {
               _presenter = value;
               _presenter.View = this;
           }
       }

       public SuitWorkReportView()
        {
            InitializeComponent(); 
        }

       SuitWorkReportAddressGroup _reportGroup = new SuitWorkReportAddressGroup();
 
       protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            // Builds the first day of the current month as a day.month.year string, e.g. month 3
            // gives "01.03.<year>", then parses it with the current culture.
            dateTimePickerMonth.Value = DateTime.Parse(String.Format("01.{0:00}.{1}", DateTime.Now.Month, DateTime.Now.Year));

            suitWorkReportManager.ViewPresenter = _presenter;
            suitWorkReportManager.DeserializeInfoPanel();

            suitWorkReportManager.AddressGroup = _reportGroup;

            ViewTitle = lbTitle.Text;

            // Both pickers cast the same data source service to their interfaces, so that object
            // must implement both or the cast throws.
            accPicker.AccountPickerService = (Solvotia.Prometheus.Infrastructure.Interface.Services.Common.IAccountPickerService)_presenter.dataSourceService;
            accPicker.SelectDefaultAddress();

            addrPicker.ServiceSettingService = _presenter.GetSettingService;
            addrPicker.AddressService = (Solvotia.Prometheus.Infrastructure.Interface.Services.Common.IAddressPanelService)_presenter.dataSourceService;
        }

       public void OnCloseView()
       {
           suitWorkReportManager.SerializeInfoPanel(); 
       }

        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            // Refreshed here because the picker selections can change without any radio button
            // change.
            ReloadAddressGroup();
            suitWorkReportManager.GenerateReport(dateTimePickerMonth.Value);
        }

        private void btnOpenSuitReportInfo_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualNameForReportSuitWorkInfo);
        }
        #region Сворачиваем ClosingPanel 

        private void btDetails_Click(object sender, EventArgs e)
        {
            suitWorkReportManager.SetBottomPanelCancelled(false);
        }

        #endregion

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        private void rbGroupChanged(object sender, EventArgs e)
        {
            // Only the picker for the checked option is enabled. The heat-region option disables
            // both.
            accPicker.Enabled = rbAddress.Checked;
            addrPicker.Enabled = rbAddressGroup.Checked;
            ReloadAddressGroup();
        }

        public void ReloadAddressGroup() {
            // The checks run in a fixed order: address first, then address group, otherwise heat
            // region, which leaves an empty group text and region id -1.
            _reportGroup.ReportType = rbAddress.Checked ? SuitWorkReportType.srtAddress 
                : rbAddressGroup.Checked ?  SuitWorkReportType.srtAddressGroup : SuitWorkReportType.srtHeatRegion;
            _reportGroup.AddressGroup = rbAddress.Checked ? accPicker.SelectedText
                : rbAddressGroup.Checked ? addrPicker.SelectedAddressGroupText : string.Empty;
            _reportGroup.HeatRegionId = rbAddress.Checked ? accPicker.CurrentHeatRegion.Id
                : rbAddressGroup.Checked ? addrPicker.CurrentHeatRegion.Id : -1;
        }
    }
}
