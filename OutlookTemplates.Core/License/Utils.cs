/*
 * Reads the license public key text from a manifest resource of the calling assembly.
 */
namespace OutlookTemplates.Core.License
{
    using System.IO;
    using System.Reflection;

    internal static class Utils
    {
        internal static string GetPublicKey()
        {
            return GetResourceString("OutlookTemplates.License.PublicKey.xml");
        }

        private static string GetResourceString(string resourceName)
        {
            var stream = Assembly.GetCallingAssembly().GetManifestResourceStream(resourceName);
            if (stream == null)
            {
                // A resource that is missing, or whose name doesn't match exactly, throws here
                // instead of returning empty text.
                throw new FileNotFoundException("Resource not found.");
            }

            // Disposing the reader also closes the resource stream.
            using (var sr = new StreamReader(stream))
            {
                return sr.ReadToEnd();
            }
        }
    }
}
