namespace OutlookTemplates.Properties {
    using System.Drawing;
    using System.Reflection;

    /// <summary>
    /// The add-in's images, embedded under Resources/ (blank placeholders until the art exists).
    /// </summary>
    internal static class Resources {

        internal static Bitmap Config {
            get {
                return GetBitmap("OutlookTemplates.Resources.Config.png");
            }
        }

        internal static Bitmap Splash {
            get {
                return GetBitmap("OutlookTemplates.Resources.Splash.png");
            }
        }

        private static Bitmap GetBitmap(string resourceName) {
            return new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName));
        }
    }
}
