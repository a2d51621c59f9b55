/*
 * Holds one enforcement-proceeding record and converts it to and from the SuitHistory shape used
 * for history rows. State and performer each exist both as an object and as a long id; the id
 * getters prefer the object's id when one is attached and fall back to a stored number otherwise,
 * so copying, comparing and converting all read the effective id. The default constructor marks an
 * unsaved record with id -1. The copy constructor and Clone give each copy its own debtor list.
 * parsing_string flattens the fields into one '~'-separated text that GetHashCode also relies on.
 */
using System;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Процедуры связанные с судебным исполнением
    /// </summary>
    public class EnforcementProceeding
    {
        /// <summary>
        /// -1 marks a record not yet saved; is_new tests exactly this value, and the default
        /// constructor sets it.
        /// </summary>
        public long proceeding_id
        {
            get;
            set;
        }

        public DateTime proceeding_event_date
        {
            get;
            set;
        }

        public string proceeding_event_user
        {
            get;
            set;
        }

        public DateTime proceeding_date_change
        {
            get;
            set;
        }

        // <Фактическая дата передачи>
        public DateTime proceeding_date_transfer
        {
            get;
            set;
        }

        public long proceeding_suit_id
        {
            get;
            set;
        }

        // <Список должников>
        public List<SuitDefendant> proceeding_defendantes
        {
            get; 
            set; 
        }

        public long proceeding_writ_id
        {
            get;
            set;
        }

        /// <summary>
        /// Reads the id of proceeding_state when that object is set, otherwise the stored number.
        /// The setter only writes the stored number, so while an object is attached a newly set id
        /// stays hidden until the object is cleared. Example: a state object with suit_state_id 5
        /// and a stored 7 give 5; with the object null the result is 7.
        /// </summary>
        public long proceeding_state_id
        {
            get { return proceeding_state == null ? _proceeding_state_id : proceeding_state.suit_state_id; }
            set { _proceeding_state_id = value; }
        }

        /// <summary>
        /// Fallback id, -1 until set, returned only while proceeding_state is null.
        /// </summary>
        private long _proceeding_state_id = -1;

        public SuitState proceeding_state
        {
            get; set;
        }

        /// <summary>
        /// Same rule as proceeding_state_id, taking Id from the performer object when one is
        /// attached.
        /// </summary>
        public long proceeding_performer_id
        {
            get { return proceeding_performer == null ? _proceeding_performer_id : proceeding_performer.Id; }
            set { _proceeding_performer_id = value; }
        }

        private long _proceeding_performer_id = -1;

        // <Исполнитель>
        public SanctionType proceeding_performer
        {
            get;
            set;
        }

        // <Сумма долга>
        public decimal proceeding_debt
        {
            get;
            set;
        }

        // <Сумма пени (гос. пошлина)>
        public decimal proceeding_penalty
        {
            get;
            set;
        }

        // <Сумма пени (гос. пошлина)>
        public decimal proceeding_duty
        {
            get;
            set;
        }

        // <Сумма (стоимость процедуры исполнительного производства>
        public decimal proceeding_price
        {
            get;
            set;
        }

        // <Комментарий>
        public string proceeding_comment
        {
            get;
            set;
        }

        // <Признак удаления>
        public bool proceeding_removed
        {
            get;
            set;
        }

        // RS2010-2  Дата удаления задачи
        public DateTime proceeding_date_removed
        {
            get;
            set;
        }
        // RS2010-2  Пользователь, удаливший задачу
        public string proceeding_user_removed
        {
            get;
            set;
        }

        /// <summary>
        /// Определяет является ли объект новой записью - выделена память, но нет подключения к базе
        /// </summary>
        public bool is_new
        {
            // Only exactly -1 counts as new; any other value, including 0, is treated as saved.
            get { return proceeding_id == -1; }
        }

        /// <summary>
        /// Строка для обработки в делфи проекте
        /// </summary>
        public string parsing_string
        {
            get
            { 
                // Fifteen 'name = value' pairs joined by '~ '. The comment's own tildes become '-'
                // so the separator stays unambiguous. Dates use the short date form and decimals
                // plain ToString, both in the current culture. The debtor list and the removal
                // date and user are not part of the text. A null proceeding_comment throws on
                // Replace.
                return string.Format(
                "proceeding_id = {0}~ "+
                "proceeding_event_date = {1}~ "+
                "proceeding_event_user = {2}~ "+
                "proceeding_date_change = {3}~ "+
                "proceeding_date_transfer = {4}~ "+
                "proceeding_suit_id = {5}~ "+
                "proceeding_writ_id = {6}~ "+
                "proceeding_state_id = {7}~ "+
                "proceeding_performer_id = {8}~ "+
                "proceeding_debt = {9}~ "+
                "proceeding_penalty = {10}~ "+
                "proceeding_duty = {11}~ "+
                "proceeding_price = {12}~ "+
                "proceeding_comment = {13}~ "+
                "proceeding_removed = {14}",
                proceeding_id, 
                proceeding_event_date.ToShortDateString(),
                proceeding_event_user, 
                proceeding_date_change.ToShortDateString(),
                proceeding_date_transfer.ToShortDateString(),
                proceeding_suit_id, 
                proceeding_writ_id, 
                proceeding_state_id,
                proceeding_performer_id, 
                proceeding_debt.ToString(), 
                proceeding_penalty.ToString(),
                proceeding_duty.ToString(), 
                proceeding_price.ToString(), 
                proceeding_comment.Replace('~', '-'),
                proceeding_removed);
            }
        }

        /// <summary>
        /// Ids become -1, amounts 0, texts empty and dates the current time, and the record is not
        /// removed. The state, performer and debtor list stay null, so both id getters return their
        /// -1 fallbacks.
        /// </summary>
        public EnforcementProceeding()
        {
            proceeding_id = -1;
            proceeding_event_date= DateTime.Now;
            proceeding_event_user= string.Empty;
            proceeding_date_change= DateTime.Now;
            proceeding_date_transfer= DateTime.Now;
            proceeding_suit_id= -1;
            proceeding_writ_id= -1;
            proceeding_state_id= -1;
            proceeding_performer_id= -1;
            proceeding_debt= 0;
            proceeding_penalty= 0;
            proceeding_duty= 0;
            proceeding_price= 0;
            proceeding_comment= string.Empty;
            proceeding_removed= false;
            proceeding_date_removed = Base.DatePeriodMax;
            proceeding_user_removed = string.Empty;
        }

        public EnforcementProceeding(EnforcementProceeding obj)
        {
            proceeding_id = obj.proceeding_id;
            proceeding_event_date = obj.proceeding_event_date;
            proceeding_event_user = obj.proceeding_event_user;
            proceeding_date_change = obj.proceeding_date_change;
            proceeding_date_transfer = obj.proceeding_date_transfer;
            proceeding_suit_id = obj.proceeding_suit_id;
            proceeding_writ_id = obj.proceeding_writ_id;
            // The objects are copied before the ids, and obj's getters already return the
            // effective ids, so the copy reports the same ids as obj whether or not objects are
            // attached.
            proceeding_state = obj.proceeding_state;
            proceeding_state_id = obj.proceeding_state_id;
            proceeding_performer = obj.proceeding_performer;
            proceeding_performer_id = obj.proceeding_performer_id;
            proceeding_debt = obj.proceeding_debt;
            proceeding_penalty = obj.proceeding_penalty;
            proceeding_duty = obj.proceeding_duty;
            proceeding_price = obj.proceeding_price;
            proceeding_comment = obj.proceeding_comment;
            proceeding_removed = obj.proceeding_removed;
            //RS2010-2
            proceeding_date_removed = obj.proceeding_date_removed;
            proceeding_user_removed = obj.proceeding_user_removed;
            // A fresh list is built from obj's items, so adding or removing debtors on one copy
            // leaves the other's list alone; a null list stays null.
            if (obj.proceeding_defendantes != null)
            {
                proceeding_defendantes = new List<SuitDefendant>();
                proceeding_defendantes.AddRange(obj.proceeding_defendantes.ToArray());
            }
        }

        /// <summary>
        /// Rebuilds a proceeding from a history row, the reverse of ToHistory: history_value_id
        /// becomes the performer id and history_value_date the transfer date. No state or performer
        /// object is attached, so both ids come from the stored numbers, and the debtor list stays
        /// null.
        /// </summary>
        public EnforcementProceeding(SuitHistory obj)
        {
            proceeding_id = obj.history_id;
            proceeding_event_date = obj.history_event_date;
            proceeding_event_user = obj.history_event_user;
            proceeding_date_change = obj.history_state_change_date;
            proceeding_date_transfer = obj.history_value_date;
            proceeding_suit_id = obj.history_suit_id;
            proceeding_writ_id = obj.history_writ_id;
            proceeding_state_id = obj.history_suit_state_id;
            proceeding_performer_id = obj.history_value_id;
            // Debt, penalty and duty are overwritten below; only proceeding_price keeps this 0,
            // because the history row carries no price.
            proceeding_debt = 0;
            proceeding_penalty = 0;
            proceeding_duty = 0;
            proceeding_price = 0;
            proceeding_comment = obj.history_comment;
            proceeding_removed = obj.history_removed;
            //RS2010-2
            proceeding_date_removed = obj.history_date_removed;
            proceeding_user_removed = obj.history_user_removed;

            proceeding_debt = obj.proceeding_debt;
            proceeding_penalty = obj.proceeding_penalty;
            proceeding_duty = obj.proceeding_duty;
        }

        /// <summary>
        /// Builds the history row with type 'enforcement_proceeding', marked as not automatic and
        /// unchanged, and with fixed captions for the performer and transfer-date values.
        /// proceeding_price and the debtor list have no field in the row, so a round trip through
        /// the SuitHistory constructor returns price 0 and a null list.
        /// </summary>
        public SuitHistory ToHistory()
        {
            // With no state object the caption is empty. With writ id -1 it is description_writ,
            // or description when description_writ is empty. With any other writ id it is
            // description. Example: writ id -1 with an empty description_writ gives description.
            var result = new SuitHistory
            {
                history_comment = proceeding_comment,
                history_date_removed = proceeding_date_removed,
                history_event_date = proceeding_event_date,
                history_event_user = proceeding_event_user,
                history_id = proceeding_id,
                history_is_automaticaly = false,
                history_removed = proceeding_removed,
                history_state_change_date = proceeding_date_change,
                history_suit_id = proceeding_suit_id,
                history_suit_state_caption = proceeding_state == null ? string.Empty
                                                : (proceeding_writ_id.Equals(-1)
                                                    ? (string.IsNullOrEmpty(proceeding_state.description_writ) ? proceeding_state.description : proceeding_state.description_writ)
                                                    : proceeding_state.description),
                history_suit_state_id = proceeding_state_id,
                history_type = "enforcement_proceeding",
                history_user_removed = proceeding_user_removed,
                history_value_caption = "Исполнитель:",
                history_value_date = proceeding_date_transfer,
                history_value_date_caption = "Фактическая дата передачи:",
                history_value_id = proceeding_performer_id,
                history_value_text = proceeding_performer == null ? string.Empty : proceeding_performer.Description,
                history_writ_id = proceeding_writ_id,
                proceeding_debt = proceeding_debt,
                proceeding_penalty = proceeding_penalty,
                proceeding_duty = proceeding_duty,
                is_changed = false
            };
            return result;
        }

        /// <summary>
        /// Returns a new instance built by the copy constructor; the result is typed as object, so
        /// callers must cast it to EnforcementProceeding.
        /// </summary>
        public object Clone()
        {
            return new EnforcementProceeding(this);
        }

        public override string ToString()
        {
            // Shows the state text, or a placeholder when no state object is attached, followed by
            // the price.
            return string.Format("{0}, сумма: {1}", proceeding_state == null ? "<не определено>" : proceeding_state.ToString(), proceeding_price.ToString());
        }

        public override bool Equals(object obj)
        {
            var result = false;
            if (obj is EnforcementProceeding)
            {
                var right = (EnforcementProceeding)obj;
                // State and performer are compared through their effective ids, not as objects, so
                // two records whose ids agree are equal even if only one has the object attached.
                result = proceeding_id == right.proceeding_id
                         && proceeding_event_date == right.proceeding_event_date
                         && proceeding_event_user == right.proceeding_event_user
                         && proceeding_date_change == right.proceeding_date_change
                         && proceeding_date_transfer == right.proceeding_date_transfer
                         && proceeding_suit_id == right.proceeding_suit_id
                         && proceeding_writ_id == right.proceeding_writ_id
                         && proceeding_state_id == right.proceeding_state_id
                         && proceeding_performer_id == right.proceeding_performer_id
                         && proceeding_debt == right.proceeding_debt
                         && proceeding_penalty == right.proceeding_penalty
                         && proceeding_duty == right.proceeding_duty
                         && proceeding_price == right.proceeding_price
                         && proceeding_comment == right.proceeding_comment
                         && proceeding_removed == right.proceeding_removed
                         //RS2010-2
                         && proceeding_date_removed == right.proceeding_date_removed
                         && proceeding_user_removed == right.proceeding_user_removed
                    ;
                if (result)
                {
                    // When both lists exist, they must have equal counts and each item of this
                    // list must be found in the other by the items' Equals. Order is ignored and
                    // duplicates are not counted. Example: [a, a] matches [a, b], since both hold
                    // two items and a is in the second list. [a, b] against [a, a] fails, since b
                    // is missing.
                    if (proceeding_defendantes != null && right.proceeding_defendantes != null)
                    {
                        result = proceeding_defendantes.Count.Equals(right.proceeding_defendantes.Count);
                        if (result)
                            foreach (var item in proceeding_defendantes)
                            {
                                result = right.proceeding_defendantes.Contains(item);
                                if (!result) break;
                            }
                    }
                    else
                    {
                        // If either list is null, both must be null; an empty list and a null list
                        // differ.
                        result = proceeding_defendantes == null && right.proceeding_defendantes == null;
                    }
                }
            }
            return result;
        }

        public override int GetHashCode()
        {
            // Starting from 0, the single step leaves just the hash of parsing_string. That text
            // is built only from fields that Equals also compares, so equal objects give equal
            // hashes.
            var result = 0;
            // The hash is derived from parsing_string, so it throws when the comment is null.
            result = (result * 397) ^ parsing_string.GetHashCode();
            return result;
        }
    }
}
