/*
 * Defines the handler signature for events that pass the raising object and a Suit.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

namespace Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView
{
    public class SuitViewDelegates
    {
        public delegate void SuitListEvent(object sender, Suit suit);
    }
}
