namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// There is no value 2; the numbering skips from cvmChange to cvmEdit.
    /// </summary>
    public enum CurrentViewMode
    {
        cvmUnknown = 0, // Неизвестный режим открытия формы
        cvmChange = 1, // Изменения свойств
        cvmEdit = 3, // Редактирования
        cvmCheck = 4, // Проверка
        cvmCreate = 5 // Создание заявления
    }
}
