namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService {
    public class ReceiptItem {
        /// <summary>
        /// One unit priced at the whole amount, so Price equals Sum. For example, amount 150 gives
        /// Price 150, Quantity 1, Sum 150. VAT type is 20% but its Sum is left at 0.
        /// </summary>
        public ReceiptItem(string servicename, decimal amount) {
            Name = servicename;
            Price = amount;
            Sum = amount;
            Unit = "шт.";
            Quantity = 1;
            PaymentMethod = PaymentMethod.FullPayment;
            PaymentObject = PaymentObject.Service;
            Vat = new VatElement() {Type = VatType.Vat20};
        }

        /// <summary>
        /// Наименование товара
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Цена наименования
        /// </summary>
        public decimal Price { get; set; }
        
        public decimal Quantity { get; set; }
        /// <summary>
        /// Сумма
        /// </summary>
        public decimal Sum { get; set; }

        /// <summary>
        /// Единица измерения
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// Признак способа расчета
        /// </summary>
        public PaymentMethod PaymentMethod { get; set; }

        /// <summary>
        /// Признак предмета расчета
        /// </summary>
        public PaymentObject PaymentObject { get; set; }

        public VatElement Vat { get; set; }
    }
}
