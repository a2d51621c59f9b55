/*
 * Presenter that checks an archival service coming from its view and passes it to the injected
 * service layer to insert or update. The ObjectBuilder [Dependency] properties must be filled
 * before SaveArchivalService runs. Its string result is either a validation message or whatever
 * the service returns.
 */
#region NameSpaces

using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.ArchivalServicesView
{
    public class ArchivalServicesViewPresenter : Presenter<IArchivalServicesView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { set; get; }

        [Dependency]
        public ISettingService GetSettingService { set; get; }
        [Dependency]
        public IServiceService GetServiceService { get; set; }

        /// <summary>
        /// Проверяет архивную услугу и сохраняет её: новую добавляет, у сохраненной меняет
        /// окончание и примечание. Период берется целыми месяцами: с первого дня месяца начала по
        /// последний день месяца окончания; открытое окончание остается. Возвращает текст ошибки
        /// или ответ сервиса.
        /// </summary>
        public string SaveArchivalService(ArchivalService archivalService)
        {
            if (string.IsNullOrEmpty(archivalService.Address) || archivalService.HeatRegion == null)
            {
                return "Не выбран адрес";
            }
            // An Id of zero or below counts as no service chosen, the same as a null Service.
            if (archivalService.Service == null || archivalService.Service.Id <= 0)
            {
                return "Не выбрана услуга";
            }
            // The dates are rewritten on the caller's object, so they stay rounded even when the
            // order check below then returns an error.
            DateTime start = archivalService.PeriodStartDate;
            DateTime end = archivalService.PeriodEndDate;
            archivalService.PeriodStartDate = new DateTime(start.Year, start.Month, 1);
            if (end < Base.DatePeriodMax)
            {
                // Taking the first of the end month, adding one month and subtracting one day
                // gives that month's last day: an end on the 10th of a 30-day month becomes the
                // 30th.
                archivalService.PeriodEndDate = new DateTime(end.Year, end.Month, 1).AddMonths(1).AddDays(-1);
            }
            // This check runs after rounding, so a start later than the end within the same month
            // still passes.
            if (archivalService.PeriodStartDate > archivalService.PeriodEndDate)
            {
                return "Начало периода позже его окончания";
            }
            return archivalService.IsNew
                       ? GetServiceService.SaveArchivalService(archivalService)
                       : GetServiceService.UpdateArchivalService(archivalService);
        }

        public override void OnCloseView()
        {
            CloseView();
        }
    }
}
