namespace Solvotia.Prometheus.Infrastructure.Interface.EventArgs
{
    /// <summary>
    /// Переход к представлению: сборка модуля, контроллер рабочего элемента, имя представления и
    /// аргументы (первый аргумент "Processings" - запуск обработки, а не открытие представления).
    /// </summary>
    public class SwitchContentEventArgs : System.EventArgs
    {
        public SwitchContentEventArgs(string moduleAssemblyName, string workItemControllerName, string viewName)
            : this(moduleAssemblyName, workItemControllerName, viewName, null)
        {
        }

        public SwitchContentEventArgs(string moduleAssemblyName, string workItemControllerName, string viewName, object[] arguments)
        {
            ModuleAssemblyName = moduleAssemblyName;
            WorkItemControllerName = workItemControllerName;
            ViewName = viewName;
            Arguments = arguments;
        }

        public string ModuleAssemblyName { get; private set; }
        public string WorkItemControllerName { get; private set; }
        public string ViewName { get; private set; }
        public object[] Arguments { get; private set; }
    }
}
