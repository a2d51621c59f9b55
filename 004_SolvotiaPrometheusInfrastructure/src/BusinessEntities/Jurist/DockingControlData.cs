/*
 * Keeps a docking panel's size, cancelled flag and auto-hide flag for one user and panel, and
 * stores them in the current user's registry hive under a key built from reg_key. Deserialize has
 * to run before Serialize can save anything. When the key is missing, Deserialize creates it and
 * writes the current field values; Serialize writes only into a key that already exists. Both
 * methods first require a non-empty DcUser and DcPanelName.
 */
using System;

using Microsoft.Win32;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Summary description for DockingControlData.
    /// </summary>
    public class DockingControlData
    {
        /// <summary>
        /// The {0} placeholder takes DcUser and the {1} placeholder takes DcPanelName.
        /// </summary>
        private const string reg_key = @"Software\\Solvotia\\Prometheus\\Users\\{0}\\DockingControlData\\{1}";
        private int _dockedDimension;
        private bool _cancelled;
        private bool _autoHide;

        #region properties
        public int DockedDimension
        {
            get { return _dockedDimension; }
            set { _dockedDimension = value; }
        }

        public bool DcCancelled
        {
            get { return _cancelled; }
            set { _cancelled = value; }
        }

        public bool DcAutoHide
        {
            get { return _autoHide; }
            set { _autoHide = value; }
        }

        public string DcUser { get; set; }
        public string DcPanelName { get; set; }
		#endregion

        #region constructors
		/// <summary />
		public DockingControlData(string PanelName, string User, bool Cancelled, bool AutoHide, int Dimension)
        {
            DcPanelName = PanelName;
            DcUser = User;
            _cancelled = Cancelled;
            _autoHide = AutoHide;
            _dockedDimension = Dimension;
        }

		/// <summary />
		public DockingControlData(string PanelName, string User)
		{
			DcPanelName = PanelName;
			DcUser = User;
		}
		#endregion

		/// <summary />
		public void Serialize()
        {
            if (string.IsNullOrEmpty(DcUser))
            {
                throw new ArgumentException("Parameter cannot be null or empty", "DcUser");
            }
            if (string.IsNullOrEmpty(DcPanelName))
            {
                throw new ArgumentException("Parameter cannot be null or empty", "DcPanelName");
            }

            // Gets a reference to the registry
            RegistryKey key = Registry.CurrentUser;
            try
            {
                // opens the key
                string fullkeyname = string.Format(reg_key, DcUser, DcPanelName);
                // Opened for writing. When the key is missing, OpenSubKey returns null and nothing
                // is saved, with no error raised.
                RegistryKey rk = key.OpenSubKey(fullkeyname, true);

                if (rk != null)
                {
                    // assigns new values to the keys
                    rk.SetValue("Dimension", _dockedDimension);
                    // The booleans are written through SetValue as their text form, which
                    // Convert.ToBoolean turns back into bool in Deserialize.
                    rk.SetValue("Cancelled", _cancelled);
                    rk.SetValue("AutoHide", _autoHide);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                key.Close();
            }
        }

        /// <summary />
        public void Deserialize()
        {
            if (string.IsNullOrEmpty(DcUser))
            {
                throw new ArgumentException("Parameter cannot be null or empty", "DcUser");
            }
            if (string.IsNullOrEmpty(DcPanelName))
            {
                throw new ArgumentException("Parameter cannot be null or empty", "DcPanelName");
            }

            // Gets a reference to the registry
            RegistryKey key = Registry.CurrentUser;
            try
            {
                // opens the key
                string fullkeyname = string.Format(reg_key, DcUser, DcPanelName);
                // Opened read-only because this branch only reads; the create branch works on the
                // key returned by CreateSubKey instead.
                RegistryKey rk = key.OpenSubKey(fullkeyname, false);

                if (rk == null)
                {
                    // assumes the key doesn't exist and thus we don't need a RegistryKey object
                    rk = key.CreateSubKey(fullkeyname);

                    // sets the default values for the keys
                    rk.SetValue("Dimension", _dockedDimension);
                    rk.SetValue("Cancelled", _cancelled);
                    rk.SetValue("AutoHide", _autoHide);
                }
                else
                {
                    // reads the keys
                    object val = rk.GetValue("Dimension");
                    // Convert.ToInt32 and Convert.ToBoolean return 0 and false for a null value,
                    // so a key missing an entry yields those defaults.
                    _dockedDimension = Convert.ToInt32(val);

                    val = rk.GetValue("Cancelled");
                    _cancelled = Convert.ToBoolean(val);

                    val = rk.GetValue("AutoHide");
                    _autoHide = Convert.ToBoolean(val);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                key.Close();
            }
        }
    }
}
