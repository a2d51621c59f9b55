/*
 * Holds one member, Vat20, whose value 0 is also the default.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService {
    public enum VatType
   {
      Vat20 = 0,
   }
}
