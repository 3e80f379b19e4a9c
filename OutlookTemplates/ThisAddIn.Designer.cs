using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools.Ribbon;

namespace OutlookTemplates
{
    /// <summary>
    /// What the VSTO runtime generates beside ThisAddIn: the calls the host makes to start and stop
    /// the add-in and to ask for its ribbon.
    /// </summary>
    public sealed partial class ThisAddIn
    {
        internal Microsoft.Office.Interop.Outlook.Application Application;

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        public ThisAddIn(Factory factory, Microsoft.Office.Interop.Outlook.Application application)
        {
            Globals.Factory = factory;
            Application = application;
        }

        public void OnStartup()
        {
            Globals.ThisAddIn = this;
            InternalStartup();
            Startup?.Invoke(this, EventArgs.Empty);
        }

        public void OnShutdown()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Outlook asks for the ribbon by the Guid of IRibbonExtensibility.
        /// </summary>
        public object RequestService(Guid serviceGuid)
        {
            return serviceGuid == typeof(IRibbonExtensibility).GUID ? CreateRibbonExtensibilityObject() : null;
        }

        /// <summary>
        /// This add-in has no form regions.
        /// </summary>
        internal IList<object> GetFormRegions()
        {
            return new List<object>();
        }
    }

    internal sealed partial class Globals
    {
        private static ThisAddIn _ThisAddIn;
        private static Factory _factory;
        private static ThisFormRegionCollection _ThisFormRegionCollection;
    }

    internal sealed partial class ThisRibbonCollection
    {
        internal ThisRibbonCollection(RibbonFactory factory)
        {
        }
    }

    internal sealed partial class ThisFormRegionCollection : ReadOnlyCollection<object>
    {
        internal ThisFormRegionCollection(IList<object> list)
            : base(list)
        {
        }
    }
}
