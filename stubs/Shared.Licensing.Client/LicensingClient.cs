// Stand-in for the licensing client library (Shared.Licensing.Client), which no registry serves.
// It loads no licence, ever: HasLicense is false, the user name and payload values throw
// LicensingException, there is no expiration date, and ProcessLicense refuses. It makes no key.
using System;
using System.Security.Cryptography;
using System.Text;
using Shared.Licensing.Client.Exceptions;

namespace Shared.Licensing.Client.Exceptions
{
    public class LicensingException : Exception
    {
        public LicensingException(string message)
            : base(message)
        {
        }
    }
}

namespace Shared.Licensing.Client
{
    public interface ILicenseManager
    {
        bool HasLicense();
        DateTime? GetExpirationDate();
        string GetUsername();
        T GetPayloadValue<T>(string key);
        void ProcessLicense(string licenseData);
    }

    /// <summary>
    /// The licence manager the add-in uses here: no licence is loaded, so every value is refused.
    /// </summary>
    public class LicenseManager : ILicenseManager
    {
        public bool HasLicense()
        {
            return false;
        }

        public DateTime? GetExpirationDate()
        {
            return null;
        }

        public string GetUsername()
        {
            throw new LicensingException("No license loaded.");
        }

        public T GetPayloadValue<T>(string key)
        {
            throw new LicensingException(string.Format("No license loaded; '{0}' is not available.", key));
        }

        public void ProcessLicense(string licenseData)
        {
            throw new LicensingException("Licenses cannot be processed by this client.");
        }
    }

    /// <summary>
    /// Identifies this user and this computer to the registration service by hashes of their names.
    /// </summary>
    public static class IdentificationsProvider
    {
        public static string GetUserHash()
        {
            return Hash(Environment.UserDomainName + "\\" + Environment.UserName);
        }

        public static string GetComputerHash()
        {
            return Hash(Environment.MachineName);
        }

        private static string Hash(string text)
        {
            using (var sha = SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
            }
        }
    }
}
