namespace Solvotia.Prometheus.Infrastructure.Components
{
    /// <summary>
    /// Вид окна вопроса: кнопки и значок. Согласие в любом виде возвращается как DialogResult.Yes.
    /// </summary>
    public enum DialogType
    {
        /// <summary>
        /// "Да", "Нет"; значок вопроса
        /// </summary>
        YesNo = 0,
        Yes_No = YesNo,
        Question = YesNo,

        /// <summary>
        /// "Да", "Нет", "Отмена"; значок вопроса
        /// </summary>
        YesNoCancel = 1,

        /// <summary>
        /// "ОК", "Отмена"; значок вопроса
        /// </summary>
        OkCancel = 2,

        /// <summary>
        /// "Да", "Нет"; значок предупреждения
        /// </summary>
        Warning = 3,
        Yes_No_Warning = Warning,
        DELETION = Warning,

        /// <summary>
        /// "Да", "Нет"; значок сведений
        /// </summary>
        Info = 4,

        /// <summary>
        /// "Да", "Нет" без значка
        /// </summary>
        Plain = 5
    }
}
