/*
 * Holds one database object and the privileges a role should get on it, and turns them into SQL
 * scripts. The string fields start empty and every privilege starts as REVOKE, so a fresh object
 * yields only REVOKE statements. The privilege script still carries a {0} placeholder for the role
 * name, to be filled by string.Format; the comment and owner scripts are complete. Clone gives an
 * independent copy of the flag array, while the other members are values or strings.
 */
using System;
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// Права роли на объект базы данных - таблицу или функцию (admin.grants_get, admin.grant_apply).
    /// grant_exists - уже выданные права в порядке EGrantType: select, update, delete, insert,
    /// execute, trigger, truncate, references.
    /// </summary>
    public class GrantRelation : ICloneable
    {
        public GrantRelation()
        {
            schema_name = table_name = table_full_name = table_owner = table_description = func_arguments = string.Empty;
            SQLUpdateFuncOptionsString = string.Empty;
            // Eight flags, one per privilege, in the order given in the class summary.
            grant_exists = new bool[8];
            grant_select = grant_update = grant_delete = grant_insert = grant_execute = grant_trigger = grant_truncate = grant_references = EPrivilegeOption.REVOKE;
        }

        public long rel_oid { get; set; }
        public ERelationType relation_type { get; set; }
        public string schema_name { get; set; }
        public string table_name { get; set; }
        public string table_full_name { get; set; }
        public string table_owner { get; set; }
        public string table_description { get; set; }
        public string func_arguments { get; set; }

        /// <summary>
        /// Объект - таблица (иначе функция, у неё есть только право execute)
        /// </summary>
        public bool the_table { get; set; }

        public bool[] grant_exists { get; set; }
        public EPrivilegeOption grant_select { get; set; }
        public EPrivilegeOption grant_update { get; set; }
        public EPrivilegeOption grant_delete { get; set; }
        public EPrivilegeOption grant_insert { get; set; }
        public EPrivilegeOption grant_execute { get; set; }
        public EPrivilegeOption grant_trigger { get; set; }
        public EPrivilegeOption grant_truncate { get; set; }
        public EPrivilegeOption grant_references { get; set; }

        /// <summary>
        /// Скрипт параметров функции (его составляет FuncOption.SQLFuncOptionsApply)
        /// </summary>
        public string SQLUpdateFuncOptionsString { get; set; }

        private string ObjectName
        {
            // A table is named as it is; a function gets the FUNCTION keyword and its argument
            // list, as in "FUNCTION s.f(integer)", so the same text fits GRANT, COMMENT and ALTER.
            get { return the_table ? table_full_name : string.Format("FUNCTION {0}({1})", table_full_name, func_arguments); }
        }

        /// <summary>
        /// Скрипт выдачи и отзыва прав; {0} - имя роли (подставляется через string.Format).
        /// </summary>
        public string SQLUpdatePrivilegeString
        {
            get
            {
                // A table gets seven privileges and never EXECUTE; a function gets only EXECUTE,
                // whatever the other fields hold.
                var privileges = the_table
                    ? new Dictionary<string, EPrivilegeOption>
                    {
                        { "SELECT", grant_select }, { "UPDATE", grant_update }, { "DELETE", grant_delete }, { "INSERT", grant_insert },
                        { "TRIGGER", grant_trigger }, { "TRUNCATE", grant_truncate }, { "REFERENCES", grant_references }
                    }
                    : new Dictionary<string, EPrivilegeOption> { { "EXECUTE", grant_execute } };
                var script = new List<string>();
                foreach (var privilege in privileges)
                {
                    // The doubled braces leave a literal {0} in the output. With grant_select at
                    // WITH_GRANT_OPTION on table s.t the line is GRANT SELECT ON s.t TO "{0}" WITH
                    // GRANT OPTION; and a REVOKE value gives REVOKE SELECT ON s.t FROM "{0}";.
                    script.Add(privilege.Value == EPrivilegeOption.REVOKE
                        ? string.Format("REVOKE {0} ON {1} FROM \"{{0}}\";", privilege.Key, ObjectName)
                        : string.Format("GRANT {0} ON {1} TO \"{{0}}\"{2};", privilege.Key, ObjectName,
                            privilege.Value == EPrivilegeOption.WITH_GRANT_OPTION ? " WITH GRANT OPTION" : string.Empty));
                }
                // One statement per line, in the dictionary's order.
                return string.Join(Environment.NewLine, script);
            }
        }

        /// <summary>
        /// Скрипт описания объекта
        /// </summary>
        public string SQLUpdateRelationComment
        {
            // TABLE is added only for tables, since a function's ObjectName already starts with
            // FUNCTION. Single quotes in the description are doubled, so it's becomes it''s.
            get { return string.Format("COMMENT ON {0} {1} IS '{2}';", the_table ? "TABLE" : string.Empty, ObjectName, (table_description ?? string.Empty).Replace("'", "''")); }
        }

        /// <summary>
        /// Скрипт смены владельца объекта
        /// </summary>
        public string SQLUpdateRelationOwner
        {
            // Same naming as the comment script; the owner name goes in double quotes as given.
            get { return string.Format("ALTER {0} {1} OWNER TO \"{2}\";", the_table ? "TABLE" : string.Empty, ObjectName, table_owner); }
        }

        public object Clone()
        {
            var result = (GrantRelation)MemberwiseClone();
            // MemberwiseClone would leave both objects sharing one array, so the flags are copied
            // to keep edits on the clone apart from the original.
            result.grant_exists = (bool[])grant_exists.Clone();
            return result;
        }
    }
}
