using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist {
    /// <summary>
    /// Сущность "Исполнительный документ"
    /// </summary>
    public class ExecutiveDoc {
        public long doc_id { get; set; }
        public long doc_suit_id { get; set; }
        /// <summary>
        /// Тип документа: [Исполнительный лист|Судебный приказ]
        /// </summary>
        public string doc_type { get; set; }
        /// <summary>
        /// Номер документа
        /// </summary>
        public string doc_number { get; set; }
        /// <summary>
        /// Идентификатор лицевого счета
        /// </summary>
        public long doc_account_id { get; set; }
        /// <summary>
        /// Номер лицевого счета
        /// </summary>
        public string doc_account_number { get; set; }
        /// <summary>
        /// Адрес принудительного взыскания
        /// </summary>
        public string doc_demand_address { get; set; }
        /// <summary>
        /// Дата начала взыскиваемой задолженности
        /// </summary>
        public DateTime doc_begin_date { get; set; }
        /// <summary>
        /// Дата окончания взыскиваемой задолженности
        /// </summary>
        public DateTime doc_end_date { get; set; }
        /// <summary>
        /// Взыскиваемая задолженность
        /// </summary>
        public decimal doc_debt { get; set; }
        /// <summary>
        /// Взыскиваемый госпошлинный сбор
        /// </summary>
        public decimal doc_duty { get; set; }
        /// <summary>
        /// Взыскиваемая пени
        /// </summary>
        public decimal doc_penalty { get; set; }
        /// <summary>
        /// Задолженность с госпошлиной и штрафами
        /// </summary>
        public decimal doc_worth {
            get {
                // Full amount awarded; for example debt 1000.00, duty 200.00 and penalty 50.50
                // give 1250.50.
                return this.doc_debt + this.doc_duty + this.doc_penalty;
            }
        }
        /// <summary>
        /// Остаток взыскиваемой задолженности
        /// </summary>
        public decimal doc_debt_balance { get; set; }
        /// <summary>
        /// Остаток госпошлинного сбора
        /// </summary>
        public decimal doc_duty_balance { get; set; }
        /// <summary>
        /// Остаток взыскиваемой пени
        /// </summary>
        public decimal doc_penalty_balance { get; set; }
        /// <summary>
        /// Остаток взыскиваемой задолженности с госпошлинным сбором и пени
        /// </summary>
        public decimal doc_balance {
            get {
                // Amount still outstanding, built from the three remaining balances the same way
                // as doc_worth.
                return this.doc_debt_balance + this.doc_duty_balance + this.doc_penalty_balance;
            }
        }
        /// <summary>
        /// Признак "в ручную"
        /// </summary>
        public bool doc_is_manual { get; set; }
        /// <summary>
        /// Состояние документа
        /// </summary>
        public string doc_state { get; set; }

        /// <summary>
        /// Строковое представление документа
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            // Any type other than the exact string "Исполнительный лист" is shown as "СП", so a
            // misspelt type is shown as an order.
            if (!string.IsNullOrEmpty(this.doc_type)) {
                return string.Format("{0}: {1} Период: {2}-{3}; Сумма: {4}; {5}; {6}",
                    this.doc_type.Equals("Исполнительный лист") ? "ИЛ" : "СП",
                    this.doc_number,
                    this.doc_begin_date.ToShortDateString(),
                    this.doc_end_date.ToShortDateString(),
                    this.doc_worth.ToString("0.00"),
                    this.doc_demand_address,
                    this.doc_state);
            }
            else {
                // With no type set, only the suit and document ids are shown, so the faulty record
                // can still be found.
                return string.Format("({0}\\{1} - Неизвестный тип документа!)", this.doc_suit_id, this.doc_id);
            }
        }
    }
}
