// Part of the Outlook stand-in: the ribbon as Office runs it. The add-in's customUI XML says
// which callback each control calls; they are called by name, with a control carrying the Id,
// Tag and Context (the inspector) that Office passes.
using System;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace Outlook
{
    public class Ribbon : IRibbonUI
    {
        private readonly object _callbacks;

        public Ribbon(object callbacks, string customUi, object context)
        {
            _callbacks = callbacks;
            Context = context;
            CustomUi = string.IsNullOrEmpty(customUi) ? null : XElement.Parse(customUi);
            if (CustomUi != null && CustomUi.Attribute("onLoad") != null)
            {
                Invoke((string)CustomUi.Attribute("onLoad"), new object[] { this });
            }
        }

        /// <summary>
        /// Raised when the add-in asks for its get* callbacks to be called again.
        /// </summary>
        public event EventHandler Invalidated;

        public XElement CustomUi { get; private set; }
        public object Context { get; private set; }

        public void Invalidate()
        {
            Invalidated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The control with this id in the customUI XML, or in a menu's XML.
        /// </summary>
        public XElement Find(string id, XElement within = null)
        {
            return (within ?? CustomUi).DescendantsAndSelf().FirstOrDefault(e => (string)e.Attribute("id") == id);
        }

        /// <summary>
        /// Calls the control's callback named by the attribute (onAction, getLabel, getContent...);
        /// null when the control names none.
        /// </summary>
        public object Call(XElement control, string attribute, params object[] more)
        {
            var callback = (string)control.Attribute(attribute);
            if (callback == null)
            {
                return null;
            }

            var ribbonControl = new RibbonControl((string)control.Attribute("id"), (string)control.Attribute("tag"), Context);
            return Invoke(callback, new object[] { ribbonControl }.Concat(more).ToArray());
        }

        public string Label(XElement control)
        {
            return (string)Call(control, "getLabel") ?? (string)control.Attribute("label") ?? string.Empty;
        }

        public bool Visible(XElement control)
        {
            var visible = Call(control, "getVisible");
            return visible == null ? (string)control.Attribute("visible") != "false" : (bool)visible;
        }

        /// <summary>
        /// The XML of a dynamic menu, asked for when it opens.
        /// </summary>
        public XElement Content(XElement dynamicMenu)
        {
            var content = (string)Call(dynamicMenu, "getContent");
            return string.IsNullOrEmpty(content) ? null : XElement.Parse(content);
        }

        private object Invoke(string callback, object[] arguments)
        {
            var method = _callbacks.GetType().GetMethods()
                .First(m => m.Name == callback && m.GetParameters().Length == arguments.Length);
            try
            {
                return method.Invoke(_callbacks, arguments);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }

    public class RibbonControl : IRibbonControl
    {
        public RibbonControl(string id, string tag, object context)
        {
            Id = id;
            Tag = tag;
            Context = context;
        }

        public string Id { get; private set; }
        public string Tag { get; private set; }
        public object Context { get; private set; }
    }
}
