/*
 * Embedded COM interop view of Outlook's NameSpace, declaring Logon, Logoff and the read-only
 * Offline flag by their DispIds. All four Logon arguments are optional VARIANTs.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;

    [TypeIdentifier, Guid("00063002-0000-0000-C000-000000000046"), ComImport]
    public interface _NameSpace
    {
        [DispId(8454)]
        void Logoff();
        [DispId(8453)]
        void Logon([Optional, MarshalAs(UnmanagedType.Struct), In] object Profile, [Optional, MarshalAs(UnmanagedType.Struct), In] object Password, [Optional, MarshalAs(UnmanagedType.Struct), In] object ShowDialog, [Optional, MarshalAs(UnmanagedType.Struct), In] object NewSession);
        bool Offline {
            [DispId(64076)]
            get;
        }
    }
}
