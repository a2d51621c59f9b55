using System;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService.ServiceModels;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService {
    /// <summary>
    /// The result of one sale operation, matched back through PrometheusKey.
    /// </summary>
    public class SellResponse: RestBase {
        /// <summary>
        /// Уникальный номер в Prometheus
        /// </summary>
        public string PrometheusKey { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Уникальный номер, назначенный субъектом при вызове операции.
        /// Может быть задан нулевым GUID 00000000-0000-0000-0000-000000000000.
        /// В этом случае ТФКХ будет самостоятельно генерировать уникальный номер
        /// операции и присылать его в ответе на запрос процедуры.
        /// В случае повторного вызова процедуры с тем
        /// же номером операции, хранилище возвращает статус выполнения операции
        /// </summary>
        public Guid OperationUuid { get; set; }

        public string Status { get; set; }

        public SellPayLoad Payload { get; set; }

    }
}
