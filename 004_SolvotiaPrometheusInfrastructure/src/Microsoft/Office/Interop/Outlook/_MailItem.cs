/*
 * Embedded COM interop view of an Outlook mail item, declaring only attachments, body, subject,
 * recipients, display and send. Each accessor carries the DispId Outlook gives that property, and
 * strings are marshalled as BSTRs.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("00063034-0000-0000-C000-000000000046"), ComImport, TypeIdentifier]
    public interface _MailItem
    {
        Attachments Attachments{
            [DispId(63509)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        string Body{
            [DispId(37120)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(37120)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        string Subject{
            [DispId(55)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(55)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Display opens the item in a window; Modal is an optional value passed as a VARIANT.
        /// </summary>
        [DispId(61606)]
        void Display([MarshalAs(UnmanagedType.Struct), Optional, In] object Modal);
        string To {
            [DispId(3588)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(3588)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Send is dispatched by DispId 61557 and takes no arguments.
        /// </summary>
        [DispId(61557)]
        void Send();
    }
}
