/*
 * Fallback license values; TemplatesManagerSettings caps the quick template count at MaxNumQuick
 * (3) when the license lookup fails.
 */
namespace OutlookTemplates.Core.License
{
    using System;

    public static class Defaults
    {
        public static readonly string CustomerName = "Unknown";
        public static readonly int MaxNumProviders = 1;
        public static readonly int MaxNumQuick = 3;
        public static readonly DateTime ExpirationDate = DateTime.MinValue;
    }
}
