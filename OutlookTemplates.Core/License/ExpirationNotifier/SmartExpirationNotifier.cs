/*
 * Shows the purchase dialog only when the license manager has no license, or when its expiration
 * date is at or before the current UTC time; otherwise Notify returns without any UI.
 * LicenseManager must be assigned before Notify is called.
 */
namespace OutlookTemplates.Core.License.ExpirationNotifier
{
    using System;
    using Shared.Licensing.Client;

    public class SmartExpirationNotifier : IExpirationNotifier
    {
        public ILicenseManager LicenseManager { get; set; }

        public void Notify()
        {
            var msg = "";

            if (!LicenseManager.HasLicense())
            {
                msg = "License was not loaded";
            }
            else
            {
                var expDate = LicenseManager.GetExpirationDate();

                var utcNow = DateTime.UtcNow;

                // Equality counts as expired.
                if (expDate <= utcNow)
                {
                    msg = "License expired";
                }
            }

            if (!String.IsNullOrEmpty(msg))
            {
                using (var form = new BuyBowMessageBox(msg))
                {
                    form.ShowDialog();
                }
            }
        }
    }
}
