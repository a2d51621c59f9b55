namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService {
    /// <summary>
    /// данные из кассы
    /// </summary>
    public class SellPayLoad {
        public decimal Total { get; set; }

        /// <summary>
        /// Unsigned, unlike the receipt and shift numbers.
        /// </summary>
        public uint FiscalDocumentNumber { get; set; }

        public int FiscalReceiptNumber { get; set; }

        public int ShiftNumber { get; set; }

        /// <summary>
        /// Номер ФН (прошивка ФР)
        /// </summary>
        public string FnNumber { get; set; }

        /// <summary>
        /// Дата / Время чека
        /// </summary>
        public string ReceiptDatetime { get; set; }

        /// <summary>
        /// Регистрационный номер учтройства
        /// </summary>
        public string EcrRegistrationNumber { get; set; }

        /// <summary>
        /// Cайт ФНС
        /// </summary>
        public string FnsSite { get; set; }
    }
}
