using System;
using System.Collections.Generic;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.HouseRegionTempValuesView
{
    /// <summary>
    /// Презентер температурных параметров: показания адреса по типу берутся и сохраняются через
    /// сервис температур дома/района.
    /// </summary>
    public class HouseRegionTempValuesViewPresenter : Presenter<IHouseRegionTempValuesView>
    {
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IHouseRegionTempValuesService GetHouseRegionTempValuesService { get; set; }

        /// <summary>
        /// Показания адреса по типу за целые месяцы: с первого дня месяца начала по последний
        /// день месяца окончания.
        /// </summary>
        public List<TempValues> GetTempValues(string address, DateTime periodStart, DateTime periodEnd, TempValuesRefValues tempType)
        {
            return GetHouseRegionTempValuesService.GetTempValues(address, MonthStart(periodStart), MonthStart(periodEnd).AddMonths(1).AddDays(-1), tempType.Abbr);
        }

        /// <summary>
        /// Сохраняет новое значение показания. Новое показание берется целыми месяцами, у
        /// сохраненного период не меняется. Возвращает текст ошибки или пустую строку.
        /// </summary>
        public string SaveValue(TempValues tempValue, decimal newValue)
        {
            if (string.IsNullOrEmpty(tempValue.Address))
            {
                return "Не выбран адрес";
            }
            if (string.IsNullOrEmpty(tempValue.Abbr))
            {
                return "Не выбран тип показания";
            }
            if (tempValue.IsNew)
            {
                tempValue.PeriodStartDate = MonthStart(tempValue.PeriodStartDate);
                tempValue.PeriodEndDate = MonthStart(tempValue.PeriodEndDate).AddMonths(1).AddDays(-1);
                if (tempValue.PeriodStartDate > tempValue.PeriodEndDate)
                {
                    return "Начало периода позже его окончания";
                }
            }
            tempValue.NewValue = newValue;
            // The service answers the readings after the update; none means nothing was saved.
            return GetHouseRegionTempValuesService.SaveValue(tempValue).Count > 0 ? string.Empty : "Показание не сохранено";
        }

        private static DateTime MonthStart(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        public override void OnCloseView()
        {
            base.CloseView();
        }
    }
}
