/*
 * Embedded COM interop type for Outlook's attachment collection, matched to the real interface by
 * its GUID and declaring only Add. Add returns the new Attachment; Source is required and the
 * other three arguments are optional.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, Guid("0006303C-0000-0000-C000-000000000046"), DefaultMember("Item")]
    public interface Attachments : IEnumerable
    {
        [DispId(101)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Attachment Add([In, MarshalAs(UnmanagedType.Struct)] object Source, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Position, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DisplayName);
    }
}
