/*
 * Declares a single Notify call that takes no input and returns nothing.
 */
namespace OutlookTemplates.Core.License.ExpirationNotifier
{
    public interface IExpirationNotifier
    {
        void Notify();
    }
}
