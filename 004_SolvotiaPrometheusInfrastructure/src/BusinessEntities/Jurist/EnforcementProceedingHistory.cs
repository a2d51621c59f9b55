/*
 * Records one state change of an enforcement proceeding: which proceeding, which state, when and
 * by whom, and whether the entry was removed. An id of -1 marks an unsaved entry. The state id is
 * read from an attached SuitState object when one is present, otherwise from a private field.
 * Copies are made through the copy constructor or Clone, and Equals and GetHashCode both use the
 * same nine values.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    internal class EnforcementProceedingHistory
    {
        public long eph_id { get; set; }
        public DateTime eph_event_date { get; set; }
        public string eph_event_user { get; set; }
        public long eph_ep_id { get; set; }
        /// <summary>
        /// The getter prefers the attached state object's id; the setter writes only the private
        /// field, so while eph_state is set an assigned value is not seen until eph_state is
        /// cleared.
        /// </summary>
        public long eph_state_id
        {
            get
            {
                if (eph_state != null)
                    return eph_state.suit_state_id;
                else
                    return _eph_state_id;
            }
            set
            {
                _eph_state_id = value;
            }
        }
        public SuitState eph_state { get; set; }
        public DateTime eph_change_date { get; set; }
        public bool eph_removed { get; set; }
        public string eph_user_removed { get; set; }
        public DateTime eph_date_removed { get; set; }
        public bool is_new
        {
            get
            {
                // True only when eph_id is still -1, the value the default constructor gives.
                return (eph_id.Equals(-1L)
                            ? true : false);
            }
        }
        
        #region Переменные базового класса
        private long _eph_state_id = -1L;
        #endregion Переменные базового класса
        
        #region Конструкторы
        /// <summary>
        /// The removal date starts at Constants.Base.DatePeriodMax, and both event and change dates
        /// take the current local time.
        /// </summary>
        public EnforcementProceedingHistory()
        {
            eph_id = -1L;
            eph_event_date = DateTime.Now;
            eph_event_user = string.Empty;
            eph_ep_id = -1L;
            eph_state_id = -1L;
            eph_change_date = DateTime.Now;
            eph_removed = false;
            eph_user_removed = string.Empty;
            eph_date_removed = Constants.Base.DatePeriodMax;
        }

        /// <summary>
        /// Copies the effective state id into the private field but not eph_state itself, so a copy
        /// of an entry with a state object carries that object's id with eph_state null.
        /// </summary>
        public EnforcementProceedingHistory(EnforcementProceedingHistory obj)
        {
            eph_id = obj.eph_id;
            eph_event_date = obj.eph_event_date;
            eph_event_user = obj.eph_event_user;
            eph_ep_id = obj.eph_ep_id;
            eph_state_id = obj.eph_state_id;
            eph_change_date = obj.eph_change_date;
            eph_removed = obj.eph_removed;
            eph_user_removed = obj.eph_user_removed;
            eph_date_removed = obj.eph_date_removed;
        }
        
        public object Clone()
        {
            // Returns object, so callers must cast back to the entry type.
            return new EnforcementProceedingHistory(this);
        }
        #endregion Конструкторы
        
        public override string ToString()
        {
            // Adds nothing: the result is the default type name.
            return base.ToString();
        }
        
        public override bool Equals(object obj)
        {
            bool ret = false;
            if (obj is EnforcementProceedingHistory)
            {
                EnforcementProceedingHistory objItem = (EnforcementProceedingHistory)obj;

                // Compares the effective state id, not the state object; string fields use ==, so
                // two null users match.
                ret = (eph_id == objItem.eph_id
                        && eph_event_date == objItem.eph_event_date
                        && eph_event_user == objItem.eph_event_user
                        && eph_ep_id == objItem.eph_ep_id
                        && eph_state_id == objItem.eph_state_id
                        && eph_change_date == objItem.eph_change_date
                        && eph_removed == objItem.eph_removed
                        && eph_user_removed == objItem.eph_user_removed
                        && eph_date_removed == objItem.eph_date_removed
                        ? true : false);
            }
            return ret;
        }

        /// <summary>
        /// A null user string throws here.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 0;
                
                hashCode = (hashCode * 397) ^ eph_id.GetHashCode();
                hashCode = (hashCode * 397) ^ eph_event_date.GetHashCode();
                hashCode = (hashCode * 397) ^ eph_event_user.GetHashCode();
                hashCode = (hashCode * 397) ^ eph_ep_id.GetHashCode();
                hashCode = (hashCode * 397) ^ eph_state_id.GetHashCode();
                hashCode = (hashCode * 397) ^ eph_change_date.GetHashCode();
                hashCode = (hashCode * 397) ^ eph_removed.GetHashCode();
                hashCode = (hashCode * 397) ^ eph_user_removed.GetHashCode();
                hashCode = (hashCode * 397) ^ eph_date_removed.GetHashCode();
                return hashCode;
            }
        }
        
}
}
