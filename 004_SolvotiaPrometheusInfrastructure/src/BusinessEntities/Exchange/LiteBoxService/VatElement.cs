/*
 * Pairs a VAT type with its amount for one receipt item.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService {
    public class VatElement {
        public VatType Type { get; set; }

        public decimal Sum { get; set; }
    }
}
