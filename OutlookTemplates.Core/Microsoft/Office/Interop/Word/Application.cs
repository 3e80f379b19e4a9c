namespace Microsoft.Office.Interop.Word
{
    #region

    using System.Runtime.InteropServices;

    #endregion

    #region  Application

    /// <summary>
    /// Local COM type equivalent to Word's Application; only the member the inserters call.
    /// </summary>
    [Guid("00020970-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Application
    {
        Selection Selection { [DispId(5)] get; }
    }

    #endregion
}
