/*
 * Holds one member, Osn, whose value 0 is also the default.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService {
    public enum Sno
   {
      Osn = 0,
   }
}
