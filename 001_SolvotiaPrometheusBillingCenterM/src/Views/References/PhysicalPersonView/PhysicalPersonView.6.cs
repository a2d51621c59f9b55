/*
 * Part of the physical-person view. It takes its presenter by injection and sets the presenter's
 * View back to this instance, so calls go both ways. It also declares a private set of
 * serial-number types.
 */
#region

using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.PhysicalPersonView
{
    public partial class PhysicalPersonView : PrometheusView, IPhysicalPersonView
    {

        /// <summary>
        /// ObjectBuilder builds a new presenter for each view and passes it in through this
        /// set-only property.
        /// </summary>
        [CreateNew]
        public PhysicalPersonViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Without this back-reference the presenter's View calls, such as
                // SetPhysicalPerson, would have no target.
                _presenter.View = this;
            }
        }


        // Типи серійних номерів
        private enum serialType
        {
            typeUnc,
            typeRF,
            typeSSSR
        }

    }
}
