/*
 * Shared string values: product naming and license fields, plus payload key names. MaxNumQuick is
 * read through ILicenseManager.GetPayloadValue in TemplatesManagerSettings.
 */
namespace OutlookTemplates.Core
{
    public static class Constants
    {
        public static string License_ProductName = "Outlook Templates";
        public static string License_ProductVersion = "1.0.0.0";

        public static string ProductName = "Talnelio Outlook Templates";
        public static string ProductEdition = "Standard";


        public static string MaxNumProviders = "MaxNumProviders";
        public static string MaxNumQuick = "MaxNumQuick";
        public static string ExpirationDate = "ExpirationDate";


    }
}
