/*
 * A WorkItem that creates its TController in its own Items after build-up; Controller stays
 * default until OnBuiltUp has run.
 */
using Microsoft.Practices.CompositeUI;

namespace Solvotia.Prometheus.Infrastructure.Interface
{
    public sealed class ControlledWorkItem<TController> : WorkItem
    {
        private TController _controller;

        public TController Controller { get { return _controller; } }

        public override void OnBuiltUp(string id)
        {
            base.OnBuiltUp(id);

            _controller = Items.AddNew<TController>();
        }
    }
}
