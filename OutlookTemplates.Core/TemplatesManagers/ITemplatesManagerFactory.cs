/*
 * Creates a templates manager from a type name and an instance id.
 */
namespace OutlookTemplates.Core.TemplatesManagers
{
    public interface ITemplatesManagerFactory
    {
        ITemplatesManager CreatTemplatesManager(string typeName, string id);
    }
}
