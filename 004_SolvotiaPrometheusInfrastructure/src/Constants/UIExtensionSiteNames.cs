namespace Solvotia.Prometheus.Infrastructure.Interface.Constants
{
    /// <summary>
    /// Имена мест расширения интерфейса оболочки; модули наследуют и дополняют.
    /// </summary>
    public class UIExtensionSiteNames
    {
    }
}
