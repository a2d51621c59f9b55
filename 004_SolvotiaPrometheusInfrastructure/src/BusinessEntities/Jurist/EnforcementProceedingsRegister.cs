/*
 * Describes a register of enforcement proceedings documents with its status, type, outgoing and
 * exchange details. A new register carries -1 in each of its ids, which is_new detects, and the
 * status setter keeps epr_status_id in step with a non-null status object. The flags
 * is_ed_exported and is_ed_exchange are derived from whether the exchange file or number is
 * non-empty. Clone, ToString, Equals and epr_ExId all read these same fields.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    public class EnforcementProceedingsRegister
    {
        public long epr_id { get; set; }
        public DateTime epr_date { get; set; }
        public string epr_user { get; set; }
        public long epr_status_id { get; set; }
        public EnforcementProceedingsRegisterStatus epr_status
        {
            get
            {
                return _epr_status;
            }
            // A non-null status overwrites epr_status_id with its status_id; assigning null keeps
            // the old id, so the id and the status object can then disagree.
            set
            {
                _epr_status = value;
                if (value != null)
                    epr_status_id = value.status_id;
            }
        }
        public long epr_source_id { get; set; }
        public Int32 epr_doc_count { get; set; }
        public string epr_comment { get; set; }
        public long epr_type_id { get; set; }
        public string epr_outgoing_number { get; set; }
        public DateTime epr_outgoing_date { get; set; }
        public string epr_exchange_number { get; set; }
        public string epr_exchange_file { get; set; }
        public string epr_short_name { get; set; }
        public bool is_new
        {
            get
            {
                return (epr_id.Equals(-1L)
                            ? true : false);
            }
        }
        public bool is_ossp
        {
            get
            {
                // True only when epr_type_id is exactly 8.
                return (epr_type_id.Equals(8L)
                            ? true : false);
            }
        }
        public bool is_ed_exported
        {
            get
            {
                return !string.IsNullOrEmpty(epr_exchange_file);
            }
        }
        
        public bool is_ed_exchange
        {
            get
            {
                return !string.IsNullOrEmpty(epr_exchange_number);
            }
        }
        
        #region Переменные базового класса
        private EnforcementProceedingsRegisterStatus _epr_status;
        #endregion Переменные базового класса
    
        #region Конструкторы
        /// <summary>
        /// epr_user is not set and stays null; the null status leaves epr_status_id at -1.
        /// </summary>
        public EnforcementProceedingsRegister()
        {
            epr_id = -1L;
            epr_date = DateTime.Now;
            epr_status_id = -1L;
            epr_status = null;
            epr_source_id = -1L;
            epr_doc_count = 0;
            epr_comment = string.Empty;
            epr_type_id = -1L;
            epr_short_name = string.Empty;
            epr_outgoing_number = string.Empty;
            epr_outgoing_date = DateTime.Now;
            epr_exchange_number = string.Empty;
            epr_exchange_file = string.Empty;
        }
        
        public EnforcementProceedingsRegister Clone()
        {
            // The status object is shared with the copy, not cloned; because the initializer
            // assigns epr_status after epr_status_id, a non-null status sets the copy's id to that
            // status's id.
            return new EnforcementProceedingsRegister()
            {
                epr_id = this.epr_id,
                epr_date = this.epr_date,
                epr_status_id = this.epr_status_id,
                epr_status = this.epr_status,
                epr_source_id = this.epr_source_id,
                epr_doc_count = this.epr_doc_count,
                epr_comment = this.epr_comment,
                epr_type_id = this.epr_type_id,
                epr_short_name = this.epr_short_name,
                epr_user = this.epr_user,
                epr_outgoing_number = this.epr_outgoing_number,
                epr_outgoing_date = this.epr_outgoing_date,
                epr_exchange_number = this.epr_exchange_number,
                epr_exchange_file = this.epr_exchange_file,
            };
        }
        #endregion Конструкторы
        
        public override string ToString()
        {
            // Arguments are placed out of order: the short name {4} comes before the status {2}.
            // For id 15, short name "ABC", no status and 3 documents it gives "#15 от d - ABC Не
            // определено! (3)", where d is the short date.
            return string.Format("#{0} от {1} - {4} {2} ({3})", 
                                 epr_id, epr_date.ToShortDateString(),
                                 epr_status != null?epr_status.ToString():"Не определено!",
                                 epr_doc_count, epr_short_name);
        }
        
        /// <summary>
        /// Statuses are compared with object.Equals, so a missing status is allowed. The user, short name and
        /// document count are not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool ret = false;
            if (obj is EnforcementProceedingsRegister)
            {
                EnforcementProceedingsRegister objItem = (EnforcementProceedingsRegister)obj;

                // Dates are compared to the tick, so two registers created with DateTime.Now at
                // different moments differ.
                ret = ( epr_id.Equals(objItem.epr_id)
						&& epr_date.Equals(objItem.epr_date)
						&& epr_status_id.Equals(objItem.epr_status_id)
						&& object.Equals(epr_status, objItem.epr_status)
						&& epr_source_id.Equals(objItem.epr_source_id)
						&& epr_comment.Equals(objItem.epr_comment)
						&& epr_type_id.Equals(objItem.epr_type_id)
						&& epr_outgoing_number.Equals(objItem.epr_outgoing_number)
						&& epr_outgoing_date.Equals(objItem.epr_outgoing_date)
						&& epr_exchange_number.Equals(objItem.epr_exchange_number)
						&& epr_exchange_file.Equals(objItem.epr_exchange_file)
                        ? true : false );
            }
            return ret;
        }

        public string epr_ExId
        {
        	// Id with document count, for example "15 (3)" for id 15 and 3 documents.
        	get { return string.Format("{0} ({1})", epr_id, epr_doc_count); }
        }
    }
}
