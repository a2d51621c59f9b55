/*
 * Holds one suit history record and the event arguments used to pass an applied record on. The
 * constructor sets defaults, with every id at -1, so a record counts as new until history_id gets
 * a real value. parsing_string packs the core editable fields into one string of "field = value"
 * pairs separated by "~". Equals and GetHashCode identify a record by its type and id only, so a
 * clone equals its source. SuitHistoryApplyArgs carries the record, an enforcement proceeding and
 * a RefreshAll flag.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Запись истории состояний дела (иска или исполнительного листа). Свойства названы как колонки
    /// функций jurist.get_suit_histories и jurist.apply_suit_history.
    /// </summary>
    public class SuitHistory : ICloneable
    {
        public long history_id { get; set; }
        public long history_suit_id { get; set; }
        public long history_writ_id { get; set; }
        public long history_suit_state_id { get; set; }
        public string history_suit_state_caption { get; set; }
        /// <summary>
        /// Вид записи: "suit_history", "court_decision" или "enforcement_proceeding"
        /// </summary>
        public string history_type { get; set; }
        public DateTime history_event_date { get; set; }
        public string history_event_user { get; set; }
        public DateTime history_state_change_date { get; set; }
        public string history_comment { get; set; }
        public string history_value_caption { get; set; }
        public long history_value_id { get; set; }
        public string history_value_text { get; set; }
        public string history_value_date_caption { get; set; }
        public DateTime history_value_date { get; set; }
        public bool history_is_automaticaly { get; set; }
        public bool history_removed { get; set; }
        public DateTime history_date_removed { get; set; }
        public string history_user_removed { get; set; }
        public decimal proceeding_debt { get; set; }
        public decimal proceeding_penalty { get; set; }
        public decimal proceeding_duty { get; set; }
        public bool is_changed { get; set; }

        public bool is_new
        {
            // -1 is the constructor's default, so a record stays new until history_id is given
            // another value.
            get { return history_id == -1L; }
        }

        public bool history_is_court_decision
        {
            get { return history_type == "court_decision"; }
        }

        public bool history_is_enforcement_proceeding
        {
            get { return history_type == "enforcement_proceeding"; }
        }

        /// <summary>
        /// Строка основных полей для jurist.apply_suit_history: "поле = значение", через "~".
        /// </summary>
        public string parsing_string
        {
            get
            {
                // Dates go through ToShortDateString, so their format follows the current culture,
                // and bools print as True or False. Example: id 5 and comment "a~b" give
                // "history_id = 5~ ... ~ history_comment = a-b". "~" in the comment becomes "-"
                // because "~" separates the fields. Captions, type, event data and proceeding sums
                // are not included.
                return string.Format("history_id = {0}~ history_suit_id = {1}~ history_writ_id = {2}~ history_suit_state_id = {3}~ history_state_change_date = {4}~ history_value_id = {5}~ history_value_date = {6}~ history_removed = {7}~ history_comment = {8}",
                    history_id,
                    history_suit_id,
                    history_writ_id,
                    history_suit_state_id,
                    history_state_change_date.ToShortDateString(),
                    history_value_id,
                    history_value_date.ToShortDateString(),
                    history_removed,
                    (history_comment ?? string.Empty).Replace("~", "-"));
            }
        }

        public SuitHistory()
        {
            // All ids start at -1. is_new relies on that for history_id, and parsing_string sends
            // the other -1 values unchanged.
            history_id = -1L;
            history_suit_id = -1L;
            history_writ_id = -1L;
            history_suit_state_id = -1L;
            history_suit_state_caption = string.Empty;
            history_type = "suit_history";
            history_event_date = DateTime.Now;
            // Taken when the object is built: the lowercased name of the current OS account and
            // two DateTime.Now stamps.
            history_event_user = Environment.UserName.ToLower();
            history_state_change_date = DateTime.Now;
            history_comment = string.Empty;
            history_value_caption = string.Empty;
            history_value_id = -1L;
            history_value_text = string.Empty;
            history_value_date_caption = string.Empty;
            // Value and removal dates start at the same fixed date, not at DateTime.MinValue.
            // parsing_string sends the value date as it is.
            history_value_date = new DateTime(1900, 1, 1);
            history_date_removed = new DateTime(1900, 1, 1);
            history_user_removed = string.Empty;
        }

        public object Clone()
        {
            // Shallow copy. All members are value types or strings, so changing the clone does not
            // touch the source.
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return string.Format("{0} - {1}", history_state_change_date.ToShortDateString(), history_suit_state_caption);
        }

        /// <summary>
        /// Записи равны, если совпадают вид и идентификатор.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Only another SuitHistory can be equal. All new records of the same type share id -1,
            // so they compare equal to each other.
            var other = obj as SuitHistory;
            return other != null && other.history_id == history_id && other.history_type == history_type;
        }

        public override int GetHashCode()
        {
            // Uses the same two members as Equals, so equal records always hash alike. A null type
            // hashes like the empty string.
            return history_id.GetHashCode() ^ (history_type ?? string.Empty).GetHashCode();
        }
    }

    /// <summary>
    /// Применённая запись истории дела (и исполнительное производство, если запись - о нём).
    /// </summary>
    public class SuitHistoryApplyArgs : System.EventArgs
    {
        public SuitHistory Item { get; set; }
        public EnforcementProceeding EnforcementItem { get; set; }
        public bool RefreshAll { get; set; }
    }
}
