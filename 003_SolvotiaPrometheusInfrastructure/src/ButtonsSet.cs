namespace Solvotia.Prometheus.Infrastructure.Components
{
    /// <summary>
    /// Набор кнопок окна сообщения
    /// </summary>
    public enum ButtonsSet
    {
        /// <summary>
        /// Одна кнопка "ОК"
        /// </summary>
        Ok = 0,
        OK = Ok,
        OKOnly = Ok,
        One = Ok,
        bsOk = Ok,

        /// <summary>
        /// Одна кнопка, закрывающая окно
        /// </summary>
        Close = 1,

        /// <summary>
        /// Одна кнопка отказа от действия
        /// </summary>
        Cancel = 2,

        /// <summary>
        /// "ОК" и "Отмена"
        /// </summary>
        OKCancel = 3,

        /// <summary>
        /// "Да" и "Нет"
        /// </summary>
        YesNo = 4
    }
}
