// Stand-in for the VSTO runtime (Microsoft.Office.Tools.Outlook), which exists only beside Office:
// the factory the runtime hands an add-in, with only the member the add-in calls.
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools.Outlook
{
    public class Factory
    {
        private readonly RibbonFactory _ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory()
        {
            return _ribbonFactory;
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    /// <summary>
    /// Creates designer ribbons in the real runtime; this add-in builds its ribbon from XML, so it
    /// holds nothing.
    /// </summary>
    public class RibbonFactory
    {
    }
}
