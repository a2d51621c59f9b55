namespace Solvotia.Prometheus.Infrastructure.Interface.Constants
{
    /// <summary>
    /// Имена команд; модули наследуют и дополняют.
    /// </summary>
    public class CommandNames
    {
    }
}
