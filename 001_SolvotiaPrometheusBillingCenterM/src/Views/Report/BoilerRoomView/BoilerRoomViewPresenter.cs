/*
 * Supplies the view with injected services and builds the report data. GetBoilerByFilters adds the
 * report table first and the title table second, then passes the DataSet back to the view, which
 * reads the tables by that index.
 */
using System.Data;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.BoilerRoomView {
    public class BoilerRoomViewPresenter : Presenter<IBoilerRoomView> {

        #region Services
        /// <summary>
        /// The view casts this to IAddressPanelService, so the injected object must implement that
        /// interface.
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { set; get; }
        [Dependency]
        public ISettingService GetSettingService { set; get; }
        [Dependency]
        public IServiceService GetServiceService { set; get; }
        [Dependency]
        public IReportService GetReportService { set; get; }
        #endregion

        public override void OnViewReady() {
            base.OnViewReady();
        }

        public override void OnCloseView() {
            CloseView();
        }

        public void GetBoilerByFilters(FiltersGroup filtersGroup) {
            DataSet dataSet = new DataSet();
            // The order of the tables matters: the view binds Tables[0] as the report data and
            // Tables[1] as "tCommon".
            dataSet.Tables.Add(GetReportService.GetBoilerByFilters(filtersGroup));                                  //Данные для отчета
            dataSet.Tables.Add(ReportCommonTable.GetTitle(filtersGroup.ReportTitleName));                           //Вывод Шапки

            View.UpdateReportViewer(dataSet);
        }

        
    }
}
