/*
 * Picks the component a typed factory resolves from the runtime type of the call's first argument,
 * so a manager of type X yields ITemplatesManagerPresenter<X>; that argument must be non-null.
 */
using System;
using System.Reflection;
using Castle.Facilities.TypedFactory;
using OutlookTemplates.Core.TemplatesManagers;
using OutlookTemplates.Core.UserInterface.Presenters;

namespace OutlookTemplates.UserInterface
{
    public class HandlerSelector : DefaultTypedFactoryComponentSelector
    {
        protected override Type GetComponentType(MethodInfo method, object[] arguments)
        {
            var templatesManager = arguments[0];
            return typeof (ITemplatesManagerPresenter<>).MakeGenericType(templatesManager.GetType());
        }
    }
}
