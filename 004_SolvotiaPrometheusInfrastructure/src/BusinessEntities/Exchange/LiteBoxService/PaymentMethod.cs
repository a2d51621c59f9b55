/*
 * Holds one member, FullPayment, whose value 0 is also the default.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService {
    public enum PaymentMethod
   {
      FullPayment = 0,
   }
}
