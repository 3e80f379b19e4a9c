namespace OutlookTemplates.Core.TemplateInserter
{
    using System;
    using System.Reflection;
    using Castle.Facilities.TypedFactory;

    /// <summary>
    /// Makes the typed factory resolve the inserter registered for the template's own type.
    /// </summary>
    public class TemplateInserterSelector : DefaultTypedFactoryComponentSelector
    {
        protected override Type GetComponentType(MethodInfo method, object[] arguments)
        {
            return typeof(ITemplateInserter<>).MakeGenericType(arguments[0].GetType());
        }
    }
}
