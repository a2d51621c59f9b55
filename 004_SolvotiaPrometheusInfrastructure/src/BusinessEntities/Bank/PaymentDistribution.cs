#region REWORKED

#region Using directives

using System;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Object = System.Object;

#endregion

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank
{
    /// <summary>
    /// Groups the services of one container service for an account, with per-service charges,
    /// distributed payments and balances.
    /// </summary>
    public class PaymentDistribution
    {

        #region .ctor

        /// <summary>
        /// The collections start empty rather than null, so callers can add to them without
        /// checking.
        /// </summary>
        public PaymentDistribution()
        {
            Services = new List<Service>();
            // These dictionaries are keyed by Service instances; lookups depend on how Service
            // implements equality, so a key may need to be the same instance that was added.
            Charges = new Dictionary<Service, Decimal>();
            Payments = new Dictionary<Service, Decimal>();
            TotalBalances = new Dictionary<Service, Decimal>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Id лицевого счета
        /// </summary>
        public Int64 AccountId { get; set; }
        
        /// <summary>
        /// Id услуги
        /// </summary>
		public Int64 ServiceGroupId { get; set; }

        /// <summary>
        /// Список услуг по услуге-контейнеру
        /// </summary>
        public List<Service> Services { get; set; }

        /// <summary>
        /// Начисление
        /// </summary>
        public Dictionary<Service, Decimal> Charges { get; set; }
        
        /// <summary>
        /// Распределенный платеж
        /// </summary>
        public Dictionary<Service, Decimal> Payments { get; set; }
        
        /// <summary>
        /// Задолженность по услуге
        /// </summary>
        public Dictionary<Service, Decimal> TotalBalances { get; set; }

        /// <summary>
        /// Объект (уведомление, платежный документ)
        /// </summary>
        public Object Object { get; set; }

        /// <summary>
        /// Область
        /// </summary>
        public Scope Scope { get; set; }

        #endregion

    }
}

#endregion
