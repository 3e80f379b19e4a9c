/*
 * Notifier whose Notify does nothing, so callers never see a dialog.
 */
namespace OutlookTemplates.Core.License.ExpirationNotifier
{
    public class NullExpirationNotifier : IExpirationNotifier
    {
        public void Notify()
        {
        }
    }
}
