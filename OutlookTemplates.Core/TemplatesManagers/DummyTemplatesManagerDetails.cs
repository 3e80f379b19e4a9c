/*
 * Describes the sample manager. Type is its short class name, the same string
 * TemplatesManagerSettings writes with GetType().Name, and Icon is null.
 */
namespace OutlookTemplates.Core.TemplatesManagers
{
    using System.Drawing;

    public class DummyTemplatesManagerDetails : ITemplatesManagerDetails
    {
        public string Name
        {
            get { return "Dummy"; }
        }

        public string Type
        {
            get { return typeof(DummyTemplatesManager).Name; }
        }

        public Image Icon
        {
            get { return null; }
        }
    }
}
