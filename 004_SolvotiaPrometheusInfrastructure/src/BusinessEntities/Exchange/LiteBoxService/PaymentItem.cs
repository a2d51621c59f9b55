/*
 * One payment line of a receipt: an integer payment type, which the constructor sets to 1, and the
 * amount paid.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService {
    public class PaymentItem {
        public PaymentItem()
        {
            Type = 1;
        }
        /// <summary>
        /// Тип оплаты
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// сумма
        /// </summary>
        public decimal Sum { get; set; }
    }
}
