/*
 * Presenter for the template-based exchange view. ObjectBuilder sets its setting and exchange
 * service properties through [Dependency] injection when the presenter is built, and it adds no
 * behaviour of its own.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Microsoft.Practices.ObjectBuilder;
using System.Data.SqlTypes;

namespace Solvotia.Prometheus.BillingCenterModule.Views.GisExchange.ExchangeByTemplateView
{
    public class ExchangeByTemplateViewPresenter : Presenter<IExchangeByTemplateView>
    {
        [Dependency]
        public ISettingService GetSettingService { get; set; }
        [Dependency]
        public IExchangeService GetExchangeService { get; set; }

    }
}
