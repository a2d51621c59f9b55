/*
 * Adds no topic names of its own; every name comes from the inherited infrastructure class.
 */
namespace Solvotia.Prometheus.JuristModule.Interface.Constants
{
    public class EventTopicNames : Infrastructure.Interface.Constants.EventTopicNames
    {
        public EventTopicNames()
        {
        }
    }
}
