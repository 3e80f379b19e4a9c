/*
 * A Template whose payload is held inline as a content string.
 */
namespace OutlookTemplates.Core.Templates
{
    public class ContentTemplate : Template
    {
        public string Content { get; set; }
    }
}
