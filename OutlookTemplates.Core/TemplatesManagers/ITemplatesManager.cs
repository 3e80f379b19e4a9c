/*
 * Contract for a source of templates. LoadTemplates fills Templates, a quick subset is kept
 * separately, and Configure takes string key-value parameters. The manager's settings are saved
 * and restored through a BinaryWriter and a BinaryReader.
 */
#region

using System.Collections.Generic;
using System.IO;
using OutlookTemplates.Core.Templates;
using OutlookTemplates.Core.UserInterface.Views;

#endregion

namespace OutlookTemplates.Core.TemplatesManagers
{
    public interface ITemplatesManager
    {
        ICollection<Template> Templates { get; }
        IEnumerable<Template> QuickTemplates { get; }
        string Id { get; }
        string Title { get; }
        void AddToQuickTemplates(Template template);
        void RemoveFromQuickTemplate(Template template);

        Template GetQuickTemplate(int index);
        Template GetTemplate(int index);
        void SetQuickTempaltesCount(int count);
        void Configure(IDictionary<string, string> parameters);
        /// <summary>
        /// Reads from a stream the caller has already positioned, so an implementation must read
        /// fields in exactly the order WriteSettings wrote them.
        /// </summary>
        void ReadSettings(BinaryReader reader);
        void WriteSettings(BinaryWriter writer);
        void LoadTemplates();
    }
}
