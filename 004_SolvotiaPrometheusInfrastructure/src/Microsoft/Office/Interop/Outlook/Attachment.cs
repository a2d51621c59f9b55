namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Embedded interop type of an Outlook attachment; no member is called.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("00063007-0000-0000-C000-000000000046")]
    public interface Attachment
    {
    }
}
