/*
 * Adds this module's command names to the shared base set; each value repeats its field name.
 */
namespace Solvotia.Prometheus.JuristModule.Constants
{
    public class CommandNames : Infrastructure.Interface.Constants.CommandNames
    {
        public const string ShowMessage = "ShowMessage";

        // Процессинг задач агентов
        public const string ExecuteProcessing = "ExecuteProcessing";
    }
}
