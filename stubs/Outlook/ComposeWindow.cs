// Part of the Outlook stand-in: one compose-mail window. The add-in's tab is drawn as a menu
// strip, one menu a group, from the ribbon XML, and redrawn whenever the add-in invalidates it.
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Outlook
{
    public class ComposeWindow : Form
    {
        private readonly Ribbon _ribbon;
        private readonly MenuStrip _strip = new MenuStrip();

        public ComposeWindow(Ribbon ribbon, ComposeInspector inspector)
        {
            _ribbon = ribbon;
            Text = "Untitled - Message (HTML)";
            ClientSize = new System.Drawing.Size(640, 420);
            Controls.Add(inspector.Editor.Body);
            Controls.Add(_strip);
            MainMenuStrip = _strip;
            _ribbon.Invalidated += (sender, e) => Draw();
            Draw();
        }

        public MenuStrip Strip
        {
            get { return _strip; }
        }

        private void Draw()
        {
            _strip.Items.Clear();
            var tab = _ribbon.CustomUi == null ? null : _ribbon.CustomUi.Descendants().FirstOrDefault(e => e.Name.LocalName == "tab");
            if (tab == null || !_ribbon.Visible(tab))
            {
                return;
            }

            foreach (var group in tab.Elements().Where(_ribbon.Visible))
            {
                var menu = new ToolStripMenuItem(_ribbon.Label(group));
                AddItems(menu, group);
                _strip.Items.Add(menu);
            }
        }

        private void AddItems(ToolStripMenuItem menu, XElement parent)
        {
            menu.DropDownItems.Clear();
            foreach (var control in parent.Elements().Where(_ribbon.Visible))
            {
                menu.DropDownItems.Add(CreateItem(control));
            }
        }

        private ToolStripItem CreateItem(XElement control)
        {
            var item = new ToolStripMenuItem(_ribbon.Label(control)) { Name = (string)control.Attribute("id") };
            // Controls of other kinds, such as checkBox, splitButton or gallery, fall through here
            // and become plain items with no callback in this stub, unlike Office, which draws
            // them and calls their callbacks.
            switch (control.Name.LocalName)
            {
                case "labelControl":
                    item.Enabled = false;
                    break;
                case "button":
                    item.Click += (sender, e) => Act(() => _ribbon.Call(control, "onAction"));
                    break;
                case "toggleButton":
                    item.Checked = (bool)(_ribbon.Call(control, "getPressed") ?? false);
                    item.Click += (sender, e) => Act(() => _ribbon.Call(control, "onAction", !item.Checked));
                    break;
                case "menu":
                    AddItems(item, control);
                    break;
                case "dynamicMenu":
                    // The content is asked for each time the menu opens.
                    item.DropDownItems.Add(new ToolStripMenuItem("..."));
                    item.DropDownOpening += (sender, e) =>
                    {
                        var content = _ribbon.Content(control);
                        item.DropDownItems.Clear();
                        if (content != null)
                        {
                            AddItems(item, content);
                        }
                    };
                    break;
            }

            return item;
        }

        /// <summary>
        /// Office does not stop on an add-in's error in a callback; it is shown and the window goes on.
        /// </summary>
        private void Act(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message, "Add-in error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
