/*
 * Describes a kind of templates manager for display: a name, a type string and an icon image.
 */
#region

using System.Drawing;

#endregion

namespace OutlookTemplates.Core.TemplatesManagers
{
    public interface ITemplatesManagerDetails
    {
        string Name { get; }
        string Type { get; }
        Image Icon { get; }
    }
}
