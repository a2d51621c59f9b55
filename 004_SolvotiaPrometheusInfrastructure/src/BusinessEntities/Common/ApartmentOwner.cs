/*
 * Represents an owner of a dwelling as a PhysicalPerson extended with ownership data. This covers
 * the account, the owned share as numerator over denominator, the ownership dates and the document
 * that grounds ownership. The document_period setter keeps own_document_period_id in step with the
 * assigned document. The own_document_* properties read through it, with fallbacks when the
 * document is missing. An own_id of -1 marks a record not yet stored, which also forces is_modify
 * to true. ApartmentOwnerSmall copies the id, dates and share into a lightweight object that can
 * render them as one text line.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common {
    /// <summary>
    /// Собственник помещения.
    /// </summary>
    public class ApartmentOwner : PhysicalPerson {
        private DocumentPeriod _document_period;
        /// <summary>
        /// Explicit change flag; it only matters once the record is no longer new (see is_modify).
        /// </summary>
        private bool _is_modify;
        /// <summary>
        /// Идентификатор записи о собственнике, который проживает в квартире.
        /// </summary>
        public long own_id { get; set; }
        
        /// <summary>
        /// Идентификатор лицевого счета
        /// </summary>
        public long own_account_id { get; set; }
        
        /// <summary>
        /// Идентификатор периода документа считается владения квартирой.
        /// </summary>
        public long own_document_period_id { get; set; }
        
        /// <summary>
        /// Дата владения квартирой.
        /// </summary>
        public DateTime own_start_date { get; set; }
        
        /// <summary>
        /// Дата окончания владения квартирой.
        /// </summary>
        public DateTime own_end_date { get; set; }
        
        /// <summary>
        /// Числитель части квартиры, исходя из общей излощади
        /// </summary>
        public int own_numerator_property { get; set; }
        
        /// <summary>
        /// Знаменатель части квартиры, исходя из общей излощади
        /// </summary>
        public int own_denominator_property { get; set; }

        /// <summary>
        /// Идентификатор документа, являющимся основанием владения квартирой.
        /// </summary>
        public long own_physicalperson_id { get; set; }
        
        /// <summary>
        /// ФИО Собственника.
        /// </summary>
        public string fio => ToString();

        /// <summary>
        /// Документ собственности.
        /// </summary>
        public DocumentPeriod document_period {
            get => _document_period;
            set { 
                _document_period = value;
                // A null document resets the id to -1. Otherwise the id takes value.Id at
                // assignment time and does not follow later changes to that object's Id.
                own_document_period_id = value == null ? -1 : value.Id;
            }
        }

        /// <summary>
        /// Возвращает тип док-та квартиры. Напр., Договор
        /// </summary>
        public string own_document_name {
            // Both a missing document and a document without a type yield the placeholder text
            // instead of throwing.
            get {
                if( document_period == null )
                    return "<не указан>";
                if( document_period.Type == null )
                    return "<не указан>";
                return document_period.Type.Name;
            }
        }

        /// <summary>
        /// Номер документа квартиры.
        /// </summary>
        public string own_document_number {
            get {
                if( document_period == null )
                    return "<не указан>";
                // Only the document itself is checked; its Number is returned unchanged, even when
                // null.
                return document_period.Number;
            }
        }
        
        /// <summary>
        /// Дата документа квартиры.
        /// </summary>
        public DateTime own_document_date {
            get {
                // With no document the current time is returned, so the value differs on every
                // read.
                if( document_period == null )
                    return DateTime.Now;
                return document_period.DocumentDate;
            }
        }

        /// <summary>
        /// Эта запись является вновь заведённой. 
        /// Т.е. в БД записи ещё нет
        /// </summary>
        public bool is_new => own_id.Equals( -1 );
        
        public bool is_modify {
            // This is always true while own_id is -1. Setting it to false has no visible effect
            // until the record gets a real id.
            get => is_new || _is_modify;
            set => _is_modify = value;
        }

        /// <summary>
        /// Copies the person data through the base constructor, then starts with a 1/1 share and
        /// ownership from now to a far end date. It also attaches a new unsaved document whose end
        /// is Base.DatePeriodMax, and the setter leaves own_document_period_id at -1.
        /// </summary>
        public ApartmentOwner(PhysicalPerson obj): base(obj) {
            own_id                   = -1;
            own_account_id           = -1;
            own_document_period_id   = -1;
            own_start_date           = DateTime.Now;
            own_end_date             = DateTime.Parse("01.01.3001");
            own_numerator_property   = 1;
            own_denominator_property = 1;
            document_period = new DocumentPeriod
            {
                State = State.New,
                Id = -1,
                PeriodEndDate = Base.DatePeriodMax
            };
        }

        public ApartmentOwner() {
            own_id = -1;
            own_account_id = -1;
            own_document_period_id = -1;
            own_start_date = DateTime.Now;
            // Unlike the copy constructor, this one starts own_end_date at the current time rather
            // than at the far end date.
            own_end_date = DateTime.Now;
            own_numerator_property = 1;
            own_denominator_property = 1;
            document_period = new DocumentPeriod
            {
                State = State.New,
                Id = -1,
                PeriodEndDate = Base.DatePeriodMax
            };
        }

        /// <summary>
        /// Mixes the person hash with the own_* fields except own_physicalperson_id; the document
        /// itself takes no part.
        /// </summary>
        public override int GetHashCode() {
            int hash = base.GetHashCode();
            hash = hash * 397 ^ own_id.GetHashCode();
            hash = hash * 397 ^ own_account_id.GetHashCode();
            hash = hash * 397 ^ own_document_period_id.GetHashCode();
            hash = hash * 397 ^ own_start_date.GetHashCode();
            hash = hash * 397 ^ own_end_date.GetHashCode();
            hash = hash * 397 ^ own_numerator_property.GetHashCode();
            hash = hash * 397 ^ own_denominator_property.GetHashCode();
            return hash;
        }

        public override object Clone() {
            // The person part comes from base.Clone and goes through the copy constructor. That
            // constructor's default document is then replaced by a clone of this one if present. A
            // source without a document yields a copy holding a default new document. _is_modify
            // is not copied, so the copy reports is_modify only when own_id is -1.
            var lst = new ApartmentOwner((PhysicalPerson) base.Clone()) {
                own_id = own_id,
                own_account_id = own_account_id,
                own_document_period_id = own_document_period_id,
                own_start_date = own_start_date,
                own_end_date = own_end_date,
                own_numerator_property = own_numerator_property,
                own_denominator_property = own_denominator_property
            };
            if( document_period != null )
                lst.document_period = (DocumentPeriod) document_period.Clone();
            return lst;
        }

        /// <summary>
        /// Equality needs the same person Id, own_id, dates and share. Both sides must also have
        /// documents that agree on date, number and Id; if either side has no document, the owners
        /// are unequal.
        /// </summary>
        public bool Equals( object obj ) {
            bool f_res = obj is ApartmentOwner;
            if( f_res ) {
                var free = obj as ApartmentOwner;
                f_res = ( free.Id.Equals(Id) &&
                          free.own_id.Equals( own_id ) &&
                          free.own_start_date.Equals( own_start_date ) &&
                          free.own_end_date.Equals( own_end_date ) &&
                          free.own_numerator_property.Equals( own_numerator_property ) &&
                          free.own_denominator_property.Equals( own_denominator_property ) );
                if( f_res ){
                    // Guards the next step, which dereferences both documents.
                    f_res = ( free.document_period != null && document_period != null );
                }
                if( f_res ){
                    f_res = ( free.document_period.DocumentDate == document_period.DocumentDate
                              && free.document_period.Number == document_period.Number 
                              && free.document_period.Id == document_period.Id );                    
                }
            }
            return f_res;
        }

        public override string ToString() {
            return string.Format( GetFIO() );
        }
    }

    /// <summary>
    /// Легковесный класс для хранения минимального набора полей класса ApartmentOwner.
    /// </summary>
    public class ApartmentOwnerSmall {
        public long own_id { get; set; }
        public DateTime own_start_date { get; set; }
        public DateTime own_end_date { get; set; }
        public int own_numerator_property { get; set; }
        public int own_denominator_property { get; set; }

        /// <summary>
        /// Takes a snapshot of the owner's values, so later changes to the owner are not reflected;
        /// a null owner throws.
        /// </summary>
        public ApartmentOwnerSmall( ApartmentOwner obj ) {
            own_id = obj.own_id;
            own_start_date = obj.own_start_date;
            own_end_date = obj.own_end_date;
            own_numerator_property = obj.own_numerator_property;
            own_denominator_property = obj.own_denominator_property;
        }
        /// <summary>
        /// Joins the five values with "~". For example, own_id 5 with share 1/2 ends "own_id = 5~
        /// ... own_numerator_property = 1~ own_denominator_property = 2". Dates use the current
        /// culture's short date format.
        /// </summary>
        public string Parsing => $"own_id = {own_id}{"~"} own_start_date = {own_start_date.ToShortDateString()}{"~"} own_end_date = {own_end_date.ToShortDateString()}{"~"} own_numerator_property = {own_numerator_property}{"~"} own_denominator_property = {own_denominator_property}";
    }

}
