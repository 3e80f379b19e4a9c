/*
 * Defines how a template is inserted into a Word document, with failure reported through an out
 * error message. The generic form narrows the template type, and because it is contravariant, an
 * inserter for a base template can serve derived ones.
 */
#region

using Microsoft.Office.Interop.Word;
using OutlookTemplates.Core.Templates;

#endregion

namespace OutlookTemplates.Core.TemplateInserter
{
    public interface ITemplateInserter
    {
        void Insert(Document document, ITemplate template, out string errorMessage);
    }

    public interface ITemplateInserter<in T> : ITemplateInserter where T : ITemplate
    {
        void Insert(Document document, T template, out string errorMessage);
    }
}
