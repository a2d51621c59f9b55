/*
 * Holds one court decision on a suit: its dates, decision type, punishment type, debt, duty and
 * penalty amounts with derived totals, case number, comments, and removal and modification marks.
 * The default constructor sets every date to Base.DatePeriodMax and creates empty type objects.
 * The copy constructor, which Clone uses, copies every property and shares the two type objects
 * with the source. Equals compares almost every field, including both type objects through their
 * own Equals, while GetHashCode uses only the two ids. parsing_string renders the main fields as
 * one "~"-separated line.
 */
using System;
using System.Security.Permissions;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    public class SuitCourtDecision
    {
        public long decision_id { get; set; }
        public long decision_suit_id { get; set; }
        public DateTime decision_date_change { get; set; }
        public DateTime decision_date_court { get; set; }
        public DateTime decision_date_receipt { get; set; }
        public CourtDecisionType decision_type { get; set; }
        public decimal decision_debt { get; set; }
        public decimal decision_duty { get; set; }
        public decimal decision_penalty { get; set; }
        /// <summary>
        /// Debt plus penalty, without duty; for example, debt 1000, penalty 150 and duty 200 give a
        /// decision_price of 1150.
        /// </summary>
        public decimal decision_price { get { return (decision_debt + decision_penalty); } }
        /// <summary>
        /// Adds the duty as well, so the same numbers give 1350.
        /// </summary>
        public decimal decision_full_price { get { return (decision_debt + decision_penalty + decision_duty); } }
        public DateTime decision_begin_month { get; set; }
        public DateTime decision_end_month { get; set; }
        public string decision_number_case_court { get; set; }
        public string decision_comments { get; set; }
        /// <summary>
        /// Removal is kept as a flag with its date and user; all three take part in Equals, and the
        /// flag also appears in parsing_string.
        /// </summary>
        public bool decision_removed { get; set; }
        public DateTime decision_date_removed { get; set; }
        public string decision_user_removed { get; set; }
        public string decision_modifier { get; set; }
        public DateTime decision_modification_time { get; set; }
        public PunishmentType decision_punishment_type { get; set; }
        /// <summary>
        /// The two id properties are set independently of decision_punishment_type and
        /// decision_type; parsing_string reads the ids, while Equals reads the objects.
        /// </summary>
        public long decision_punishment_type_id { get; set; }
        public long decision_type_id { get; set; }
        
        public bool is_new
        {
            // True only while decision_id still holds the -1 that the default constructor sets.
            get { return decision_id == -1; }
        }
        /// <summary>
        /// Строка Основных полей. Для сравнения изменений средствами внутренней истории (сопоставления объектов)
        /// </summary>
        public string parsing_string
        {
            get
            {
                // The dates use ToShortDateString, so the time of day is dropped and the text
                // follows the current culture. Any "~" inside the case number and comments becomes
                // "-", so free text cannot add a separator. Both of those strings must be non-null
                // here.
                return string.Format("decision_id = {0}~ decision_suit_id = {1}~ decision_date_court = {2}~ decision_date_receipt = {3}~ decision_type_id = {4}~ decision_punishment_type_id = {5}~ decision_debt = {6}~ decision_duty = {7}~ decision_penalty = {8}~ decision_begin_month = {9}~ decision_end_month = {10}~ decision_removed = {11}~ decision_number_case_court = {12}~ decision_comments = {13}",
                                      this.decision_id, 
                                      this.decision_suit_id,
                                      this.decision_date_court.ToShortDateString(),
                                      this.decision_date_receipt.ToShortDateString(),
                                      this.decision_type_id, 
                                      this.decision_punishment_type_id, 
                                      this.decision_debt.ToString(), 
                                      this.decision_duty.ToString(), 
                                      this.decision_penalty.ToString(), 
                                      this.decision_begin_month.ToShortDateString(), 
                                      this.decision_end_month.ToShortDateString(), 
                                      this.decision_removed,
                                      this.decision_number_case_court.Replace("~","-"),
                                      this.decision_comments.Replace("~","-")
                                      );
            }
        }

       
        public SuitCourtDecision()
        {
            decision_id = -1;
            decision_suit_id = -1;
            // DatePeriodMax fills every date, including the removal and modification times, until
            // real values are set.
            decision_date_change = Base.DatePeriodMax;
            decision_date_court = Base.DatePeriodMax;
            decision_date_receipt = Base.DatePeriodMax;
            // Both type objects start as fresh entries with id -1, which Equals then compares
            // through their own Equals.
            decision_type = new CourtDecisionType();
            decision_debt = 0;
            decision_duty = 0;
            decision_penalty = 0;
            decision_begin_month = Base.DatePeriodMax;
            decision_end_month = Base.DatePeriodMax;
            decision_number_case_court = string.Empty;
            decision_comments = string.Empty;
            decision_removed = false;
            decision_date_removed = Base.DatePeriodMax;
            decision_user_removed = string.Empty;
            decision_modifier = string.Empty;
            decision_modification_time = Base.DatePeriodMax;
            decision_punishment_type = new PunishmentType();
        }

        /// <summary>
        /// Property values are copied one by one; decision_type and decision_punishment_type are
        /// references, so the copy and the source share the same type objects.
        /// </summary>
        public SuitCourtDecision(SuitCourtDecision obj)
        {
            decision_id = obj.decision_id;
            decision_suit_id = obj.decision_suit_id;
            decision_date_change = obj.decision_date_change;
            decision_date_court = obj.decision_date_court;
            decision_date_receipt = obj.decision_date_receipt;
            decision_type = obj.decision_type;
            decision_type_id = obj.decision_type_id;
            decision_debt = obj.decision_debt;
            decision_duty = obj.decision_duty;
            decision_penalty = obj.decision_penalty;
            decision_begin_month = obj.decision_begin_month;
            decision_end_month = obj.decision_end_month;
            decision_number_case_court = obj.decision_number_case_court;
            decision_comments = obj.decision_comments;
            decision_removed = obj.decision_removed;
            decision_date_removed = obj.decision_date_removed;
            decision_user_removed = obj.decision_user_removed;
            decision_modifier = obj.decision_modifier;
            decision_modification_time = obj.decision_modification_time;
            decision_punishment_type = obj.decision_punishment_type;
            decision_punishment_type_id = obj.decision_punishment_type_id;
        }

        /// <summary>
        /// Returns object, so callers must cast the result to SuitCourtDecision.
        /// </summary>
        public object Clone()
        {
            return new SuitCourtDecision(this);
        }

        public override string ToString()
        {
            // A null decision_type shows as "<не определено>" instead of its title.
            return string.Format("Дело № {0}, решение - {1}", decision_number_case_court,
                                 (decision_type==null?"<не определено>":decision_type.ToString()));
        }

        public override bool Equals(object obj)
        {
            bool res = false;
            if (obj is SuitCourtDecision)
            {
                SuitCourtDecision item = (SuitCourtDecision) obj;
                // Compares the derived totals along with their parts. The type objects go through
                // their own Equals, so two decisions with the same decision type id but different
                // titles are still equal here, while punishment types must match on id, string id
                // and description.
                res = this.decision_begin_month == item.decision_begin_month &&
                      this.decision_comments == item.decision_comments &&
                      this.decision_date_change == item.decision_date_change &&
                      this.decision_date_court == item.decision_date_court &&
                      this.decision_date_receipt == item.decision_date_receipt &&
                      this.decision_date_removed == item.decision_date_removed &&
                      this.decision_debt == item.decision_debt &&
                      this.decision_duty == item.decision_duty &&
                      this.decision_end_month == item.decision_end_month &&
                      this.decision_full_price == item.decision_full_price &&
                      this.decision_id == item.decision_id &&
                      this.decision_modification_time == item.decision_modification_time &&
                      this.decision_modifier == item.decision_modifier &&
                      this.decision_number_case_court == item.decision_number_case_court &&
                      this.decision_penalty == item.decision_penalty &&
                      this.decision_price == item.decision_price &&
                      this.decision_punishment_type.Equals(item.decision_punishment_type) &&
                      this.decision_removed == item.decision_removed &&
                      this.decision_suit_id == item.decision_suit_id &&
                      this.decision_type.Equals(item.decision_type) &&
                      this.decision_user_removed == item.decision_user_removed;                
            }
            return res;
        }

        public override int GetHashCode()
        {
            // Starts from the id hash and mixes in the suit id by multiplying by 397 and xoring,
            // so equal ids and suit ids always give equal hashes whatever the other fields hold.
            int result = this.decision_id.GetHashCode();
            // The hash reads only fields that Equals compares, so equal decisions hash alike.
            result = (result*397) ^ this.decision_suit_id.GetHashCode();
            return result;
        }
    }
}
