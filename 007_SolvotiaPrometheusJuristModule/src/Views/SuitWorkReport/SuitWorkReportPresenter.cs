using System;
using System.Data;
using System.Drawing;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.JuristModule.Interface.Services;
using Environment = System.Environment;

namespace Solvotia.Prometheus.JuristModule.Views.SuitWorkReport
{
    using IReportService = Solvotia.Prometheus.JuristModule.Interface.Services.IReportService;

    /// <summary>
    /// Presenter for the monthly lawsuit-work report: it supplies report and detail data, cell
    /// colours and Excel export.
    /// </summary>
    public class SuitWorkReportPresenter : Presenter<SuitWorkReportView>
    {
        #region проперти

        /// <summary>
        /// сервис для работы по ТФ "Исковая работа"
        /// </summary>
        private ISuitService SuitService;

        private IReportService ReportService;

        private IExcelService _excelService;

        public IUiDataSourceService dataSourceService;
        #endregion проперти

        #region IPresenter

        /// <summary>
        /// инициализация необходимых сервисов
        /// </summary>
        public override void OnViewReady()
        {
            // The data source service is taken from the billing-center work item rather than this
            // one, so that module must be loaded first or Get will fail.
            dataSourceService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IUiDataSourceService>();
            SuitService = WorkItem.Services.Get<ISuitService>();
            ReportService = WorkItem.Services.Get<IReportService>();
            _excelService = WorkItem.Services.Get<IExcelService>();

            base.OnViewReady();
        }

        /// <summary>
        /// The lower-cased Windows login is used as the key for saved per-user panel layouts.
        /// </summary>
        public string UserName
        {
            get { return Environment.UserName.ToLower(); }
        }

        /// <summary>
        /// прикрывает ВОРКСПЕЙС
        /// </summary>
        public override void OnCloseView()
        {
            // The view is told first so it can save its state before the workspace closes.
            View.OnCloseView();
            base.CloseView();
        }

        #endregion	IPresenter

        #region IoC

        /// <summary>
        /// сервис настроек
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        #endregion IoC

        #region business logic

        /// <summary>
        /// метод для нахождения первого дня месяца
        /// </summary>
        /// <param name="_date"></param>
        /// <returns></returns>
        public DateTime BegOfMonth(DateTime _date)
        {
            return SuitService.BegOfMonth(_date);
        }

        /// <summary>
        /// получение данных справки.
        /// </summary>
        public DataSet GenerateReport(DateTime selectedMonth, SuitWorkReportAddressGroup addressGroup)
        {
            // The result holds two tables: the report data from the service, then "Common" with a
            // single row for the header period.
            var data = new DataSet();
            data.Tables.AddRange(new[] { ReportService.GetSuitWorkData(selectedMonth, addressGroup) });

            DataTable dTable = data.Tables.Add("Common");
            dTable.Columns.Add("Period", Type.GetType("System.String"));
            DataRow dr = dTable.NewRow();
            // The period is written out as month name and year in the current culture, e.g. March
            // 2015 gives "March 2015" or its localized form.
            dr["Period"] = selectedMonth.ToString("MMMM yyyy");
            dTable.Rows.Add(dr);

            return data;
        }

        /// <summary>
        /// детализация показателей, получаемая непосредственно через запросы к БД. Не через таблицы отчета!
        /// </summary>
        public DataTable GetDetailData(string query)
        {
            return SuitService.GetSuitWorkReportDetailsData(query);
        }

        /// <summary>
        /// возвращает цвет фона ячейки отчета в зависимости от наличия "старых" гражданских дел
        /// </summary>
        public Color SetBackgroundColor(bool suitIsOld)
        {
            return SuitService.GetBackgroundColor(suitIsOld);
        }

        /// <summary>
        /// возвращает цвет шрифта ячейки отчета в зависимости от ее значения
        /// </summary>
        public Color SetForeColor(decimal value)
        {
            return SuitService.GetForeColor(value);
        }

        /// <summary>
        /// загрузка данных в файл excel
        /// </summary>
        /// <param name="fileName"> Имя файла </param>
        /// <param name="dataSet"> Данные </param>
        public void Export2Excel(string fileName, DataSet dataSet)
        {
            // Excel is released right after writing, so every export starts a fresh Excel instance
            // and none is left running.
            _excelService.Ds2Excel(fileName, dataSet, true);
            _excelService.FreeExcel();
        }

        #endregion business logic
    }
}
