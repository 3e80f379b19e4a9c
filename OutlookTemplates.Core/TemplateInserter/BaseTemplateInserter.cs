/*
 * Common base for inserters that put a template into a Word document; it only holds the expiration
 * notifier, which FileTemplateInserter calls before inserting.
 */
namespace OutlookTemplates.Core.TemplateInserter
{
    using Microsoft.Office.Interop.Word;
    using Templates;
    using License.ExpirationNotifier;

    public abstract class BaseTemplateInserter : ITemplateInserter
    {
        protected readonly IExpirationNotifier ExpirationNotifier;

        protected BaseTemplateInserter(IExpirationNotifier expirationNotifier)
        { 
            ExpirationNotifier = expirationNotifier;
        }

        public abstract void Insert(Document document, ITemplate template, out string errorMessage);
    }
}
