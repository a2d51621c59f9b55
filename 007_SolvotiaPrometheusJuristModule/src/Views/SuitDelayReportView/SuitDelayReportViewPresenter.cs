/*
 * Presenter for the suit delay report view. When the view is ready, it fetches the suit and report
 * services from its work item and the account picker data source from the billing center module's
 * work item. GenerateReport then picks the consolidated or detailed suit delay report from the
 * suit service, based on a flag. GetAllSuitStates supplies the suit state list. Both methods need
 * OnViewReady to have run first, because until then the suit service field is null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;

using FastReport;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.JuristModule.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.JuristModule.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation;

namespace Solvotia.Prometheus.JuristModule.Views.SuitDelayReportView
{
    using IReportService = Solvotia.Prometheus.JuristModule.Interface.Services.IReportService;

    public class SuitDelayReportViewPresenter : Presenter<SuitDelayReportView>
    {   
        ISuitService _suitService;
        IReportService _reportService;

        public IUiDataSourceService AcccounPickerService;

        public override void OnViewReady()
        {
            _suitService = WorkItem.Services.Get<ISuitService>();
            _reportService = WorkItem.Services.Get<IReportService>();
        
            // The module name is passed inline here. The data source service is therefore taken
            // from that module's work item under the root, not from this presenter's own services.
            AcccounPickerService = WorkItem.RootWorkItem.WorkItems.Get(                                                                                    "Solvotia.Prometheus.BillingCenterModule")
                                                                                    .Services.Get<IUiDataSourceService>();
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            CloseView();
        }


        /// <summary>
        /// The value of ok is set only by whichever suit service method runs, so its meaning comes
        /// from that service.
        /// </summary>
        public DataTable GenerateReport(Boolean consolodated, DateTime actualDate, long regionId, 
                                          String address, Boolean[] delayPeriods, 
                                          String[] suitStates, out Boolean ok)
        {
            DataTable result;
             
            // The consolidated branch ignores delayPeriods and suitStates. For example,
            // consolidated true with any arrays sends only the date, region and address, while
            // false passes all five filters to the detailed report.
            if (consolodated == true)
                result = _suitService.SuitDelayConsolidatedReport(actualDate, regionId, address, out ok);
            else
                result = _suitService.SuitDelayDetailedReport(actualDate, regionId, address,
                                                              delayPeriods, suitStates, out ok);
            return result; 
        }

        public IEnumerable<SuitState> GetAllSuitStates()
        {
            // The false argument is passed through unchanged, and the service decides which states
            // come back.
            return _suitService.GetSuitsStates(false);
        }
    }
}
