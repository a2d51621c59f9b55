namespace Solvotia.Prometheus.Infrastructure.Interface.Properties
{
    /// <summary>
    /// Строки сообщений инфраструктуры (в коде вместо отсутствующего файла ресурсов).
    /// </summary>
    public static class Resources
    {
        public const string ExceptionNullOrEmptyString = "Значение не может быть пустой строкой или null.";
    }
}
