/*
 * Event arguments that carry two freely settable PrometheusRole values, Owner and Slave, from the
 * raiser to the handler.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView
{
    public class ChoosingRoleEventArgs : EventArgs
    {
        #region Public Properties

        public PrometheusRole Owner { get; set; }

        public PrometheusRole Slave { get; set; }

        #endregion
    }
}
