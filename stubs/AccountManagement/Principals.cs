// Stand-in for System.DirectoryServices.AccountManagement (PrincipalContext, UserPrincipal, GroupPrincipal), written
// from the calls of the parts; Mono has no such assembly. A sign-in directory is not rebuilt: whatever context is
// asked for, the directory holds the user that runs the program, with the groups this machine gives that user
// (/etc/passwd and /etc/group), and no account is locked.
namespace System.DirectoryServices.AccountManagement
{
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public enum ContextType
    {
        Machine,
        Domain,
        ApplicationDirectory,
    }

    [Flags]
    public enum ContextOptions
    {
        Negotiate = 1,
        SimpleBind = 2,
        SecureSocketLayer = 4,
        Signing = 8,
        Sealing = 16,
        ServerBind = 32,
    }

    public enum IdentityType
    {
        SamAccountName,
        Name,
        UserPrincipalName,
        DistinguishedName,
        Sid,
        Guid,
    }

    public class PrincipalContext : IDisposable
    {
        public PrincipalContext(ContextType contextType)
            : this(contextType, null, null, ContextOptions.Negotiate)
        {
        }

        public PrincipalContext(ContextType contextType, string name)
            : this(contextType, name, null, ContextOptions.Negotiate)
        {
        }

        public PrincipalContext(ContextType contextType, string name, string container, ContextOptions options)
        {
            ContextType = contextType;
            Name = name;
            Container = container;
            Options = options;
        }

        public ContextType ContextType { get; private set; }
        public string Name { get; private set; }
        public string Container { get; private set; }
        public ContextOptions Options { get; private set; }
        /// <summary>
        /// Always the machine name, whatever the context type; the library reports the server the
        /// context actually connected to, such as a domain controller for a Domain context.
        /// </summary>
        public string ConnectedServer { get { return Environment.MachineName; } }

        public void Dispose()
        {
        }
    }

    public abstract class Principal : IDisposable
    {
        public PrincipalContext Context { get; internal set; }
        public string Name { get; internal set; }
        /// <summary>
        /// Always equal to Name in this stub; in the library the two are separate directory
        /// attributes and can differ.
        /// </summary>
        public string SamAccountName { get { return Name; } }
        public string DisplayName { get; internal set; }
        public string Description { get; internal set; }

        public PrincipalSearchResult<Principal> GetGroups()
        {
            return new PrincipalSearchResult<Principal>(MachineDirectory.GroupsOf(Name).Select(g => (Principal)new GroupPrincipal(Context, g)));
        }

        public override string ToString()
        {
            return Name;
        }

        public void Dispose()
        {
        }
    }

    public class UserPrincipal : Principal
    {
        internal UserPrincipal(PrincipalContext context, string name)
        {
            Context = context;
            Name = name;
            DisplayName = MachineDirectory.FullName(name);
        }

        public string EmailAddress { get; set; }
        public string VoiceTelephoneNumber { get; set; }

        public static UserPrincipal Current
        {
            get { return new UserPrincipal(new PrincipalContext(ContextType.Machine), Environment.UserName); }
        }

        /// <summary>The user that runs the program, if that is the identity asked for; else null.</summary>
        public static UserPrincipal FindByIdentity(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            // The context and identityType are both ignored: the value is only compared,
            // case-insensitively, with the current user name, whereas the library searches the
            // context's store by the given identity type.
            return string.Equals(identityValue, Environment.UserName, StringComparison.OrdinalIgnoreCase) ? new UserPrincipal(context, Environment.UserName) : null;
        }

        public static UserPrincipal FindByIdentity(PrincipalContext context, string identityValue)
        {
            return FindByIdentity(context, IdentityType.SamAccountName, identityValue);
        }

        public bool IsAccountLockedOut()
        {
            return false;
        }
    }

    public class GroupPrincipal : Principal
    {
        internal GroupPrincipal(PrincipalContext context, string name)
        {
            Context = context;
            Name = name;
        }

        /// <summary>One of the groups of the user that runs the program; else null.</summary>
        public static GroupPrincipal FindByIdentity(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            string name = MachineDirectory.GroupsOf(Environment.UserName).FirstOrDefault(g => string.Equals(g, identityValue, StringComparison.OrdinalIgnoreCase));
            return name == null ? null : new GroupPrincipal(context, name);
        }

        public static GroupPrincipal FindByIdentity(PrincipalContext context, string identityValue)
        {
            return FindByIdentity(context, IdentityType.Name, identityValue);
        }

        /// <summary>The members of the group: the user that runs the program.</summary>
        public PrincipalSearchResult<Principal> GetMembers(bool recursive)
        {
            // recursive is ignored and no real membership is read; the library returns the group's
            // actual members and expands nested groups when recursive is true.
            return new PrincipalSearchResult<Principal>(new Principal[] { new UserPrincipal(Context, Environment.UserName) });
        }

        public PrincipalSearchResult<Principal> GetMembers()
        {
            return GetMembers(false);
        }
    }

    public class PrincipalSearchResult<T> : IEnumerable<T>, IDisposable
    {
        private readonly List<T> items;

        internal PrincipalSearchResult(IEnumerable<T> items)
        {
            this.items = items.ToList();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The accounts of this machine, from /etc/passwd and /etc/group where they exist.</summary>
    internal static class MachineDirectory
    {
        private static string[][] Read(string path)
        {
            return File.Exists(path) ? File.ReadAllLines(path).Where(l => !l.StartsWith("#")).Select(l => l.Split(':')).ToArray() : new string[0][];
        }

        private static string[] PasswdEntry(string user)
        {
            return Read("/etc/passwd").FirstOrDefault(e => e.Length > 4 && e[0] == user);
        }

        public static string FullName(string user)
        {
            string[] entry = PasswdEntry(user);
            string gecos = entry == null ? string.Empty : entry[4].Split(',')[0];
            return gecos.Length == 0 ? null : gecos;
        }

        /// <summary>The user's primary group and the groups that list the user as a member.</summary>
        public static IEnumerable<string> GroupsOf(string user)
        {
            string[] entry = PasswdEntry(user);
            string primaryGroupId = entry == null ? null : entry[3];
            return Read("/etc/group")
                .Where(g => g.Length > 3 && (g[2] == primaryGroupId || g[3].Split(',').Contains(user)))
                .Select(g => g[0])
                .Distinct()
                .ToList();
        }
    }
}
