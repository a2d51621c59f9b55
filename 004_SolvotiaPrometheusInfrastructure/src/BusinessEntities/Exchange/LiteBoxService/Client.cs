/*
 * Carries the e-mail and name of the client a receipt is issued to.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService {
    public class Client {
        public string Email { get; set; }

        public string Name { get; set; }
    }
}
