/*
 * Records a reservation of an account and service group for court proceedings: who changed it,
 * when, the reservation period, and two balances held only in the object. A reservation counts as
 * active while the current clock time lies within reservation_begin..reservation_end, and a new
 * object starts active with an end far in the future. Copies come from the copy constructor, which
 * Clone calls. Equality compares the identifying and period fields, the hash uses a subset of
 * them, and parsing_string renders the key fields as one line.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Класс содержащий информацию об отправке дела в суд
    /// </summary>
    public class ReservationToCourt
    {

        /// <summary>
        /// Идентификатор записи
        /// </summary>
        public long reservation_id { get; set; }

        /// <summary>
        /// Пользователь
        /// </summary>
        public String reservation_change_user { get; set; }

        /// <summary>
        /// Дата события
        /// </summary>
        public DateTime reservation_event_date { get; set; }
        
        /// <summary>
        /// Идентификатор лицевого счета
        /// </summary>
        public long reservation_account_id { get; set; }
        
        /// <summary>
        /// Идентификатор группы услуг
        /// </summary>
        public long reservation_servicegroup_id { get; set; }

        /// <summary>
        /// The copy constructor copies these three strings, but they take no part in Equals,
        /// GetHashCode or parsing_string.
        /// </summary>
        public string reservation_address { get; set; }
        public string reservation_fio { get; set; }
        public string reservation_chet_number { get; set; }
        /// <summary>
        /// Начало резервирования
        /// </summary>
        public DateTime reservation_begin { get; set; }

        /// <summary>
        /// Конец резервирования
        /// </summary>
        public DateTime reservation_end { get; set; }

        /// <summary>
        /// Данное поле не заполняется в базе. Вычисляется исходя из настроек резервирования и разности 
        /// текущего dt.end_servce_period и датой ReservationStart
        /// </summary>
        public decimal reservation_begin_balance { get; set; }

        /// <summary>
        /// Данное поле не заполняется в базе. На основе reservation_begin_balance + текущая сумма оплаты
        /// </summary>
        public decimal reservation_curr_balance { get; set; }

        /// <summary>
        /// Основание от подачи заявления в суд
        /// </summary>
        public String reservation_reason { get; set; }

        
        /// <summary>
        /// Активно ли резервирование
        /// </summary>
        public bool reservation_active
        {
            // Both bounds are inclusive: with begin 01.03 00:00 and end 31.03 00:00, the
            // reservation is active from the first instant of 1 March through the first instant of
            // 31 March.
            get { return this.reservation_begin<=DateTime.Now &&  this.reservation_end>=DateTime.Now;}
        }
        
        /// <summary>
        /// Новая запись
        /// </summary>
        public bool is_new
        {
            // -1 is the id the default constructor assigns, so an object counts as new until it is
            // given another id.
            get { return this.reservation_id == -1; }
        }

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public ReservationToCourt()
        {
            reservation_id = -1;
            reservation_change_user = String.Empty;
            reservation_event_date = DateTime.Now;
            reservation_account_id = -1;
            reservation_servicegroup_id = -1;
            // Begin is the current time and end is 1 January 3001, so reservation_active is true
            // right after construction.
            reservation_begin = DateTime.Now;
            reservation_end = new DateTime(3001, 1, 1);
            reservation_begin_balance = 0;
            reservation_curr_balance = 0;
            reservation_reason = String.Empty;
            reservation_address = String.Empty;
            reservation_fio = String.Empty;
            reservation_chet_number = String.Empty;
        }

        /// <summary>
        /// Copies every property one by one; all of them are value types or strings, so the copy
        /// shares no mutable state with the source.
        /// </summary>
        public ReservationToCourt(ReservationToCourt obj)
        {
            reservation_id = obj.reservation_id;
            reservation_account_id = obj.reservation_account_id;
            reservation_servicegroup_id = obj.reservation_servicegroup_id;
            reservation_address = obj.reservation_address;
            reservation_fio = obj.reservation_fio;
            reservation_begin = obj.reservation_begin;
            reservation_begin_balance = obj.reservation_begin_balance;
            reservation_change_user = obj.reservation_change_user;
            reservation_chet_number = obj.reservation_chet_number;
            reservation_curr_balance = obj.reservation_curr_balance;
            reservation_end = obj.reservation_end;
            reservation_event_date = obj.reservation_event_date;
            reservation_reason = obj.reservation_reason;
        }

        public override bool Equals(object obj)
        {
            bool result = obj is ReservationToCourt;
            if (result)
            {
                var item = (ReservationToCourt)obj;
                // Balances, event date, address, fio and chet number are ignored, so two objects
                // that differ only in balance are equal.
                result = (item.reservation_id == this.reservation_id
                          && item.reservation_change_user == this.reservation_change_user
                          && item.reservation_begin == this.reservation_begin
                          && item.reservation_end == this.reservation_end
                          && item.reservation_account_id == this.reservation_account_id
                          && item.reservation_servicegroup_id == this.reservation_servicegroup_id
                          && item.reservation_reason == this.reservation_reason);
            }
            return result;
        }

        /// <summary>
        /// Hashes the id, account, service group, begin, end and reason and leaves out the change
        /// user; every hashed field is also compared in Equals, so equal objects hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int result = 0;
            result = (result * 397) ^ this.reservation_id.GetHashCode();
            result = (result * 397) ^ this.reservation_account_id.GetHashCode();
            result = (result * 397) ^ this.reservation_servicegroup_id.GetHashCode();
            result = (result * 397) ^ this.reservation_begin.GetHashCode();
            result = (result * 397) ^ this.reservation_end.GetHashCode();
            // A null reason contributes 0.
            result = (result * 397) ^ (this.reservation_reason != null ? this.reservation_reason.GetHashCode() : 0);
            return result;
        }

        /// <summary>
        /// Клонировать объект
        /// </summary>
        public ReservationToCourt Clone()
        {
            // Returns a new instance built by the copy constructor, so edits to the clone leave
            // the original intact.
            return new ReservationToCourt(this);
        }

        public string parsing_string
        {
            get
            {
                 // Fields are joined by "~ " as name = value pairs; the dates use DateTime's
                 // default ToString, so the text depends on the current culture.
                 return string.Format("reservation_id = {0}~ reservation_account_id = {1}~ reservation_begin = {2}~ reservation_end = {3}~ reservation_reason = {4}",
                                      this.reservation_id, 
                                      this.reservation_account_id, 
                                      this.reservation_begin, 
                                      this.reservation_end, 
                                      this.reservation_reason);
           }
        }
    }
}
