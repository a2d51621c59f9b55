/*
 * Maps a role to a directory group and tracks edits to the pair so they can be undone and saved.
 * Each setter records the previous value of its field in _old_values unless _lock_history is set.
 * Back pops the latest entry and restores it with recording suppressed. SQLUpdateString chooses an
 * INSERT for new rows or an UPDATE that finds the row by its values before the first edit, and
 * SQLDropString deletes by the current pair.
 */
using System;
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    public class RoleAccordance
    {
        /// <summary>
        /// While true, setters skip history recording. It is set during Back and the two-argument
        /// constructor, so restores and initial values are not counted as edits.
        /// </summary>
        private bool _lock_history;
        private List<FieldsHistory> _old_values = new List<FieldsHistory>();
        private string _accordance_role = string.Empty;
        public string accordance_role
        {
            get { return _accordance_role; }
            set
            {
                // Null or empty names throw FormatException. Assigning the value already held
                // records nothing.
                if (string.IsNullOrEmpty(value))
                    throw new FormatException("Имя роли должно быть указано явно!");
                if (_accordance_role != value)
                {
                    if (!_lock_history)
                        _old_values.Add(new FieldsHistory { field = "accordance_role", value = _accordance_role });
                    _accordance_role = value; 
                }
                
            }
        }
        private string _accordance_ad = string.Empty;
        public string accordance_ad
        {
            get { return _accordance_ad; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new FormatException("Имя роли должно быть указано явно!");
                if (_accordance_ad != value)
                {
                    if (!_lock_history)
                        _old_values.Add(new FieldsHistory { field = "accordance_ad", value = _accordance_ad });
                    _accordance_ad = value;
                }
            }
        }
        public bool is_new { get; set; }
        /// <summary>
        /// Stays true once any change is recorded, even if a later assignment brings the original
        /// value back. Only Back or HistoryClear empties the history, and neither resets is_new.
        /// </summary>
        public bool is_modify { get { return is_new || _old_values.Count > 0; } }

        public void Back()
        {
            // Если нет изменений, то выйти
            if (_old_values.Count == 0)
            {
                Informant.ShowInformation("Нет изменений.");
                return;
            }

            // Взять последнее изменение
            FieldsHistory lastChange = _old_values[_old_values.Count - 1];

            // Отменить изменения без записи в историю изменений
            _lock_history = true;
            // Restores the field through its backing field, so the setter's empty-name check is
            // skipped. After the default constructor and one assignment, Back restores the initial
            // empty string.
            switch (lastChange.field)
            {
                case "accordance_role":
                    _accordance_role = (string)lastChange.value;
                    break;
                case "accordance_ad":
                    _accordance_ad = (string)lastChange.value;
                    break;
            }
            // Удалить отменённое изменение
            _old_values.RemoveAt(_old_values.Count - 1);

            _lock_history = false;
        }
        public void HistoryClear()
        {
            if (_old_values == null)
                return;
            _old_values.Clear();
        }
        private static string SqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Строка скрипта создания или обновления.
        /// </summary>
        public string SQLUpdateString
        {
            get
            {
                // Both fields must be non-empty, which rejects an object built with the default
                // constructor whose fields were never assigned.
                if (_accordance_role == string.Empty || _accordance_ad == string.Empty)
                    throw new FormatException("Не указана роль или группа Active Directory!");
                string result = string.Empty;
                // A new row gives an INSERT. An object that is neither new nor modified gives an
                // empty string.
                if (is_new)
                    result = string.Format(@"INSERT INTO admin.role_accordance(accordance_role, accordance_ad) VALUES('{0}', '{1}');",
                        SqlLiteral(_accordance_role), SqlLiteral(_accordance_ad));
                else if (is_modify)
                {
                    // Find returns the earliest entry for the field, which is the value the object
                    // held before its first edit. If the role goes from 'a' to 'b' to 'c', the
                    // history holds 'a' and 'b', and the WHERE clause looks for 'a'.
                    FieldsHistory old_accordance_role = _old_values.Find(i => i.field == "accordance_role");
                    FieldsHistory old_accordance_ad = _old_values.Find(i => i.field == "accordance_ad");
                    // A field that was never edited is searched by its current value.
                    string search_accordance_role = old_accordance_role == null ? accordance_role : (string)old_accordance_role.value;
                    string search_accordance_ad = old_accordance_ad == null ? accordance_ad : (string)old_accordance_ad.value;
                    result = string.Format(@"UPDATE admin.role_accordance SET accordance_role = '{0}', accordance_ad = '{1}' WHERE ((accordance_role = '{2}') AND (accordance_ad = '{3}'));",
                    SqlLiteral(_accordance_role), SqlLiteral(_accordance_ad), SqlLiteral(search_accordance_role), SqlLiteral(search_accordance_ad));
                }
                return result;
            }
        }
        /// <summary>
        /// Строка скрипта удаления.
        /// </summary>
        public string SQLDropString
        {
            get
            {
                if (_accordance_role == string.Empty || _accordance_ad == string.Empty)
                    throw new FormatException("Не указана роль или группа Active Directory!");
                // Matches the row on the current values of both fields, with single quotes
                // doubled.
                return string.Format(@"DELETE FROM admin.role_accordance WHERE ((accordance_role = '{0}') AND (accordance_ad = '{1}'));",
                        SqlLiteral(accordance_role), SqlLiteral(accordance_ad));
            }
        }
        public override string ToString()
        {
            return _accordance_ad;
        }

        public RoleAccordance() { }
        public RoleAccordance(string accordanceRole, string accordanceAd)
        {
            // History is locked so the initial pair is not recorded as an edit. The setters still
            // reject empty values with FormatException.
            _lock_history = true;
            accordance_role = accordanceRole;
            accordance_ad = accordanceAd;
            _lock_history = false;
        }
    }
}
