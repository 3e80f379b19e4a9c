namespace Microsoft.Office.Interop.Word
{
    #region

    using System.Runtime.InteropServices;

    #endregion

    #region  Document

    /// <summary>
    /// Local COM type equivalent to Word's Document; only the member the inserters call.
    /// </summary>
    [Guid("0002096B-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Document
    {
        Application Application { [DispId(1000)] get; }
    }

    #endregion
}
