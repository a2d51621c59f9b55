/*
 * Describes the selling company on a receipt. Only the e-mail is supplied; the constructor fills
 * Inn with a fixed value, leaves PaymentAddress empty and selects Sno.Osn.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService {
    public class Company   {
        public Company( string email ) {
            Email = email;
            Inn = "1234567890";
            PaymentAddress = "";
            Sno = Exchange.LiteBoxService.Sno.Osn;
        }

        public string Email { get; set; }

        public string Inn { get; set; }

        public Sno Sno { get; set; }

        public string PaymentAddress { get; set; }
    }
}
