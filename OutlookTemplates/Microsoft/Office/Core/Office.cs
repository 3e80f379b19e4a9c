namespace Microsoft.Office.Core
{
    #region

    using System.Runtime.InteropServices;

    #endregion

    /// <summary>
    /// Local COM types equivalent to Office's ribbon and command bar types, with only the members
    /// the add-in calls; the Guids must match Office's interfaces for calls to bind.
    /// </summary>
    [Guid("000C0395-0000-0000-C000-000000000046")]
    [ComImport]
    public interface IRibbonControl
    {
        string Id { [DispId(1)] get; }

        /// <summary>
        /// The window the control stands in: an Explorer or an Inspector.
        /// </summary>
        object Context { [DispId(2)] get; }

        string Tag { [DispId(3)] get; }
    }

    [Guid("000C03A7-0000-0000-C000-000000000046")]
    [ComImport]
    public interface IRibbonUI
    {
        /// <summary>
        /// Makes Office call every get* callback of the ribbon again.
        /// </summary>
        [DispId(1)]
        void Invalidate();
    }

    [Guid("000C0396-0000-0000-C000-000000000046")]
    [ComImport]
    public interface IRibbonExtensibility
    {
        [DispId(1)]
        string GetCustomUI([In, MarshalAs(UnmanagedType.BStr)] string RibbonID);
    }

    [Guid("000C0302-0000-0000-C000-000000000046")]
    [ComImport]
    public interface CommandBars
    {
        [DispId(1562)]
        stdole.IPictureDisp GetImageMso([In, MarshalAs(UnmanagedType.BStr)] string idMso, [In] int Width, [In] int Height);
    }
}
