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
            var templatesManagerType = arguments[0];
            var presenterType =
                typeof (ITemplatesManagerPresenter<>).MakeGenericType(templatesManagerType.GetType());
            return presenterType;
        }
    }
}
