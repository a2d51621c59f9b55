using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using System;
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    /// <summary>
    /// Contract for temperature readings by address. The reading type is passed as a string taken
    /// from the TempValuesRefValues reference list returned by GetTempValuesNames. SaveValue
    /// returns a list of readings rather than the single saved one, so callers should refresh their
    /// view from the returned list.
    /// </summary>
    public interface IHouseRegionTempValuesService
    {
        /// <summary>
        /// Метод получения списка температурных показаний [8789]
        /// </summary>
        /// <param name="address">Адрес</param>
        /// <param name="periodstart">Период С</param>
        /// <param name="periodend">Период ПО</param>
        /// <param name="tempType">Тип показания TempValuesRefValues</param>
        /// <returns></returns>
        List<TempValues> GetTempValues(string address, DateTime periodstart, DateTime periodend, string tempType);

        /// <summary>
        /// Метод получения справочника температурных показаний [8789]
        /// </summary>
        List<TempValuesRefValues> GetTempValuesNames();

        /// <summary>
        /// Сохранение показания [8789]
        /// </summary>
        /// <param name="currentSelectedValue">показание для сохранения</param>
        List<TempValues> SaveValue(TempValues currentSelectedValue);
    }
}
