/*
 * Base template class implementing ITemplate, which adds two image strings, MsoImage and Image.
 * ContentTemplate and FileTemplate derive from it.
 */
namespace OutlookTemplates.Core.Templates
{
    public class Template : ITemplate
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string MsoImage { get; set; }
        public string Image { get; set; }
        public bool IsOnQuickSelect { get; set; }
    }
}
