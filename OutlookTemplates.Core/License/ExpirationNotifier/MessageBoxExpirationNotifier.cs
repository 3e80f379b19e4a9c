/*
 * Notifier that shows the purchase dialog with its fixed message on every Notify call, blocks
 * until the dialog closes, then disposes it.
 */
namespace OutlookTemplates.Core.License.ExpirationNotifier
{
    public class MessageBoxExpirationNotifier : IExpirationNotifier
    {
        private readonly string _message;

        public MessageBoxExpirationNotifier(string message)
        {
            _message = message;
        }

        public void Notify()
        {
            using (var form = new BuyBowMessageBox(_message))
            {
                form.ShowDialog();
            }
        }
    }
}
