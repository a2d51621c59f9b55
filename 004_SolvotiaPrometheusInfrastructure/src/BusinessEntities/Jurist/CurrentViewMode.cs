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
        cvmCreate = 5, // Создание заявления
        ControlsMode = 6, // Лицевой счет не выбран, форма очищена
        ViewMode = 7, // Данные выбранного лицевого счета
        SettingsMode = 8, // Настройка параметров заявления
        ErrorMode = 9, // Ошибки в данных лицевого счета
        LoadingData = 10 // Загрузка данных
    }
}
