namespace Solvotia.Prometheus.Infrastructure.Interface.Constants
{
    /// <summary>
    /// Имена рабочих областей оболочки; модули наследуют и дополняют.
    /// </summary>
    public class WorkspaceNames
    {
        /// <summary>
        /// Рабочее пространство контента.
        /// </summary>
        public const string ContentWorkspace = "ContentWorkspace";
    }
}
