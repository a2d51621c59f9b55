/*
 * Wraps a login role with lookups of the matching network account, so a role can show the person's
 * name, contact data, job attributes, group memberships and lock state. The user_name setter
 * lowercases the name and mirrors it into role_name. Every other property starts from that stored
 * name and queries the directory again on each read, with nothing cached. The
 * asApplicationTypeVersion setting, read through DemoTypeVersion, decides whether lookups go to
 * the local machine's accounts or to the domain. Attribute reads use a separate LDAP search with
 * an escaped filter, and a static method builds user objects for the members of a named group.
 */
using System;
using System.DirectoryServices.AccountManagement;
using System.Collections.Generic;
using System.Configuration;
using System.DirectoryServices;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// Пользователь системы (используется процедурой управления привилегиями admin.roles)
    /// </summary>
    public class PrometheusUser : PrometheusRole
    {
        /// <summary>
        /// Holds the lowercased login name. While it is empty, DisplayName, Email and
        /// VoiceTelephoneNumber return empty strings without a lookup.
        /// </summary>
        private string _user_name = string.Empty;
        public string user_name
        {
            get { return _user_name; }
            // Null or empty names throw InvalidOperationException. Otherwise the name is stored
            // lowercased in both fields, so 'AbC' becomes 'abc' as both user and role name.
            set 
            {
                if (string.IsNullOrEmpty(value))
                    throw new InvalidOperationException("Имя пользователя должно быть указано явно!");
                _user_name = value.ToLower();
                role_name = value.ToLower();
            }
        }
        public string DisplayName
        {
            get
            {
                if (string.IsNullOrEmpty(_user_name))
                    return string.Empty;
                // Falls back to the login name when the account is not found, has no display name,
                // or the lookup throws, so reading this property does not throw.
                try
                {
                    UserPrincipal user = GetUserPrincipal(_user_name);
                    if (user != null)
                        return user.DisplayName == null ? _user_name : user.DisplayName;
                    return _user_name;
                }
                catch
                {
                    return _user_name;
                }
            }
        }
        public string Email
        {
            get
            {
                if (string.IsNullOrEmpty(_user_name))
                    return string.Empty;
                // Unlike DisplayName, exceptions from the directory lookup are not caught here and
                // reach the caller. A missing account or an empty address gives an empty string.
                UserPrincipal user = GetUserPrincipal(_user_name);
                if (user != null)
                    return string.IsNullOrEmpty(user.EmailAddress) ? string.Empty : user.EmailAddress;
                return string.Empty;
            }
        }
        public string VoiceTelephoneNumber
        {
            get
            {
                if (string.IsNullOrEmpty(_user_name))
                    return string.Empty;
                // Follows the same pattern as Email: lookup errors propagate, and a missing
                // account or an empty number gives an empty string.
                UserPrincipal user = GetUserPrincipal(_user_name);
                if (user != null)
                    return string.IsNullOrEmpty(user.VoiceTelephoneNumber) ? string.Empty : user.VoiceTelephoneNumber;
                return string.Empty;
            }
        }
        /// <summary>
        /// Company, Title and Department each run a separate directory search through
        /// GetAccountAttribute and return an empty string on any failure.
        /// </summary>
        public string Company { get { return GetAccountAttribute("company"); } }
        public string Title { get { return GetAccountAttribute("title"); } }
        public string Department { get { return GetAccountAttribute("department"); } }
        public string DefaultDescription 
        {
            get
            {
                // Reads the three attributes once each and appends a newline after every non-empty
                // one. For Company 'A', an empty Department and Title 'B', the result is 'A',
                // newline, 'B', newline, keeping the trailing newline.
                string[] values = { Company, Department, Title };
                return string.Format("{0}{1}{2}",
                    string.IsNullOrEmpty(values[0]) ? string.Empty : string.Format("{0}{1}", values[0], Environment.NewLine),
                    string.IsNullOrEmpty(values[1]) ? string.Empty : string.Format("{0}{1}", values[1], Environment.NewLine),
                    string.IsNullOrEmpty(values[2]) ? string.Empty : string.Format("{0}{1}", values[2], Environment.NewLine)
                    );
            }
        }
        public bool IsDeveloper
        {
            get
            {
                // Matches either of two fixed group names by exact, case-sensitive comparison.
                // Errors from the group lookup propagate to the caller.
                List<string> userGrops = UserGroups;
                return userGrops == null ? false : userGrops.IndexOf("VLD Prometheus Admins") >= 0 || userGrops.IndexOf("ВЛД Отдел программного обеспечения") >= 0;
            }
        }

        public bool IsAccountLocked()
        {
            try
            {
                // In demo mode accounts are never reported as locked. Otherwise a missing account
                // or any exception during the lookup counts as locked and returns true.
                if (DemoTypeVersion)
                    return false;
                // Uses GetUser, which goes through GetPrincipalContext rather than
                // GetUserPrincipal, so in domain mode the configured container applies.
                UserPrincipal user = GetUser(_user_name);
                if (user == null)
                    return true;
                return user.IsAccountLockedOut();
            }
            catch
            {
                return true;
            }
        }
        public List<string> UserGroups 
        {
            // Runs a fresh group query on every read, so callers that need the list more than once
            // can keep the returned copy.
            get { return GetUserGroups(_user_name); }
        }
        public string UserGroupsToString()
        {
            string groupsList = "";
            // Joins group names with newlines and no trailing separator. ['a', 'b'] gives 'a',
            // newline, 'b', and no groups gives an empty string.
            string[] groups = UserGroups.ToArray();
            foreach (string group in groups)
            {
                groupsList = groupsList + (groupsList.Length == 0 ? "" : Environment.NewLine) + group;
            }
            return groupsList;
        }
        public static List<PrometheusUser> GetUsersByGroup(string groupId)
        {
            List<PrometheusUser> result = new List<PrometheusUser>();
            // The context is disposed when the method ends, after the members have been wrapped.
            using (PrincipalContext context = GetPrincipalContext())
            {
                try
                {
                    using (GroupPrincipal groupPrincipal = GroupPrincipal.FindByIdentity(context, IdentityType.Name, groupId))
                    {
                        if (groupPrincipal != null)
                        {
                            // GetMembers(true) also walks nested groups, so members reached
                            // through subgroups are included. Each principal's SamAccountName
                            // becomes a new user through the constructor, which lowercases it.
                            foreach (Principal p in groupPrincipal.GetMembers(true))
                            {
                                result.Add(new PrometheusUser(p.SamAccountName));
                            }
                        }
                    }
                }
                catch { }
            }
            // Any exception is swallowed, including a null SamAccountName rejected by the
            // user_name setter. The list may therefore hold only the members added before the
            // failure, or be empty when the group is not found.
            return result;
        }

        /// <summary>
        /// Значение атрибута учётной записи пользователя в каталоге
        /// </summary>
        private string GetAccountAttribute(string attributeName)
        {
            try
            {
                // A DirectoryEntry created without a path binds to the default domain root. The
                // subtree search therefore covers that domain whatever the demo setting is.
                DirectorySearcher search = new DirectorySearcher(new DirectoryEntry());
                search.PropertiesToLoad.Clear();
                search.PropertiesToLoad.Add(attributeName);
                search.SearchScope = SearchScope.Subtree;
                // The name is escaped before it is placed in the filter, so characters such as '('
                // or '*' in it cannot change the filter's structure.
                search.Filter = string.Format("(&(objectCategory=User)(sAMAccountName={0}))", EscapeLdapFilterValue(_user_name));
                SearchResult result = search.FindOne();
                if (result == null)
                    return string.Empty;
                // If the account lacks the attribute, there is no element 0 and the indexer
                // throws. The catch turns that, like a missing account or an unreachable
                // directory, into an empty string.
                return result.Properties[attributeName][0].ToString();
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Экранирование значения для фильтра LDAP
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            if (value == null)
                return null;
            // Backslash is replaced first so the backslashes added by the later replacements are
            // not escaped again. For example, 'a(b*' becomes 'a\28b\2a'.
            return value.Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
        }
        /// <summary>
        /// True - если это учебная версия
        /// </summary>
        private static bool DemoTypeVersion { get { return ConfigurationManager.AppSettings.Get("asApplicationTypeVersion").Equals("Demo"); } }
        /// <summary>
        /// Текущая модель безопасности подключения к сети
        /// </summary>
        private static PrincipalContext GetPrincipalContext()
        {
            // Demo mode binds to the local machine's account store. Otherwise it binds to the
            // current user's domain, under the container named by the asDomainContainer setting,
            // with simple bind. The caller receives a new context on each call.
            if (DemoTypeVersion)
                return new PrincipalContext(ContextType.Machine, Environment.MachineName);
            else
                return new PrincipalContext(ContextType.Domain, Environment.UserDomainName, ConfigurationManager.AppSettings.Get("asDomainContainer"), ContextOptions.SimpleBind);
        }
        /// <summary>
        /// Пользователь сети
        /// </summary>
        private UserPrincipal GetUserPrincipal(string userName)
        {
            // Differs from GetUser in two ways: the domain case uses a default domain context
            // without the configured container, and the demo case searches by Name rather than
            // SamAccountName.
            if (!DemoTypeVersion)
                return UserPrincipal.FindByIdentity(new PrincipalContext(ContextType.Domain), IdentityType.SamAccountName, userName);
            else
                return UserPrincipal.FindByIdentity(new PrincipalContext(ContextType.Machine), IdentityType.Name, userName);
        }
        /// <summary>
        /// Пользователь сети (текущая модель безопасности подключения к сети)
        /// </summary>
        private static UserPrincipal GetUser(string userName)
        {
            // Searches by SamAccountName in the context chosen by GetPrincipalContext, in both
            // modes, and returns null when no account matches.
            return UserPrincipal.FindByIdentity(GetPrincipalContext(), IdentityType.SamAccountName, userName);
        }

        /// <summary>
        /// К какому серверу осуществлено подключение
        /// </summary>
        public string ConnectedServer
        {
            get
            {
                // Demo mode returns a fixed local-computer label without creating a context.
                if (DemoTypeVersion)
                    return "Локальный компьютер";
                // Creates a new context only to read which server it connected to. An empty server
                // name gives an empty string.
                PrincipalContext pc = GetPrincipalContext();
                if (pc == null)
                    return string.Empty;
                return string.IsNullOrEmpty(pc.ConnectedServer) ? string.Empty : pc.ConnectedServer;
            }
        }

        /// <summary>
        /// Группы в которых состоит данный пользователь
        /// </summary>
        private static List<string> GetUserGroups(string userName)
        {
            // Returns an empty list, not null, when the account is not found. Group names come
            // from each principal's Name.
            List<string> result = new List<string>();
            UserPrincipal user = GetUser(userName);
            if (user != null)
            {
                // The search result is disposed once the group names have been copied into the
                // list.
                using (PrincipalSearchResult<Principal> principalSearchResult = user.GetGroups())
                {
                    foreach (Principal item in principalSearchResult)
                        result.Add(item.Name);
                }
            }
            return result;
        }
        public PrometheusUser(string userName)
        {
            // is_new stays true while the name and role type are assigned and is reset before the
            // inherited HistoryClear, which runs last. An empty name throws from the user_name
            // setter.
            is_new = true;
            user_name = userName;
            this.role_name = user_name;
            this.role_type = ERoleType.rtLogin;
            is_new = false;
            HistoryClear();
        }
        public PrometheusUser(PrometheusRole role)
        {
            is_new = true;
            // role_name first receives the source name. Then the user_name setter lowercases it
            // and writes it back into role_name. An empty source name throws
            // InvalidOperationException.
            this.user_name = this.role_name = role.role_name;
            this.role_type = ERoleType.rtLogin;
            this.super_user = role.super_user;
            this.create_database = role.create_database;
            this.create_role = role.create_role;
            this.participation = role.participation;
            this.replication = role.replication;
            this.role_accordances = role.role_accordances;
            this.role_description = role.role_description;
            this.password = role.password;
            is_new = false;
            HistoryClear();
        }
        public string dlv_name
        {
            get
            {
                // Each read runs a directory lookup through DisplayName. For user 'user1' with
                // display name 'User One', the result is '(USER1) User One'.
                return string.Format("({0}) {1}", user_name.ToUpper(), DisplayName);
            }
        }
        public override string ToString()
        {
            // Shows the display name, or role_name if that is empty, followed by ' - ' and the
            // title when one exists. DisplayName and Title are each read twice, and every read is
            // a separate directory query.
            return string.Format("{0}{1}{2}",
                string.IsNullOrEmpty(DisplayName) ? role_name : DisplayName,
                string.IsNullOrEmpty(Title) ? "" : " - ",
                Title
                );
        }
    }
}
