/*
 * Service is 0 and so the default of an unset field; Payment is 1.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService {
    public enum PaymentObject
   {
      Service = 0,
      Payment = 1,
   }
}
