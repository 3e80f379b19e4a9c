namespace Microsoft.Office.Interop.Outlook
{
    #region

    using System.Runtime.InteropServices;
    using Microsoft.Office.Core;

    #endregion

    /// <summary>
    /// Local COM types equivalent to Outlook's, with only the members the add-in calls; the Guids
    /// must match Outlook's interfaces for calls to bind.
    /// </summary>
    [Guid("00063001-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Application
    {
        [DispId(273)]
        Explorer ActiveExplorer();

        [DispId(274)]
        Inspector ActiveInspector();
    }

    [Guid("00063003-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Explorer
    {
        CommandBars CommandBars { [DispId(8448)] get; }
    }

    [Guid("00063005-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Inspector
    {
        object CurrentItem { [DispId(8450)] get; }

        /// <summary>
        /// Word's Document of the mail being written, when Word is the mail editor.
        /// </summary>
        object WordEditor { [DispId(8464)] get; }
    }

    [Guid("00063034-0000-0000-C000-000000000046")]
    [ComImport]
    public interface MailItem
    {
        bool Sent { [DispId(61603)] get; }
    }
}
