/*
 * Builds Office ribbon XML fragments as strings for the template menus and quick-template buttons.
 * Every button gets a tag of the form "managerIndex:templateIndex", and the ribbon callbacks later
 * split that tag to find the right manager and template. Long template lists are split by nesting
 * "More..." submenus inside each other, and the closing tags are counted so that the menus
 * balance.
 */
using System.Linq;
using System.Text;
using System.Web;
using OutlookTemplates.Core.TemplatesManagers;

namespace OutlookTemplates
{
    public class RibbonGenerator
    {
        /// <summary>
        /// Returns a complete menu element holding one button per template. The id uses the
        /// HTML-encoded manager Id, while the tag uses the numeric manager position, so the click
        /// handler can look the manager up by index.
        /// </summary>
        public static string CreateTemplatesButtons(ITemplatesManager templatesManager, int templatesManagerIndex)
        {
            var result = new StringBuilder();
            result.Append("<menu xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\">");
            // Starts at 1 to count the outer menu, so the closing loop below writes one "</menu>"
            // for it plus one for each nested "More..." menu that was opened.
            var moreIndex = 1;
            for (var templateIndex = 0; templateIndex < templatesManager.Templates.Count; templateIndex++)
            {
                var template = templatesManager.Templates.ElementAt(templateIndex);
                // The title is HTML-encoded because it ends up inside an XML attribute value.
                result.AppendFormat("<button id=\"Template_{0}_{1}\" tag=\"{2}:{1}\" label=\"{3}\"", HttpUtility.HtmlEncode(templatesManager.Id), templateIndex, templatesManagerIndex, HttpUtility.HtmlEncode(template.Title));
                if (!string.IsNullOrEmpty(template.MsoImage))
                {
                    result.AppendFormat(" imageMso=\"{0}\"", template.MsoImage);
                }
                else
                {
                    result.AppendFormat(" getImage=\"GetTemplateImage\"");
                }
                result.AppendFormat(" onAction=\"OnTemplateClicked\" />");
                result.AppendLine();
                // After every 20th button a new submenu opens, and the following buttons go inside
                // it. With 45 templates, More_m_1 opens after the 20th and More_m_2 after the
                // 40th, leaving moreIndex at 3. Once moreIndex reaches 5, no more submenus open
                // and the remaining templates stay in the innermost one.
                if ((templateIndex + 1) % 20 == 0 && moreIndex < 5)
                {
                    result.AppendFormat("<menu id=\"More_{0}_{1}\" label=\"More...\" xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\">", templatesManagerIndex, moreIndex);
                    moreIndex++;
                }
            }

            // Closes the nested submenus and the outer menu, innermost first. In the 45-template
            // case that is three closing tags.
            for (var index = 0; index < moreIndex; index++)
            {
                result.Append("</menu>");
            }

            return result.ToString();
        }

        /// <summary>
        /// Always emits exactly 10 large buttons. Their labels, images and visibility come from
        /// ribbon callbacks, so slots that are not in use can be hidden at runtime.
        /// </summary>
        public static string CreateQuickTemplatesButtons(int templatesManagerIndex)
        {
            var result = new StringBuilder();
            for (var quickTemplateIndex = 0; quickTemplateIndex < 10; quickTemplateIndex++)
            {
                result.AppendFormat("<button size=\"large\" id=\"QuickTemplate_{0}_{1}\" tag=\"{0}:{1}\"", templatesManagerIndex, quickTemplateIndex);
                // The keytip is a letter for the manager plus the slot digit. For example, manager
                // 2 and slot 7 give "C7".
                result.AppendFormat(" keytip=\"{0}{1}\"", (char)('A' + templatesManagerIndex), quickTemplateIndex);
                result.AppendFormat(" getImage=\"GetQuickTemplateImage\"");
                result.AppendFormat(" getLabel=\"GetQuickTemplateLabel\" getVisible=\"GetQuickTemplateVisible\" onAction=\"OnQuickTemplateClicked\" />");
                result.AppendLine();
            }

            return result.ToString();
        }

        /// <summary>
        /// Same layout as CreateTemplatesButtons, but it emits toggle buttons whose pressed state
        /// shows whether a template is on the quick-select list.
        /// </summary>
        public static string CreateTemplatesButtonsSelectQuick(ITemplatesManager templatesManager, int templatesManagerIndex)
        {
            var result = new StringBuilder();
            result.Append("<menu xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\">");

            if (templatesManager.Templates.Count > 0)
            {
                // Here the outer menu is closed separately at the end, so the count starts at 0
                // and covers only the nested "More..." menus. Up to five of them can open.
                var moreIndex = 0;
                for (var templateIndex = 0; templateIndex < templatesManager.Templates.Count; templateIndex++)
                {
                    var template = templatesManager.Templates.ElementAt(templateIndex);
                    result.AppendFormat("<toggleButton id=\"SelectQuick_{0}_{1}\" tag=\"{2}:{1}\" label=\"{3}\"", HttpUtility.HtmlEncode(templatesManager.Id), templateIndex, templatesManagerIndex, HttpUtility.HtmlEncode(template.Title));
                    if (!string.IsNullOrEmpty(template.MsoImage))
                    {
                        result.AppendFormat(" imageMso=\"{0}\"", template.MsoImage);
                    }
                    else
                    {
                        result.AppendFormat(" getImage=\"GetTemplateImage\"");
                    }
                    result.AppendFormat(" getPressed=\"GetQuickTemplatePressed\" onAction=\"OnQuickSelectClicked\" />");
                    result.AppendLine();
                    if ((templateIndex + 1) % 20 == 0 && moreIndex < 5)
                    {
                        result.AppendFormat("<menu id=\"More_{0}_{1}\" label=\"More...\" xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\">", templatesManagerIndex, moreIndex);
                        moreIndex++;
                    }
                }

                for (var index = 0; index < moreIndex; index++)
                {
                    result.Append("</menu>");
                }
            }
            else
            {
                // An empty manager still produces a valid menu, holding only a "No Templates"
                // label.
                result.AppendFormat("<labelControl id=\"NoTemplates{0}\" label=\"No Templates\" tag=\"{1}\" />", HttpUtility.HtmlEncode(templatesManager.Id), templatesManagerIndex);
            }

            result.Append("</menu>");

            return result.ToString();
        }
    }
}
