/*
 * Builds a ServiceStack request carrying a list of receipts, whose reply is a
 * ProcessPaymentPackageResult with a list of SellResponse entries.
 */
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService.ServiceModels {
    
    public class ProcessPaymentPackage: RestBaseRequest,ServiceStack.IReturn<ProcessPaymentPackageResult> {
        public ProcessPaymentPackage( string heatRegionName ) : base( heatRegionName ) {
            Receipts = new List<Receipt>();
            // Replaces the Key already generated by the RestBase constructor with another new
            // Guid; Receipts starts empty rather than null.
            Key = System.Guid.NewGuid();
        }

        /// <summary>
        /// список платежей
        /// </summary>
        public List<Receipt> Receipts { get; set; }
    }

    public class ProcessPaymentPackageResult: StandartRestResponse {
        public List<SellResponse> SellsResponses { get; set; }
    }
}
