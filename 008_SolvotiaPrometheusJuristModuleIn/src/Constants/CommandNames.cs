/*
 * Adds no command names of its own; every name comes from the inherited infrastructure class.
 */
namespace Solvotia.Prometheus.JuristModule.Interface.Constants
{
    public class CommandNames : Infrastructure.Interface.Constants.CommandNames
    {
        public CommandNames()
        {
        }
    }
}
