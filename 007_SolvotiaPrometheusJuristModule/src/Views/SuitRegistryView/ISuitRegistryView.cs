using System;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

namespace Solvotia.Prometheus.JuristModule.Views.SuitRegistryView
{
    /// <summary>
    ///Интерфейс представления реестра исков
    /// </summary>
    public interface ISuitRegistryView : IAdvancedView
    {
        //Заполнить список выбранными данными.
        void FillSuitList(IEnumerable<Suit> suitsList);
        //Отобразить список
        void ShowSuitsList(DateTime periodDateBeg, DateTime periodDateEnd, int suitsFlatlodgerFilter);
        //Обновить список
        void UpdateSuitsList(int suitsFlatlodgerFilter);
        //Обновить запись в реестре
        void UpdateSuitItem(long suitid);
        //Удалить запись из таблицы на форме
        void RemoveSuitItem(long suitid);
    }
}
