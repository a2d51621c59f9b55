namespace Solvotia.Prometheus.Infrastructure.Interface.Constants
{
    /// <summary>
    /// Имена операций к обработчикам; модули наследуют и дополняют.
    /// </summary>
    public class ActionNames
    {
    }
}
