/*
 * Minimal template contract: an identifier, a display title and a quick-select flag.
 */
namespace OutlookTemplates.Core.Templates
{
    public interface ITemplate
    {
        string Id { get; set; }
        string Title { get; set; }
        bool IsOnQuickSelect { get; set; }
    }
}
