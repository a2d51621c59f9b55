/*
 * Event arguments that carry a single court decision as Item.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    public class SuitDecisionApplyArgs : System.EventArgs
    {
        public SuitCourtDecision Item { get; set; }
    }
}
