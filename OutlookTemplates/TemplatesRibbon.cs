/*
 * Implements the COM-visible ribbon extensibility object for Outlook compose windows. It serves
 * the customUI XML and answers the callbacks named in that XML and in RibbonGenerator's output.
 * Lookups go through ThisAddIn.TemplatesManagerSettings, indexed by the numbers carried in each
 * control's "manager:template" tag. Clicks are forwarded to the presenter, which must be supplied
 * through SetPresenter first; until then the click handlers do nothing. RibbonLoad keeps the
 * IRibbonUI so that handlers can invalidate the ribbon, making Office query the label, visibility
 * and pressed callbacks again.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using OutlookTemplates.Core;
using OutlookTemplates.Core.Common;
using OutlookTemplates.Core.TemplatesManagers;
using OutlookTemplates.Properties;
using IRibbonControl = Microsoft.Office.Core.IRibbonControl;
using IRibbonExtensibility = Microsoft.Office.Core.IRibbonExtensibility;
using IRibbonUI = Microsoft.Office.Core.IRibbonUI;
using MailItem = Microsoft.Office.Interop.Outlook.MailItem;
using Resources = OutlookTemplates.Properties.Resources;

namespace OutlookTemplates
{
    [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1202:ElementsMustBeOrderedByAccess", Justification = "Reviewed. Suppression is OK here.")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class TemplatesRibbon : ITemplatesRibbonView, IRibbonExtensibility
    {
        private ITemplatesRibbonPresenter _presenter;

        /// <summary>
        /// Returns an empty string for every other ribbon id, so Outlook adds nothing there. For
        /// compose windows, the group template resource is copied ten times, once per manager slot
        /// 0 to 9. The "{templatesManagerId}" placeholder is replaced with the slot number and
        /// "QUICK_TEMPLATES" with that slot's quick buttons, and the joined groups then fill the
        /// "GROUPS" placeholder of the main ribbon XML.
        /// </summary>
        public string GetCustomUI(string ribbonId)
        {
            if (ribbonId != "Microsoft.Outlook.Mail.Compose"
                && ribbonId != "Microsoft.Outlook.Response.Compose")
            {
                return string.Empty;
            }

            var group = GetResourceText("OutlookTemplates.RibbonGroupTemplate.xml");
            var groups = new StringBuilder();
            for (var managerIndex = 0; managerIndex < 10; managerIndex++)
            {
                var quickMenu = RibbonGenerator.CreateQuickTemplatesButtons(managerIndex);

                var managerGroup = group.Replace("{templatesManagerId}", managerIndex.ToString(CultureInfo.InvariantCulture));
                managerGroup = managerGroup.Replace("QUICK_TEMPLATES", quickMenu);

                groups.AppendLine(managerGroup);
            }

            var customUi = GetResourceText("OutlookTemplates.Ribbon1.xml");
            return customUi.Replace("GROUPS", groups.ToString());
        }

        public void RibbonLoad(IRibbonUI ribbonUI)
        {
            // The stored IRibbonUI is what the click handlers call Invalidate on later.
            ThisAddIn.Ribbon = ribbonUI;
        }

        public Bitmap GetImage(IRibbonControl control)
        {
            return Resources.Config;
        }

        /// <summary>
        /// Shows the tab only for an inspector whose current item is a mail item that has not been
        /// sent. Explorer contexts and other item types get false.
        /// </summary>
        public bool GetTabVisible(IRibbonControl control)
        {
            if (control.Context is Inspector)
            {
                var inspector = control.Context as Inspector;
                if (inspector.CurrentItem is MailItem)
                {
                    var mailItem = inspector.CurrentItem as MailItem;
                    if (mailItem.Sent)
                    {
                        // The template should be added only to new items
                        return false;
                    }

                    return true;
                }

                return false;
            }

            return false;
        }

        public string OnGetGroupLabel(IRibbonControl control)
        {
            var tag = control.Tag;
            var templatesManager = GetTemplatesManager(tag);
            if (templatesManager == null)
            {
                return string.Empty;
            }

            return templatesManager.Title;
        }

        /// <summary>
        /// Shows the placeholder only when the manager slot exists and has no quick templates.
        /// Unused slots stay hidden, because GetTemplatesManager returns null for them.
        /// </summary>
        public bool OnNoQuickTemplatesGetVisible(IRibbonControl control)
        {
            var tag = control.Tag;
            var templatesManager = GetTemplatesManager(tag);
            if (templatesManager == null)
            {
                return false;
            }

            return !templatesManager.QuickTemplates.Any();
        }

        /// <summary>
        /// Hides the group for slot numbers beyond the number of configured managers.
        /// </summary>
        public bool OnGetGroupVisible(IRibbonControl control)
        {
            var tag = control.Tag;
            var templatesManager = GetTemplatesManager(tag);
            if (templatesManager == null)
            {
                return false;
            }

            return true;
        }

        public bool GetQuickTemplateVisible(IRibbonControl control)
        {
            var tag = control.Tag;
            ITemplatesManager templatesManager;
            Core.Templates.Template template;
            if (GetQuickTemplate(tag, out templatesManager, out template))
            {
                return true;
            }

            return false;
        }

        public bool GetQuickTemplatePressed(IRibbonControl control)
        {
            var tag = control.Tag;
            ITemplatesManager templatesManager;
            Core.Templates.Template template;
            if (GetTemplate(tag, out templatesManager, out template))
            {
                return template.IsOnQuickSelect;
            }

            return false;
        }

        public string GetQuickTemplateLabel(IRibbonControl control)
        {
            var tag = control.Tag;
            ITemplatesManager templatesManager;
            Core.Templates.Template template;
            if (GetQuickTemplate(tag, out templatesManager, out template))
            {
                // The quick button label is cut down with TruncateToLenth(30, true).
                return template.Title.TruncateToLenth(30, true);
            }

            return "Unknown template";
        }

        public stdole.IPictureDisp GetQuickTemplateImage(IRibbonControl control)
        {
            var tag = control.Tag;
            ITemplatesManager templatesManager;
            Core.Templates.Template template;
            if (GetQuickTemplate(tag, out templatesManager, out template))
            {
                return GetTemplateImage(templatesManager, template);
            }

            return null;
        }

        public stdole.IPictureDisp GetTemplateImage(IRibbonControl control)
        {
            var tag = control.Tag;
            ITemplatesManager templatesManager;
            Core.Templates.Template template;
            if (GetTemplate(tag, out templatesManager, out template))
            {
                return GetTemplateImage(templatesManager, template);
            }

            return null;
        }

        /// <summary>
        /// An Office built-in image name takes priority and is fetched at 32x32 through the active
        /// explorer's CommandBars. Otherwise Image is treated as a manifest resource name inside
        /// the assembly that defines the manager's type. Null is returned when neither gives a
        /// picture.
        /// </summary>
        private static stdole.IPictureDisp GetTemplateImage(ITemplatesManager templatesManager, Core.Templates.Template template)
        {
            if (!string.IsNullOrEmpty(template.MsoImage))
            {
                var application = Globals.ThisAddIn.Application;
                var explorer = application.ActiveExplorer();
                // A compose window can be open without any explorer window; then no image.
                if (explorer == null)
                {
                    return null;
                }

                return explorer.CommandBars.GetImageMso(template.MsoImage, 32, 32);
            }

            if (!string.IsNullOrEmpty(template.Image))
            {
                var typeAssembly = templatesManager.GetType().Assembly;
                using (var stream = typeAssembly.GetManifestResourceStream(template.Image))
                {
                    if (stream != null)
                    {
                        // The Bitmap is disposed once it has been converted to an IPictureDisp.
                        using (Image image = new Bitmap(stream))
                        {
                            return PictureConverter.ImageToPictureDisp(image);
                        }
                    }
                }
            }

            return null;
        }

        public void OnConfigureClicked(IRibbonControl control)
        {
            if (_presenter != null)
            {
                _presenter.OnConfig();
                // Invalidate makes Office call the label, visibility and pressed callbacks again,
                // so changes made in the configuration show up.
                ThisAddIn.Ribbon.Invalidate();
            }
        }

        public void OnQuickSelectClicked(IRibbonControl control, bool isPressed)
        {
            var tag = control.Tag;
            int templateIndex, templatesManagerIndex;
            if (_presenter != null && GetTemplateDetails(tag, out templatesManagerIndex, out templateIndex))
            {
                // The ribbon is invalidated afterwards so that the toggle states and quick buttons
                // reflect the new selection.
                _presenter.OnQuickTemplateSelected(templatesManagerIndex, templateIndex, isPressed);
                ThisAddIn.Ribbon.Invalidate();
            }
        }

        /// <summary>
        /// Supplies dynamic menu content. The manager's position in the settings list is what goes
        /// into the generated tags, which ties the buttons back to this lookup.
        /// </summary>
        public string OnGetMoreMenu(IRibbonControl control)
        {
            var tag = control.Tag;
            var templatesManager = GetTemplatesManager(tag);
            if (templatesManager == null)
            {
                return string.Empty;
            }

            var templatesManagerIndex = ThisAddIn.TemplatesManagerSettings.IndexOf(templatesManager);
            return RibbonGenerator.CreateTemplatesButtons(templatesManager, templatesManagerIndex);
        }

        public string OnGetSelectQuickMenu(IRibbonControl control)
        {
            var tag = control.Tag;
            var templatesManager = GetTemplatesManager(tag);
            if (templatesManager == null)
            {
                return string.Empty;
            }

            var templatesManagerIndex = ThisAddIn.TemplatesManagerSettings.IndexOf(templatesManager);
            return RibbonGenerator.CreateTemplatesButtonsSelectQuick(templatesManager, templatesManagerIndex);
        }

        public void OnTemplateClicked(IRibbonControl control)
        {
            var tag = control.Tag;
            int templateIndex, templatesManagerIndex;
            if (_presenter != null && GetTemplateDetails(tag, out templatesManagerIndex, out templateIndex))
            {
                _presenter.OnTemplateClicked(templatesManagerIndex, templateIndex);
            }
        }

        public void OnQuickTemplateClicked(IRibbonControl control)
        {
            var tag = control.Tag;
            int templateIndex, templatesManagerIndex;
            if (_presenter != null && GetTemplateDetails(tag, out templatesManagerIndex, out templateIndex))
            {
                _presenter.OnQuickTemplateClicked(templatesManagerIndex, templateIndex);
            }
        }

        /// <summary>
        /// Splits "manager:template" into two integers. A tag without a colon sets both to -1. If
        /// either part fails to parse, templateIndex is -1 and false is returned.
        /// </summary>
        private static bool GetTemplateDetails(string tag, out int templatesManagerIndex, out int templateIndex)
        {
            var startTemplateIndex = tag.IndexOf(':');
            if (startTemplateIndex >= 0)
            {
                if (!int.TryParse(tag.Substring(0, startTemplateIndex), out templatesManagerIndex)
                    || !int.TryParse(tag.Substring(startTemplateIndex + 1), out templateIndex))
                {
                    templateIndex = -1;
                    return false;
                }
            }
            else
            {
                templateIndex = -1;
                templatesManagerIndex = -1;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the part before the colon, or the whole tag if there is none. For example, "2:5"
        /// gives manager 2 when at least three managers are configured, and null otherwise.
        /// </summary>
        private static ITemplatesManager GetTemplatesManager(string tag)
        {
            if (tag.Contains(":"))
            {
                tag = tag.Substring(0, tag.IndexOf(':'));
            }

            int templatesManagerIndex;
            if (int.TryParse(tag, out templatesManagerIndex)
                && ThisAddIn.TemplatesManagerSettings.Count > templatesManagerIndex)
            {
                return ThisAddIn.TemplatesManagerSettings[templatesManagerIndex];
            }

            return null;
        }

        /// <summary>
        /// Looks up the template by its position in the manager's full template list.
        /// GetQuickTemplate below differs only by looking in the quick list instead.
        /// </summary>
        private static bool GetTemplate(
            string tag,
            out ITemplatesManager templatesManager,
            out Core.Templates.Template template)
        {
            int templateIndex;
            if (!TryGetIndex(tag, out templateIndex))
            {
                templatesManager = null;
                template = null;
                return false;
            }

            templatesManager = GetTemplatesManager(tag);
            if (templatesManager == null)
            {
                template = null;
                return false;
            }

            template = templatesManager.GetTemplate(templateIndex);
            return (template != null);
        }

        private static bool GetQuickTemplate(
            string tag,
            out ITemplatesManager templatesManager,
            out Core.Templates.Template template)
        {
            int templateIndex;
            if (!TryGetIndex(tag, out templateIndex))
            {
                templatesManager = null;
                template = null;
                return false;
            }

            templatesManager = GetTemplatesManager(tag);
            if (templatesManager == null)
            {
                template = null;
                return false;
            }

            template = templatesManager.GetQuickTemplate(templateIndex);
            return (template != null);
        }

        /// <summary>
        /// Uses the text after the colon. For example, "2:5" gives 5.
        /// </summary>
        private static bool TryGetIndex(string tag, out int index)
        {
            if (tag.Contains(":"))
            {
                tag = tag.Substring(tag.IndexOf(':') + 1);
            }

            if (int.TryParse(tag, out index))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Resource names are compared case-insensitively. Null is returned when no manifest
        /// resource matches.
        /// </summary>
        private static string GetResourceText(string resourceName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            foreach (string name in resourceNames)
            {
                if (string.Compare(resourceName, name, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (Stream stream = asm.GetManifestResourceStream(name))
                    {
                        if (stream != null)
                            using (StreamReader resourceReader = new StreamReader(stream))
                            {
                                return resourceReader.ReadToEnd();
                            }
                    }
                }
            }
            return null;
        }

        public void SetPresenter(ITemplatesRibbonPresenter presenter)
        {
            _presenter = presenter;
        }

        public void ShowError(string message)
        {
            // Shows the message in a modal box titled with the product name.
            MessageBox.Show(message, Constants.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
}
