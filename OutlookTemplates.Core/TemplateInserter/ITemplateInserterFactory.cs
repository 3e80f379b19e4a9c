/*
 * Maps a Template to the ITemplateInserter used to place it into a document.
 */
using OutlookTemplates.Core.Templates;

namespace OutlookTemplates.Core.TemplateInserter
{
    public interface ITemplateInserterFactory
    {
        ITemplateInserter CreatTemplateInserter(Template template);
    }
}
