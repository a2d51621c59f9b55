using System;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.FlatCounterView
{
    /// <summary>
    /// Loads the data for the four meter reports and hands it to the view as a two-table DataSet.
    /// </summary>
    public class FlatCounterViewPresenter : Presenter<IFlatCounterView>
    {
        #region override; при нужде

        /// <summary>
        /// при первоначальной видимости формы
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// при закрытии формы
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }

        #endregion

        #region Services

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }
        [Dependency]
        public ISettingService GetSettingService { get; set; }
        [Dependency]
        public ICompanyObjectService GetCompanyObjectService { get; set; }
        [Dependency]
        public IReportService GetReportService { get; set; }

        #endregion

        #region Общедомовой счет

        /// <summary>
        /// functionName selects which report's data the report service returns and must equal the
        /// view's requested report name.
        /// </summary>
        public void GetFlatCounter(string reportTitleName, DateTime dateStart, DateTime dateEnd,
                                   string address, string addressGroup, HeatRegion heatRegion, string functionName)
        {
            DataSet _dataSet = new DataSet();

            //таблица с данными по выбранному виду отчета
            // FlatCounter - Данные для построения отчета формы FlatCounter
            // FlatCounterByBoiler - Данные для построения отчета формы FlatCounterByBoiler
            // FlatCounterCharge - Данные для построения отчета формы FlatCounterCharge
            // FlatCounterChargeByBoiler - Данные для построения отчета формы FlatCounterChargeByBoiler
            _dataSet.Tables.Add(GetReportService.GetFlatCounter(dateStart, dateEnd, address, addressGroup, heatRegion.Id, functionName));

             // Only the title and the start month go into the common table; the end month is not
             // passed.
             _dataSet.Tables.Add(ReportCommonTable.GetTitleMonth(reportTitleName, dateStart));

            // Here the view rebinds its report viewer to the new data.
            View.UpdateReportViewer(_dataSet);
        }


        #endregion
    }
}
