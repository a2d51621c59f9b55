/*
 * Data holder for one enforcement document row. It carries court and document numbers, the debt,
 * penalty and duty balances, and its status as both text and id. The defendant and exchange status
 * are held both as objects and as ids. Only the constructor runs logic, and nothing here keeps
 * each object in step with its id.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist {
    public class EnforcementProceedingDocument {
        /// <summary>
        /// Ids start at -1 and strings start empty. link_id is not set here and stays 0, while
        /// defendant and doc_exchange_status stay null until assigned. doc_date takes the local
        /// time at construction.
        /// </summary>
        public EnforcementProceedingDocument() {
            this.suit_id = -1;
            this.writ_id = -1;
            this.court_number = string.Empty;
            this.doc_number = string.Empty;
            this.doc_date = DateTime.Now;
            this.doc_type = string.Empty;
            this.suit_address = string.Empty;
            this.debt_balance = 0.0M;
            this.penalty_balance = 0.0M;
            this.duty_balance = 0.0M;
            this.doc_status = string.Empty;
            this.doc_status_id = -1;
            this.doc_exchange_status_id = -1;
            this.physicalperson_id = -1;
            this.is_old = true;   // по умолчанию старый (выписанный в прежней версии системы)
        }

        public long link_id { get; set; }
        public long suit_id { get; set; }
        public long writ_id { get; set; }
        public string court_number { get; set; }
        public string doc_number { get; set; }
        public DateTime doc_date { get; set; }
        public string doc_type { get; set; }
        public string suit_address { get; set; }
        public decimal debt_balance { get; set; }
        public decimal penalty_balance { get; set; }
        public decimal duty_balance { get; set; }
        public string doc_status { get; set; }
        public long doc_status_id { get; set; }
        public PhysicalPerson defendant { get; set; }
        public long physicalperson_id { get; set; }
        public bool is_old { get; set; }
        public EDExchangeStatus doc_exchange_status { get; set; }
        /// <summary>
        /// Идентификатор текущего статуса документа в процессе обмена
        /// </summary>
        public long doc_exchange_status_id { get; set; }
    }
}
