/*
 * Local COM declaration of Word's Selection interface, carrying only InsertFile. The Guid and the
 * DispId have to match Word's own for calls to bind.
 */
namespace Microsoft.Office.Interop.Word
{
    #region

    using System;
    using System.Runtime.InteropServices;


    #endregion

    #region  Selection

    [System.Reflection.DefaultMember("Text"), Guid("00020975-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Selection
    {
        /// <summary>
        /// Inserts the named file at the selection. Each optional argument is passed by ref and
        /// marshalled as a VARIANT (UnmanagedType.Struct).
        /// </summary>
        [DispId(123)]
        void InsertFile([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Range, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object ConfirmConversions, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Link, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Attachment);
    }

    #endregion
}
