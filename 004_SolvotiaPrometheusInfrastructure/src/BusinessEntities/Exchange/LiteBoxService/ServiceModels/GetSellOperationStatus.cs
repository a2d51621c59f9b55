using System;
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService.ServiceModels {

    public class RestBaseRequest: RestBase {

        public RestBaseRequest( string heatRegionName ) {
            // Every request carries the calling machine's name and the region name.
            this.ClientHostName = Environment.MachineName;
            this.ClientHeatRegionName = heatRegionName;
        }

        /// <summary>
        /// Имя хоста запроса
        /// </summary>
        public string ClientHostName { get; set; }

        /// <summary>
        /// Имя тфкх
        /// </summary>
        public string ClientHeatRegionName { get; set; }
    }

    /// <summary>
    /// Asks for the status of earlier sales. A null or empty OperationIds means all sales.
    /// </summary>
    public class GetSellOperationStatus : RestBaseRequest, ServiceStack.IReturn<SellOperationStatusResult> {
        /// <summary>
        /// может быть null или пустым
        /// для AllSells
        /// </summary>
        public List<OperationId> OperationIds { get; set; }

        public GetSellOperationStatus( string heatRegionName ) : base( heatRegionName ) {
        }
    }

    /// <summary>
    /// Identifies an operation by its uuid or by its PrometheusKey.
    /// </summary>
    public class OperationId: RestBase {
        
        /// <summary>
        /// Уникальный номер, назначенный субъектом при вызове операции.
        /// Может быть задан нулевым GUID 00000000-0000-0000-0000-000000000000.
        /// В этом случае ТФКХ будет самостоятельно генерировать уникальный номер
        /// операции и присылать его в ответе на запрос процедуры.
        /// В случае повторного вызова процедуры с тем
        /// же номером операции, хранилище возвращает статус выполнения операции
        /// </summary>
        public Guid OperationUuid { get; set; }
        /// <summary>
        /// Уникальный номер в Prometheus
        /// </summary>
        public string PrometheusKey { get; set; }
    }

    /// <summary>
    /// ответ на входной REST запрос
    /// Код 200 - без сообщений.
    /// Код 201 - с сообщениями
    /// </summary>
    public class StandartRestResponse {
        public string Message { get; set; }
    }

    [ServiceStack.Api( Description = "Результат проверки статуса" )]
    public class SellOperationStatusResult: StandartRestResponse {
        /// <summary>
        /// Записи об операциях из входного списка
        /// </summary>
        public List<SellResponse> SellsResponses { get; set; }
    }
}
