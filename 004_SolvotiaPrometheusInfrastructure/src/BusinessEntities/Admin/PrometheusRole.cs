/*
 * Models one database role as an editable object and turns its state into a role script. Each
 * tracked setter goes through Set, which pushes the old value and the property name onto an undo
 * stack. Back pops the newest entry and writes it back through reflection while recording is
 * switched off. HistoryClear empties the stack. is_modify combines the stack, the is_new flag and
 * the accordances, and SQLUpdateRoleString builds CREATE or ALTER statements from the same fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// Роль базы данных (группа или вход), как её отдают функции admin.roles_get и admin.role_apply.
    /// Изменения полей запоминаются, Back отменяет последнее.
    /// </summary>
    public class PrometheusRole
    {
        /// <summary>
        /// True only while Back restores a value, so the setter call it makes does not push a new
        /// history entry.
        /// </summary>
        private bool _lock_history;
        /// <summary>
        /// Undo stack in change order. Each entry holds a property name and the value it had before
        /// the change, and the last entry is the newest.
        /// </summary>
        private readonly List<FieldsHistory> _old_values = new List<FieldsHistory>();

        private string _role_name = string.Empty;
        private string _role_description = string.Empty;
        private bool _super_user;
        private bool _create_database;
        private bool _create_role;
        private bool _replication;
        private string _password = string.Empty;
        /// <summary>
        /// Never null. The participation setter replaces null with an empty array, so
        /// SQLUpdateRoleString can loop over it without a check.
        /// </summary>
        private string[] _participation = new string[0];

        /// <summary>
        /// is_new stays false until the caller sets it, so a freshly built object scripts as ALTER
        /// unless it is marked new.
        /// </summary>
        public PrometheusRole()
        {
            role_type = ERoleType.rtRole;
            role_accordances = new List<RoleAccordance>();
            accordances = new string[0];
            schemas = new PrometheusSchema[0];
            grant_level = new GrantLevel();
        }

        public string role_name { get { return _role_name; } set { Set("role_name", ref _role_name, value); } }
        public string role_description { get { return _role_description; } set { Set("role_description", ref _role_description, value); } }
        public bool super_user { get { return _super_user; } set { Set("super_user", ref _super_user, value); } }
        public bool create_database { get { return _create_database; } set { Set("create_database", ref _create_database, value); } }
        public bool create_role { get { return _create_role; } set { Set("create_role", ref _create_role, value); } }
        public bool replication { get { return _replication; } set { Set("replication", ref _replication, value); } }
        public string password { get { return _password; } set { Set("password", ref _password, value); } }

        /// <summary>
        /// Роли, в которые входит эта роль
        /// </summary>
        public string[] participation { get { return _participation; } set { Set("participation", ref _participation, value ?? new string[0]); } }

        /// <summary>
        /// This and the auto-properties below bypass Set. Changes to them never enter history, so
        /// Back cannot undo them and they do not feed is_modify except through role_accordances.
        /// </summary>
        public ERoleType role_type { get; set; }

        /// <summary>
        /// Группы Active Directory, сопоставленные роли (колонка accordances; переносятся в role_accordances)
        /// </summary>
        public string[] accordances { get; set; }

        public List<RoleAccordance> role_accordances { get; set; }

        /// <summary>
        /// Схемы базы данных, к которым относятся выгружаемые права роли
        /// </summary>
        public PrometheusSchema[] schemas { get; set; }

        /// <summary>
        /// Наибольший уровень полномочий роли
        /// </summary>
        public GrantLevel grant_level { get; set; }

        public bool is_new { get; set; }

        /// <summary>
        /// True when the role is new, has any undoable change, or any accordance reports is_modify.
        /// After HistoryClear only the last two conditions can make it true.
        /// </summary>
        public bool is_modify { get { return is_new || _old_values.Count > 0 || role_accordances.Any(a => a.is_modify); } }

        public int HistoryCount { get { return _old_values.Count; } }

        /// <summary>
        /// Имя для списков
        /// </summary>
        public string dlv_name
        {
            // Example: role_name "clerk" with description "Cashier" gives "clerk (Cashier)". A
            // null or empty description gives just "clerk".
            get { return string.IsNullOrEmpty(role_description) ? role_name : string.Format("{0} ({1})", role_name, role_description); }
        }

        private void Set<T>(string field, ref T current, T value)
        {
            // Uses object.Equals, so assigning the current value records nothing. For string[]
            // this compares references, so a new array with the same items still counts as a
            // change.
            if (Equals(current, value)) return;
            // Example: changing role_name from "a" to "b" pushes {role_name, "a"}. A later Back
            // restores "a" and removes that entry.
            if (!_lock_history)
                _old_values.Add(new FieldsHistory { field = field, value = current });
            current = value;
        }

        /// <summary>
        /// Отменяет последнее изменение.
        /// </summary>
        public void Back()
        {
            // With nothing to undo, it only reports a message through Informant.ShowInformation
            // and leaves every field unchanged.
            if (_old_values.Count == 0)
            {
                Informant.ShowInformation("Нет изменений.");
                return;
            }
            FieldsHistory lastChange = _old_values[_old_values.Count - 1];
            _lock_history = true;
            // Finds the public property by the recorded name, so each name passed to Set must
            // match its property exactly. The setter runs Set again, which changes the field but
            // records nothing while the lock is on.
            GetType().GetProperty(lastChange.field).SetValue(this, lastChange.value, null);
            _lock_history = false;
            // The entry is removed only after it has been restored, so each Back shrinks the stack
            // by exactly one.
            _old_values.RemoveAt(_old_values.Count - 1);
        }

        public void HistoryClear()
        {
            _old_values.Clear();
        }

        public PrometheusRole Clone()
        {
            // Shallow copy through MemberwiseClone. Reference fields, such as the history list,
            // role_accordances, schemas and the arrays, point to the same instances in both
            // objects.
            return (PrometheusRole)MemberwiseClone();
        }

        private static string Quote(string value)
        {
            // Doubles single quotes so the value fits inside a '...' SQL literal. Null becomes an
            // empty string.
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Скрипт создания или изменения роли: параметры, описание, членство в ролях и
        /// сопоставления с группами Active Directory. isDemo - демо-версия программы (входы
        /// на компьютере, без домена): вход получает пароль только в ней.
        /// </summary>
        public string SQLUpdateRoleString(bool isDemo)
        {
            var script = new List<string>();
            // Every option is written out in its on or off form. For example, a plain group gives
            // "NOLOGIN NOSUPERUSER NOCREATEDB NOCREATEROLE NOREPLICATION", so ALTER also states
            // the flags that are false.
            string options = string.Format("{0} {1} {2} {3} {4}",
                role_type == ERoleType.rtLogin ? "LOGIN" : "NOLOGIN",
                super_user ? "SUPERUSER" : "NOSUPERUSER",
                create_database ? "CREATEDB" : "NOCREATEDB",
                create_role ? "CREATEROLE" : "NOCREATEROLE",
                replication ? "REPLICATION" : "NOREPLICATION");
            // A PASSWORD clause is added only for a login, only in demo mode and only when the
            // password is non-empty.
            if (isDemo && role_type == ERoleType.rtLogin && !string.IsNullOrEmpty(password))
                options += string.Format(" PASSWORD '{0}'", Quote(password));
            script.Add(string.Format("{0} ROLE \"{1}\" WITH {2};", is_new ? "CREATE" : "ALTER", role_name, options));
            script.Add(string.Format("COMMENT ON ROLE \"{0}\" IS '{1}';", role_name, Quote(role_description)));
            // One GRANT for each entry in participation, granting that role to this one.
            foreach (string role in participation)
                script.Add(string.Format("GRANT \"{0}\" TO \"{1}\";", role, role_name));
            // Only accordances with is_modify add their SQLUpdateString, after the role, comment
            // and membership statements.
            script.AddRange(role_accordances.Where(a => a.is_modify).Select(a => a.SQLUpdateString));
            // Statements are joined with the platform newline into one script, in the order they
            // were added.
            return string.Join(Environment.NewLine, script);
        }

        public override string ToString()
        {
            return role_name;
        }
    }
}
