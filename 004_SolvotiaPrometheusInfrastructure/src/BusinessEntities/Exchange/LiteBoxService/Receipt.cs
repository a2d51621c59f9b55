/*
 * Defines RestBase, which gives every derived object a fresh random Guid Key on construction. It
 * also defines Receipt, a sale carrying an account key, client, company, item and payment lists,
 * and a total.
 */
using System;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService.ServiceModels;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService {
    public class RestBase {
        public RestBase()
        {
            Key = Guid.NewGuid();
        }

        /// <summary>
        /// Уникальный ключ для идентификации документов. Генерируется при создании документов.
        /// </summary>
        public Guid Key { get; set; }
    }

    public class Receipt: RestBase{
        /// <summary>
        /// Shared static separator, initially '_', that any code can change for all users.
        /// </summary>
        public static char ImportKeySeparator = '_';

        /// <summary>
        /// Номер лицевого счета в Прометее
        /// </summary>
        public string PrometheusKey { get; set; }

        public Client Client { get; set; }

        public Company Company { get; set; }

        /// <summary>
        /// No constructor fills Items or Payments, so both stay null until a caller assigns them.
        /// </summary>
        public List<ReceiptItem>  Items { get; set; }

        public List<PaymentItem> Payments { get; set; }

        public decimal Total { get; set; }
    }
}
