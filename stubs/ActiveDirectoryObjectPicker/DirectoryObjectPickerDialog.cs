// Stand-in for Tulpep.ActiveDirectoryObjectPicker (DirectoryObjectPickerDialog), written from the calls of the parts.
// The directory it offers is the one of the AccountManagement stand-in: the user that runs the program and that
// user's groups. A plain list dialog shows the objects of the allowed types; the chosen one is SelectedObject, with
// sAMAccountName among the attributes to fetch.
namespace Tulpep.ActiveDirectoryObjectPicker
{
    using System;
    using System.Collections.ObjectModel;
    using System.DirectoryServices.AccountManagement;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    [Flags]
    public enum ObjectTypes
    {
        None = 0,
        Users = 1,
        Groups = 2,
        Computers = 4,
        Contacts = 8,
        BuiltInGroups = 16,
        WellKnownPrincipals = 32,
        All = 63,
    }

    [Flags]
    public enum Locations
    {
        None = 0,
        LocalComputer = 1,
        JoinedDomain = 2,
        EnterpriseDomain = 4,
        GlobalCatalog = 8,
        ExternalDomain = 16,
        All = 31,
    }

    public class DirectoryObject
    {
        internal DirectoryObject(string name, string schemaClassName, object[] fetchedAttributes)
        {
            Name = name;
            SchemaClassName = schemaClassName;
            FetchedAttributes = fetchedAttributes;
        }

        public string Name { get; private set; }
        public string SchemaClassName { get; private set; }
        public string Path { get { return "WinNT://" + Environment.MachineName + "/" + Name; } }
        public string Upn { get { return Name; } }
        public object[] FetchedAttributes { get; private set; }
    }

    public class DirectoryObjectPickerDialog : CommonDialog
    {
        public DirectoryObjectPickerDialog()
        {
            AttributesToFetch = new Collection<string>();
            AllowedObjectTypes = DefaultObjectTypes = ObjectTypes.All;
            AllowedLocations = DefaultLocations = Locations.All;
            SelectedObjects = new DirectoryObject[0];
        }

        public ObjectTypes AllowedObjectTypes { get; set; }
        public ObjectTypes DefaultObjectTypes { get; set; }
        public Locations AllowedLocations { get; set; }
        public Locations DefaultLocations { get; set; }
        public bool MultiSelect { get; set; }
        public bool ShowAdvancedView { get; set; }
        public Collection<string> AttributesToFetch { get; private set; }
        public DirectoryObject[] SelectedObjects { get; private set; }
        public DirectoryObject SelectedObject { get { return SelectedObjects.FirstOrDefault(); } }

        public override void Reset()
        {
            SelectedObjects = new DirectoryObject[0];
        }

        private DirectoryObject MakeObject(string name, string schemaClassName)
        {
            // Only sAMAccountName gets a value; every other requested attribute gets null, whereas
            // the library returns the values the directory holds for it.
            return new DirectoryObject(name, schemaClassName, AttributesToFetch.Select(a => string.Equals(a, "sAMAccountName", StringComparison.OrdinalIgnoreCase) ? (object)name : null).ToArray());
        }

        /// <summary>
        /// Locations, default object types and ShowAdvancedView are never read, nor are the
        /// Computers, Contacts or WellKnownPrincipals types; the library passes all of them to the
        /// Windows object picker.
        /// </summary>
        protected override bool RunDialog(IntPtr hwndOwner)
        {
            UserPrincipal user = UserPrincipal.Current;
            DirectoryObject[] objects = new DirectoryObject[0];
            if ((AllowedObjectTypes & ObjectTypes.Users) != 0)
                objects = objects.Concat(new[] { MakeObject(user.SamAccountName, "user") }).ToArray();
            if ((AllowedObjectTypes & (ObjectTypes.Groups | ObjectTypes.BuiltInGroups)) != 0)
                objects = objects.Concat(user.GetGroups().Select(g => MakeObject(g.Name, "group"))).ToArray();

            using (Form form = new Form { Text = "Выбор объекта", StartPosition = FormStartPosition.CenterParent, Size = new Size(360, 320), MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                ListBox list = new ListBox { Dock = DockStyle.Fill, SelectionMode = MultiSelect ? SelectionMode.MultiExtended : SelectionMode.One, DisplayMember = "Name" };
                list.Items.AddRange(objects);
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                list.DoubleClick += (sender, e) => form.DialogResult = DialogResult.OK;
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog(Control.FromHandle(hwndOwner)) != DialogResult.OK || list.SelectedItems.Count == 0)
                    return false;
                SelectedObjects = list.SelectedItems.Cast<DirectoryObject>().ToArray();
                return true;
            }
        }
    }
}
